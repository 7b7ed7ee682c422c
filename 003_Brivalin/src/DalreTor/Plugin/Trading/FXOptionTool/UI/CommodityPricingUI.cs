/*
 * Drives an editable banded pricing sheet for commodity futures options, held in a DataTable whose
 * rows are named fields in four groups and whose Leg<n>/NGridColumn<n> column pairs give each band
 * a label-or-value pair, with band 1 summarising and bands 2 onward holding the legs. On Load,
 * setValue reads the first contract's market data from the pricing service, setColumnData fills
 * the rows, and Refresh fills the combo lists and posts initAsset. A click unlocks the focused
 * column when isEditBool approves, and a focus change locks it again. The two cell-value handlers
 * recompute dependent cells for the chosen solve target and raise UIValueChanged.
 */
using Brivalin.Common.Core;
using Brivalin.DX.Common;
using Brivalin.DX.Common.Option;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Ats.Foundation.Common;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DX;
using Ats.Model.DalreTor;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// Holds the editors, painting and recalculation for the sheet; the band layout, grid control,
    /// maps such as FuturesMap, FuMap, comdtyUnitMap and hisvoldaysMap, and helpers such as
    /// setGreeks2 are inherited from BaseCommodityUI.
    /// </summary>
    public class CommodityPricingUI : BaseCommodityUI
    {
        /// <summary>
        /// These delegate types let setComboxCurrency, setAsset, setBroker and setComboxTenors call
        /// themselves again through Control.Invoke when they are reached from another thread.
        /// </summary>
        delegate void setCombox(string[] strs);
        delegate void setList(List<string> futuerlist);
        delegate void ComboxTenors(List<DdlnDefTbl> list);

        #region ME.Properties

        /// <summary>
        /// Pricing service behind every market-data lookup here; it is assigned only through the
        /// IFxoPricingToolBLLService property, so it must be set before Load whenever FuturesMap
        /// has entries, because setValue and Refresh use it then.
        /// </summary>
        private IFxoPricingToolBLLService iFxoPricingToolBLLService;
        /// <summary>
        /// Each repository item is one editor shared by every cell that CustomRowCellEdit hands it
        /// to, so changing its Items list (as SetPricingModel or setHisvol do) changes the choices
        /// in all of those cells at once.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobBroker;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobSide;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobCallPut;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit ricobData;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit riTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobAsset;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobModel;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobTenor;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobhisvol;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobEuropean;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobPremium;

        /// <summary>
        /// banded grid view 
        /// </summary>
        public DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1
        {
            get { return base.BandedGridView; }
            set { base.BandedGridView = value; }
        }

        /// <summary>
        /// grid control load datasource
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1
        {
            get { return base.GridCongrol; }
        }

        /// <summary>
        /// Maps each group caption to its row names. setColumnData walks it in order, so the list
        /// order becomes the row order and each group's position becomes the number stored in
        /// GroupName, which the group-row painter turns back into the caption.
        /// </summary>
        private Dictionary<string, List<string>> dicNames;
        /// <summary>
        /// Created at the end of Load; gridControl2_Paint draws no merged cells while it is still
        /// null.
        /// </summary>
        private MyGridPainter myGridPainter = null;
        /// <summary>
        /// Historical-vol settings for the current asset, read in setValue; only the first entry's
        /// Volsample1 is used, to choose the default look-back day count.
        /// </summary>
        private List<Historicalvolsetting> setData;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CommodityPricingUI" /> class.
        /// </summary>
        public CommodityPricingUI()
        {
            // Sets only this control's size and scaling; the grid and its view come from the base
            // class through gridControl1 and bandedGridView1.
            InitializeComponent();

            this.ricobBroker = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobCallPut = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobData = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.riTime = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.ricobSide = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobAsset = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobModel = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobTenor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobhisvol = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobEuropean = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ricobPremium = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            // Binds the view and the control to each other before layout is suspended and the
            // editors are configured.
            this.gridControl1.MainView = this.bandedGridView1;
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.bandedGridView1).GridControl = this.gridControl1;
            ((DevExpress.XtraGrid.Views.Grid.GridView)this.bandedGridView1).GroupFormat = "{0}:[#image]{1} {2}";
            ((DevExpress.XtraGrid.Views.Base.BaseView)this.bandedGridView1).Name = "bandedGridView1";
            // Column auto width is off, so each band keeps its own width instead of being squeezed
            // to fit the control.
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            // Column headers are hidden; each row is identified by its Name and Name1 cells in
            // band 0 instead.
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            // Without the row indicator, band 0 is the leftmost part of every row.
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            // Layout stays suspended while the editors are set up and resumes after the grid's
            // EndInit calls.
            this.SuspendLayout();
            // 
            // ricobBroker
            // 
            this.ricobBroker.AutoHeight = false;
            this.ricobBroker.Name = "ricobBroker";
            // DisableTextEditor makes the combo pick-only, so the user can choose only from its
            // Items list.
            this.ricobBroker.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobBroker.EditValueChanged += new System.EventHandler(this.ricobBroker_EditValueChanged);
            // 
            // ricobSide
            // 
            this.ricobSide.AutoHeight = false;
            // These two entries are replaced by setComboxDirection with the customer type as
            // prefix, for example "Bank Buy" and "Bank Sell" for the default type.
            this.ricobSide.Items.AddRange(new object[] { "Clients Buy", "Clients Sell" });
            this.ricobSide.Name = "ricobSide";
            this.ricobSide.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobCallPut
            // 
            this.ricobCallPut.AutoHeight = false;
            // The same Call/Put editor serves both halves of a band (see
            // bandedGridView2_CustomRowCellEdit).
            this.ricobCallPut.Items.AddRange(new object[] { "Call", "Put" });
            this.ricobCallPut.Name = "ricobCallPut";
            this.ricobCallPut.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobData
            // 
            this.ricobData.AutoHeight = false;
            // Dates are shown and edited as yyyy/MM/dd, the same form this class writes into
            // Expiry and PricingDate cells and that DateToTennor reduces to yyyyMMdd by stripping
            // the slashes.
            this.ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            this.ricobData.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ricobData.Mask.EditMask = "yyyy/MM/dd";
            this.ricobData.Name = "ricobData";
            this.ricobData.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // riTime
            // 
            this.riTime.AutoHeight = false;
            // Time half of the PricingDate row; bandedGridView2_CellValueChanged writes an edited
            // value back as HH:mm.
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
            // The asset choices come from setAsset, which fills this list with FuturesMap keys.
            this.ricobAsset.Name = "ricobAsset";
            this.ricobAsset.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobModel
            // 
            this.ricobModel.AutoHeight = false;
            this.ricobModel.Name = "ricobModel";
            // These two entries last only until SetPricingModel clears the list and refills it
            // with PricingModel values for the exercise type; setColumnData calls it once for each
            // leg band.
            this.ricobModel.Items.AddRange(new object[] { "Black-Scholes", "Black PDE" });
            this.ricobModel.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobModel.EditValueChanged += new System.EventHandler(this.ricobModel_EditValueChanged);
            // 
            // ricobTenor
            // 
            this.ricobTenor.AutoHeight = false;
            // The tenor names are filled by setComboxTenors from TenorsList during Refresh.
            this.ricobTenor.Name = "ricobTenor";
            this.ricobTenor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobhisvol
            // 
            this.ricobhisvol.AutoHeight = false;
            // The look-back choices are filled by setHisvol: the implied-vol entry first, then up
            // to four historical labels.
            this.ricobhisvol.Name = "ricobhisvol";
            this.ricobhisvol.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // ricobEuropean
            // 
            this.ricobEuropean.AutoHeight = false;
            // The items are ExType values; the Style case of CellValueChanging turns the chosen
            // text back into an ExType with Enum.Parse to pick the models.
            this.ricobEuropean.Items.AddRange(new object[] { ExType.American, ExType.European });
            this.ricobEuropean.Name = "ricobEuropean";
            this.ricobEuropean.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricobEuropean.EditValueChanged += new System.EventHandler(this.ricobEuropean_EditValueChanged);
            // 
            // ricobPremium
            // 
            this.ricobPremium.AutoHeight = false;
            // A drop-down button lets the unit cell of the Premium row offer the currency list
            // from setComboxCurrency.
            this.ricobPremium.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.ricobPremium.Name = "ricobPremium";
            this.ricobPremium.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Choosing another currency here rebuilds the table with a single leg (see
            // ricobPremium_EditValueChanged).
            this.ricobPremium.EditValueChanged += new System.EventHandler(this.ricobPremium_EditValueChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // Registers the editors with the grid. None of them is bound to a column;
            // CustomRowCellEdit assigns one per cell from the row name and the kind of column.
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
            this.ricobPremium
            });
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

            // ResumeLayout(false) restores layout without forcing an immediate layout pass.
            this.ResumeLayout(false);

            // Paint is used to draw paired cells over again as merged cells through MyGridPainter.
            this.gridControl1.Paint += gridControl2_Paint;

            // Editors are chosen per cell rather than per column, because every row holds a
            // different kind of field.
            this.bandedGridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.bandedGridView2_CustomRowCellEdit);
            this.bandedGridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.bandedGridView2_FocusedColumnChanged);
            this.bandedGridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bandedGridView2_FocusedRowChanged);
            // A click unlocks the focused cell's column when isEditBool allows it; a change of row
            // or column focus locks it again.
            this.bandedGridView1.Click += new System.EventHandler(this.bandedGridView2_Click);
            this.bandedGridView1.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.bandedGridView2_CustomDrawGroupRow);
            this.bandedGridView1.MouseMove += new MouseEventHandler(this.bandedGridView2_MouseMove);
            this.bandedGridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView2_CellValueChanged);
            bandedGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(bandedGridView2_CustomDrawCell);
            // CellValueChanging fires while the editor value changes, before it is posted to the
            // table; CellValueChanged fires after posting. Both handlers write dependent cells
            // straight into dt.
            this.bandedGridView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bandedGridView1_CellValueChanging);

            // The sheet is filled on Load rather than here, so it uses the service and the maps as
            // they stand once the control loads.
            this.Load += new EventHandler(CommodityOptionUI_Load);
            // RefreshMktData is inherited; its click reloads market data and rebuilds every row.
            RefreshMktData.Click += RefreshMktData_Click;
        }

        #endregion


        /// <summary>
        /// Counts the entries added in Load: legNum 3 gives two (for i = 1 and 2), so this returns
        /// 2 after Load and 0 before it.
        /// </summary>
        public override int LegNum()
        {
            return legs.Count;
        }

        /// <summary>
        /// Solve rule returned by AdvanceForm; it stays null until that dialog closes with OK, and
        /// the Advance branches below check it before use.
        /// </summary>
        private Rules rule = null;
        /// <summary>
        /// Total band count, used only to size legs in Load.
        /// </summary>
        int legNum = 3;
        List<int> legs = new List<int>();
        public override Rules GetRules()
        {
            // Returns the rule from the last Advance dialog accepted with OK, or null.
            return rule;
        }

        public override void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            this.Get();
            // Assigning SolveTarge also refreshes the data source, so CustomDrawCell repaints the
            // red target cells.
            SolveTarge = this.cobSolveTarget.Text.Trim();


            // The Advance target opens a modal dialog that builds a Rules object; Cancel keeps the
            // previous rule.
            if (_advance.Equals(SolveTarge))
            {

                AdvanceForm af = new AdvanceForm(this);
                DialogResult dr = af.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    rule = af.GetRules();
                }
            }
            else if (SolveTarge != "")
            {
                // Any other non-empty target makes the Price row editable in the Leg field of each
                // leg band (band 2 onward), so a typed premium can drive the solve.
                List<string> names = new List<string>();
                int ncolumns = bandedGridView1.Bands.Count;
                for (int i = 2; i < ncolumns; i++)
                {
                    GridColumn gc = bandedGridView1.Bands[i].Columns[0];
                    names.Add(gc.FieldName);
                }
                // The entry is replaced rather than added again, because Dictionary.Add throws on
                // a key that already exists.
                if (!dicEditInt.ContainsKey(COLUMN.Price))
                    dicEditInt.Add(COLUMN.Price, names);
                else
                {
                    dicEditInt.Remove(COLUMN.Price);
                    dicEditInt.Add(COLUMN.Price, names);
                }

            }
            else
            {
                // An empty target takes Price editing away again.
                if (dicEditInt.ContainsKey(COLUMN.Price))
                    dicEditInt.Remove(COLUMN.Price);
            }
        }

        public override IFxoPricingToolBLLService IFxoPricingToolBLLService
        {
            get
            {
                return iFxoPricingToolBLLService;
            }
            set
            {
                this.iFxoPricingToolBLLService = value;
            }
        }

        /// <summary>
        /// Prefix for the side labels, for example "Bank Buy"; setColumnData and setDirection both
        /// build their labels from it.
        /// </summary>
        private string customerType = "Bank";
        /// <summary>
        /// Setting the type relabels the side choices and every leg's Direction cell, then
        /// recalculates the Greeks once a currency is known.
        /// </summary>
        public override string CustomerType
        {
            get
            {
                return this.customerType;
            }
            set
            {
                this.customerType = value;
                this.setComboxDirection(this.customerType);
                this.setDirection();
                if (Curreny != null)
                    setGreeks2(string.Empty);
            }
        }

        private void setDirection()
        {
            if (this.dt != null && this.dt.Rows.Count > 0)
            {
                // Select filters on the Name column; when there is no Direction row the method
                // does nothing.
                DataRow[] dataRows = this.dt.Select(string.Format("name='{0}'", COLUMN.Direction));
                if (dataRows == null || dataRows.Count() <= 0)
                    return;
                DataRow dataRow = dataRows[0];
                string direction = dataRow[2]?.ToString() ?? "";
                int ncolumns = this.bandedGridView1.Bands.Count;

                // Starts at Leg (band 2), so the summary band's Direction cell is left as it is.
                for (int i = this.Leg; i < ncolumns; i++)
                {
                    GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                    string csdText = dataRow[gc.FieldName]?.ToString() ?? "";
                    // Keeps each leg's side but swaps the prefix: a cell containing "Buy" becomes
                    // "<type> Buy" and anything else "<type> Sell", so "Bank Sell" becomes "Client
                    // Sell" when the type is Client.
                    if (csdText.Contains("Buy"))
                        dataRow[gc.FieldName] = this.customerType + " " + "Buy";
                    else
                        dataRow[gc.FieldName] = this.customerType + " " + "Sell";
                }
            }
        }

        private void setComboxDirection(string s)
        {
            // Marshals to the UI thread, because the combo items belong to a control.
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.SimpleStr(this.setComboxDirection), s);
            }
            else
            {
                // Clearing first keeps exactly two choices however often the type changes.
                this.ricobSide.Items.Clear();
                this.ricobSide.Items.Add(s + " Buy");
                this.ricobSide.Items.Add(s + " Sell");
            }
        }

        private string optionType = "";
        /// <summary>
        /// Exercise-style text that setColumnData writes into the NGridColumn half of each leg's
        /// Style row.
        /// </summary>
        public override string OptionType
        {
            get
            {
                return optionType;
            }
            set
            {
                this.optionType = value;
            }
        }

        private string solveTarge = "";
        /// <summary>
        /// Name of the current solve target (Strike, Volatility, DeltaAmount, Advance or empty).
        /// The setter refreshes the grid because drawing and editability both depend on it.
        /// </summary>
        public override string SolveTarge
        {
            set
            {
                solveTarge = value;
                gridControl1.RefreshDataSource();
            }
            get
            {
                return solveTarge;
            }
        }


        /// <summary>
        /// Raised with getPayoffPo() after most recalculations, so a listener can redraw the
        /// payoff.
        /// </summary>
        public override event PricingUIValue UIValueChanged;

        /// <summary>
        /// Underlying product taken from FuMap for the chosen broker; setValue, Refresh,
        /// setForward, getVol and setHisvol read its market short name and short name.
        /// </summary>
        public Futures poAsset = null;


        /// <summary>
        /// First futures code from FuturesMap, set by setValue; its names fill the Broker, Asset
        /// and Product rows.
        /// </summary>
        FuturesCode po = new FuturesCode();
        /// <summary>
        /// Contract currently priced. Refresh and broker changes set it to FuturesMap's first code,
        /// and an Asset edit sets it to the chosen one; setForward returns early and getVol skips
        /// the quote lookup while it is null.
        /// </summary>
        FuturesCode PublicFuturesCode;
        /// <summary>
        /// Strings that setValue derives from the first contract: the expiry and next-day dates as
        /// yyyy/MM/dd, their tenors, and the lot size with its unit.
        /// </summary>
        string delvdate = "";
        string exdate = "";
        string tenor1 = "";
        string tenor2 = "";
        string unit = "";
        /// <summary>
        /// Historical vol from setValue; it stays NaN until a contract has been read.
        /// </summary>
        double Vol = double.NaN;
        /// <summary>
        /// Arguments for the default historical vol: the contract name, the mid price and one
        /// look-back day count.
        /// </summary>
        HisVolArgument args = new HisVolArgument();
        /// <summary>
        /// Set by Refresh when no asset was found and never cleared; a later Refresh that does find
        /// an asset then writes that asset into the summary cells.
        /// </summary>
        bool isAssethave = false;
        /// <summary>
        /// Holds a data-source row index (from GetDataSourceRowIndex) while a cell is unlocked or
        /// locked, and -1 otherwise.
        /// </summary>
        int rowHandle = -1;
        /// <summary>
        /// Column unlocked by BeginEditing. EndEditing prefers it to the focused column, because
        /// focus has already moved by the time the focus events fire.
        /// </summary>
        private GridColumn editingColumn = null;
        bool isCCY2 = false;
        /// <summary>
        /// Index of the first leg band; bands 0 and 1 hold the names and the summary.
        /// </summary>
        int Leg = 2;

        /// <summary>
        /// Currency before a broker change, kept so the Depo row still named after it can be found.
        /// </summary>
        string oldCurreny = "";

        /// <summary>
        /// Last futures quote read by getVol. It is kept between calls, so a call made without a
        /// contract reuses the previous quote's mid price.
        /// </summary>
        Futuresdata data = new Futuresdata();
        private void CommodityOptionUI_Load(object sender, EventArgs e)
        {
            // Adds the Advance entry, so the inherited list of targets also offers the
            // dialog-driven solve.
            this.cobSolveTarget.Properties.Items.Add(_advance);

            // Fills legs with legNum - 1 = 2 entries; LegNum reports this count.
            for (int i = 1; i < legNum; i++)
            {
                legs.Add(0);
            }

            loadUI();
            // The painter is created only after the table exists, so Paint events that arrive
            // earlier draw nothing merged.
            myGridPainter = new MyGridPainter(this.bandedGridView1);
        }


        private void loadUI()
        {
            // The base class builds three bands first; setDataTable then adds the matching
            // Leg/NGridColumn fields for them.
            setBandedGridColumn(3);
            setDataTable(3);
            // Pushes the first payoff once the sheet is filled.
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());

        }

       private void setDataTable(int leg)
        {
            // Each call starts from a new table and new tracking dictionaries, so old edits,
            // highlights and editable-cell lists are dropped.
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();
            setDefaultEditColumn();
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));
            // Both branches give Leg0..Leg<leg-1>, each paired with an NGridColumn. For example,
            // leg 3 gives columns 2 to 7, and GroupName lands at index 2*leg+2 (8 for three legs),
            // which setColumnData relies on.
            if (leg == 1)
            {
                dt.Columns.Add("Leg0", typeof(string));
                dt.Columns.Add("NGridColumn0", typeof(string));

            }
            else
            {
                for (int i = 0; i < leg; i++)
                {
                    dt.Columns.Add("Leg" + i, typeof(string));
                    dt.Columns.Add("NGridColumn" + i, typeof(string));
                }
            }
            dt.Columns.Add("GroupName", typeof(string));

            dicNames = new Dictionary<string, List<string>>();
            List<string> b = new List<string>();
            b.Add(COLUMN.PricingDate);
            b.Add(COLUMN.Broker);
            b.Add(COLUMN.Asset);
            b.Add(COLUMN.Product);
            b.Add(COLUMN.Quote);
            b.Add(COLUMN.Style);
            b.Add(COLUMN.Direction);
            b.Add(COLUMN.CallPut);
            b.Add(COLUMN.Expiry);
            b.Add(COLUMN.Strike);
            b.Add(COLUMN.Unite);
            b.Add(COLUMN.Model);
            dicNames.Add("Basis", b);

            List<string> m = new List<string>();

            m.Add(COLUMN.Vol);
            m.Add(COLUMN.Forward);
            // setColumnData renames this row to the currency's Depo name, for example "CNY" with
            // COLUMN.Depo appended.
            m.Add("CNY Depo%1");
            dicNames.Add("More Market Data", m);

            List<string> o = new List<string>();
            o.Add(COLUMN.Delta);
            o.Add(COLUMN.Gamma);
            o.Add(COLUMN.Theta);
            o.Add(COLUMN.Vega);
            o.Add(COLUMN.Volga);
            o.Add(COLUMN.Rho);
            dicNames.Add("Greeks", o);

            List<string> q = new List<string>();
            q.Add(COLUMN.Price);
            q.Add(COLUMN.Premium);
            dicNames.Add("Result", q);

            // Order matters: setValue reads the first contract before setColumnData copies its
            // names, tenors and vol into the rows, and Refresh needs those rows to exist.
            this.setComboxCurrency(this.CurrencyList.ToArray());
            this.setValue();
            this.setColumnData(leg);
            // Changed-cell highlights start empty for the new table.
            dicCellChanged2 = new Dictionary<string, List<string>>();
            Refresh();

        }

        List<string> editName1 = null;
        List<string> editName2 = null;
        private void setDefaultEditColumn()
        {
            // Sets band-1 editability outside a solve: only the Broker row's first column.
            // editName2 stays empty, so no summary NGridColumn cell becomes editable this way.
            editName1 = new List<string>();
            editName2 = new List<string>();

            editName1.Add(COLUMN.Broker);
        }



        private void setColumnData(int leg)
        {
            // Currency is set to CNY here, after setValue's lookup, so the labels built below
            // (Depo, Pips, Quote) use CNY until a broker change.
            Curreny = "CNY";

            int columnsCount = this.bandedGridView1.Bands.Count;
            int index = 0;
            // Price and Delta cells start as random numbers in [0, 1), for example 0.4173 for
            // Price (N4) and 0.42 for Delta (N2).
            Random r = new Random();
            int decimalNumber = 4;

            List<string> asset = new List<string>();
            List<string> model = new List<string>();
            List<string> tenor = new List<string>();
            List<string> hisvol = new List<string>();
            List<string> style = new List<string>();
            List<string> forward = new List<string>();
            List<string> spots = new List<string>();
            List<string> depos = new List<string>();

            // dicEditInt is cleared because the rows below use Dictionary.Add, which would throw
            // on a key left over from an earlier fill.
            dicEditInt.Clear();
            this.dt.Rows.Clear();
            foreach (string key in dicNames.Keys)
            {
                foreach (string name in dicNames[key])
                {
                    DataRow dr = this.dt.NewRow();
                    dr[0] = name;
                    dr[1] = "";
                    // The deposit row takes its currency-specific name, for example CNY followed
                    // by COLUMN.Depo.
                    if (name == "CNY Depo%1")
                    {
                        dr[0] = Curreny + COLUMN.Depo;
                    }
                    else if (name == COLUMN.Price)
                    {
                        // Name1 is the unit column of band 0: Price is in pips of the currency,
                        // Premium in the currency, and Delta in forward terms.
                        dr[1] = Curreny + " Pips";
                    }
                    else if (name == COLUMN.Premium)
                        dr[1] = Curreny;
                    else
                        dr[1] = "";

                    if (name == COLUMN.Delta)
                    {
                        dr[0] = name;
                        dr[1] = "Fwd";
                    }

                    // index1 is the position of the last NGridColumn, so index1 + 1 is GroupName:
                    // 3 gives 4 for one leg, and 3*2+1 = 7 gives 8 for three legs.
                    int index1 = 0;
                    if (leg == 1)
                        index1 = 3;
                    else
                        index1 = leg * 2 + 1;



                    // Positional writes assume the three-leg layout: 2 is Leg0, 4 Leg1, 5
                    // NGridColumn1, 6 Leg2, 7 NGridColumn2. Leg1 buys and Leg2 sells by default,
                    // and only the two leg sides are editable.
                    if (name == COLUMN.Direction)
                    {
                        List<string> dataRows = new List<string>();
                        dr[2] = "";
                        dr[5] = dr[7] = Curreny;
                        dr[4] = CustomerType + " " + "Buy";
                        dr[6] = CustomerType + " " + "Sell";
                        dataRows.Add("Leg1");
                        dataRows.Add("Leg2");
                        dicEditInt.Add(COLUMN.Direction, dataRows);
                    }
                    else if (name == COLUMN.CallPut)
                    {
                        List<string> dataRows = new List<string>();
                        // Both legs default to Call, and only their Leg halves are editable.
                        dr["Leg1"] = "Call";
                        dr["Leg2"] = "Call";
                        dataRows.Add("Leg1");
                        dataRows.Add("Leg2");
                        dicEditInt.Add(name, dataRows);
                    }
                    else if (name == COLUMN.Strike)
                    {
                        List<string> dataRows = new List<string>();
                        // The summary shows the Forward label. Leg strikes default to "2" with
                        // types "2%OTMF" and "1%OTMF", and both halves of each leg are editable.
                        dr[2] = COLUMN.Forward;
                        dr[4] = dr[6] = "2";
                        dr[5] = "2%OTMF";
                        dr[7] = "1%OTMF";
                        dataRows.Add("Leg1");
                        dataRows.Add("NGridColumn1");
                        dataRows.Add("Leg2");
                        dataRows.Add("NGridColumn2");
                        dicEditInt.Add(name, dataRows);

                    }
                    else
                    {
                        // All other rows are filled band by band from band 1. In this branch band
                        // 1 gets only PricingDate, Broker, Price and Delta, and the leg bands get
                        // the rest.
                        for (int columnsIndex = 1; columnsIndex < columnsCount; columnsIndex++)
                        {
                            GridColumn gc = this.bandedGridView1.Bands[columnsIndex].Columns[0];
                            GridColumn gc1 = this.bandedGridView1.Bands[columnsIndex].Columns[1];

                            if (columnsIndex > 1)
                            {
                                switch (name)
                                {
                                    case COLUMN.Broker:
                                        dr[gc.FieldName] = po.FuturesShortname;
                                        break;
                                    // Asset cells show the contract. The names Leg1 and Leg2 are
                                    // added once per leg band, so the list holds duplicates; this
                                    // does not change isEditBool's result.
                                    case COLUMN.Asset:
                                        if (columnsIndex > 1)
                                            dr[gc.FieldName] = po.Shortname;
                                        asset.Add("Leg1");
                                        asset.Add("Leg2");
                                        break;
                                    case COLUMN.Product:
                                        dr[gc.FieldName] = po.Name;
                                        break;
                                    case COLUMN.Quote:
                                        dr[gc.FieldName] = Curreny;
                                        break;
                                    // Each leg starts as American with optionType beside it; only
                                    // the Leg half is editable.
                                    case COLUMN.Style:
                                        dr[gc.FieldName] = "American";
                                        dr[gc1.FieldName] = optionType;
                                        style.Add(gc.FieldName);
                                        break;

                                    // Expiry shows setValue's tenor in the Leg half and the
                                    // maturity date in the NGridColumn half, for example "45D"
                                    // beside the date.
                                    case COLUMN.Expiry:
                                        dr[gc.FieldName] = tenor1;
                                        dr[gc1.FieldName] = exdate;
                                        tenor.Add("Leg1");
                                        tenor.Add("NGridColumn1");
                                        tenor.Add("Leg2");
                                        tenor.Add("NGridColumn2");
                                        break;

                                    case COLUMN.Unite:
                                        dr[gc.FieldName] = unit;
                                        break;
                                    case COLUMN.Model:
                                        // SetPricingModel(American) refills the shared model list
                                        // with Garman and CRR and returns Garman's text.
                                        dr[gc.FieldName] = SetPricingModel(ExType.American);
                                        model.Add(gc.FieldName);
                                        break;
                                    // With one look-back day count from setValue, for example 20,
                                    // the label becomes "20" + COLUMN.Historical, and the vol, to
                                    // four places, goes into both NGridColumn0 and this leg's
                                    // value cell.
                                    case COLUMN.Vol:
                                        dr[1] = COLUMN.Historical;
                                        dr[gc.FieldName] = "";
                                        if (args.VolDays != null)
                                        {
                                            dr[gc.FieldName] = args.VolDays[0].ToString() + COLUMN.Historical;
                                            if (args.VolDays.GetLength(0) == 1)
                                                dr[3] = dr[gc1.FieldName] = toFormat(Vol, 4);
                                        }
                                        else
                                        {
                                            dr[gc1.FieldName] = "";

                                        }
                                        // Vol is editable in both halves of band 1 and of each leg
                                        // band.
                                        hisvol.Add("NGridColumn0");
                                        hisvol.Add("Leg0");
                                        hisvol.Add(gc.FieldName);
                                        hisvol.Add(gc1.FieldName);
                                        break;
                                    case COLUMN.Forward:
                                        // Leg forwards start as the text 0.000%; initAsset's
                                        // setForward overwrites them with the mid price when a
                                        // quote exists.
                                        dr[gc.FieldName] = "0.000%";
                                        forward.Add("Leg0");
                                        forward.Add(gc.FieldName);
                                        break;
                                    case COLUMN.Price:
                                        dr[gc.FieldName] = r.NextDouble().ToString("N" + decimalNumber.ToString());
                                        dr[gc1.FieldName] = r.NextDouble().ToString("N" + decimalNumber.ToString());
                                        break;
                                    case COLUMN.Delta:
                                        dr[gc.FieldName] = r.NextDouble().ToString("N2");
                                        dr[gc1.FieldName] = r.NextDouble().ToString("N2");
                                        break;
                                }
                            }
                            else
                            {
                                switch (name)
                                {
                                    case COLUMN.PricingDate:
                                        // Band 1 holds the pricing date and time, taken from the
                                        // local clock.
                                        dr[gc.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        dr[gc1.FieldName] = DateTime.Now.ToString("HH:mm");
                                        break;
                                    case COLUMN.Broker:
                                        dr[gc.FieldName] = po.FuturesShortname;
                                        break;
                                    case COLUMN.Price:
                                        dr[gc.FieldName] = r.NextDouble().ToString("N" + decimalNumber.ToString());
                                        dr[gc1.FieldName] = r.NextDouble().ToString("N" + decimalNumber.ToString());
                                        break;
                                    case COLUMN.Delta:
                                        dr[gc.FieldName] = r.NextDouble().ToString("N2");
                                        dr[gc1.FieldName] = r.NextDouble().ToString("N2");
                                        break;
                                }
                            }
                        }
                    }
                    // Stores the group number 0 to 3, so the grid can group rows under Basis, More
                    // Market Data, Greeks and Result.
                    dr[index1 + 1] = index;
                    this.dt.Rows.Add(dr);

                }
                // Advances once per group, not once per row.
                index = index + 1;

            }
            // Depo cells are editable in the three Leg fields.
            spots.Add("Leg0");
            spots.Add("Leg1");
            spots.Add("Leg2");

            dicEditInt.Add(COLUMN.Model, model);
            dicEditInt.Add(COLUMN.Asset, asset);
            dicEditInt.Add(COLUMN.Expiry, tenor);
            dicEditInt.Add(COLUMN.Vol, hisvol);
            dicEditInt.Add(COLUMN.Style, style);
            dicEditInt.Add(COLUMN.Forward, forward);

            // Keyed by the currency-prefixed Depo name, so isEditBool matches the row's Name.
            dicEditInt.Add(Curreny + COLUMN.Depo, spots);

            // The rebuilt table becomes the data source, and all groups are expanded.
            gridControl1.DataSource = this.dt;
            gridControl1.RefreshDataSource();

            bandedGridView1.ExpandAllGroups();
        }


        private void setValue()
        {
            int int2 = 2;
            // With no contracts nothing is read, and the fields keep their previous values.
            if (this.FuturesMap.Count > 0)
            {
                // Takes the first contract in FuturesMap and looks up its product in FuMap by the
                // contract's FuturesShortname.
                string futurec = this.FuturesMap.GetAllT1()[0];
                this.po = this.FuturesMap.GetT2(futurec);
                this.poAsset = this.FuMap.GetT2(this.po.FuturesShortname);
                exdate = DateFormat(this.po.MaturityDate);
                // MaturityDate must be an eight-digit yyyyMMdd string, or ParseExact throws.
                // Delivery is the day after expiry, and each date gets its own tenor from
                // getTenor.
                DateTime dtdate = DateTime.ParseExact(this.po.MaturityDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                tenor1 = getTenor(dtdate);
                delvdate = dtdate.AddDays(1).ToString("yyyy/MM/dd");
                tenor2 = getTenor(dtdate.AddDays(1));
                // The unit is the round lot plus the unit name from comdtyUnitMap, or the round
                // lot alone when no lot unit is set.
                if (this.poAsset.Lotunit != null)
                    this.unit = this.poAsset.Roundlot.ToString() + this.comdtyUnitMap.GetT2(this.poAsset.Lotunit);
                else
                    this.unit = this.poAsset.Roundlot.ToString() ?? "";
                // The currency is the one of the product's market.
                Curreny = this.iFxoPricingToolBLLService.GetValueByShortName(this.FuMap.GetT2(this.po.FuturesShortname).MarketShortname);
                var temp = this.iFxoPricingToolBLLService.SelectFuturesdata(this.poAsset.MarketShortname, this.poAsset.Shortname, this.po.Shortname);
                setData = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(this.poAsset.MarketShortname, this.poAsset.Shortname);

                args.FuturesCodeShortname = futurec;
                // The mid price is (ask + bid) / 2, for example bid 100 and ask 102 give 101;
                // without a quote the argument keeps its previous price.
                if (temp != null)
                    args.FuturesNewPrice = System.Convert.ToDouble((temp.Spotask + temp.Spotbid) / int2);
                // The first setting's Volsample1 label from hisvoldaysMap, with COLUMN.Historical
                // removed and trimmed, must parse as an integer; for example "60" +
                // COLUMN.Historical gives 60 days. Convert.ToInt32 throws otherwise.
                if (setData.Count > 0)
                {
                    args.VolDays = new int[1];
                    string fs = this.hisvoldaysMap.GetT2(setData[0].Volsample1);
                    if (fs.Contains(COLUMN.Historical))
                        fs = fs.Replace(COLUMN.Historical, "").Trim();
                    args.VolDays[0] = System.Convert.ToInt32(fs);
                }
                // GetHisVol runs even when there are no settings, with VolDays left as an earlier
                // call set it.
                Vol = this.iFxoPricingToolBLLService.GetHisVol(args);
            }
        }



        private void Refresh()
        {
            if (this.poAsset == null)
            {
                // isAssethave records a missing asset and is not reset here.
                isAssethave = true;
            }
            // Falls back to an empty FuturesCode, so PublicFuturesCode is never null after
            // Refresh.
            if (this.FuturesMap.Count > 0)
                PublicFuturesCode = this.FuturesMap.GetAllT2()[0];
            else
            {
                PublicFuturesCode = new FuturesCode();
            }
            if (this.poAsset == null)
            {
                // Shows an information box when no asset was found, and still fills the broker
                // list if any products exist.
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("不存在合约！");
                if (this.FuMap.Count > 0)
                {
                    this.setBroker(this.FuMap.GetAllT1());
                }
            }
            else
            {
                // With an asset, the broker, asset and tenor lists are filled, each through Invoke
                // when called from another thread.
                this.setBroker(this.FuMap.GetAllT1());
                // initAsset fills depo, forward, strikes, vol and Greeks once this method has
                // returned (posted to the UI thread), so those cells arrive after it.
                this.initAsset();
                this.setAsset(this.FuturesMap.GetAllT1());
                this.setComboxTenors(this.TenorsList);
                // Writes the asset's short name and name into the summary (Leg0) cells of the
                // Instrument, Contract and Product rows.
                if (isAssethave)
                {
                    DataRow[] rows = this.dt.Select(string.Format("Name='{0}'", COLUMN.Instrument));
                    DataRow[] rows1 = this.dt.Select(string.Format("Name='{0}'", COLUMN.Contract));
                    DataRow[] rows3 = this.dt.Select(string.Format("Name='{0}'", COLUMN.Product));
                    rows[0]["Leg0"] = this.poAsset.Shortname;
                    rows1[0]["Leg0"] = this.poAsset.Shortname;

                    rows3[0]["Leg0"] = this.poAsset.Name;
                }
                // The side labels are rebuilt last, so they carry the current customer type.
                this.setComboxDirection(this.customerType);
                this.setDirection();
            }
        }
        private void RefreshMktData_Click(object sender, EventArgs e)
        {
            // getFuturesData comes from the base class. setValue then reads the first contract
            // again, setColumnData rebuilds every row of the existing table, and Refresh posts
            // initAsset again.
            getFuturesData();
            setValue();
            setColumnData(3);
            Refresh();
            // Clearing the change list removes the teal highlights from cells edited before the
            // refresh.
            dicCellChanged2.Clear();
        }


        void gridControl2_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is merged until Load has created the painter and the bands exist.
            if (myGridPainter == null)
                return;
            if (this.bandedGridView1.Bands == null || this.bandedGridView1.Bands.Count == 0)
                return;
            int index = 0;
            // Walks dt in data order; GetRowHandle maps each data index to the view's row handle,
            // so the merged cells follow the grouped layout.
            foreach (DataRow dr in dt.Rows)
            {
                string name = dr["Name"].ToString();
                int rowHandle = this.bandedGridView1.GetRowHandle(index);
                int totalcolumn = this.bandedGridView1.Bands.Count;
                for (int col = 1; col < totalcolumn; col++)
                {
                    if (col == 1)
                    {
                        // In band 1 the Leg and NGridColumn cells are drawn as one merged cell,
                        // except for rows that show two values, such as PricingDate (date and
                        // time), Direction, Vol and Expiry (tenor and date).
                        if (name != COLUMN.Notional &&
                            name != COLUMN.PricingDate && name != COLUMN.Direction && name != COLUMN.Vol && name != COLUMN.Expiry
                            && name != COLUMN.Delivery && name != COLUMN.Spot && name != COLUMN.ExpireDate && name != COLUMN.Type
                             && name != COLUMN.Points && name != COLUMN.Vol)
                        {
                            MyMergedCell mymergedcell = new MyMergedCell(rowHandle, this.bandedGridView1.Bands[col].Columns[0], this.bandedGridView1.Bands[col].Columns[1]);
                            myGridPainter.DrawMergedCell(mymergedcell, e);
                        }
                    }
                    else
                    {
                        // Leg bands also keep Strike split, because each leg shows a strike and
                        // its type side by side.
                        if (name != COLUMN.Notional &&
                      name != COLUMN.PricingDate && name != COLUMN.Direction && name != COLUMN.Vol && name != COLUMN.Expiry
                      && name != COLUMN.Delivery && name != COLUMN.Spot && name != COLUMN.ExpireDate && name != COLUMN.Type
                       && name != COLUMN.Points && name != COLUMN.Vol && name != COLUMN.Strike)
                        {
                            MyMergedCell mymergedcell = new MyMergedCell(rowHandle, this.bandedGridView1.Bands[col].Columns[0], this.bandedGridView1.Bands[col].Columns[1]);
                            myGridPainter.DrawMergedCell(mymergedcell, e);
                        }
                    }
                }
                // Band 0 merges Name and Name1, except for Premium, Spot and Price, whose Name1
                // holds a unit such as CNY Pips.
                if (name != COLUMN.Premium && name != COLUMN.Spot && name != COLUMN.Price)
                {
                    MyMergedCell mymergedcell = new MyMergedCell(rowHandle, this.bandedGridView1.Bands[0].Columns[0], this.bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(mymergedcell, e);
                }
                index++;
            }
        }


        private void bandedGridView2_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Group rows have negative handles and get no editor.
            if (e.RowHandle < 0)
                return;
            // The data-source index finds the dt row, and its Name decides the editor.
            int row = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            if (row < 0)
                return;
            string name = dt.Rows[row]["Name"].ToString();
            // Leg fields take the row's main editor. NGridColumn fields take the editor for the
            // second half (time for PricingDate, date for Expiry), and Name1 gets the currency
            // list only on the Premium row. Other cells keep the column's default editor.
            if (e.Column.FieldName.Contains("Leg"))
            {
                switch (name)
                {
                    case COLUMN.PricingDate:
                        e.RepositoryItem = ricobData;
                        break;
                    case COLUMN.Direction:
                        e.RepositoryItem = ricobSide;
                        break;
                    case COLUMN.CallPut:
                        e.RepositoryItem = ricobCallPut;
                        break;

                    case COLUMN.Model:
                        e.RepositoryItem = ricobModel;
                        break;
                    case COLUMN.Asset:
                        e.RepositoryItem = ricobAsset;
                        break;
                    case COLUMN.Expiry:
                        e.RepositoryItem = ricobTenor;
                        break;
                    case COLUMN.Vol:
                        e.RepositoryItem = ricobhisvol;
                        break;
                    case COLUMN.Broker:
                        e.RepositoryItem = ricobBroker;
                        break;
                    case COLUMN.Style:
                        e.RepositoryItem = ricobEuropean;
                        break;
                    default:
                        break;

                }
            }
            else if (e.Column.FieldName.Contains("NGridColumn"))
            {
                switch (name)
                {
                    case COLUMN.PricingDate:
                        e.RepositoryItem = riTime;
                        break;
                    case COLUMN.CallPut:
                        e.RepositoryItem = ricobCallPut;
                        break;
                    case COLUMN.Expiry:
                        e.RepositoryItem = ricobData;
                        break;
                    default:
                        break;

                }

            }
            else if (e.Column.FieldName == "Name1")
            {
                switch (name)
                {
                    case COLUMN.Premium:
                        e.RepositoryItem = ricobPremium;
                        break;
                    default:
                        break;

                }

            }

        }


        private void bandedGridView2_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }

        private void bandedGridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }

        private void bandedGridView2_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            EndEditing();

        }

        private void BeginEditing()
        {
            // Needs a selected row and at least the name band and the summary band.
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            if (this.bandedGridView1.Bands == null || !(this.bandedGridView1.Bands.Count > 1))
                return;
            GridColumn focusedColumn = bandedGridView1.FocusedColumn;
            DevExpress.XtraGrid.Views.BandedGrid.GridBand Band = bandedGridView1.Bands[1];
            if (focusedColumn != null)
            {
                // Only the first selected row counts. Its handle is turned into a dt index,
                // because isEditBool reads dt.Rows by that index.
                int selectRowIndex = bandedGridView1.GetSelectedRows()[0];
                selectRowIndex = bandedGridView1.GetDataSourceRowIndex(selectRowIndex);
                rowHandle = selectRowIndex;

                // When editing is allowed, the whole column becomes editable and its focused cell
                // is highlighted; EndEditing undoes both.
                if (this.isEditBool(this.rowHandle, focusedColumn))
                {
                    focusedColumn.OptionsColumn.AllowEdit = true;
                    editingColumn = focusedColumn;
                    this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                }
            }
        }

        private void EndEditing()
        {

            // Falls back to the focused column when nothing was unlocked.
            GridColumn focusedColumn = editingColumn ?? bandedGridView1.FocusedColumn;
            if (this.bandedGridView1.Bands == null || !(this.bandedGridView1.Bands.Count > 1))
                return;
            if (bandedGridView1.GetSelectedRows().Length != 0)
            {
                int banedCount = this.bandedGridView1.Bands.Count;
                // Locks the column only if it belongs to band 1 or a leg band, then refreshes that
                // cell and clears rowHandle.
                for (int i = 1; i < banedCount; i++)
                {

                    var minterval = this.bandedGridView1.Bands[i];
                    if (focusedColumn != null && (focusedColumn == minterval.Columns[0] || focusedColumn == minterval.Columns[1]))
                    {
                        focusedColumn.OptionsColumn.AllowEdit = false;
                        editingColumn = null;
                        this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int selectRowIndex = bandedGridView1.GetSelectedRows()[0];
                        selectRowIndex = bandedGridView1.GetDataSourceRowIndex(selectRowIndex);
                        rowHandle = selectRowIndex;

                        bandedGridView1.RefreshRowCell(rowHandle, focusedColumn);
                        rowHandle = -1;
                    }
                }
            }

        }

        private void bandedGridView2_MouseMove(object sender, MouseEventArgs e)
        {
            // Hit-tests the pointer; positions off the data rows or outside a column return early.
            DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo hitInfo = bandedGridView1.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfo.RowHandle < 0 || hitInfo.Column == null)
                return;
            var row = bandedGridView1.GetDataRow(hitInfo.RowHandle);
            if (row == null) return;
            string rowName = row["name"]?.ToString() ?? "";
            if (rowName == COLUMN.Strike)
            {
                var columnname = hitInfo.Column.FieldName;
                int ncolumns = this.bandedGridView1.Bands.Count;
                // Over the Strike row, the summary NGridColumn0 cell returns early when leg bands
                // exist.
                if (ncolumns > 2 && columnname == "NGridColumn0")
                {
                    return;
                }
                if (columnname.Contains("NGridColumn"))
                {
                    
                }
                else
                {
                    
                }
            }
        }



        private void bandedGridView1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Uses the first selected row, mapped to a dt index, and reads its Name to choose a
            // case.
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            int selectRowIndex = bandedGridView1.GetSelectedRows()[0];
            selectRowIndex = bandedGridView1.GetDataSourceRowIndex(selectRowIndex);
            DataRow dr = dt.Rows[selectRowIndex];
            string name = dr["Name"]?.ToString() ?? "";
            string columnIndex1 = "";
            string columnIndex2 = "";
            int index = 0;
            // Works out the partner column of the edited cell and a kind: 0 for band 1 (Leg0 or
            // NGridColumn0), 1 for a leg's Leg half and 2 for its NGridColumn half. Editing
            // NGridColumn2, for example, gives kind 2 with Leg2 as partner.
            if (e.Column.FieldName.Contains("Leg"))
            {
                if (e.Column.FieldName.Equals("Leg0")) index = 0;
                else
                    index = 1;
                columnIndex1 = e.Column.FieldName;
                columnIndex2 = "NGridColumn" + columnIndex1.Replace("Leg", "");
            }
            else
            {
                if (e.Column.FieldName.Equals("NGridColumn0")) index = 0;
                else
                    index = 2;
                columnIndex2 = e.Column.FieldName;
                columnIndex1 = "Leg" + columnIndex2.Replace("NGridColumn", "");
            }
            int columnsCount = this.bandedGridView1.Bands.Count;
            string colValue = e.Value.ToString();
            // The Expiry row and the spot value date for the current currency are fetched up front
            // for the Asset and Expiry cases.
            DataRow[] drs = dt.Select(string.Format("Name='{0}'", COLUMN.Expiry));
            string valueDate = calValueDate("SPOT", Curreny);

            switch (name)
            {
                case COLUMN.Asset:
                    {
                        // Picking a contract makes it the current one, so getVol and setForward
                        // below use it.
                        PublicFuturesCode = FuturesMap.GetT2(colValue);
                        DataRow[] rows = dt.Select(string.Format("Name='{0}'", COLUMN.Contract));
                        DataRow[] rows1 = dt.Select(string.Format("Name='{0}'", COLUMN.Product));
                        DataRow[] rows2 = dt.Select(string.Format("Name='{0}'", COLUMN.Vol));
                        DataRow[] rows3 = dt.Select(string.Format("Name='{0}'", COLUMN.Unite));
                        // The Contract row takes the code, and the Unite row takes the round lot
                        // with its unit name, or the bare round lot.
                        rows[0][columnIndex1] = colValue;

                        if (FuMap.GetT2(FuturesMap.GetT2(colValue).FuturesShortname).Lotunit != null)
                            rows3[0][columnIndex1] = FuMap.GetT2(FuturesMap.GetT2(colValue).FuturesShortname).Roundlot.ToString() + comdtyUnitMap.GetT2(FuMap.GetT2(FuturesMap.GetT2(colValue).FuturesShortname).Lotunit);
                        else
                            rows3[0][columnIndex1] = FuMap.GetT2(FuturesMap.GetT2(colValue).FuturesShortname).Roundlot;

                        // A leg on implied vol gets 5.0; otherwise its look-back label is
                        // recomputed as historical vol for the new contract, to four places.
                        if (rows2[0][columnIndex1].ToString().Contains(COLUMN.ImpliedVol))
                            rows2[0][columnIndex2] = 5.0d;
                        else
                            rows2[0][columnIndex2] = toFormat(getVol(rows2[0][columnIndex1]?.ToString() ?? ""), 4);
                        // The yyyyMMdd MaturityDate is split at positions 4 and 6 into yyyy/MM/dd,
                        // and the tenor is its day count from spot, for example "45D".
                        drs[0][columnIndex2] = string.Format("{0}/{1}/{2}",
                            FuturesMap.GetT2(colValue).MaturityDate.Substring(0, 4),
                            FuturesMap.GetT2(colValue).MaturityDate.Substring(4, 2),
                            FuturesMap.GetT2(colValue).MaturityDate.Substring(6, 2));
                        drs[0][columnIndex1] = DateToTennor(drs[0][columnIndex2]?.ToString() ?? "");

                        // The forward is set only for the edited column's field.
                        setForward(e.Column.FieldName);

                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }
                    break;
                case COLUMN.Expiry:
                    // Kind 1 is a tenor typed in the Leg half: AdvanceDate moves the spot value
                    // date, as converted by timeToInt, by that tenor, and the result fills the
                    // date half.
                    if (index == 1)
                    {
                        string dtstr = this.iFxoPricingToolBLLService.AdvanceDate(Curreny, timeToInt(valueDate), colValue).ToString("yyyy/MM/dd");
                        drs[0][columnIndex1] = colValue;
                        drs[0][columnIndex2] = dtstr;
                    }
                    else if (index == 2)
                    {
                        // Kind 2 is a date. A parsable value is rewritten as yyyy/MM/dd and the
                        // tenor is recomputed from the stored date, so an unparsable entry leaves
                        // the old date and tenor.
                        DateTime dt1;
                        if (DateTime.TryParse(colValue ?? "", out dt1))
                        {
                            drs[0][columnIndex2] = dt1.ToString("yyyy/MM/dd");
                        }
                        drs[0][columnIndex1] = DateToTennor(drs[0][columnIndex2]?.ToString() ?? "");
                    }
                    // setDepo runs after the dates change, because it reads the first leg's expiry
                    // date.
                    setDepo();
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case COLUMN.Vol:
                    // When vol or strike is the solved value, this handler ignores typed vol.
                    if (this.solveTarge == SolveTargeType.Volatility || this.solveTarge == SolveTargeType.Strike) return;
                    DataRow[] rows11 = dt.Select(string.Format("Name='{0}'", COLUMN.Vol));
                    // A change in band 1 is copied to every band. A historical label sets the
                    // label and the recomputed vol, implied vol sets 5.0, and a plain number sets
                    // only the value cells.
                    if (index == 0)
                    {
                        for (int i = 1; i < columnsCount; i++)
                        {
                            GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                            GridColumn gc1 = this.bandedGridView1.Bands[i].Columns[1];
                            if (colValue.Contains(COLUMN.Historical))
                            {
                                rows11[0][gc.FieldName] = colValue;
                                rows11[0][gc1.FieldName] = toFormat(getVol(colValue), 4);
                            }
                            else
                            {
                                if (!colValue.Equals(COLUMN.ImpliedVol))
                                    rows11[0][gc1.FieldName] = colValue;
                                else
                                {
                                    rows11[0][gc1.FieldName] = 5.0d;
                                }
                            }
                        }
                    }
                    else
                    {
                        // In a leg, the label half drives the value half as above, and a number
                        // typed in the value half is stored as typed.
                        if (index == 1)
                        {
                            if (colValue.Equals(COLUMN.ImpliedVol))
                                rows11[0][columnIndex2] = 5.0d;
                            else
                            {
                                rows11[0][columnIndex1] = colValue;
                                rows11[0][columnIndex2] = toFormat(getVol(colValue), 4);
                            }

                        }
                        else
                        {
                            rows11[0][columnIndex2] = colValue;
                        }
                    }
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case COLUMN.Forward:
                    // A band-1 forward is copied to the Leg half of every band. A leg forward is
                    // stored and band 1's cell is cleared, so band 1 no longer shows one shared
                    // forward.
                    DataRow[] rows2x = dt.Select(string.Format("Name='{0}'", COLUMN.Forward));
                    if (index == 0)
                    {
                        for (int i = 1; i < columnsCount; i++)
                        {
                            GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                            rows2x[0][gc.FieldName] = colValue;
                        }
                    }
                    else
                    {
                        rows2x[0][columnIndex1] = colValue;
                        rows2x[0]["Leg0"] = "";
                    }
                    break;
                case COLUMN.CallPut:
                    // Strikes are recomputed first, then Greeks, then the payoff is raised.
                    DataRow[] rows4 = dt.Select(string.Format("Name='{0}'", COLUMN.CallPut));
                    rows4[0][columnIndex1] = colValue;
                    setAllStrike2();
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case COLUMN.Direction:
                    DataRow[] rows5 = dt.Select(string.Format("Name='{0}'", COLUMN.Direction));
                    rows5[0][columnIndex1] = colValue;
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case COLUMN.Model:
                    // A model change follows the same order: strikes, Greeks, payoff.
                    DataRow[] rows18 = dt.Select(string.Format("Name='{0}'", COLUMN.Model));
                    if (!rows18.Any()) return;
                    DataRow dr1 = rows18[0];
                    dr1[columnIndex1] = colValue;
                    setAllStrike2();
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case COLUMN.Style:

                    // The Style and Model rows are updated together. The style text is stored, and
                    // the model is reset to SetPricingModel's first choice for that ExType
                    // (American gives Garman). Enum.Parse throws on text that is not an ExType
                    // name.
                    var rows9 = dt.Select(string.Format("Name='{0}' or Name='{1}'", COLUMN.Style, COLUMN.Model));
                    if (!rows9.Any()) return;

                    foreach (var dr11 in rows9)
                    {
                        var name1 = dr11["name"]?.ToString() ?? "";
                        switch (name1)
                        {
                            case COLUMN.Style:
                                {
                                    dr11[columnIndex1] = colValue;
                                }
                                break;
                            case COLUMN.Model:
                                {
                                    dr11[columnIndex1] = SetPricingModel((ExType)Enum.Parse(typeof(ExType), colValue));
                                }
                                break;

                        }
                    }
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 更改单元格是现实数据响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Same row lookup as CellValueChanging; this handler runs after the value is in the
            // table.
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            int selectRowIndex = bandedGridView1.GetSelectedRows()[0];
            selectRowIndex = bandedGridView1.GetDataSourceRowIndex(selectRowIndex);
            DataRow dr = dt.Rows[selectRowIndex];
            string name = dr["Name"]?.ToString() ?? "";
            int columnsCount = this.bandedGridView1.Bands.Count;



            // getBandIndex maps the edited column to its band number.
            int index = getBandIndex(e.Column);

            double volpip0 = 0.0;
            double premiumpip0 = 0.0;
            // Collects the rows a pricing call may read; getPricingData2 builds a leg's inputs
            // from these rows and one band's two columns.
            DataRow[] rows = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}' or name='{4}' or name='{5}' or name='{6}' or name='{7}' or name='{8}' or name='{9}' or name='{10}' or name='{11}'or name='{12}'or name='{13}'or name='{14}'or name='{15}'or name='{16}'or name='{17}'or name='{18}'or name='{19}'",
                COLUMN.CallPut, COLUMN.Expiry, COLUMN.Spot, COLUMN.Strike, COLUMN.Points, COLUMN.Vol, COLUMN.Direction, COLUMN.PayOff, COLUMN.Notional, COLUMN.VolSurface, COLUMN.Forward, COLUMN.PricingDate
                , COLUMN.Style, Curreny + COLUMN.Depo, COLUMN.PricingDate, COLUMN.Model, COLUMN.Asset, COLUMN.UpBarrier, COLUMN.LowBarrier, COLUMN.Premium));
            // The option pricer is resolved by name from the Spring container on every change.
            IFxOptionPricing ifx = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
            switch (name)
            {
                // The date and time halves are normalised to yyyy/MM/dd and HH:mm; unparsable text
                // stays as typed.
                case COLUMN.PricingDate:
                    var dtime = this.bandedGridView1.Bands[1].Columns[0];
                    var dtime1 = this.bandedGridView1.Bands[1].Columns[1];
                    DateTime _dateTime = DateTime.Now;

                    if (e.Column == dtime)
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out _dateTime))
                        {
                            dr[dtime.FieldName] = _dateTime.ToString("yyyy/MM/dd");

                        }
                    }
                    else
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out _dateTime))
                        {
                            dr[dtime1.FieldName] = _dateTime.ToString("HH:mm");
                            this.gridControl1.RefreshDataSource();
                        }
                    }
                    break;
                case COLUMN.Expiry:
                    // A parsable expiry date is written into the NGridColumn half of every leg
                    // band.
                    DateTime _dateTimes = DateTime.Now;
                    if (DateTime.TryParse(e.Value?.ToString() ?? "", out _dateTimes))
                    {
                        for (int i = this.Leg; i < columnsCount; i++)
                        {
                            var gc1 = this.bandedGridView1.Bands[i].Columns[1];
                            dr[gc1.FieldName] = _dateTimes.ToString("yyyy/MM/dd");
                        }
                        this.gridControl1.RefreshDataSource();
                    }
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                // A broker value is copied into the NGridColumn half of band 1 and of every leg
                // band.
                case COLUMN.Broker:
                    for (int i = 1; i < columnsCount; i++)
                    {
                        var gc = this.bandedGridView1.Bands[i].Columns[1];
                        dr[gc.FieldName] = e.Value;
                    }
                    this.gridControl1.RefreshDataSource();
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case COLUMN.Forward:
                    // Only a forward in a Leg half is formatted (four places) and drives strikes,
                    // Greeks and the payoff.
                    if(e.Column.FieldName.Contains("Leg"))
                    {
                        string valueF = ValueFormat(name, e.Value?.ToString() ?? "", 4);
                        dr[e.Column.FieldName] = valueF;
                        setAllStrike2();
                        setGreeks2("");
                        if (UIValueChanged != null)
                            UIValueChanged(getPayoffPo());
                    }

                    break;
                case COLUMN.Vol:
                    DataRow[] rows11 = dt.Select(string.Format("Name='{0}'", COLUMN.Vol));
                    if (this.solveTarge == SolveTargeType.Advance && this.rule != null)
                    {
                        int index1 = Convert.ToInt32(this.rule.targetIndex.Substring(this.rule.targetIndex.Length - 1, 1)) + 1;
                        var dr1prs = dt.Select("name='Price'");
                        premiumpip0 = toDouble(dr1prs[0]["Leg0"], 4) / 10000;


                        bool isEvent = false;

                        // Every other leg band is priced with CalAll; bought legs subtract their
                        // premium P and sold legs add it, giving volpip0.
                        int bandIndex1 = 2;
                        while (bandIndex1 < columnsCount)
                        {
                            if (index1 != bandIndex1)
                            {
                                var gx = this.bandedGridView1.Bands[bandIndex1].Columns[0];
                                var gx1 = this.bandedGridView1.Bands[bandIndex1].Columns[1];
                                PricingData pricingData = this.getPricingData2(rows, gx, gx1);
                                FxArguments fxArguments = getFxArguments(pricingData);

                                // isEvent is set when the edited column's text contains the leg
                                // digit of a priced band, and then the Greeks are refreshed before
                                // the solve.
                                var evt1 = e.Column.ToString();
                                if (evt1.Contains((bandIndex1 - 1).ToString()))
                                {
                                    isEvent = true;
                                }
                                FxGreeks pfxGreek = ifx.CalAll(fxArguments);
                                if (pricingData.Direction.Contains("Buy"))
                                    volpip0 = volpip0 - pfxGreek.P;
                                else
                                    volpip0 = volpip0 + pfxGreek.P;
                            }
                            bandIndex1++;
                        }
                        if (isEvent)
                            setGreeks2("");
                        var gs = this.bandedGridView1.Bands[index1].Columns[0];
                        var gs1 = this.bandedGridView1.Bands[index1].Columns[1];
                        PricingData pricingData1 = this.getPricingData2(rows, gs, gs1);
                        // The target leg carries the rest, |total - volpip0|. With 0.025 in total
                        // and another bought leg at 0.010, volpip0 is -0.010 and the target
                        // premium is 0.035.
                        pricingData1.BPremium = (premiumpip0 - volpip0);
                        if (pricingData1.BPremium < 0)
                            pricingData1.BPremium = pricingData1.BPremium * -1;

                        FxArguments fxArguments1 = getFxArguments(pricingData1);
                        // With a Strike target, the strike is solved from premium and vol (five
                        // places); otherwise implied vol is solved and stored as a percentage in
                        // the value cell of the Vol % row.
                        if (this.rule.targetField.Equals(COLUMN.Strike))
                        {
                            double newStrike = ifx.CalStrikePriceByPremiumAndVol(fxArguments1);
                            DataRow[] nstrikes = dt.Select("name='Strike'");
                            nstrikes[0][gs.FieldName] = toFormat(newStrike, 5);
                        }
                        else
                        {
                            double newvol = this.IFxoPricingToolBLLService.CalImpliedVolatility(fxArguments1);
                            DataRow[] newvols = dt.Select("name='Vol %'");
                            newvols[0][gs1.FieldName] = toFormat(newvol * 100, 5);
                        }
                    }
                    else
                    {

                        // Plain Strike solve: the edited band's strike is recomputed from its
                        // premium and the new vol, and its type (CalTypebyStrike against the
                        // forward and call/put) goes beside it.
                        if (this.solveTarge == SolveTargeType.Strike)
                        {
                            var g1 = this.bandedGridView1.Bands[index].Columns[0];
                            var g2 = this.bandedGridView1.Bands[index].Columns[1];

                            PricingData pricingData2 = this.getPricingData2(rows, g1, g2);
                            FxArguments fxArguments2 = getFxArguments(pricingData2);




                            double strike = ifx.CalStrikePriceByPremiumAndVol(fxArguments2);

                            DataRow[] drs1 = dt.Select(string.Format("name='Strike'"));
                            drs1[0][g1.FieldName] = toFormat(strike, 5);

                            string type = this.IFxoPricingToolBLLService.CalTypebyStrike(strike, pricingData2.CPType, pricingData2.Forward);
                            drs1[0][g2.FieldName] = type;
                        }

                    }
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case COLUMN.Strike:
                    // StrikePriceOrType2 handles the edited strike or type first; the Advance
                    // branch then solves the target leg again, as in the Vol case.
                    StrikePriceOrType2(e);

                    if (this.solveTarge == SolveTargeType.Advance && this.rule != null)
                    {
                        int index1 = Convert.ToInt32(this.rule.targetIndex.Substring(this.rule.targetIndex.Length - 1, 1)) + 1;
                        var dr1prs = dt.Select("name='Price'");
                        premiumpip0 = toDouble(dr1prs[0]["Leg0"], 4) / 10000;


                        bool isEvent = false;

                        int bandIndex1 = 2;
                        while (bandIndex1 < columnsCount)
                        {
                            if (index1 != bandIndex1)
                            {
                                var gx = this.bandedGridView1.Bands[bandIndex1].Columns[0];
                                var gx1 = this.bandedGridView1.Bands[bandIndex1].Columns[1];
                                PricingData pricingData = this.getPricingData2(rows, gx, gx1);
                                FxArguments fxArguments = getFxArguments(pricingData);

                                var evt1 = e.Column.ToString();
                                if (evt1.Contains((bandIndex1 - 1).ToString()))
                                {
                                    isEvent = true;
                                }
                                FxGreeks pfxGreek = ifx.CalAll(fxArguments);
                                if (pricingData.Direction.Contains("Buy"))
                                    volpip0 = volpip0 - pfxGreek.P;
                                else
                                    volpip0 = volpip0 + pfxGreek.P;
                            }
                            bandIndex1++;
                        }
                        if (isEvent)
                            setGreeks2("");
                        var gs = this.bandedGridView1.Bands[index1].Columns[0];
                        var gs1 = this.bandedGridView1.Bands[index1].Columns[1];
                        PricingData pricingData1 = this.getPricingData2(rows, gs, gs1);
                        pricingData1.BPremium = (premiumpip0 - volpip0);
                        if (pricingData1.BPremium < 0)
                            pricingData1.BPremium = pricingData1.BPremium * -1;
                        FxArguments fxArguments1 = getFxArguments(pricingData1);
                        if (this.rule.targetField.Equals(COLUMN.Strike))
                        {
                            double newStrike = ifx.CalStrikePriceByPremiumAndVol(fxArguments1);
                            DataRow[] nstrikes = dt.Select("name='Strike'");
                            nstrikes[0][gs.FieldName] = toFormat(newStrike, 5);
                        }
                        else
                        {
                            double newvol = this.IFxoPricingToolBLLService.CalImpliedVolatility(fxArguments1);
                            DataRow[] newvols = dt.Select("name='Vol %'");
                            newvols[0][gs1.FieldName] = toFormat(newvol * 100, 5);
                        }
                    }
                    else if (this.solveTarge == SolveTargeType.DeltaAmount)
                    {
                        // DeltaAmount recomputes all delta amounts, and Volatility solves again
                        // for the vol of the edited band's displayed column.
                        setAllDeltaAmountByDeltaAndNotional(true);
                    }
                    else if (this.solveTarge == SolveTargeType.Volatility)
                    {
                        GridColumn gc = getShowGridColumn(index);
                        setVolByStrikeOrP(index, gc);
                    }
                    else
                    {
                        setGreeks2("");
                    }

                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                case COLUMN.Price:
                    // With no solve target, Price edits stop here, before the change is recorded
                    // for highlighting.
                    if (this.solveTarge.Equals("")) return;

                    // Advance repeats the target-leg solve, without the Greeks refresh.
                    if (this.solveTarge == SolveTargeType.Advance && this.rule != null)
                    {
                        var dr1prs = dt.Select("name='Price'");
                        premiumpip0 = toDouble(dr1prs[0]["Leg0"], 4) / 10000;
                        int index1 = Convert.ToInt32(this.rule.targetIndex.Substring(this.rule.targetIndex.Length - 1, 1)) + 1;
                        int bandIndex1 = 2;
                        while (bandIndex1 < columnsCount)
                        {
                            if (index1 != bandIndex1)
                            {
                                var gx = this.bandedGridView1.Bands[bandIndex1].Columns[0];
                                var gx1 = this.bandedGridView1.Bands[bandIndex1].Columns[1];
                                PricingData pricingData = this.getPricingData2(rows, gx, gx1);
                                FxArguments fxArguments = getFxArguments(pricingData);
                                FxGreeks pfxGreek = ifx.CalAll(fxArguments);
                                if (pricingData.Direction.Contains("Buy"))
                                    volpip0 = volpip0 - pfxGreek.P;
                                else
                                    volpip0 = volpip0 + pfxGreek.P;
                            }
                            bandIndex1++;
                        }
                        var gs = this.bandedGridView1.Bands[index1].Columns[0];
                        var gs1 = this.bandedGridView1.Bands[index1].Columns[1];
                        PricingData pricingData1 = this.getPricingData2(rows, gs, gs1);
                        pricingData1.BPremium = (premiumpip0 - volpip0);
                        if (pricingData1.BPremium < 0)
                            pricingData1.BPremium = pricingData1.BPremium * -1;
                        FxArguments fxArguments1 = getFxArguments(pricingData1);
                        if (this.rule.targetField.Equals(COLUMN.Strike))
                        {
                            double newStrike = ifx.CalStrikePriceByPremiumAndVol(fxArguments1);
                            DataRow[] nstrikes = dt.Select("name='Strike'");
                            nstrikes[0][gs.FieldName] = toFormat(newStrike, 5);
                        }
                        else
                        {
                            double newvol = this.IFxoPricingToolBLLService.CalImpliedVolatility(fxArguments1);
                            DataRow[] newvols = dt.Select("name='Vol %'");
                            newvols[0][gs1.FieldName] = toFormat(newvol * 100, 5);
                        }


                    }
                    else
                    {
                        var g = this.bandedGridView1.Bands[index].Columns[0];
                        var g1 = this.bandedGridView1.Bands[index].Columns[1];
                        var premiumsx = dt.Select("name='Premium'");
                        var premiumcha = toDouble(e.Value, 1) / 10000;
                        premiumsx[0][g.FieldName] = premiumcha;

                        PricingData pricingData = this.getPricingData2(rows, g, g1);
                        FxArguments fxArguments = getFxArguments(pricingData);

                        if (this.solveTarge == SolveTargeType.Strike)
                        {
                            double newStrike = ifx.CalStrikePriceByPremiumAndVol(fxArguments);
                            DataRow[] nstrikes = dt.Select("name='Strike'");
                            nstrikes[0][g.FieldName] = toFormat(newStrike, 5);

                            string newtype = this.IFxoPricingToolBLLService.CalTypebyStrike(newStrike, pricingData.CPType, pricingData.Forward);
                            nstrikes[0][g1.FieldName] = newtype;
                        }
                        else if (this.solveTarge == SolveTargeType.Volatility)
                        {
                            double newvol = this.IFxoPricingToolBLLService.CalImpliedVolatility(fxArguments);
                            DataRow[] newvols = dt.Select("name='Vol %'");
                            newvols[0][g1.FieldName] = toFormat(newvol * 100, 5);
                        }
                    }
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
                default:
                    // An edit to the Depo row is copied to the Leg half of band 1 and of every leg
                    // band; all other rows not handled above only refresh the Greeks and the
                    // payoff.
                    if (name.Contains(COLUMN.Depo))
                    {
                        var drs = dt.Select("Name='" + Curreny + " Depo%" + "'");
                        for (int i = 1; i < columnsCount; i++)
                        {
                            GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                            drs[0][gc.FieldName] = e.Value;
                        }
                    }
                    setGreeks2("");
                    if (UIValueChanged != null)
                        UIValueChanged(getPayoffPo());
                    break;
            }
            // Records the row and field so CustomDrawCell paints the cell teal, storing each field
            // once per row. Cases that return early are not recorded.
            if (!dicCellChanged2.ContainsKey(name))
            {
                List<string> stringpair = new List<string>();
                stringpair.Add(e.Column.FieldName);
                dicCellChanged2.Add(name, stringpair);
            }
            else
            {
                List<string> stringpair = dicCellChanged2[name];
                if (!stringpair.Contains(e.Column.FieldName))
                    stringpair.Add(e.Column.FieldName);
            }


        }


        private void bandedGridView2_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
                return;
            // Converts to a dt index; the colours depend on the row's Name and the column.
            int rowHandle = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);

            string name = dt.Rows[rowHandle]["name"]?.ToString() ?? "";
            string text = dt.Rows[rowHandle]["Leg0"]?.ToString() ?? "";
            var default1 = bandedGridView1.Bands[0].Columns[0];
            var default2 = bandedGridView1.Bands[0].Columns[1];

            // Band 0 (names and units) keeps its default look.
            if (default1 != e.Column && default2 != e.Column)
            {

                // The solved row is drawn white on red: Strike for a Strike target, Vol for
                // Volatility.
                if (solveTarge == SolveTargeType.Strike && name == COLUMN.Strike)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (solveTarge == SolveTargeType.Volatility && name == COLUMN.Vol)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (solveTarge == _advance)
                {
                    // For Advance, cells of rows listed in topsdic turn red when the rule's
                    // targetField shares its first three characters with the row name and
                    // targetIndex ends with the same character as the field; a Strike target with
                    // an index ending in 1 marks Strike in Leg1. Without a rule nothing more is
                    // drawn.
                    if (topsdic.ContainsKey(name))
                    {
                        if (this.rule == null) return;

                        foreach (string name1 in topsdic[name])
                        {
                            if (e.Column.FieldName == name1)
                            {

                                if (this.rule.targetField.Substring(0, 3).Equals(name.Substring(0, 3))
                                    && this.rule.targetIndex.Substring(this.rule.targetIndex.Length - 1, 1).Equals(name1.Substring(name1.Length - 1, 1)))
                                {
                                    e.Appearance.ForeColor = Color.White;
                                    e.Appearance.BackColor = Color.Red;
                                }
                                else if (!this.isEditBool(rowHandle, e.Column))
                                {
                                    e.Appearance.BackColor = CStyle.BackColor;
                                }
                            }
                            else if (!this.isEditBool(rowHandle, e.Column))
                            {
                                e.Appearance.BackColor = CStyle.BackColor;
                            }

                        }


                    }
                    else if (!this.isEditBool(rowHandle, e.Column))
                    {
                        e.Appearance.BackColor = CStyle.BackColor;

                    }
                }
                else if (!isEditBool(rowHandle, e.Column))
                {
                    e.Appearance.BackColor = CStyle.BackColor;

                }
            }
            // Cells the user changed are drawn last, in teal with white text, so this overrides
            // the colours above.
            if (this.dicCellChanged2 != null && this.dicCellChanged2.Count > 0)
            {
                if (this.dicCellChanged2.ContainsKey(name))
                {
                    foreach (string nm in dicCellChanged2[name])
                    {
                        if (e.Column.FieldName == nm)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }
            }



        }
        private void bandedGridView2_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            // Group rows carry the GroupName number; this maps 0 to 3 back to the dicNames keys,
            // in the order setDataTable adds them.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (info != null && info.EditValue != null)
            {
                string EditValue = info.EditValue?.ToString() ?? "";
                switch (EditValue)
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
                    default:
                        break;
                }

            }
        }

        private string SetPricingModel(ExType exType)
        {
            // Replaces the shared model list: European offers only default(PricingModel), and
            // other styles offer Garman and CRR. The first item's text is returned as the cell
            // value.
            ricobModel.Items.Clear();
            if (exType.Equals(ExType.European))
                ricobModel.Items.AddRange(new PricingModel[] { default(PricingModel) });
            else
                ricobModel.Items.AddRange(new PricingModel[] { PricingModel.Garman, PricingModel.CRR });
            return this.ricobModel.Items[0]?.ToString() ?? "";
        }
        private void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {

            if (this.bandedGridView1.GetSelectedRows().Count() <= 0)
                return;
            int selectRowIndex = bandedGridView1.GetSelectedRows()[0];
            selectRowIndex = bandedGridView1.GetDataSourceRowIndex(selectRowIndex);
            string name = dt.Rows[selectRowIndex]["name"]?.ToString() ?? "";
            // The sender is the combo editor of the Premium row's unit cell.
            string editV = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            if (name == COLUMN.Premium)
            {
                // A currency other than the current one rebuilds the sheet through
                // setDataTable(1), with only the Leg0/NGridColumn0 fields; choosing the same
                // currency does nothing.
                if (Curreny != editV)
                {
                    isCCY2 = true;
                    setDataTable(1);
                }
            }
        }

        private void setComboxCurrency(string[] strs)
        {

            // Marshals to the UI thread, then replaces the premium currency choices with strs.
            if (this.InvokeRequired)
            {
                this.Invoke(new setCombox(this.setComboxCurrency), strs);
            }
            else
            {

                this.ricobPremium.Items.Clear(); this.ricobPremium.Items.AddRange(strs);

            }
        }
        private void setComboxTenors(List<DdlnDefTbl> list)
        {

            // Fills the tenor list with each entry's DdlnNm on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxTenors(this.setComboxTenors), list);
            }
            else
            {
                this.ricobTenor.Items.Clear();
                foreach (DdlnDefTbl ddlnDefTbl in list)
                {
                    this.ricobTenor.Items.Add(ddlnDefTbl.DdlnNm);
                }
            }
        }
        private void ricobModel_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void ricobEuropean_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void ricobBroker_EditValueChanged(object sender, EventArgs e)
        {
            int int2 = 2;
            // The chosen broker text is the key into FuMap for the product.
            string editV = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            int columnsCount = this.bandedGridView1.Bands.Count;
            poAsset = this.FuMap.GetT2(editV);
            // The Instrument row gets the product in band 1 and in every leg band.
            DataRow[] rows = dt.Select(string.Format("Name='{0}'", COLUMN.Instrument));
            for (int i = 1; i < columnsCount; i++)
            {
                GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                rows[0][gc.FieldName] = editV;
            }

            var rows1 = dt.Select(string.Format("Name='{0}'", COLUMN.Contract));
            // The old currency is kept because the Depo row is still named after it. That row is
            // renamed to the new currency, and the Price and Premium units follow, so the Pips
            // label becomes "<new> Pips".
            oldCurreny = Curreny;
            Curreny = this.IFxoPricingToolBLLService.GetValueByShortName(this.FuMap.GetT2(editV).MarketShortname);

            var row2 = dt.Select(string.Format("Name= '{0}' ", oldCurreny + " Depo%"));
            var row3 = dt.Select(string.Format("Name= '{0}'", COLUMN.Price));
            var row4 = dt.Select(string.Format("Name= '{0}'", COLUMN.Premium));

            row3[0]["Name1"] = Curreny + " Pips";

            row4[0]["Name1"] = Curreny;

            row2[0]["Name"] = Curreny + COLUMN.Depo;


            // An empty currency is reported in an information box, but the update continues.
            if (string.IsNullOrEmpty(Curreny))
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("该产品不存在币种！");
            var rows2 = this.dt.Select(string.Format("Name='{0}'", COLUMN.Product));
            var rows3 = this.dt.Select(string.Format("Name='{0}'", COLUMN.Expiry));
            var rows4 = this.dt.Select(string.Format("Name='{0}'", COLUMN.Delivery));
            var rows5 = this.dt.Select(string.Format("Name='{0}'", COLUMN.Forward));
            var rows6 = this.dt.Select(string.Format("Name='{0}'", COLUMN.Vol));


            // FuturesMap is rebuilt from the broker's contracts, keeping the first of any
            // duplicate short names.
            List<FuturesCode> futuresCodes = this.IFxoPricingToolBLLService.SelectFuturescode(editV);

            this.FuturesMap.Clear();
            foreach (FuturesCode futuresCode in futuresCodes)
            {
                if (!this.FuturesMap.ContainsT1(futuresCode.Shortname))
                    this.FuturesMap.Add(futuresCode.Shortname, futuresCode);
            }
            // With contracts, the first becomes current and fills Contract and Product in each
            // leg. Without any, a product whose Markettype is "S" fills them with its own short
            // name and name; any other product shows a message and fills them from an empty
            // FuturesCode.
            if (this.FuturesMap.Count > 0)
            {
                PublicFuturesCode = this.FuturesMap.GetAllT2()[0];

                setAsset(this.FuturesMap.GetAllT1());
                for (int i = this.Leg; i < columnsCount; i++)
                {
                    GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                    rows1[0][gc.FieldName] = PublicFuturesCode.Shortname;
                    rows2[0][gc.FieldName] = PublicFuturesCode.Name;
                }
            }
            else
            {
                PublicFuturesCode = new FuturesCode();
                setAsset(null);
                if ("S".Equals(poAsset.Markettype))
                {
                    for (int i = this.Leg; i < columnsCount; i++)
                    {
                        GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                        rows1[0][gc.FieldName] = poAsset.Shortname;
                        rows2[0][gc.FieldName] = poAsset.Name;
                    }
                }
                else
                {
                    Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("该产品下不存在合约！");
                    for (int i = this.Leg; i < columnsCount; i++)
                    {
                        GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                        rows1[0][gc.FieldName] = PublicFuturesCode.Shortname;
                        rows2[0][gc.FieldName] = PublicFuturesCode.Name;
                    }
                }
            }
            if (PublicFuturesCode != null)
            {
                // The maturity in yyyyMMdd gives the expiry its date and tenor; when a Delivery
                // row exists, Delivery is the next day.
                if (!string.IsNullOrEmpty(PublicFuturesCode.MaturityDate))
                {
                    string dstr = DateTime.ParseExact(PublicFuturesCode.MaturityDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).AddDays(1).ToString("yyyyMMdd");
                    for (int i = this.Leg; i < columnsCount; i++)
                    {
                        GridColumn gc0 = this.bandedGridView1.Bands[i].Columns[0];
                        GridColumn gc1 = this.bandedGridView1.Bands[i].Columns[1];
                        rows3[0][gc1.FieldName] = string.Format("{0}/{1}/{2}",
                            PublicFuturesCode.MaturityDate.Substring(0, 4),
                            PublicFuturesCode.MaturityDate.Substring(4, 2),
                            PublicFuturesCode.MaturityDate.Substring(6, 2));
                        rows3[0][gc0.FieldName] = DateToTennor(PublicFuturesCode.MaturityDate);
                        // This sheet has no Delivery row, so only the expiry is set.
                        if (rows4.Length == 0) continue;
                        rows4[0][gc0.FieldName] = DateToTennor(dstr);
                        rows4[0][gc1.FieldName] = string.Format("{0}/{1}/{2}",
                            dstr.Substring(0, 4),
                            dstr.Substring(4, 2),
                            dstr.Substring(6, 2));
                    }
                }
                else
                {
                    // Without a maturity date, the expiry cells (and Delivery, if present) are
                    // blanked.
                    for (int i = this.Leg; i < columnsCount; i++)
                    {
                        GridColumn gc0 = this.bandedGridView1.Bands[i].Columns[0];
                        GridColumn gc1 = this.bandedGridView1.Bands[i].Columns[1];
                        rows3[0][gc0.FieldName] = "";
                        rows3[0][gc1.FieldName] = "";
                        if (rows4.Length == 0) continue;
                        rows4[0][gc0.FieldName] = "";
                        rows4[0][gc1.FieldName] = "";
                    }
                }
            }
            var rows7 = dt.Select(string.Format("Name='{0}'", COLUMN.Unite));

            // In each leg, Quote gets the currency, Unite gets the lot size, and Forward gets the
            // mid of the contract's bid and ask when a quote exists.
            var dt0 = this.IFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);

            for (int i = this.Leg; i < columnsCount; i++)
            {

                GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                var rows8 = dt.Select(string.Format("Name='{0}'", COLUMN.Quote));
                rows8[0][gc.FieldName] = Curreny;
                if (FuMap.GetT2(editV).Lotunit != null)
                    rows7[0][gc.FieldName] = FuMap.GetT2(editV).Roundlot.ToString() + comdtyUnitMap.GetT2(FuMap.GetT2(editV).Lotunit);
                else
                    rows7[0][gc.FieldName] = FuMap.GetT2(editV).Roundlot;

                if (dt0 != null)
                {
                    rows5[0][gc.FieldName] = (dt0.Spotbid + dt0.Spotask) / int2;
                }
            }

            // initAsset is posted, so it runs after this handler returns and sees the
            // PublicFuturesCode set just below; its setForward does nothing when that is null.
            this.initAsset();

            if (this.FuturesMap.Count > 0)
                PublicFuturesCode = this.FuturesMap.GetAllT2()[0];
            else
            {
                PublicFuturesCode = null;
            }
            // Band 1's vol value is recomputed with the default look-back.
            rows6[0]["NGridColumn0"] = toFormat(getVol(""), 4);
            this.gridControl1.RefreshDataSource();


        }


        private double getVol(string volday)
        {
            int int2 = 2;
            double Value = double.NaN;
            List<Historicalvolsetting> list = new List<Historicalvolsetting>();
            // The quote (kept in data) is refreshed only when both a contract and a product exist;
            // the settings are read whenever a product exists.
            if (PublicFuturesCode != null && poAsset != null)
            {
                data = this.IFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);
                list = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
            }
            else
            {
                if (poAsset != null)
                {
                    list = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
                }
            }
            HisVolArgument args1 = new HisVolArgument();
            args1.FuturesCodeShortname = (PublicFuturesCode == null ? null : PublicFuturesCode.Shortname);
            // The mid price is (ask + bid) / 2 from the latest quote held in data.
            if (data != null)
                args1.FuturesNewPrice = System.Convert.ToDouble((data.Spotask + data.Spotbid) / int2);
            // With settings, the look-back days come from volday with the Historical label removed
            // ("30" + COLUMN.Historical gives 30), or, when volday is empty, from the first
            // setting's Volsample1 label.
            if (list.Count > 0)
            {
                if(!string.IsNullOrEmpty(volday))
                    volday = volday.Replace(COLUMN.Historical, "");
                args1.VolDays = new int[1];
                Regex regex = new Regex("[0-9]*");
                string fs = this.hisvoldaysMap.GetT2(list[0].Volsample1);
                // Keeps only the digits of that label: the regex removes the digits to find the
                // non-digit rest, which is then removed from the label, so "30 days" becomes "30".
                fs = fs.Replace(regex.Replace(fs, ""), "");
                try
                {
                    // Any parse failure gives 0 days; with no settings, VolDays stays null.
                    args1.VolDays[0] = string.IsNullOrEmpty(volday) ? System.Convert.ToInt32(fs) : System.Convert.ToInt32(volday);
                }
                catch
                {
                    args1.VolDays[0] = 0;
                }
            }
            // Returns the service's result for these arguments.
            Value = this.IFxoPricingToolBLLService.GetHisVol(args1);
            return Value;
        }

        private string DateToTennor(string date)
        {
            // Counts whole days from the CNY spot value date to the given date, which may be
            // yyyyMMdd or use / or - separators; a date 45 days after spot gives "45D", and an
            // earlier date gives a negative count. Empty input gives empty, other formats make
            // ParseExact throw, and an unparsable spot date gives "0D".
            if (date.Equals("")) return "";
            string value = "";
            int days = 0;
            string dt0 = calValueDate("SPOT", "CNY");
            if (date.Contains("/") || date.Contains("-"))
                date = date.Replace("/", "").Replace("-", "");
            DateTime edatetime = DateTime.ParseExact(date, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
            DateTime sdatetime = DateTime.Now;

            if (DateTime.TryParse(dt0, out sdatetime))
            {
                days = (edatetime - sdatetime).Days;
            }
            value = days.ToString() + "D";
            return value;

        }

        /// <summary>
        /// Runs after the caller returns, on the UI thread (the table must not be written from two
        /// threads), in this order: deposit rate, forwards, strikes, vol labels, Greeks, so each
        /// step reads what the earlier ones wrote.
        /// </summary>
        private void initAsset()
        {
            // BeginInvoke requires the control's window handle to exist already.
            BeginInvoke(new Action(() =>
            {
                setDepo();
                setForward("");
                setAllStrike2();
                setHisvol();
                setGreeks2("");
                // the chart drawn again from the filled sheet
                if (UIValueChanged != null)
                    UIValueChanged(getPayoffPo());
            }));
        }

        /// <summary>
        /// Uses the first curve whose currency matches, and the rate from today to the first leg's
        /// expiry (NGridColumn1; the summary band has none), both passed as yyyyMMdd integers. Any failure, including no matching curve,
        /// leaves the row as it was.
        /// </summary>
        private void setDepo()
        {
            // Without a currency there is no curve to pick.
            if (string.IsNullOrEmpty(Curreny))
                return;
            try
            {
                string tenorType = Curreny + "  Depo%";
                List<Curves> wq = this.IFxoPricingToolBLLService.selectCurves();
                List<Curves> tempnames = wq.Where(a =>
                {
                    if (Curreny == a.Currencies)
                    {
                        return true;
                    }
                    else return false;

                }).ToList();

                var curvesname = tempnames[0].CurvesName;
                int dt1 = 0;
                int dt2 = 0;
                double depotp = 0.0;
                DataRow[] rowdeo = dt.Select("Name= 'Expiry'");
                string expireDate = rowdeo[0]["NGridColumn1"]?.ToString() ?? "";
                int.TryParse(DateTime.Now.ToString("yyyyMMdd"), out dt1);
                // An unparsable expiry leaves dt2 at 0.
                int.TryParse(expireDate.Replace("/", "").Replace("-", ""), out dt2);

                try
                {
                    depotp = this.IFxoPricingToolBLLService.GetFloatingRate(curvesname, dt1, dt2);
                    // The rate is rounded to seven places and then scaled to a percentage:
                    // 0.02345678 becomes 0.0234568 and then 2.34568, which is written to five
                    // places in the Leg half of band 1 and of every leg band.
                    depotp = Math.Round(depotp, 7, MidpointRounding.AwayFromZero);
                    depotp = depotp * 100;
                }
                catch (Exception)
                {
                    return;
                }
                int rowCount = this.bandedGridView1.Bands.Count;
                DataRow[] rows = this.dt.Select("Name= '" + Curreny + " Depo%" + "'");

                for (int i = 1; i < rowCount; i++)
                {
                    GridColumn gc1 = this.bandedGridView1.Bands[i].Columns[0];
                    rows[0][gc1.FieldName] = toFormat(depotp, 5);
                }

                this.gridControl1.RefreshDataSource();
            }
            catch (Exception)
            {

            }
        }

        private void setForward(string leg)
        {
            int int2 = 2;
            // Needs both a product and a contract; otherwise the row is left unchanged.
            if (this.poAsset == null || this.PublicFuturesCode == null) return;
            DataRow[] rows = this.dt.Select(string.Format("Name='{0}'", COLUMN.Forward));
            var tempdata = this.IFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, this.PublicFuturesCode.Shortname);
            int columnsCount = this.bandedGridView1.Bands.Count;

            // A field name writes only that cell; an empty one writes the Leg half of every leg
            // band. The value is the quote's mid, so bid 4000 and ask 4010 give 4005; without a
            // quote the cells are left unchanged.
            if (!string.IsNullOrEmpty(leg))
            {
                if (tempdata != null)
                {
                    rows[0][leg] = (tempdata.Spotbid + tempdata.Spotask) / int2;
                }
            }
            else
            {
                for (int i = this.Leg; i < columnsCount; i++)
                {
                    GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                    if (tempdata != null)
                    {
                        rows[0][gc.FieldName] = (tempdata.Spotbid + tempdata.Spotask) / int2;
                    }
                }
            }
        }

        private void setAsset(List<string> futuerlist)
        {

            // Marshals to the UI thread; a null list leaves the asset choices empty.
            if (this.InvokeRequired)
            {
                this.Invoke(new setList(this.setAsset), futuerlist);
            }
            else
            {
                this.ricobAsset.Items.Clear();
                if (futuerlist == null) return;
                this.ricobAsset.Items.AddRange(futuerlist);
            }
        }
        private void setBroker(List<string> futuerlist)
        {

            // Marshals to the UI thread, then replaces the broker choices with the given names.
            if (this.InvokeRequired)
            {
                this.Invoke(new setList(this.setBroker), futuerlist);
            }
            else
            {
                this.ricobBroker.Items.Clear();
                this.ricobBroker.Items.AddRange(futuerlist);
            }
        }

        private void setHisvol()
        {


            // Marshals onto the UI thread and runs again there.
            if (this.InvokeRequired)
            {

                Action a = delegate ()
                {
                    this.setHisvol();
                };
                this.Invoke(a, new object[0]);
            }
            else
            {
                List<Historicalvolsetting> list = this.IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
                this.ricobhisvol.Properties.Items.Clear();
                // The implied-vol entry always comes first, followed by the distinct labels of the
                // first setting's four samples.
                this.ricobhisvol.Properties.Items.Add(COLUMN.ImpliedVol);
                if (list.Count > 0)
                {
                    if (!this.ricobhisvol.Properties.Items.Contains(this.hisvoldaysMap.GetT2(list[0].Volsample1)))
                        this.ricobhisvol.Properties.Items.Add(this.hisvoldaysMap.GetT2(list[0].Volsample1));
                    if (!this.ricobhisvol.Properties.Items.Contains(this.hisvoldaysMap.GetT2(list[0].Volsample2)))
                        this.ricobhisvol.Properties.Items.Add(this.hisvoldaysMap.GetT2(list[0].Volsample2));
                    if (!this.ricobhisvol.Properties.Items.Contains(this.hisvoldaysMap.GetT2(list[0].Volsample3)))
                        this.ricobhisvol.Properties.Items.Add(this.hisvoldaysMap.GetT2(list[0].Volsample3));
                    if (!this.ricobhisvol.Properties.Items.Contains(this.hisvoldaysMap.GetT2(list[0].Volsample4)))
                        this.ricobhisvol.Properties.Items.Add(this.hisvoldaysMap.GetT2(list[0].Volsample4));
                    // With settings, every band's Vol row is reset to the first entry, the
                    // implied-vol label, with 5.0 as its value; without settings the row keeps its
                    // values.
                    DataRow[] rows = this.dt.Select(string.Format("Name= '{0}'", COLUMN.Vol));
                    int index = this.bandedGridView1.Bands.Count;
                    for (int i = 1; i < index; i++)
                    {
                        GridColumn gc = this.bandedGridView1.Bands[i].Columns[0];
                        GridColumn gc1 = this.bandedGridView1.Bands[i].Columns[1];

                        rows[0][gc.FieldName] = this.ricobhisvol.Items[0];
                        rows[0][gc1.FieldName] = 5.0d;
                    }
                }
            }
        }



        private bool isEditBool(int RowHandle, GridColumn gc)
        {
            bool result = false;

            // RowHandle is a dt row index here, as BeginEditing and CustomDrawCell pass it.
            DataRow dr = dt.Rows[RowHandle];
            string name = dr["name"]?.ToString() ?? "";
            GridBand gb = this.bandedGridView1.Bands[1];
            // Under any named solve target, the base class's ColumnEditAble decides.
            if (this.solveTarge == SolveTargeType.Volatility || this.solveTarge == SolveTargeType.Strike
                || this.solveTarge == SolveTargeType.DeltaAmount || this.solveTarge == SolveTargeType.Advance)
            {
                result = ColumnEditAble(name, gc);
                return result;

            }
            else if (gc == gb.Columns[0] && editName1.Contains(name))
            {
                result = true;
                return result;
            }
            else if (gc == gb.Columns[1] && editName2.Contains(name))
            {
                result = true;
                return result;
            }
            else
            {
                // Other cells are editable when dicEditInt lists their field under the row name,
                // for example Strike with Leg2 or NGridColumn2.
                if (dicEditInt.ContainsKey(name))
                {
                    List<string> dataRows = dicEditInt[name];
                    foreach (string i in dataRows)
                    {
                        if (gc == this.bandedGridView1.Columns[i])
                        {
                            result = true;
                            return result;
                        }
                    }
                }
                return result;
            }

        }


        public override DataTable getDataTable()
        {
            // Returns a separate table with dt's columns and current values, so callers can read
            // or change it without touching the grid.
            DataTable temp = this.dt.Copy();
            temp.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
              temp.Rows.Add(dt.Rows[i].ItemArray);
             
            }
            return  temp;
        }

        public void setStrike2(int i, Object Value)
        {
            int columnsCount = this.bandedGridView1.Bands.Count;
            // Passes the strike-related rows (Call/Put, Expire Date, Strike, Forward, Vol Spread
            // %), the band index i and the new value to the inherited CalStrike2.
            DataRow[] rows = dt.Select("name='Call/Put' or name='Expire Date' or name='Strike'" +
                "or name='Forward'or name='Vol Spread %'");
            CalStrike2(rows, i, Value);

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, then the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup of this control's scale mode, name and default size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CommodityPricingUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CommodityPricingUI";
            this.Size = new System.Drawing.Size(285, 227);
            this.ResumeLayout(false);
        }

    }
}
