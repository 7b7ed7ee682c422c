/*
 * Builds and drives a one-leg pricing grid for a commodity barrier option. Each row of the
 * DataTable dt is one named input or result: its labels sit in Name and Name1, its values in Leg0
 * and NGridColumn0, and its group number in GroupName. On Load, setDataTable lays out the rows,
 * setValue seeds dates, unit, currency and historical vol from the first contract in FuturesMap,
 * and Refresh fills the combo editors and posts initAsset. The combo handlers and
 * bandedGridView1_CellValueChanged write the edited row and re-derive linked rows, such as
 * delivery from expiry, a level from its type, or barrier direction from spot. All of them except
 * ricobAsset_EditValueChanged end by recomputing greeks, either directly or through initAsset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Utils;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DX;
using Ats.Model.DalreTor;
using Brivalin.Common.Core;
using Brivalin.DX.Common.Option;
using Brivalin.Quariro.Utils.UI.Dialog;
using System.Text.RegularExpressions;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using System.Globalization;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public class CommodityStandardBarrier : BasePricingUI
    {
        #region 全局变量

        /// <summary>
        /// Created on Load. Until then gridControl1_Paint returns at once and no merged cells are
        /// drawn.
        /// </summary>
        private MyGridPainter myGridPainter = null;

        /// <summary>
        /// Prefix for the Direction row's side text, so "Bank" gives "Bank Buy" or "Bank Sell".
        /// Change it through CustomerType so that the side combo items and the Direction row are
        /// rewritten together.
        /// </summary>
        private string customerType = "Bank";

        /// <summary>
        /// Written into the Style row's second column by setColumnData and checked by setGreeks.
        /// When it is "Digital", the payoff and payoff currency are sent as notional amount and
        /// currency instead of the notional fields.
        /// </summary>
        private string optionType = "";

        /// <summary>
        /// 资产
        /// </summary>
        public Futures poAsset = null;

        /// <summary>
        /// Text of the last In/Out choice. The UIOptionType getter parses it with Enum.Parse on
        /// every read, so it must spell an OptionType member exactly or that getter throws.
        /// </summary>
        private string knocktype = "KnockIn";

        /// <summary>
        /// Initial text of the Barrier Dir row, written by setColumnData. Later directions come
        /// from the dirs list through ricobInOut and ChangeBarrierDirect.
        /// </summary>
        private string barrierDir = "Up In";

        /// <summary>
        /// Barrier type label kept in the Barrier row's second column. The In/Out and direction
        /// handlers reset it to 5%OTMS or 5%ITMS depending on direction and call/put, and
        /// setBarrier turns it into a level.
        /// </summary>
        private string barrierType = "5%OTMS";

        /// <summary>
        /// Sent as HDirection on the "Greek" pricing argument in setGreeks. It is set by
        /// ricobInOut_EditValueChanged, ricobDir_EditValueChanged and ChangeBarrierDirect,
        /// whichever ran last.
        /// </summary>
        private BarrierDirection direct = BarrierDirection.UP_IN;

        /// <summary>
        /// Index into dirs picked by the last In/Out change. It selects which direction text is
        /// written into the Barrier Dir row's Leg0.
        /// </summary>
        private int dirIndex = 0;

        /// <summary>
        /// 当下期货
        /// </summary>
        private FuturesCode po = new FuturesCode();
        /// <summary>
        /// Expiry and delivery dates with their day-count tenors, filled by setValue from the first
        /// contract and copied into the Expiry and Delivery rows by setColumnData. exdate is the
        /// maturity as yyyy/MM/dd, and delvdate is one day after it.
        /// </summary>
        private string delvdate = "";
        private string exdate = "";
        private string tenor1 = "";
        private string tenor2 = "";

        /// <summary>
        /// Lot size text for the Unit metric tonne row. It is the round lot followed by the mapped
        /// unit name when the asset has a lot unit, or the round lot alone when it has none.
        /// </summary>
        private string unit = "";

        /// <summary>
        /// Historical vol from setValue. It stays NaN while no contract is loaded, and
        /// setColumnData shows it in the Vol row only when exactly one vol day count was set.
        /// </summary>
        private double Vol = double.NaN;

        /// <summary>
        /// Value for the Type row's first column. While empty, setColumnData writes "European"
        /// there instead.
        /// </summary>
        private string country = "";

        /// <summary>
        /// Arguments for the historical vol lookup in setValue. getVol does not use this field; it
        /// builds its own local HisVolArgument.
        /// </summary>
        private HisVolArgument args = new HisVolArgument();

        /// <summary>
        /// Names of rows whose first band-1 column may be edited. Rebuilt by setDefaultEditColumn
        /// and read by isEditBool.
        /// </summary>
        private List<string> editName1 = null;

        /// <summary>
        /// Names of rows whose second band-1 column may be edited. Read by isEditBool together with
        /// editName1.
        /// </summary>
        private List<string> editName2 = null;

        /// <summary>
        /// Set to true when Refresh starts without an asset. While it is true and an asset exists,
        /// Refresh copies the asset's names into the Instrument, Contract and Product rows. Nothing
        /// in this class sets it back to false.
        /// </summary>
        private bool isAssethave = false;

        /// <summary>
        /// Data-source row index of the cell last opened or closed for editing. EndEditing puts it
        /// back to -1 once it has refreshed the cell.
        /// </summary>
        private int rowHandle = -1;
        /// <summary>
        /// Column opened by BeginEditing. EndEditing prefers it to FocusedColumn, because during a
        /// focus change the focused column may already be the new one, and the opened column must
        /// still be locked again.
        /// </summary>
        private GridColumn editingColumn = null;

        /// <summary>
        /// Currency before a broker change. It is needed because the Depo row's name still carries
        /// the old currency until ricobBroker_EditValueChanged renames it.
        /// </summary>
        private string oldCurreny = "";

        /// <summary>
        /// Last futures quote read by getVol. When getVol has no contract to look up, it keeps this
        /// previous quote and uses its mid again as the latest price.
        /// </summary>
        private Futuresdata data = new Futuresdata();

        /// <summary>
        /// Service used for market data, dates, curves, strike and type conversion and historical
        /// vol. It must be set before Load whenever FuturesMap has entries, because setValue and
        /// Refresh call it.
        /// </summary>
        private IFxoPricingToolBLLService iFxoPricingToolBLLService;

        /// <summary>
        /// Maps each group name to its row names in display order. setColumnData numbers the groups
        /// in enumeration order, and bandedGridView1_CustomDrawGroupRow turns the numbers 0 to 3
        /// back into these names.
        /// </summary>
        private Dictionary<string, List<string>> dicNames;

        /// <summary>
        /// The contract currently selected. setForward writes nothing while it is null, and getVol
        /// then skips the quote lookup and leaves FuturesCodeShortname null.
        /// </summary>
        private FuturesCode PublicFuturesCode;

        /// <summary>
        /// Historical vol settings of the asset, loaded by setValue. Only the first entry is read,
        /// and only its first sample.
        /// </summary>
        private List<Historicalvolsetting> setData;

        private System.ComponentModel.IContainer components = null;

        #endregion 全局变量

        #region  UI控件

        /// <summary>
        /// Product list, filled with the FuMap keys by setBroker. Choosing an item switches the
        /// whole product.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobBroker;

        /// <summary>
        /// Side list for the Direction row. setComboxDirection rebuilds it from customerType.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobSide;

        /// <summary>
        /// Call/Put editor, used for both columns of the Call/Put row.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobCallPut;

        /// <summary>
        /// Date editor shared by the Pricing Date value column and the Expiry date column. Its
        /// change handler acts only when the focused row is Expiry.
        /// </summary>
        private RepositoryItemDateEdit ricobData;

        /// <summary>
        /// Date editor for the Delivery date column. Its handler moves expiry to one day before the
        /// chosen date.
        /// </summary>
        private RepositoryItemDateEdit ricobData2;

        /// <summary>
        /// Time editor for the Pricing Date second column, in HH:mm.
        /// </summary>
        private RepositoryItemTimeEdit riTime;

        /// <summary>
        /// Contract list, filled with the FuturesMap keys by setAsset.
        /// </summary>
        private RepositoryItemComboBox ricobAsset;

        /// <summary>
        /// Pricing model choice for the Model row.
        /// </summary>
        private RepositoryItemComboBox ricobModel;

        /// <summary>
        /// Tenor list for the Expiry row. setComboxTenors fills it from TenorsList, the same as
        /// ricobTenor2.
        /// </summary>
        private RepositoryItemComboBox ricobTenor;

        /// <summary>
        /// Tenor list for the Delivery row. setComboxTenors fills it from TenorsList.
        /// </summary>
        private RepositoryItemComboBox ricobTenor2;

        /// <summary>
        /// Vol sample labels, filled by setHisvol from the asset's first vol setting.
        /// </summary>
        private RepositoryItemComboBox ricobhisvol;

        /// <summary>
        /// Exercise style list. getPricingData2 parses the Style row's text into ExType.
        /// </summary>
        private RepositoryItemComboBox ricobEuropean;

        /// <summary>
        /// Free-text editor for the barrier level. The typed value is handled in
        /// bandedGridView1_CellValueChanged, not by an EditValueChanged handler.
        /// </summary>
        private RepositoryItemTextEdit riteBarrier;

        /// <summary>
        /// Barrier direction editor. It holds dirs[0] and dirs[1], or dirs[2] and dirs[3],
        /// depending on the last In/Out choice.
        /// </summary>
        private RepositoryItemComboBox ricobDir;

        /// <summary>
        /// Knock In/Out editor for the Type row's second column. Its text becomes knocktype.
        /// </summary>
        private RepositoryItemComboBox ricobInOut;

        /// <summary>
        /// Alias for the grid control owned by the base class.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl1
        {
            get
            {
                return base.GridCongrol;
            }
        }

        /// <summary>
        /// Alias for the base class's banded view, so the rest of this class can use the
        /// designer-style name.
        /// </summary>
        public BandedGridView bandedGridView1
        {
            get
            {
                return base.BandedGridView;
            }
            set
            {
                base.BandedGridView = value;
            }
        }

        /// <summary>
        /// Exposes the service field. setValue and setHisvol use both this property and the field,
        /// so both name the same object.
        /// </summary>
        public override IFxoPricingToolBLLService IFxoPricingToolBLLService
        {
            get
            {
                return iFxoPricingToolBLLService;
            }
            set
            {
                iFxoPricingToolBLLService = value;
            }
        }

        /// <summary>
        /// 银行或客户
        /// </summary>
        public override string CustomerType
        {
            get
            {
                return customerType;
            }
            // The order matters here. The side combo items are replaced first, then the Direction
            // row is re-prefixed so it matches one of them. Greeks are recomputed only once a
            // currency has been set.
            set
            {
                customerType = value;

                setComboxDirection(customerType);

                setDirection();

                if (Curreny != null) setGreeks("");
            }
        }

        /// <summary>
        /// Rewrites the Direction row's Leg0 (column index 2) with the current customerType and
        /// keeps only whether it was a buy. For example, "Clients Sell" with customerType "Bank"
        /// becomes "Bank Sell". Any text without "Buy", including an empty cell, becomes a sell.
        /// Nothing happens before dt has rows or when no Direction row exists.
        /// </summary>
        private void setDirection()
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] drsPayDir = dt.Select("name='Direction'");
                if (drsPayDir == null || drsPayDir.Count() <= 0) return;
                DataRow drDir = drsPayDir[0];
                string value = drDir[2]?.ToString() ?? "";
                if(value.Contains("Buy"))
                    drDir[2] = customerType + " Buy";
                else
                    drDir[2] = customerType + " Sell";
            }
        }

        /// <summary>
        /// Callers may run off the UI thread, so the call is first marshalled back with Invoke. It
        /// then replaces the side items with s + " Buy" and s + " Sell".
        /// </summary>
        private void setComboxDirection(string s)
        {
            if (InvokeRequired)
            {
                Invoke(new SimpleStr(setComboxDirection), s);
            }
            else
            {
                ricobSide.Items.Clear();
                ricobSide.Items.Add(s + " Buy");
                ricobSide.Items.Add(s + " Sell");
            }
        }

        /// <summary>
        /// 交易类型
        /// </summary>
        public override string OptionType
        {
            get
            {
                return optionType;
            }
            set
            {
                optionType = value;
            }
        }

        private string solveTarge;

        /// <summary>
        /// Setting this value refreshes the grid data source so that any cells depending on it are
        /// redrawn. STarge below does the same.
        /// </summary>
        private string SolveTarge
        {
            get
            {
                return solveTarge;
            }
            set
            {
                solveTarge = value;

                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// 求解
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cobSolveTarget
        {
            // Alias for the solve-target combo owned by the base class.
            get
            {
                return base.SolveTarget;
            }
        }

        private string sTarge;

        /// <summary>
        /// Like SolveTarge, setting this refreshes the grid data source.
        /// </summary>
        private string STarge
        {
            get
            {
                return sTarge;
            }

            set
            {
                sTarge = value;

                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// 期权类型
        /// </summary>
        public override OptionType UIOptionType
        {
            get
            {
                // Every read parses knocktype again into base.UIOptionType, so a value given to
                // the setter lasts only until the next read.
                base.UIOptionType = (OptionType)Enum.Parse(typeof(OptionType), knocktype);
                return base.UIOptionType;
            }
            set
            {
                base.UIOptionType = value;
            }
        }
        #endregion

        #region 构造函数
        public CommodityStandardBarrier()
        {
            InitializeComponent();

            SerializableAppearanceObject saoRight = new SerializableAppearanceObject();

            SerializableAppearanceObject saoRight2 = new SerializableAppearanceObject();

            SerializableAppearanceObject saoRight3 = new SerializableAppearanceObject();

            // The repository editors are created before the grid is configured, because the event
            // wiring and the RepositoryItems list below refer to them.
            ricobBroker = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobCallPut = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobData = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            ricobData2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            riTime = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            ricobSide = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobAsset = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobModel = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobTenor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobTenor2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobhisvol = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ricobEuropean = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            riteBarrier = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ricobDir = new RepositoryItemComboBox();
            ricobInOut = new RepositoryItemComboBox();

            // The view hides column headers, group panel and row indicator, so the grid reads as a
            // labelled form split by group rows.
            gridControl1.MainView = bandedGridView1;
            bandedGridView1.GridControl = gridControl1;
            bandedGridView1.GroupFormat = "{0}:[#image]{1} {2}";
            bandedGridView1.Name = "bandedGridView1";
            bandedGridView1.OptionsView.ColumnAutoWidth = false;
            bandedGridView1.OptionsView.ShowColumnHeaders = false;
            bandedGridView1.OptionsView.ShowGroupPanel = false;
            bandedGridView1.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            bandedGridView1.OptionsView.ShowIndicator = false;

            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();

            // Layout is suspended while the editors are configured and resumed once, after every
            // EndInit has run.
            this.SuspendLayout();
            ricobBroker.AutoHeight = false;
            ricobBroker.Name = "ricobBroker";
            ricobBroker.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ricobBroker.EditValueChanged += new EventHandler(ricobBroker_EditValueChanged);
            ricobSide.AutoHeight = false;
            // These are the initial side items. Setting CustomerType replaces them with the
            // customer-prefixed pair.
            ricobSide.Items.AddRange(new object[] {
            "Clients Buy",
            "Clients Sell"});
            ricobSide.Name = "ricobSide";
            ricobSide.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ricobSide.EditValueChanged += new EventHandler(ricobSide_EditValueChanged);
            ricobCallPut.AutoHeight = false;
            ricobCallPut.Items.AddRange(new object[] {
            "Call",
            "Put"});
            ricobCallPut.Name = "ricobCallPut";
            ricobCallPut.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ricobCallPut.EditValueChanged += new EventHandler(ricobCallPut_EditValueChanged);
            ricobData.AutoHeight = false;
            saoRight.Options.UseTextOptions = true;
            // Dates are displayed and edited as yyyy/MM/dd, the same text the handlers write into
            // dt and that DateToTennor reads once the separators are removed.
            ricobData.DisplayFormat.FormatString = "yyyy/MM/dd";
            ricobData.DisplayFormat.FormatType = FormatType.DateTime;
            ricobData.EditFormat.FormatString = "yyyy/MM/dd";
            ricobData.EditFormat.FormatType = FormatType.DateTime;
            ricobData.Mask.EditMask = "yyyy/MM/dd";
            ricobData.Name = "ricobData";
            ricobData.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ricobData.EditValueChanged += new EventHandler(ricobData_EditValueChanged);
            ricobData2.AutoHeight = false;
            saoRight.Options.UseTextOptions = true;
            ricobData2.DisplayFormat.FormatString = "yyyy/MM/dd";
            ricobData2.DisplayFormat.FormatType = FormatType.DateTime;
            ricobData2.EditFormat.FormatString = "yyyy/MM/dd";
            ricobData2.EditFormat.FormatType = FormatType.DateTime;
            ricobData2.Mask.EditMask = "yyyy/MM/dd";
            ricobData2.Name = "ricobData";
            ricobData2.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ricobData2.EditValueChanged += new EventHandler(ricobData2_EditValueChanged);
            riTime.AutoHeight = false;
            saoRight3.Options.UseTextOptions = true;
            // HH:mm matches what bandedGridView1_CellValueChanged writes back when the pricing
            // time is edited.
            riTime.DisplayFormat.FormatString = "HH:mm";
            riTime.DisplayFormat.FormatType = FormatType.DateTime;
            riTime.EditFormat.FormatString = "HH:mm";
            riTime.EditFormat.FormatType = FormatType.DateTime;
            riTime.Mask.EditMask = "HH:mm";
            riTime.Name = "riTime";
            ricobAsset.AutoHeight = false;
            ricobAsset.Name = "ricobAsset";
            ricobAsset.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ricobAsset.EditValueChanged += new EventHandler(ricobAsset_EditValueChanged);
            ricobModel.AutoHeight = false;
            ricobModel.Name = "ricobModel";
            // The model names are only stored in the Model row. setGreeks does not read that row.
            ricobModel.Items.AddRange(new object[] {
            "Black-Scholes",
            "Black PDE"});
            ricobModel.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ricobTenor.AutoHeight = false;
            ricobTenor.Name = "ricobTenor";
            ricobTenor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ricobTenor.EditValueChanged += new EventHandler(ricobTenor_EditValueChanged);
            ricobTenor2.AutoHeight = false;
            ricobTenor2.Name = "ricobTenor2";
            ricobTenor2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ricobTenor2.EditValueChanged += new EventHandler(ricobTenor2_EditValueChanged);
            ricobhisvol.AutoHeight = false;
            ricobhisvol.Name = "ricobhisvol";
            ricobhisvol.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            ricobhisvol.EditValueChanged += new EventHandler(ricobhisvol_EditValueChanged);
            riteBarrier.AutoHeight = false;
            riteBarrier.Name = "riteBarrier";
            ricobEuropean.AutoHeight = false;
            ricobEuropean.Name = "ricobEuropean";
            ricobEuropean.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The items are the ExType values themselves, so the selected text is the enum name
            // that getPricingData2 parses back.
            ricobEuropean.Items.AddRange(new object[] { ExType.EUROPEAN, ExType.AMERICAN });
            ricobEuropean.EditValueChanged += new EventHandler(ricobEuropean_EditValueChanged);
            ricobDir.AutoHeight = false;
            ricobDir.Name = "ricobDir";
            ricobDir.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Starts with the first pair of directions, which ricobInOut_EditValueChanged also
            // loads for In/Out items 0 and 2.
            ricobDir.Items.AddRange(new object[] { dirs[0], dirs[1] });
            ricobDir.EditValueChanged += new EventHandler(ricobDir_EditValueChanged);
            ricobInOut.AutoHeight = false;
            ricobInOut.Name = "ricobInOut";
            ricobInOut.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Knock In/Out choices. The selected index decides which pair of dirs ricobDir offers.
            ricobInOut.Items.AddRange(kncokInOuts.ToArray());
            ricobInOut.EditValueChanged += new EventHandler(ricobInOut_EditValueChanged);
            //
            // gridControl1
            //
            gridControl1.ViewCollection.AddRange(new BaseView[] {
            bandedGridView1});
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { ricobBroker, ricobSide, ricobCallPut, ricobData,ricobData2, ricobAsset,ricobModel,ricobTenor,ricobTenor2,ricobhisvol, riteBarrier,ricobEuropean,ricobDir});

            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobSide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCallPut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobBroker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobData2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobAsset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobTenor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobTenor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobhisvol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteBarrier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobEuropean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDir)).EndInit();
            this.ResumeLayout(false);
            // Paint draws merged cells over the grid. The handler returns until Load has created
            // myGridPainter.
            this.gridControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.gridControl1_Paint);

            // CustomRowCellEdit picks an editor for each row name and column. Click and the
            // focus-change events open and close editing, so only the clicked editable cell
            // accepts input.
            this.bandedGridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.bandedGridView1_CustomRowCellEdit);
            this.bandedGridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.bandedGridView1_FocusedColumnChanged);
            this.bandedGridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.bandedGridView1_FocusedRowChanged);
            this.bandedGridView1.Click += new EventHandler(bandedGridView1_Click);
            this.bandedGridView1.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(bandedGridView1_CustomDrawGroupRow);
            this.bandedGridView1.MouseMove += new MouseEventHandler(bandedGridView1_MouseMove);
            // CellValueChanged handles typed edits. Choices made in a combo are handled by that
            // editor's own EditValueChanged handler.
            this.bandedGridView1.CellValueChanged += new CellValueChangedEventHandler(bandedGridView1_CellValueChanged);
            this.bandedGridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(bandedGridView1_CustomDrawCell);
            // Load builds the table and columns, and RefreshMktData rebuilds the rows from
            // reloaded market data.
            this.Load += new System.EventHandler(this.CommodityStandardBarrier_Load);
            this.RefreshMktData.Click += new System.EventHandler(this.RefreshMktData_Click);
        }

        private void ricobInOut_EditValueChanged(Object sender, EventArgs e)
        {
            // Call/put is read before anything changes, because the default barrier type chosen
            // below depends on it. The handler returns when there is no Call/Put row.
            DataRow[] drsPayDir = dt.Select("name='Call/Put'");
            if (drsPayDir == null || drsPayDir.Count() == 0) return;
            string CPValue = drsPayDir[0]["Leg0"]?.ToString() ?? "";
            // knocktype takes the new text, and UIOptionType parses it on its next read.
            knocktype = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            ricobDir.Items.Clear();
            int index = (sender as DevExpress.XtraEditors.ComboBoxEdit).SelectedIndex;
            // Items 0 and 2 load the first two directions into ricobDir, and items 1 and 3 load
            // the last two. dirIndex then becomes 0, 2, 1 or 3 for items 0 to 3. So item 2 writes
            // dirs[1] into Barrier Dir, an odd index, and counts as DOWN_IN below.
            if (index == 0)
            {
                ricobDir.Items.AddRange(new object[] { dirs[0], dirs[1] });
                dirIndex = 0;
            }
            else if (index == 1)
            {
                ricobDir.Items.AddRange(new object[] { dirs[2], dirs[3] });
                dirIndex = 2;
            }
            else if (index == 2)
            {
                ricobDir.Items.AddRange(new object[] { dirs[0], dirs[1] });
                dirIndex = 1;
            }
            else if (index == 3)
            {
                ricobDir.Items.AddRange(new object[] { dirs[2], dirs[3] });
                dirIndex = 3;
            }
            // An even dirIndex means UP_IN. An up barrier defaults to 5% OTMS for a call and 5%
            // ITMS otherwise, and a down barrier does the reverse. Only the exact text "Call"
            // counts as a call.
            if (dirIndex == 0 || dirIndex == 2)
            {
                direct = BarrierDirection.UP_IN;
                if ("Call".Equals(CPValue))
                {
                    barrierType = "5%OTMS";
                }
                else
                {
                    barrierType = "5%ITMS";
                }
            }
            else
            {
                direct = BarrierDirection.DOWN_IN;
                if ("Call".Equals(CPValue))
                {
                    barrierType = "5%ITMS";
                }
                else
                {
                    barrierType = "5%OTMS";
                }
            }
            // Both the Barrier type label and the Barrier Dir value are written before
            // ChangeBarrierByType. It recomputes band 1's level from that label, and the greeks
            // are then priced from the new level.
            drsPayDir = dt.Select(string.Format("name='{0}'", colBarrier));
            drsPayDir[0]["NGridColumn0"] = barrierType;
            drsPayDir = dt.Select(string.Format("name='{0}'", colBarrierDirect));
            drsPayDir[0]["Leg0"] = dirs[dirIndex];
            ChangeBarrierByType(1, barrierType);
            setGreeks("");
            gridControl1.RefreshDataSource();
            // Listeners receive the payoff only after the table and greeks are updated.
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }

        private void ricobEuropean_EditValueChanged(object sender, EventArgs e)
        {
            // The chosen style text goes into the Style row's Leg0, where getPricingData2 parses
            // it into ExType, and the option is then priced again.
            string value = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            DataRow[] drs = dt.Select("Name='Style'");
            drs[0]["Leg0"] = value;
            setGreeks("");
        }

        private void CommodityStandardBarrier_Load(object sender, EventArgs e)
        {
            // gridControl1_Paint draws merged cells only after myGridPainter is assigned on the
            // next line.
            loadUI();
            myGridPainter = new MyGridPainter(bandedGridView1);
        }

        private void loadUI()
        {
            // The columns must exist before setDataTable, because setColumnData reads the field
            // names of each band's columns.
            setBandedGridColumn(1);

            setDataTable(1);

            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        /// <summary>
        /// Rebuilds dt and the per-cell dictionaries from scratch. It then runs setValue,
        /// setColumnData and Refresh in that order: setValue loads the contract data that
        /// setColumnData writes into rows, and Refresh needs those rows before it writes asset
        /// names. With leg 1 the table has Name, Name1, Leg0, NGridColumn0 and GroupName, so the
        /// group number lands in column 4.
        /// </summary>
        private void setDataTable(int leg)
        {
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();

            // The editable row lists are rebuilt with the table, so isEditBool never reads lists
            // from a previous layout.
            setDefaultEditColumn();

            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));
            if (leg == 1)
            {
                dt.Columns.Add("Leg0", typeof(string));
                dt.Columns.Add("NGridColumn0", typeof(string));
            }
            dt.Columns.Add("GroupName", typeof(string));

            // The groups are added in display order. Their enumeration order gives the group
            // numbers 0 to 3 that bandedGridView1_CustomDrawGroupRow turns back into these names.
            dicNames = new Dictionary<string, List<string>>();
            List<string> lsName1 = new List<string>();
            lsName1.Add(colPricingDate);
            lsName1.Add(colBroker);
            lsName1.Add(colAsset);
            lsName1.Add(colProduct);
            lsName1.Add(colQuote);
            lsName1.Add(colStyle);
            lsName1.Add(colDirection);
            lsName1.Add(colCallPut);
            lsName1.Add(colExpiry);
            lsName1.Add(colDelivery);
            lsName1.Add(colType);
            lsName1.Add(colStrike);
            lsName1.Add(colBarrierDirect);
            lsName1.Add(colBarrier);
            lsName1.Add(colRebate);
            lsName1.Add(colUnitmetrictonne);
            lsName1.Add(colModel);
            dicNames.Add("Basis", lsName1);
            List<string> lsName2 = new List<string>();
            lsName2.Add("Vol");
            lsName2.Add(colVolSpreed);
            lsName2.Add(colForward);
            // setColumnData writes this row's name as the current currency followed by colDepo.
            // The Depo row is later found by its currency.
            lsName2.Add("CNY Depo%1");
            dicNames.Add("More Market Data", lsName2);
            List<string> lsName3 = new List<string>();
            lsName3.Add(colGamma);
            lsName3.Add(colTheta);
            lsName3.Add(colVega);
            lsName3.Add(colVolga);
            lsName3.Add(colRho);
            dicNames.Add("Greeks", lsName3);
            List<string> lsName4 = new List<string>();
            lsName4.Add(colPrice);
            lsName4.Add(colPremium);
            lsName4.Add(colDelta);
            dicNames.Add("Result", lsName4);
            // setValue must run before setColumnData, which copies the fields it sets.
            // dicCellChanged2 is created fresh, so no cell starts highlighted.
            setValue();
            setColumnData();
            dicCellChanged2 = new Dictionary<string, List<string>>();
            Refresh();
            // Computes band 1's barrier level from the default type straight away. The initAsset
            // work posted by Refresh computes it again after the forward is written.
            CalBarrier();
        }
        /// <summary>
        /// Rewrites every row of dt from dicNames. Band 0 gets the name and label, each band from 1
        /// up gets values in its two columns, and the group number goes into column 4. The values
        /// come from fields set by setValue. At the end dicEditInt lists the extra editable
        /// columns, and the table is bound to the grid.
        /// </summary>
        private void setColumnData()
        {
            // The Depo, Price, Premium and Quote rows built below are labelled with this currency.
            Curreny = "CNY";
            int iCounts = bandedGridView1.Bands.Count;

            int BBCount = 0;
            System.Random rdm = new Random();
            int iPrice = 4;
            int leg = 1;

            List<string> exList = new List<string>();
            List<string> iFuturesList = new List<string>();
            List<string> iTypeList = new List<string>();
            List<string> priceList = new List<string>();
            List<string> deltaList = new List<string>();
            List<string> volSpreadList = new List<string>();
            List<string> modelList = new List<string>();
            List<string> barrierList = new List<string>();
            List<string> holidayList = new List<string>();
            List<string> europeanList = new List<string>();
            dt.Rows.Clear();
            foreach (string bandName in dicNames.Keys)
            {
                foreach (string name in dicNames[bandName])
                {
                    DataRow newRow = dt.NewRow();
                    newRow[0] = name;
                    newRow[1] = "";
                    if (name == "CNY Depo%1") newRow[0] = Curreny + colDepo;
                    else if (name == colPrice)
                    {
                        newRow[1] = Curreny + " Pips";
                    }
                    else if (name == colPremium) newRow[1] = Curreny;
                    else if (name == colDelta)
                    {
                        newRow[0] = name;
                        newRow[1] = "Fwd";
                    }
                    int BBEdit = 0;
                    if (leg == 1) BBEdit = 3; else BBEdit = leg * 2 + 1;
                    // Direction, Call/Put and Strike get fixed defaults in Leg0 and NGridColumn0
                    // and skip the per-band switch below.
                    if(name == colDirection)
                    {
                        List<string> csr = new List<string>();
                        newRow[2] = "Clients Buy";
                        newRow[3] = "Physical";
                        csr.Add("Leg0");
                        csr.Add("NGridColumn0");
                        dicEditInt.Add(colDirection,csr);
                    }else if (name == colCallPut)
                    {
                        List<string> csr = new List<string>();
                        newRow[2] = "Call";
                        csr.Add("Leg0");
                        csr.Add("NGridColumn0");
                        dicEditInt.Add(name, csr);
                    }
                    else if (name == colStrike)
                    {
                        List<string> csr = new List<string>();
                        newRow[2] = "6.813";
                        newRow[3] = "ATMF";
                        csr.Add("Leg0");
                        csr.Add("NGridColumn0");
                        dicEditInt.Add(name, csr);
                    }
                    else
                    {
                        // For each band from 1 up, gc is the band's first column and gc1 its
                        // second. Band 0 holds the names.
                        for (int i = 1; i < iCounts; i++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gc = bandedGridView1.Bands[i].Columns[0];
                            DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[i].Columns[1];
                            switch (name)
                            {
                                case colPricingDate:
                                    // Only band 1 gets today's date and time. Any other band is
                                    // left blank.
                                    if (i == 1)
                                    {
                                        newRow[gc.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        newRow[gc1.FieldName] = DateTime.Now.ToString("HH:mm");
                                    }
                                    else
                                    {
                                        newRow[gc.FieldName] =  "";
                                        newRow[gc1.FieldName] = "";
                                    }
                                        // The columns collected in these lists end up in
                                        // dicEditInt, which lets isEditBool open them for editing.
                                        exList.Add(gc.FieldName);
                                    exList.Add(gc1.FieldName);
                                    break;
                                case colBroker:
                                    newRow[gc.FieldName] = po.FuturesShortname;
                                    iFuturesList.Add(gc.FieldName);
                                    break;
                                case colAsset:
                                    newRow[gc.FieldName] = po.Shortname;
                                    iTypeList.Add(gc.FieldName);
                                    break;
                                case colProduct:
                                    newRow[gc.FieldName] = po.Name;
                                    holidayList.Add(gc.FieldName);
                                    break;
                                case colQuote:
                                    newRow[gc.FieldName] = Curreny;
                                    break;
                                case colStyle:
                                    newRow[gc.FieldName] = "American";
                                    newRow[gc1.FieldName] = optionType;
                                    europeanList.Add(gc.FieldName);
                                    break;
                                case colExpiry:
                                    newRow[gc.FieldName] = tenor1;
                                    newRow[gc1.FieldName] = exdate;
                                    break;
                                case colDelivery:
                                    newRow[gc.FieldName] = tenor2;
                                    newRow[gc1.FieldName] = delvdate;
                                    break;
                                case colUnitmetrictonne:
                                    newRow[gc.FieldName] = unit;
                                    break;

                                case colModel:
                                    newRow[gc.FieldName] = "Black PDE";
                                    modelList.Add(gc.FieldName);
                                    break;
                                case "Vol":
                                    newRow[1] = colHistorical;
                                    newRow[gc.FieldName] = "";
                                    // The vol is shown only when exactly one vol day count was
                                    // set. With VolDays null the second column is cleared. With
                                    // any other count, nothing is written.
                                    if(args.VolDays != null)
                                    {
                                        if(args.VolDays.GetLength(0) == 1)
                                            newRow[gc1.FieldName] = toFormat(Vol, 4);
                                    }else
                                        newRow[gc1.FieldName] = "";
                                    break;

                                case colForward:
                                    newRow[gc.FieldName] = "0.000%";
                                    break;
                                case colPrice:
                                    newRow[gc.FieldName] = rdm.NextDouble().ToString("N" + iPrice.ToString());
                                    newRow[gc1.FieldName] = rdm.NextDouble().ToString("N" + iPrice.ToString());
                                    priceList.Add(gc.FieldName); priceList.Add(gc1.FieldName);
                                    break;

                                case colDelta:
                                    newRow[gc.FieldName] = rdm.NextDouble().ToString("N2");
                                    newRow[gc1.FieldName] = rdm.NextDouble().ToString("N2");
                                    deltaList.Add(gc.FieldName); deltaList.Add(gc1.FieldName);
                                    break;

                                case colVolSpreed:
                                    newRow[gc.FieldName] = rdm.NextDouble().ToString("N2");
                                    volSpreadList.Add(gc.FieldName); volSpreadList.Add(gc1.FieldName);
                                    break;

                                case colType:
                                    // Without a country the row shows "European". The second
                                    // column holds the knock type that ricobInOut edits.
                                    newRow[gc.FieldName] = string.IsNullOrEmpty(country) ? "European" : country;
                                    newRow[gc1.FieldName] = knocktype;
                                    break;

                                case colBarrierDirect:
                                    newRow[gc.FieldName] = barrierDir;
                                    break;

                                // The level starts at "0" with the default type label. CalBarrier
                                // later replaces the level with one computed from that type.
                                case colBarrier:
                                    newRow[gc.FieldName] = "0";
                                    newRow[gc1.FieldName] = barrierType;
                                    barrierList.Add("Leg0");
                                    barrierList.Add("NGridColumn0");
                                    break;

                                case colRebate:
                                    newRow[gc.FieldName] = "0.00";
                                    break;

                            }

                        }
                    }
                    // Stores the group number in the column after the last value column. With one
                    // leg BBEdit is 3, so this writes GroupName, column 4, and each row of the
                    // same dicNames group gets the same number.
                    newRow[BBEdit + 1] = BBCount;
                    dt.Rows.Add(newRow);
                }
                BBCount++;
            }
            // dicEditInt is rebuilt to hold just these seven rows, each with the columns collected
            // for it above.
            dicEditInt.Clear();
            dicEditInt.Add(colPricingDate, exList);
            dicEditInt.Add(colBroker, iFuturesList);
            dicEditInt.Add(colProduct, holidayList);
            dicEditInt.Add(colModel, modelList);
            dicEditInt.Add(colAsset, iTypeList);
            dicEditInt.Add(colBarrier, barrierList);
            dicEditInt.Add(colStyle, europeanList);

            gridControl1.DataSource = dt;

            gridControl1.RefreshDataSource();
            // All groups are expanded so every row is visible without clicking its group row.
            bandedGridView1.ExpandAllGroups();
        }

        /// <summary>
        /// Sets which rows isEditBool lets the user edit in band 1: editName1 covers the first
        /// column and editName2 the second. A row in neither list can be edited only where
        /// dicEditInt names the column.
        /// </summary>
        private void setDefaultEditColumn()
        {
            editName1 = new List<string>();
            editName2 = new List<string>();
            editName1.Add(colPricingDate);
            editName1.Add(colExpiry);
            editName1.Add(colCallPut);
            editName1.Add(colDelivery);
            editName1.Add("Vol");
            editName1.Add(colAsset);
            editName1.Add(colBroker);
            editName1.Add(colStrike);
            editName1.Add(colType);
            editName1.Add(colRebate);
            editName1.Add(colBarrierDirect);

            editName2.Add(colStrike);
            editName2.Add(colPricingDate);
            editName2.Add(colExpiry);
            editName2.Add(colDelivery);
            editName2.Add(colType);

        }

        /// <summary>
        /// Loads the first contract in FuturesMap and derives the values setColumnData writes:
        /// dates, tenors, lot unit, currency, forward mid and historical vol. With an empty
        /// FuturesMap it changes nothing. MaturityDate must be in yyyyMMdd form, or ParseExact
        /// throws.
        /// </summary>
        private void setValue()
        {
            // Divisor for the bid/ask mid: a bid of 100 and an ask of 102 give 101.
            int leg0 = 2;
            if (FuturesMap.Count > 0)
            {
                string code = FuturesMap.GetAllT1()[0];
                po = FuturesMap.GetT2(code);
                poAsset = FuMap.GetT2(po.FuturesShortname);
                exdate = DateFormat(po.MaturityDate);
                // Delivery is one day after maturity. Both tenors count days from the CNY spot
                // value date, in getTenor.
                DateTime dtEndDate = DateTime.ParseExact(po.MaturityDate, "yyyyMMdd", CultureInfo.CurrentCulture);
                tenor1 = getTenor(dtEndDate);
                delvdate = dtEndDate.AddDays(1).ToString("yyyy/MM/dd");
                tenor2 = getTenor(dtEndDate.AddDays(1));
                // With a lot unit, a round lot of 10 gives 10 followed by the unit name from
                // comdtyUnitMap. Without one, it gives just "10".
                unit = (poAsset.Lotunit != null ? poAsset.Roundlot.ToString() + comdtyUnitMap.GetT2(poAsset.Lotunit) : poAsset.Roundlot.ToString());
                Curreny = iFxoPricingToolBLLService.GetValueByShortName(FuMap.GetT2(po.FuturesShortname).MarketShortname);
                // The quote is looked up by market, asset and contract short name. With no quote,
                // FuturesNewPrice is left unset.
                Futuresdata futuresdata = iFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, po.Shortname);
                setData = IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
                args.FuturesCodeShortname = code;
                if (futuresdata != null)
                    args.FuturesNewPrice = Convert.ToDouble((futuresdata.Spotask + futuresdata.Spotbid) / leg0);

                // Only the first setting's first sample is used. Its mapped label has
                // colHistorical removed, and the rest must parse as a whole number of days or
                // Convert.ToInt32 throws.
                if (setData.Count > 0)
                {
                    args.VolDays = new int[1];
                    string day = hisvoldaysMap.GetT2(setData[0].Volsample1);
                    if (day.Contains(colHistorical)) day = day.Replace(colHistorical, "").Trim();
                    args.VolDays[0] = Convert.ToInt32(day);
                }

                // When there are no settings, VolDays stays as it was and the lookup uses only the
                // contract and price.
                Vol = iFxoPricingToolBLLService.GetHisVol(args);
            }
        }
        /// <summary>
        /// Fills the broker, contract and tenor lists and posts initAsset, which fills depo,
        /// forward, strikes, barrier and vol after this method returns. With no asset it shows a
        /// warning and still fills the broker list, so a product can be chosen.
        /// </summary>
        private void Refresh()
        {
            if (poAsset == null)
            {
                isAssethave = true;
            }
            // With no contracts, an empty FuturesCode is used rather than null.
            if (FuturesMap.Count > 0) PublicFuturesCode = FuturesMap.GetAllT2()[0]; else { PublicFuturesCode = new FuturesCode(); }

            // initAsset only posts its work with BeginInvoke. The checks below therefore still see
            // the poAsset that was set before this call.
            initAsset();
            if (poAsset == null)
            {
                MsgBox.InfoMsgBox("不存在合约！");
                if (FuMap.Count > 0)
                {
                    setBroker(FuMap.GetAllT1());
                }
            }
            else
            {
                setBroker(FuMap.GetAllT1());
                setAsset(FuturesMap.GetAllT1());
                setComboxTenors(TenorsList);
                // Copies the asset's short name into Instrument and Contract and its name into
                // Product. This needs all three rows to exist.
                if (isAssethave)
                {
                    DataRow[] drs = dt.Select("Name='Instrument'");
                    DataRow[] drs1 = dt.Select("Name='Contract'");
                    DataRow[] drs2 = dt.Select("Name='Product'");
                    drs[0]["Leg0"] = poAsset.Shortname;
                    drs1[0]["Leg0"] = poAsset.Shortname;
                    drs2[0]["Leg0"] = poAsset.Name;
                }
                // The side combo and Direction row are brought in line with customerType again,
                // because setColumnData wrote the default "Clients Buy".
                setComboxDirection(customerType);
                setDirection();
            }
        }
        #endregion
        #region dev事件
        private void RefreshMktData_Click(object sender, EventArgs e)
        {
            // Rows are rebuilt in the same order as in setDataTable, and dicCellChanged2 is then
            // cleared, so any user-change highlights disappear.
            getFuturesData();
            setValue();
            setColumnData();
            Refresh();
            dicCellChanged2.Clear();
        }

        /// <summary>
        /// Colors cells while they are drawn. A value cell that isEditBool does not allow gets
        /// CStyle.BackColor, and a cell recorded in dicCellChanged2 under its row's name turns teal
        /// with white text. The teal wins because it is applied second. Band 0's two name columns
        /// are never grayed.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;
            // A row handle is not the same as a dt index once rows are grouped, so the handle is
            // mapped to the data-source index before dt is read.
            int dataIndex = (bandedGridView1 as ColumnView).GetDataSourceRowIndex(e.RowHandle);

            string nameValue = dt.Rows[dataIndex]["name"]?.ToString() ?? "";
            string legValue = dt.Rows[dataIndex]["Leg0"]?.ToString() ?? "";
            DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[0].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn gc = bandedGridView1.Bands[0].Columns[1];
            if (gc1 != e.Column && gc != e.Column)
            {
                if (!isEditBool(dataIndex, e.Column))
                {
                    e.Appearance.BackColor = CStyle.BackColor;
                }
            }
            if ((dicCellChanged2 != null) && (dicCellChanged2.Count > 0))
            {
                if (dicCellChanged2.ContainsKey(nameValue))
                {
                    foreach (string field in dicCellChanged2[nameValue])
                    {
                        if (e.Column.FieldName == field)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = System.Drawing.Color.White;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles typed edits by row name. Strike and barrier are re-derived from the typed value
        /// or type, and pricing date, expiry and delivery text is normalized. For every row, the
        /// edited column is then recorded under the row name so it is highlighted.
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if ((bandedGridView1 as ColumnView).GetSelectedRows().Count() <= 0) return;
            // The row comes from the first selected row, not from e.RowHandle, and is mapped to
            // its dt index. With no selection the edit is ignored.
            int rowHandle2 = (bandedGridView1 as ColumnView).GetSelectedRows()[0];
            rowHandle2 = (bandedGridView1 as ColumnView).GetDataSourceRowIndex(rowHandle2);
            DataRow dr = dt.Rows[rowHandle2];
            string name = dr["Name"]?.ToString() ?? "";
            switch (name)
            {
                case colStrike:
                    StrikePriceOrType2(e);
                    setGreeks("");
                    break;

                case colPricingDate:
                    GridColumn gc = bandedGridView1.Bands[1].Columns[0];
                    GridColumn gc1 = bandedGridView1.Bands[1].Columns[1];
                    DateTime dt0 = DateTime.Now;
                    // A date in the first column is normalized to yyyy/MM/dd and a time in the
                    // second to HH:mm. Text that does not parse is left as typed. For example,
                    // "9:05" in the time column becomes "09:05".
                    if (e.Column == gc)
                    {
                        if (DateTime.TryParse(e.Value?.ToString() ?? "", out dt0))
                        {
                            dr[gc.FieldName] = dt0.ToString("yyyy/MM/dd");
                        }
                    }
                    else if (DateTime.TryParse(e.Value?.ToString() ?? "", out dt0))
                    {
                        dr[gc1.FieldName] = dt0.ToString("HH:mm");
                        gridControl1.RefreshDataSource();
                    }
                    break;

                case colExpiry:
                    DateTime dt1 = DateTime.Now;
                    if (DateTime.TryParse(e.Value?.ToString() ?? "", out dt1))
                    {
                        // The parsed date is written into the second column of every band from 1
                        // up, so all legs share one expiry. Delivery below does the same.
                        int iCounts = bandedGridView1.Bands.Count;
                        for (int i = 1; i < iCounts; i++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gc2 = bandedGridView1.Bands[i].Columns[1];
                            dr[gc2.FieldName] = dt1.ToString("yyyy/MM/dd");
                        }
                        gridControl1.RefreshDataSource();
                    }
                    break;

                case colDelivery:
                    DateTime dt2 = DateTime.Now;
                    if (DateTime.TryParse(e.Value?.ToString() ?? "", out dt2))
                    {
                        int iCounts = bandedGridView1.Bands.Count;
                        for (int i = 1; i < iCounts; i++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gc2 = bandedGridView1.Bands[i].Columns[1];
                            dr[gc2.FieldName] = dt2.ToString("yyyy/MM/dd");
                        }
                        gridControl1.RefreshDataSource();
                    }

                    break;

                case colBarrier:
                    // BarrierPriceOrType sets the level or the type first. ChangeBarrierDirect
                    // then picks up or down from the new level against spot, and only after that
                    // is the payoff passed to listeners.
                    BarrierPriceOrType(e);
                    string vol = (e.Value ?? "").ToString().ToLower();
                    Regex regex = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
                    if (vol == "dns" || regex.IsMatch(vol)) setGreeks(""); else setGreeks("");
                    ChangeBarrierDirect();
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;
                default:
                    break;
            }

            // Each row name maps to the field names edited in it, with duplicates skipped.
            // bandedGridView1_CustomDrawCell reads this map to highlight those cells.
            if (!dicCellChanged2.ContainsKey(name))
            {
                List<string> strFields = new List<string>();
                strFields.Add(e.Column.FieldName);
                dicCellChanged2.Add(name, strFields);
            }
            else
            {
                List<string> strFields = dicCellChanged2[name];
                if (!strFields.Contains(e.Column.FieldName)) strFields.Add(e.Column.FieldName);
            }
        }

        private void bandedGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo info = bandedGridView1.CalcHitInfo(new Point(e.X, e.Y));
            if (info.RowHandle < 0 || info.Column == null) return;
            else
            {
                DataRow dr = (bandedGridView1 as ColumnView).GetDataRow(info.RowHandle);
                if (dr == null)
                {
                    return;
                }
                string name = dr["name"]?.ToString() ?? "";
                if (name == colStrike)
                {
                    string gcFieldName = info.Column.FieldName;
                    int iCounts = bandedGridView1.Bands.Count;
                    if (iCounts > 2 && gcFieldName == "NGridColumn0")
                    {
                        return;
                    }
                }
            }
        }

        private void bandedGridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            // Group rows carry the group number stored in column 4. Numbers 0 to 3 are replaced by
            // the group names in dicNames order, and any other value keeps the default text.
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info != null)
            {
                string groupValue = (info.EditValue ?? "").ToString();
                switch (groupValue)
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

        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            // Editing opens on a click and closes on any focus change. A cell is therefore
            // writable only between a click and the next move.
            BeginEditing();
        }

        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }

        private void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }

        /// <summary>
        /// Turns on AllowEdit for the focused column only when isEditBool allows it for the
        /// selected row, and remembers that column for EndEditing. Nothing happens without a
        /// selection or with fewer than two bands.
        /// </summary>
        private void BeginEditing()
        {
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            if ((bandedGridView1.Bands == null) || (bandedGridView1.Bands.Count <= 1)) return;
            DevExpress.XtraGrid.Columns.GridColumn gc = bandedGridView1.FocusedColumn;
            DevExpress.XtraGrid.Views.BandedGrid.GridBand band = bandedGridView1.Bands[1];
            if (gc != null)
            {
                int rowHandle = bandedGridView1.GetSelectedRows()[0];
                rowHandle = (bandedGridView1 as ColumnView).GetDataSourceRowIndex(rowHandle);
                this.rowHandle = rowHandle;
                if (isEditBool(this.rowHandle, gc))
                {
                    gc.OptionsColumn.AllowEdit = true;
                    editingColumn = gc;
                    bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                }
            }
        }

        /// <summary>
        /// Locks the column again when it is either column of any band from 1 up, clears
        /// editingColumn and refreshes that cell. Band 0's name columns are never opened, so they
        /// are not checked.
        /// </summary>
        private void EndEditing()
        {
            DevExpress.XtraGrid.Columns.GridColumn gc = editingColumn ?? bandedGridView1.FocusedColumn;
            if ((bandedGridView1.Bands == null) || (bandedGridView1.Bands.Count <= 1)) return;
            if (bandedGridView1.GetSelectedRows().Length == 0) return;
            int iCounts = bandedGridView1.Bands.Count;
            for (int i = 1; i < iCounts; i++)
            {
                DevExpress.XtraGrid.Views.BandedGrid.GridBand band = bandedGridView1.Bands[i];
                if ((gc != null) && ((gc == band.Columns[0]) || (gc == band.Columns[1])))
                {
                    gc.OptionsColumn.AllowEdit = false;
                    editingColumn = null;
                    bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                    int rowHandle = bandedGridView1.GetSelectedRows()[0];
                    rowHandle = (bandedGridView1 as ColumnView).GetDataSourceRowIndex(rowHandle);
                    this.rowHandle = rowHandle;
                    bandedGridView1.RefreshRowCell(this.rowHandle, gc);
                    this.rowHandle = -1;
                }
            }
        }

        /// <summary>
        /// Chooses the in-place editor by row name. Columns whose field name contains Leg get the
        /// value editors, and columns whose name contains NGridColumn get the date, time, call/put
        /// and In/Out editors. Rows not listed keep the column's default editor.
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.RowHandle < 0) return;
            int dataIndex = (bandedGridView1 as ColumnView).GetDataSourceRowIndex(e.RowHandle);
            if (dataIndex < 0) return;

            var name = dt.Rows[dataIndex]["Name"].ToString();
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

                    case colDelivery:
                        e.RepositoryItem = ricobTenor2;
                        break;

                    case "Vol":
                        e.RepositoryItem = ricobhisvol;
                        break;

                    case colBroker:
                        e.RepositoryItem = ricobBroker;
                        break;
                    case colStyle:
                        e.RepositoryItem = ricobEuropean;
                        break;
                    case colBarrier:
                        e.RepositoryItem = riteBarrier;
                        break;
                    case colBarrierDirect:
                        e.RepositoryItem = ricobDir;
                        break;
                    default:
                        break;
                }
            }
            else if (e.Column.FieldName.Contains("NGridColumn"))
            {
                switch (name)
                {
                    case colPricingDate:
                        e.RepositoryItem = riTime;
                        break;
                    case colCallPut:
                        e.RepositoryItem = ricobCallPut;
                        break;
                    case colExpiry:
                        e.RepositoryItem = ricobData;
                        break;

                    case colDelivery:
                        e.RepositoryItem = ricobData2;
                        break;
                    case colType:
                        e.RepositoryItem = ricobInOut;
                        break;
                }
            }
        }

        /// <summary>
        /// For each dt row, each band's two columns are drawn as one merged cell unless the row
        /// keeps two separate values, such as strike, dates, vol, type or barrier. Band 0's name
        /// and label are merged unless the row shows a unit label, such as Premium, Spot, Price or
        /// Forward. Handles come from each row's dt index through GetRowHandle.
        /// </summary>
        private void gridControl1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (myGridPainter == null) return;
            if ((bandedGridView1.Bands == null) || (bandedGridView1.Bands.Count == 0)) return;
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                string name = dr["Name"].ToString();
                int rowHandle = (bandedGridView1 as ColumnView).GetRowHandle(i);

                int j = bandedGridView1.Bands.Count;
                for (int k = 1; k < j; k++)
                {
                    if (name != colStrike && name != colNotional && name != colPricingDate && name != colDirection && name != "Vol" && name != colExpiry && name != colDelivery && name != colSpot && name != colExpireDate && name != colType && name != colPoints && name != colVol && name != colBarrier)
                    {
                        MyMergedCell cell = new MyMergedCell(rowHandle, bandedGridView1.Bands[k].Columns[0], bandedGridView1.Bands[k].Columns[1]);
                        myGridPainter.DrawMergedCell(cell, e);
                    }
                }
                if (name != colPremium && name != colSpot && name != colPrice && name != colForward)
                {
                    MyMergedCell cell = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(cell, e);
                }
                i++;
            }
        }
        #endregion dev事件

        #region 下拉选择事件
        /// <summary>
        /// Switches the product. It updates the currency labels, reloads the contract list, and
        /// resets Contract, Product, expiry, delivery, unit, forward and vol from the first
        /// contract. Then it posts initAsset to recompute depo, strikes, barrier and greeks. The
        /// chosen text must be a FuMap key.
        /// </summary>
        private void ricobBroker_EditValueChanged(Object sender, EventArgs e)
        {
            int leg0 = 2;
            string value = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            poAsset = FuMap.GetT2(value);
            DataRow[] drs = dt.Select("Name='Instrument'");
            drs[0]["Leg0"] = value;
            DataRow[] drs1 = dt.Select("Name='Contract'");
            oldCurreny = Curreny;
            Curreny = iFxoPricingToolBLLService.GetValueByShortName(FuMap.GetT2(value).MarketShortname);

            // The Depo row is found under the old currency, and its name is changed to the new
            // currency a few lines below.
            DataRow[] drsDepo = dt.Select("Name= '" + oldCurreny + " Depo%'");
            DataRow[] drsPrice = dt.Select("Name= 'Price'");
            DataRow[] drsPremium = dt.Select("Name= 'Premium'");
            drsPrice[0]["Name1"] = Curreny + " Pips";
            drsPremium[0]["Name1"] = Curreny;
            drsDepo[0]["Name"] = Curreny + colDepo;
            // Labels are already rewritten by this point, so an empty currency leaves them holding
            // just the suffixes before this warning is shown.
            if (string.IsNullOrEmpty(Curreny)) MsgBox.InfoMsgBox("该产品不存在币种！");

            DataRow[] drs8 = dt.Select("Name='Quote'");
            drs8[0]["Leg0"] = Curreny;

       
            DataRow[] drs2 = dt.Select("Name='Product'");
            DataRow[] drsexpir = dt.Select("Name='Expiry'");
            DataRow[] drsdelv = dt.Select("Name='Delivery'");
            DataRow[] drsForwrd = dt.Select("Name='Forward'");
            DataRow[] drsvol = dt.Select("Name='Vol'");
            DevExpress.XtraGrid.Columns.GridColumn gc0 = bandedGridView1.Bands[1].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[1].Columns[1];
            // FuturesMap is rebuilt from the service list. When two contracts share a short name,
            // the first one is kept.
            List<FuturesCode> futuerList = iFxoPricingToolBLLService.SelectFuturescode(value);

            FuturesMap.Clear();
            foreach (FuturesCode fm in futuerList)
            {
                if (!FuturesMap.ContainsT1(fm.Shortname)) FuturesMap.Add(fm.Shortname, fm);
            }
            if (FuturesMap.Count > 0)
            {
                PublicFuturesCode = FuturesMap.GetAllT2()[0];
                setAsset(FuturesMap.GetAllT1());
                drs1[0]["Leg0"] = PublicFuturesCode.Shortname;
                drs2[0]["Leg0"] = PublicFuturesCode.Name;
            }
            else
            {
                PublicFuturesCode = new FuturesCode();
                setAsset(null);
                // With no contracts, a product whose Markettype is "S" uses its own names for
                // Contract and Product. Otherwise a warning is shown and both rows get the empty
                // FuturesCode's values.
                if ("S".Equals(poAsset.Markettype))
                {
                    drs1[0]["Leg0"] = poAsset.Shortname;
                    drs2[0]["Leg0"] = poAsset.Name;
                }
                else
                {
                    MsgBox.InfoMsgBox("该产品下不存在合约！");
                    drs1[0]["Leg0"] = PublicFuturesCode.Shortname;
                    drs2[0]["Leg0"] = PublicFuturesCode.Name;
                }

            }

            if (PublicFuturesCode != null)
            {
                if (!string.IsNullOrEmpty(PublicFuturesCode.MaturityDate))
                {
                    // A yyyyMMdd maturity is shown as yyyy/MM/dd with its tenor from DateToTennor,
                    // and delivery is one day later. An empty maturity clears all four cells.
                    drsexpir[0][gc1.FieldName] = string.Format("{0}/{1}/{2}", PublicFuturesCode.MaturityDate.Substring(0, 4), PublicFuturesCode.MaturityDate.Substring(4, 2), PublicFuturesCode.MaturityDate.Substring(6, 2));
                    drsexpir[0][gc0.FieldName] = DateToTennor(PublicFuturesCode.MaturityDate);
                    string date = DateTime.ParseExact(PublicFuturesCode.MaturityDate, "yyyyMMdd", CultureInfo.CurrentCulture).AddDays(1).ToString("yyyyMMdd");
                    drsdelv[0][gc0.FieldName] = DateToTennor(date);
                    drsdelv[0][gc1.FieldName] = string.Format("{0}/{1}/{2}", date.Substring(0, 4), date.Substring(4, 2), date.Substring(6, 2));
                }
                else
                {
                    drsexpir[0][gc0.FieldName] = "";
                    drsexpir[0][gc1.FieldName] = "";
                    drsdelv[0][gc0.FieldName] = "";
                    drsdelv[0][gc1.FieldName] = "";
                }

            }

            DataRow[] drs7 = dt.Select("Name='Unit metric tonne'");
            // The lot size text follows the same rule as in setValue, written into the Unit metric
            // tonne row.
            if (FuMap.GetT2(value).Lotunit != null)
                drs7[0]["Leg0"] = FuMap.GetT2(value).Roundlot.ToString() + comdtyUnitMap.GetT2(FuMap.GetT2(value).Lotunit);
            else {
                drs7[0]["Leg0"] = FuMap.GetT2(value).Roundlot;
            }
            Futuresdata futuresdata = iFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);
            if (futuresdata != null)
                drsForwrd[0]["Leg0"] = (futuresdata.Spotbid + futuresdata.Spotask) / leg0;
            // The forward written just above is written again by setForward inside the posted
            // initAsset work.
            initAsset();
            // The work posted by initAsset reads PublicFuturesCode after this assignment. When it
            // is null, setForward returns without writing.
            if (FuturesMap.Count > 0) PublicFuturesCode = FuturesMap.GetAllT2()[0]; else { PublicFuturesCode = null; }
            // The vol is recomputed with no day count, so getVol uses the product's first vol
            // sample.
            drsvol[0][gc1.FieldName] = toFormat(getVol(""), 4);
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// Switches the contract within the product. Contract, Product, expiry (the maturity),
        /// delivery (one day later), their tenors, unit, vol and forward are rewritten. The chosen
        /// text must be a FuturesMap key whose maturity is in yyyyMMdd form. Greeks are not
        /// recomputed here.
        /// </summary>
        private void ricobAsset_EditValueChanged(object sender, EventArgs e)
        {
            string value = (sender as DevExpress.XtraEditors.ComboBoxEdit).Text;
            PublicFuturesCode = FuturesMap.GetT2(value);
            DataRow[] drs1 = dt.Select("Name='Contract'");
            DataRow[] drs2 = dt.Select("Name='Product'");
            DataRow[] drsexpir = dt.Select("Name='Expiry'");
            DataRow[] drsdelv = dt.Select("Name='Delivery'");
            DataRow[] drsvol = dt.Select("Name='Vol'");
            DevExpress.XtraGrid.Columns.GridColumn gc0 = bandedGridView1.Bands[1].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[1].Columns[1];
            drs1[0]["Leg0"] = value;
            drs2[0]["Leg0"] = FuturesMap.GetT2(value).Name;
            drsexpir[0][gc1.FieldName] = string.Format("{0}/{1}/{2}", FuturesMap.GetT2(value).MaturityDate.Substring(0, 4), FuturesMap.GetT2(value).MaturityDate.Substring(4, 2), FuturesMap.GetT2(value).MaturityDate.Substring(6, 2));
            // The tenor is computed from the yyyy/MM/dd text just written, and DateToTennor
            // removes the slashes again.
            drsexpir[0][gc0.FieldName] = DateToTennor(drsexpir[0][gc1.FieldName]?.ToString() ?? "");
            string date = DateTime.ParseExact(FuturesMap.GetT2(value).MaturityDate, "yyyyMMdd", CultureInfo.CurrentCulture).AddDays(1).ToString("yyyyMMdd");
            drsdelv[0][gc1.FieldName] = string.Format("{0}/{1}/{2}", date.Substring(0, 4), date.Substring(4, 2), date.Substring(6, 2));
            drsdelv[0][gc0.FieldName] = DateToTennor(drsdelv[0][gc1.FieldName]?.ToString() ?? "");
            DataRow[] drs7 = dt.Select("Name='Unit metric tonne'");
            if (FuMap.GetT2(FuturesMap.GetT2(value).FuturesShortname).Lotunit != null)
                drs7[0]["Leg0"] = FuMap.GetT2(FuturesMap.GetT2(value).FuturesShortname).Roundlot.ToString() + comdtyUnitMap.GetT2(FuMap.GetT2(FuturesMap.GetT2(value).FuturesShortname).Lotunit);
            else
                drs7[0]["Leg0"] = FuMap.GetT2(FuturesMap.GetT2(value).FuturesShortname).Roundlot;

            // The vol uses the day label currently in the Vol row's first column.
            drsvol[0][gc1.FieldName] = toFormat(getVol(drsvol[0][gc0.FieldName]?.ToString() ?? ""), 4);

            setForward();
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// From a tenor, the expiry date is the service's AdvanceDate from the spot value date in
        /// the current currency. Delivery is set one day after it, with its own tenor. Once the
        /// separators are removed, the returned date must be in yyyyMMdd form.
        /// </summary>
        private void ricobTenor_EditValueChanged(object sender, EventArgs e)
        {
            string value = (sender as DevExpress.XtraEditors.TextEdit).Text;
            DataRow[] drs1 = dt.Select("Name='Expiry'");
            DataRow[] drs2 = dt.Select("Name='Delivery'");
            drs1[0]["Leg0"] = value;
            string date = calValueDate("SPOT", Curreny);
            string d = iFxoPricingToolBLLService.AdvanceDate(Curreny, timeToInt(date), value).ToString("yyyy/MM/dd");
            drs1[0]["NGridColumn0"] = d;
            DateTime dt1 = DateTime.ParseExact(d.Replace("/", "").Replace("-", ""), "yyyyMMdd", CultureInfo.CurrentCulture);
            drs2[0]["NGridColumn0"] = dt1.AddDays(1).ToString("yyyy/MM/dd");
            drs2[0]["Leg0"] = DateToTennor(drs2[0]["NGridColumn0"]?.ToString() ?? "");
            setGreeks("");
        }

        /// <summary>
        /// Same as ricobTenor_EditValueChanged but from the delivery side: delivery comes from the
        /// tenor, and expiry is set one day before it.
        /// </summary>
        private void ricobTenor2_EditValueChanged(object sender, EventArgs e)
        {
            string value = (sender as DevExpress.XtraEditors.TextEdit).Text;
            DataRow[] drs1 = dt.Select("Name='Delivery'");
            DataRow[] drs2 = dt.Select("Name='Expiry'");
            drs1[0]["Leg0"] = value;
            string date = calValueDate("SPOT", Curreny);
            string d = iFxoPricingToolBLLService.AdvanceDate(Curreny, timeToInt(date), value).ToString("yyyy/MM/dd");
            DateTime dt1 = DateTime.ParseExact(d.Replace("/", "").Replace("-", ""), "yyyyMMdd", CultureInfo.CurrentCulture);
            drs1[0]["NGridColumn0"] = d;
            drs2[0]["NGridColumn0"] = dt1.AddDays(-1).ToString("yyyy/MM/dd");
            drs2[0]["Leg0"] = DateToTennor(drs2[0]["NGridColumn0"]?.ToString() ?? "");
            setGreeks("");
        }

        private void ricobData_EditValueChanged(Object sender, EventArgs e)
        {
            DataRow focusedRow = bandedGridView1.GetFocusedDataRow();
            // ricobData also edits the Pricing Date value, so only an edit on the Expiry row may
            // rewrite expiry and delivery. With no focused row the handler carries on.
            if (focusedRow != null && (focusedRow["Name"]?.ToString() ?? "") != colExpiry) return;
            DataRow[] drs1 = dt.Select("Name='Expiry'");
            DataRow[] drs2 = dt.Select("Name='Delivery'");
            string date = calValueDate("SPOT", Curreny);
            string date1 = (sender as DevExpress.XtraEditors.TextEdit).Text;
            DateTime dat = (sender as DevExpress.XtraEditors.DateEdit).DateTime;
            drs1[0]["NGridColumn0"] = date1;
            drs1[0]["Leg0"] = DateToTennor(date1);
            // Delivery follows expiry by one day and gets its own tenor from that date.
            drs2[0]["NGridColumn0"] = dat.AddDays(1).ToString("yyyy/MM/dd");

            drs2[0]["Leg0"] = DateToTennor(drs2[0]["NGridColumn0"]?.ToString() ?? "");
            setGreeks("");
        }

        private void ricobData2_EditValueChanged(object sender, EventArgs e)
        {
            // Delivery takes the picked date, and expiry is set one day earlier, both with fresh
            // tenors.
            string value = (sender as DevExpress.XtraEditors.TextEdit).Text;
            DateTime dat = (sender as DevExpress.XtraEditors.DateEdit).DateTime;
            DataRow[] drs1 = dt.Select("Name='Delivery'");
            DataRow[] drs2 = dt.Select("Name='Expiry'");

            drs1[0]["NGridColumn0"] = value;
            drs1[0]["Leg0"] = DateToTennor(value);
            drs2[0]["NGridColumn0"] = dat.AddDays(-1).ToString("yyyy/MM/dd");
            drs2[0]["Leg0"] = DateToTennor(drs2[0]["NGridColumn0"]?.ToString() ?? "");
            setGreeks("");
        }

        /// <summary>
        /// Counts whole days from the CNY spot value date to date and appends "D": a date 30 days
        /// after spot gives "30D", and one day before gives "-1D". Separators are removed first, so
        /// the date must then be in yyyyMMdd form or ParseExact throws. If the spot date text does
        /// not parse, the result is "0D".
        /// </summary>
        private string DateToTennor(string date)
        {
            string v = "";
            int value = 0;
            string date1 = calValueDate("SPOT", "CNY");
            if (date.Contains("/") || date.Contains("-")) date = date.Replace("/", "").Replace("-", "");
            DateTime endDate = DateTime.ParseExact(date, "yyyyMMdd", CultureInfo.CurrentCulture);

            DateTime dt = DateTime.Now;
            if (DateTime.TryParse(date1, out dt))
            {
                value = (endDate - dt).Days;
            }

            v = value.ToString() + "D";
            return v;
        }

        private void ricobhisvol_EditValueChanged(object sender, EventArgs e)
        {
            // The chosen sample label goes into Leg0, and the vol computed for it goes into
            // NGridColumn0, which getPricingData2 reads as the pricing vol.
            DataRow[] drs7 = dt.Select("Name= 'Vol'");
            string value = (sender as DevExpress.XtraEditors.TextEdit).Text;
            drs7[0]["Leg0"] = value;
            drs7[0]["NGridColumn0"] = toFormat(getVol(value), 4);
            setGreeks("");
        }

        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {
            // Strikes are recomputed before greeks, because turning a type such as ATMF or a delta
            // into a strike depends on call or put.
            string value = (sender as DevExpress.XtraEditors.TextEdit).Text;
            DataRow[] drs7 = dt.Select("Name='Call/Put'");
            drs7[0]["Leg0"] = value;
            setAllStrike();
            setGreeks("");
        }

        private void ricobSide_EditValueChanged(object sender, EventArgs e)
        {
            // Only the side text is stored. getPricingData2 later reduces it to Buy or Sell by
            // checking for "Buy".
            string value = (sender as DevExpress.XtraEditors.TextEdit).Text;
            DataRow[] drs7 = dt.Select("Name='Direction'");
            drs7[0]["Leg0"] = value;
            setGreeks("");
        }
        
        private void ricobDir_EditValueChanged(object  sender, EventArgs e)
        {
            int index = (sender as DevExpress.XtraEditors.ComboBoxEdit).SelectedIndex;
            DataRow[] drsPayDir = dt.Select("name = 'Call/Put'");
            if (drsPayDir == null || drsPayDir.Length < 1) return;
            string CPValue = drsPayDir[0]["Leg0"]?.ToString() ?? "";
            // The same rule as ricobInOut_EditValueChanged is applied, but here it uses this
            // combo's own index. Indexes 0 and 2 are UP_IN and the rest are DOWN_IN. Call/Put is
            // read from its value column (Leg0), and anything but "Call" is treated as a put.
            if (index == 0 || index == 2)
            {
                direct = BarrierDirection.UP_IN;
                if ("Call".Equals(CPValue))
                {
                    barrierType = "5%OTMS";
                }
                else
                {
                    barrierType = "5%ITMS";
                }
            }
            else
            {
                direct = BarrierDirection.DOWN_IN;
                if ("Call".Equals(CPValue))
                {
                    barrierType = "5%ITMS";
                }
                else
                {
                    barrierType = "5%OTMS";
                }
            }
            // The type label is written first, then setBarrier recomputes band 1's level from it.
            // Greeks and vega are recomputed after that.
            drsPayDir = dt.Select("name='Barrier'");
            drsPayDir[0]["NGridColumn0"] = barrierType;
            DataRow[] drs2 = dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'or name='Forward' or name='Vol %' or name='Vol Spread %' or name='Barrier' or name='Type'");
            setBarrier(drs2, 1, "", "");
            setGreeks("");
            setVega();
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }
        #endregion

        private void initAsset()
        {
            // This work is posted to the UI thread (dt must not be written from two threads) and
            // runs after the caller returns. Depo and forward are written before strikes and the
            // barrier because those steps read the Forward row. Greeks come last because they
            // price from every row written before them.
            BeginInvoke(new Action(() =>
            {
                setDepo();
                setForward();
                setAllStrike();
                CalBarrier();
                setHisvol();
                setGreeks("");
            }));
        }

        /// <summary>
        /// Looks up the floating rate of the currency's curve from today to the expiry date and
        /// writes it with five decimals into the Depo row. Both dates go in as yyyyMMdd integers,
        /// and expiry text that does not parse gives 0. With no currency it returns at once.
        /// </summary>
        private void setDepo()
        {
            if (string.IsNullOrEmpty(Curreny)) return;
            string leg0DepoKey = Curreny + "  Depo%";
            List<Curves> curveList = iFxoPricingToolBLLService.selectCurves();
            List<Curves> curveTmp = curveList.Where(a =>
            {
                if (Curreny == a.Currencies)
                {
                    return true;
                }
                return false;
            }).ToList();
            // Only the first curve whose Currencies equals Curreny is used. With no match, no
            // depo is written and the Depo row keeps its value.
            if (curveTmp.Count == 0) return;
            string depoShortName = curveTmp[0].CurvesName;
            int beginDate = 0;
            int endDate = 0;
            double value = 0.0d;
            DataRow[] drs7 = dt.Select("Name= 'Expiry'");
            string date1 = (drs7[0]["NGridColumn0"])?.ToString() ?? "";
            int.TryParse(DateTime.Now.ToString("yyyyMMdd"), out beginDate);
            int.TryParse(date1.Replace("/", "").Replace("-", ""), out endDate);
            // If the rate lookup throws, the Depo row keeps its old value and the grid is not
            // refreshed.
            try
            {
                value = iFxoPricingToolBLLService.GetFloatingRate(depoShortName, beginDate, endDate);
            }
            catch (Exception)
            {
                return;
            }

            DataRow[] drsdepo = dt.Select("Name= '" + Curreny + " Depo%'");
            drsdepo[0]["Leg0"] = toFormat(value, 5);
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// Writes the bid/ask mid of the selected contract into the Forward row: a bid of 100 and
        /// an ask of 102 give 101. With no asset, contract or quote, nothing is written.
        /// </summary>
        private void setForward()
        {
            int leg0 = 2;
            if (poAsset == null || PublicFuturesCode==null) return;
            DataRow[] drs4 = dt.Select("Name='Forward'");
            Futuresdata futuresdata = iFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);
            if (futuresdata != null)
                drs4[0]["Leg0"] = (futuresdata.Spotbid + futuresdata.Spotask) / leg0;
        }

        /// <summary>
        /// Recomputes the strike of every band from 1 up, using the strike type already in the
        /// Strike row's second column.
        /// </summary>
        public void setAllStrike()
        {
            int bandCount = bandedGridView1.Bands.Count;
            DataRow[] drs2 = dt.Select("name='Call/Put' or name='Expiry' or name='Forward' or name='Strike' or name='Vol Spread %'");
            string value = "";
            for (int i = 1; i < bandCount; i++)
            {
                CalStrike(drs2, i, null);
            }
        }

        /// <summary>
        /// Turns a strike type into a level for band i. Value, or the current type when Value is
        /// empty, picks one case. "dns" sets Delta to 50 (or -50 for a put) and labels the strike
        /// with the type the service reports for it. Delta text such as "25d" sets Delta to 25 or
        /// -25 and labels it "25D". Any other type, such as ATMF, is sent to CalStrikeByType as it
        /// stands.
        /// </summary>
        private void CalStrike(DataRow[] drS, int i, object Value)
        {
            int bandCount = bandedGridView1.Bands.Count;
            DataRow[] drsStrike = dt.Select("name='Strike'");
            GridColumn gc = bandedGridView1.Bands[i].Columns[0];
            GridColumn gc1 = bandedGridView1.Bands[i].Columns[1];
            PricingData pricingData = getPricingData2(drS, gc, gc1, Value);
            if (string.IsNullOrEmpty((Value ?? "").ToString()))
            {
                Value = pricingData.StrikeType;
            }
            string Vol = Value.ToString().ToLower();
            int bandLeg = i;
            double DefaultStrike = 0;
            DataRow[] drsDelta = dt.Select(string.Format("name='{0}'", colDelta));
            string PremiumType = "";
            // Matches 1 to 4 digits not starting with 0, or up to 4 digits with 1 or 2 decimals,
            // followed by a single letter. "25d" and "10.5d" match, while "0d" and "25" do not.
            // CalStrike2 and setBarrier use the same pattern.
            Regex regex = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
            int StrikePrecision = 5;
            if (Vol == "dns")
            {
                // Any CPType containing a P counts as a put, so its delta is written negative.
                if (pricingData.CPType.ToUpper().Contains("P")) drsDelta[0][gc.FieldName] = (-50).ToString() ?? "";
                else drsDelta[0][gc.FieldName] = 50.ToString() ?? "";
                DefaultStrike = iFxoPricingToolBLLService.CalStrikeByType(pricingData.StrikeType, pricingData.CPType, pricingData.Forward);
                // Levels are rounded to five decimals and then written with five decimals.
                DefaultStrike = toDouble(DefaultStrike, StrikePrecision);
                PremiumType = iFxoPricingToolBLLService.CalTypebyStrike(DefaultStrike, pricingData.CPType, pricingData.Forward);
                drsStrike[0][gc.FieldName] = toFormat(DefaultStrike, StrikePrecision);
                drsStrike[0][gc1.FieldName] = PremiumType;
            }
            else if (regex.IsMatch(Vol) && Vol.Contains("d"))
            {
                string VDelta = Vol.Split('d')[0];
                double VDeltaV = 0;
                double.TryParse(VDelta, out VDeltaV);
                if (pricingData.CPType.ToUpper().Contains("P")) drsDelta[0][gc.FieldName] = ("-" + VDeltaV.ToString());
                else drsDelta[0][gc.FieldName] = (VDeltaV.ToString() ?? "");
                DefaultStrike = iFxoPricingToolBLLService.CalStrikeByType(pricingData.StrikeType, pricingData.CPType, pricingData.Forward);
                DefaultStrike = toDouble(DefaultStrike, StrikePrecision);
                drsStrike[0][gc.FieldName] = toFormat(DefaultStrike, StrikePrecision);
                drsStrike[0][gc1.FieldName] = (Value ?? "").ToString().ToUpper();
            }
            else
            {
                pricingData = getPricingData2(drS, gc, gc1, Value);
                DefaultStrike = iFxoPricingToolBLLService.CalStrikeByType(pricingData.StrikeType, pricingData.CPType, pricingData.Forward);
                DefaultStrike = toDouble(DefaultStrike, StrikePrecision);
                if (drsStrike.Any())
                {
                    drsStrike[0][gc.FieldName] = toFormat(DefaultStrike, StrikePrecision);
                    drsStrike[0][gc1.FieldName] = (Value ?? "").ToString().ToUpper();
                }
            }
        }

        /// <summary>
        /// Prices every band from 1 up. Each band gets a "Greek" argument from the rows in
        /// drsPricngData and, unless param is "P", Buy and Sell arguments whose spot comes from
        /// getPricByName; all are sent together to CalAll. With exactly three results, the Buy
        /// price becomes Bid, the Sell price Ask and their average Mid, stored by band name.
        /// </summary>
        public void setGreeks(string param)
        {
            // dicVega is replaced on each call, so nothing from a previous pricing is kept.
            dicVega = new Dictionary<string, double>();
            double gamma = 0;
            double theta = 0;
            double volga = 0;
            double rho = 0;
            double delta = 0;
            double vega = 0;
            double premium = 0;
            // Any of these rows missing from dt is simply absent from the array, and
            // getPricingData2 leaves that input at its default.
            DataRow[] drsPricngData = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}' or name='{4}' or name='{5}' or name='{6}' or name='{7}' or name='{8}' or name='{9}' or name='{10}' or name='{11}'or name='{12}'or name='{13}'or name='{14}'or name='{15}'"
            , colCallPut, colExpiry, colSpot, colStrike, colPoints, "Vol", colDirection, colPayOff, colNotional, colVolSurface, colForward, colPricingDate, colStyle, colBarrier, colRebate, colBarrierDirect));
            DataRow[] drs7 = dt.Select(string.Format("name='{0}' or name='{1}' or name='{2}' or name='{3}' or name='{4}' or name='{5}' or name='{6}' ", colGamma, colTheta, colVega, colDelta, colPremium, colVolga, colRho));
            int bandCount = bandedGridView1.Bands.Count;
            for (int bandLeg = 1; bandLeg < bandCount; bandLeg++)
            {
                GridColumn gc = bandedGridView1.Bands[bandLeg].Columns[0];
                GridColumn gc1 = bandedGridView1.Bands[bandLeg].Columns[1];
                PricingData pricingData = getPricingData2(drsPricngData, gc, gc1, null);
                FxArguments fa = new FxArguments()
                {
                    LegNum = "Greek",
                    OptionType = UIOptionType,
                    Type = pricingData.CPType,
                    TradeDate = pricingData.PricingDate,
                    ExpiryDate = pricingData.ExpireDate.Replace("/", "").Replace("-", ""),
                    K = pricingData.Strike,
                    S = pricingData.Spot,
                    V = pricingData.V,
                    SurfaceShortname = pricingData.SurfaceShortname,
                    DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), pricingData.Direction),
                    F = pricingData.Forward,
                    ExType = pricingData.ExType,
                    H = pricingData.HBarrier,
                    HDirection = direct,
                    CommodityCcy = Curreny,
                    DealType = DealType.COMMODITY,
                };
                // For a digital option the payoff and its currency are sent where the notional
                // would otherwise go.
                if (OptionType != "Digital")
                {
                    fa.NCcy = pricingData.NotionalCcy;
                    fa.NotionalAmount = pricingData.Notional;
                }
                else
                {
                    fa.NotionalAmount = pricingData.Payoff;
                    fa.NCcy = pricingData.PayoffCcy;
                }
                // The pricer is taken from the Spring container by name, once per band.
                var fo = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
                var l = new List<FxArguments>() { fa };
                string key = getBandKey(bandLeg);
                if (param.ToUpper() != "P") // param为P时只计算期权价格！
                {
                    string direction = "Buy";
                    var buyArguments = new FxArguments
                    {
                        LegNum = direction,
                        OptionType = UIOptionType,
                        Type = pricingData.CPType,
                        TradeDate = pricingData.PricingDate,
                        ExpiryDate = pricingData.ExpireDate.Replace("/", "").Replace("-", ""),
                        K = pricingData.Strike,
                        DealDirection = DealDirection.BUY,
                        S = getPricByName(key + colSpot, direction, pricingData.CPType),
                        V = pricingData.V,
                        F = pricingData.Forward,
                        CommodityCcy = Curreny,
                        ExType = pricingData.ExType,
                        DealType = DealType.COMMODITY,
                    };
                    direction = "Sell";
                    var sellArguments = new FxArguments
                    {
                        LegNum = direction,
                        OptionType = UIOptionType,
                        Type = pricingData.CPType,
                        TradeDate = pricingData.PricingDate,
                        ExpiryDate = pricingData.ExpireDate.Replace("/", "").Replace("-", ""),
                        K = pricingData.Strike,
                        DealDirection = DealDirection.SELL,
                        S = getPricByName(key + colSpot, direction, pricingData.CPType),
                        V = pricingData.V,
                        F = pricingData.Forward,
                        CommodityCcy = Curreny,
                        ExType = pricingData.ExType,
                        DealType = DealType.COMMODITY,
                    };
                    if (OptionType != "Digital")
                    {
                        buyArguments.NCcy = pricingData.NotionalCcy;
                        buyArguments.NotionalAmount = pricingData.Notional;
                        sellArguments.NCcy = pricingData.NotionalCcy;
                        sellArguments.NotionalAmount = pricingData.Notional;
                    }
                    else
                    {
                        buyArguments.NotionalAmount = pricingData.Payoff;
                        buyArguments.NCcy = pricingData.PayoffCcy;
                        sellArguments.NotionalAmount = pricingData.Payoff;
                        sellArguments.NCcy = pricingData.PayoffCcy;
                    }
                    l.Add(buyArguments);
                    l.Add(sellArguments);
                }

                var resultdic = fo.CalAll(l);

                // A band with no results is skipped, and its greek cells keep their old values.
                if (resultdic == null || resultdic.Count == 0) continue;
                if (resultdic.Count == 3)
                {
                    PricPo pp = new PricPo();
                    foreach (FxGreeks fg in resultdic)
                    {
                        if ("Buy".Equals(fg.LegNum))
                        {
                            pp.Bid = fg.P;
                        }
                        else if ("Sell".Equals(fg.LegNum))
                        {
                            pp.Ask = fg.P;
                        }
                    }
                    // Mid is the plain average: a Bid of 1.20 and an Ask of 1.30 give 1.25.
                    pp.Mid = (pp.Ask + pp.Bid) / 2;
                    addPricPo(bandedGridView1.Bands[bandLeg].Name, pp);
                }
                FxGreeks FxGreek = resultdic.FirstOrDefault(o => o.LegNum == "Greek");
                if (FxGreek == null) continue;

                // Each greek is written with five decimals into the band's first column and also
                // added to a running total across bands.
                foreach (DataRow dr2 in drs7)
                {
                    string nameValue = dr2["name"]?.ToString() ?? "";
                    switch (nameValue)
                    {
                        case colGamma:
                            gamma += toDouble(FxGreek.Gamma, 5);
                            dr2[gc.FieldName] = toFormat(FxGreek.Gamma, 5);
                            break;

                        case colTheta:
                            theta += toDouble(FxGreek.Theta, 5);
                            dr2[gc.FieldName] = toFormat(FxGreek.Theta, 5);
                            break;

                        case colVega:
                            vega += toDouble(FxGreek.Vega, 5);
                            dr2[gc.FieldName] = toFormat(FxGreek.Vega, 5);
                            break;

                        case colVolga:
                            volga += toDouble(FxGreek.Volga, 5);
                            dr2[gc.FieldName] = toFormat(FxGreek.Volga, 5);
                            break;

                        case colRho:
                            rho += toDouble(FxGreek.Rho, 5);
                            dr2[gc.FieldName] = toFormat(FxGreek.Rho, 5);
                            break;

                        case colDelta:
                            // Spot and forward delta are both stored per band. The Delta row's
                            // Name1, set to "Fwd" by setColumnData, chooses which one is shown, in
                            // percent: a forward delta of 0.4235 shows as 42.35. Without a
                            // matching key, the spot delta is used.
                            if (!dicDelta.ContainsKey(bandLeg.ToString() + colSpot))
                            {
                                dicDelta.Add(bandLeg.ToString() + colSpot, FxGreek.Delta);
                            }
                            else
                            {
                                dicDelta[bandLeg.ToString() + colSpot] = FxGreek.Delta;
                            }
                            if (!dicDelta.ContainsKey(bandLeg.ToString() + "Fwd"))
                            {
                                dicDelta.Add(bandLeg.ToString() + "Fwd", FxGreek.DeltaFwd);
                            }
                            else
                            {
                                dicDelta[bandLeg.ToString() + "Fwd"] = FxGreek.DeltaFwd;
                            }
                            string toKey = dr2["Name1"]?.ToString() ?? "";
                            if (!string.IsNullOrEmpty(toKey) && dicDelta.ContainsKey(bandLeg.ToString() + toKey))
                            {
                                delta += toDouble(dicDelta[bandLeg.ToString() + toKey] * 100, 5);
                                dr2[gc.FieldName] = toDouble(dicDelta[bandLeg.ToString() + toKey] * 100, 5);
                            }
                            else
                            {
                                delta += toDouble(FxGreek.Delta * 100, 5);
                                dr2[gc.FieldName] = toDouble(FxGreek.Delta * 100, 5);
                            }
                            break;

                        case colPremium:
                            premium += toDouble(FxGreek.P, 5);
                            dr2[gc.FieldName] = toFormat(FxGreek.P, 5);
                            break;
                        default:
                            continue;
                    }
                }
            }
            // With more than one leg, the totals summed over the bands are written into Leg0.
            if (!IsSingle())
            {
                string legName = "Leg0";
                foreach (DataRow dr2 in drs7)
                {
                    string nameValue = dr2["name"]?.ToString() ?? "";
                    switch (nameValue)
                    {
                        case colGamma:
                            dr2[legName] = toStr(gamma, 5);
                            break;

                        case colTheta:
                            dr2[legName] = toStr(theta, 5);
                            break;

                        case colVolga:
                            dr2[legName] = toStr(volga, 5);
                            break;

                        case colRho:
                            dr2[legName] = toStr(rho, 5);
                            break;

                        case colDelta:
                            dr2[legName] = toDouble(delta, 5);
                            break;

                        case colVega:
                            dr2[legName] = toDouble(vega, 5);
                            break;

                        case colPremium:
                            dr2[legName] = toDouble(premium, 5);
                            break;
                        default:
                            continue;
                    }
                }
            }
        }

        /// <summary>
        /// May be called off the UI thread, so it marshals with Invoke before it replaces the
        /// broker items.
        /// </summary>
        private void setBroker(List<string> futuerlist)
        {
            if (InvokeRequired)
            {
                Invoke(new setList(setBroker), futuerlist);
            }
            else
            {
                ricobBroker.Properties.Items.Clear();
                ricobBroker.Properties.Items.AddRange(futuerlist);
            }
        }

        private delegate void ComboxTenors(List<DdlnDefTbl> list);

        private delegate void setList(List<string> futuerlist);

        /// <summary>
        /// Turns an 8-character yyyyMMdd string into yyyy/MM/dd. A string of any other length is
        /// returned unchanged.
        /// </summary>
        private string DateFormat(string date)
        {
            string dt = "";
            if (date.Length == 8)
            {
                dt = string.Format("{0}/{1}/{2}", date.Substring(0, 4), date.Substring(4, 2), date.Substring(6, 2));
                return dt;
            }
            else
            {
                return date;
            }
        }

        /// <summary>
        /// Same count as DateToTennor, but for a DateTime: whole days from the CNY spot value date
        /// plus "D", or "0D" when the spot date text does not parse.
        /// </summary>
        private string getTenor(DateTime date)
        {
            string constDate = calValueDate("SPOT", "CNY");
            int value = 0;
            DateTime endDate = date;

            DateTime dt = DateTime.Now;
            if (DateTime.TryParse(constDate, out dt))
            {
                value = (endDate - dt).Days;
            }

            string v = value.ToString() + "D";
            return v;
        }

        /// <summary>
        /// Marshals with Invoke when needed, then fills both tenor lists with the same names in
        /// list order.
        /// </summary>
        private void setComboxTenors(List<DdlnDefTbl> list)
        {
            if (InvokeRequired)
            {
                Invoke(new ComboxTenors(setComboxTenors), list);
            }
            else
            {
                ricobTenor.Items.Clear();
                ricobTenor2.Items.Clear();
                foreach (DdlnDefTbl ddln in list)
                {
                    ricobTenor.Items.Add(ddln.DdlnNm);
                    ricobTenor2.Items.Add(ddln.DdlnNm);
                }
            }
        }

        /// <summary>
        /// Decides whether a cell may be edited. The row name, with any name containing Depo%
        /// treated as "Depo%", is checked against editName1 for band 1's first column and editName2
        /// for its second. Any other column is editable only when dicEditInt lists it for that row.
        /// RowHandle here must be a dt index.
        /// </summary>
        private bool isEditBool(int RowHandle, GridColumn gc)
        {
            bool isBool = false;
            DataRow dr = dt.Rows[RowHandle];
            string name = dr["name"]?.ToString() ?? "";
            DevExpress.XtraGrid.Views.BandedGrid.GridBand band = bandedGridView1.Bands[1];
            if (name.Contains("Depo%")) name = "Depo%";
            if (gc == band.Columns[0] && editName1.Contains(name))
            {
                isBool = true;
                return isBool;
            }
            else if (gc == band.Columns[1] && editName2.Contains(name))
            {
                isBool = true;
                return isBool;
            }
            else
            {
                if (dicEditInt.ContainsKey(name))
                {
                    List<string> strValues = dicEditInt[name];
                    foreach (string strValue in strValues)
                    {
                        if (gc == bandedGridView1.Columns[strValue])
                        {
                            isBool = true;
                            return isBool;
                        }
                    }
                }
            }
            return isBool;
        }

        /// <summary>
        /// Handles a typed strike in band 1 only. A type typed in the second column is turned into
        /// a level through setStrike2. A number typed in the first column is kept, and its type
        /// label comes from CalTypebyStrike against the forward.
        /// </summary>
        public virtual void StrikePriceOrType2(CellValueChangedEventArgs e)
        {
            DataRow[] drsStrike = dt.Select("name='Strike'");
            int i = 1;
            int BandCount = bandedGridView1.Bands.Count;
            int j = 1;
            if (e.Column.FieldName.Contains("NGridColumn"))
            {
                int bandCount = bandedGridView1.Bands.Count;
                DataRow[] drs2 = dt.Select("name='Call/Put' or name='Expire Date' or name='Spot' or name='Strike'or name='Vol %' or name='Vol Spread %'");
                DevExpress.XtraGrid.Columns.GridColumn gc = bandedGridView1.Bands[i].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[i].Columns[1];
                // Only band 1's second column triggers a recompute, so other columns fall through
                // unchanged.
                if (gc1 == e.Column)
                {
                    setStrike2(i, e.Value);
                }
            }
            else if (e.Column.FieldName.Contains("Leg"))
            {

                int bandCount = bandedGridView1.Bands.Count;
                DataRow[] drs2 = dt.Select("name='Call/Put' or  name ='Expiry' or name='Spot' or name='Strike'or name='Forward'or name='Vol %'");
                DevExpress.XtraGrid.Columns.GridColumn gc = bandedGridView1.Bands[i].Columns[0];
                DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[i].Columns[1];
                if (gc == e.Column)
                {
                    double value = 0;
                    // Text that does not parse becomes 0. Passing it as a double makes
                    // getPricingData2 set Strike rather than StrikeType.
                    double.TryParse((e.Value ?? "").ToString(), out value);
                    PricingData pricingData = getPricingData2(drs2, gc, gc1, value);
                    string PreValue = iFxoPricingToolBLLService.CalTypebyStrike(pricingData.Strike, pricingData.CPType, pricingData.Forward);
                    if (drsStrike != null && drsStrike.Count() > 0)
                    {
                        drsStrike[0][gc.FieldName] = (value.ToString() ?? "");
                        drsStrike[0][gc1.FieldName] = PreValue;
                    }

                }
            }

        }

        /// <summary>
        /// Collects the rows that CalStrike2 needs and recomputes band i's strike from Value.
        /// </summary>
        public virtual void setStrike2(int i, object Value)
        {
            int bandCount = bandedGridView1.Bands.Count;
            DataRow[] drs2 = dt.Select("name='Call/Put' or name='Expire Date' or name='Strike'or name='Forward'or name='Vol Spread %'");
            CalStrike2(drs2, i, Value);
        }

        /// <summary>
        /// Marshals with Invoke when needed. A null list leaves the contract list empty.
        /// </summary>
        private void setAsset(List<string> futuerlist)
        {
            if (InvokeRequired)
            {
                Invoke(new setList(setAsset), futuerlist);
            }
            else
            {
                ricobAsset.Properties.Items.Clear();
                if (futuerlist == null) return;
                ricobAsset.Properties.Items.AddRange(futuerlist);
            }
        }

        /// <summary>
        /// Rebuilds the vol sample list from the asset's first setting, adding each of its four
        /// samples once, and puts the first one into the Vol row. poAsset must be set.
        /// </summary>
        private void setHisvol()
        {
            if (InvokeRequired)
            {
                Action act = new Action(setHisvol);
                Invoke(act, null);
            }
            else
            {
                List<Historicalvolsetting> setData = IFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
                ricobhisvol.Properties.Items.Clear();
                if (setData.Count > 0)
                {
                    if (!ricobhisvol.Properties.Items.Contains(hisvoldaysMap.GetT2(setData[0].Volsample1))) ricobhisvol.Properties.Items.Add(hisvoldaysMap.GetT2(setData[0].Volsample1));
                    if (!ricobhisvol.Properties.Items.Contains(hisvoldaysMap.GetT2(setData[0].Volsample2))) ricobhisvol.Properties.Items.Add(hisvoldaysMap.GetT2(setData[0].Volsample2));
                    if (!ricobhisvol.Properties.Items.Contains(hisvoldaysMap.GetT2(setData[0].Volsample3))) ricobhisvol.Properties.Items.Add(hisvoldaysMap.GetT2(setData[0].Volsample3));
                    if (!ricobhisvol.Properties.Items.Contains(hisvoldaysMap.GetT2(setData[0].Volsample4))) ricobhisvol.Properties.Items.Add(hisvoldaysMap.GetT2(setData[0].Volsample4));
                    DataRow[] drs7 = dt.Select("Name= 'Vol'");
                    drs7[0]["Leg0"] = (hisvoldaysMap.GetT2(setData[0].Volsample1));

                }
            }
        }

        /// <summary>
        /// Collects one band's pricing inputs from the given rows: gc1 is the band's value column
        /// and gc2 its second column. A string o sets StrikeType and a double o sets Strike;
        /// otherwise both come from the Strike row. Numbers that do not parse stay 0.
        /// </summary>
        public PricingData getPricingData2(DataRow[] drS, GridColumn gc1, GridColumn gc2, object o)
        {
            PricingData pricingData = new PricingData();
            DataRow[] drs2 = dt.Select("name='Direction' or name ='Call/Put'");
            string callput = "";
            string direction = "";
            string PutorCall = "";
            int BandLengeh = bandedGridView1.Bands.Count;
            foreach (DataRow dr2 in drs2)
            {
                string nameValue = dr2["name"]?.ToString() ?? "";
                if (nameValue == colCallPut) callput = dr2[gc2.FieldName]?.ToString() ?? "";
                else if (nameValue == colDirection)
                {
                    string value2 = dr2[gc1.FieldName]?.ToString() ?? "";
                    if (value2.Contains("Buy")) direction = "Buy";
                    else direction = "Sell";
                }
            }

            foreach (DataRow dr in drS)
            {
                string nameValue = dr["name"]?.ToString() ?? "";
                switch (nameValue)
                {
                    case colPricingDate:
                        // The pricing date is always read from Leg0, column 2, whatever the band,
                        // with separators removed, so yyyy/MM/dd becomes yyyyMMdd.
                        pricingData.PricingDate = (dr[2]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        break;

                    case colExpiry:
                        pricingData.ExpireDate = (dr[gc2.FieldName]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        break;

                    case colCallPut:
                        pricingData.CPType = dr[gc1.FieldName]?.ToString() ?? "";
                        break;

                    case colStrike:
                        if (!string.IsNullOrEmpty((o ?? "").ToString()))
                        {
                            if (o is string) pricingData.StrikeType = o.ToString() ?? "";
                            else if (o is double) double.TryParse(o.ToString() ?? "", out pricingData.Strike);
                        }
                        else
                        {
                            double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pricingData.Strike);
                            pricingData.StrikeType = dr[gc2.FieldName]?.ToString() ?? "";
                        }
                        // With more or fewer than two bands, the Strike row's NGridColumn0 is also
                        // kept as GlobalType.
                        if (BandLengeh != 2)
                            pricingData.GlobalType = dr["NGridColumn0"]?.ToString() ?? "";
                        break;

                    case "Vol":
                        // Vol is read from the label column of Leg0's band, in percent like the
                        // historical vol written there: "16.9" prices at 0.169. Text that does not
                        // parse prices with a vol of 0.
                        string Vol = dr["NGridColumn0"]?.ToString() ?? "";
                        double VolV = 0;
                        if (double.TryParse(Vol, out VolV))
                            pricingData.V = Convert.ToDouble(VolV) / 100;
                        else
                        {
                            pricingData.V = 0;
                        }
                        break;

                    case colDirection:
                        string directionV = dr[gc1.FieldName]?.ToString() ?? "";
                        if (directionV.Contains("Buy")) pricingData.Direction = "Buy";
                        else pricingData.Direction = "Sell";
                        break;

                    case colType:
                        pricingData.optType = dr[gc2.FieldName]?.ToString() ?? "";
                        break;

                    case colForward:
                        pricingData.Forward = toDouble(dr[gc1.FieldName]?.ToString() ?? "", 4);
                        break;

                    case colStyle:
                        // The text must be an ExType name, or Enum.Parse throws.
                        pricingData.ExType = (ExType)Enum.Parse(typeof(ExType), dr[gc1.FieldName]?.ToString() ?? "");
                        break;

                    case colBarrier:
                    case colUpBarrier:
                    case colKoBarrier:
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pricingData.HBarrier);
                        pricingData.HBarrierType = dr[gc2.FieldName]?.ToString() ?? "";
                        break;

                    case colRebate:
                    case colUpRebate:
                    case colKoRebate:
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pricingData.HRebate);
                        break;

                    case colLowRebate:
                    case colKiRebate:
                        double.TryParse(dr[gc1.FieldName]?.ToString() ?? "", out pricingData.LRebate);
                        break;

                    case colKoBarrierDirect:
                    case colBarrierDirect:
                        string key = dr[gc1.FieldName]?.ToString() ?? "";
                        int keyIndex = dirs.IndexOf(key);
                        if (keyIndex == 0 || keyIndex == 2)
                        {
                            pricingData.HBarrierDir = BarrierDirection.DOWN_IN;
                        }
                        else
                        {
                            pricingData.HBarrierDir = BarrierDirection.UP_IN;
                        }
                        break;
                    default:
                        continue;
                }
            }
            return pricingData;
        }

        /// <summary>
        /// Follows the same three cases as CalStrike. It is reached from setStrike2 when a strike
        /// type is typed in band 1.
        /// </summary>
        private void CalStrike2(DataRow[] drS, int i, object Value)
        {
            int bandCount = bandedGridView1.Bands.Count;
            DataRow[] drsStrike = dt.Select("name='Strike'");
            GridColumn gc = bandedGridView1.Bands[i].Columns[0];
            GridColumn gc1 = bandedGridView1.Bands[i].Columns[1];
            PricingData pricingData = getPricingData2(drS, gc, gc1, Value);
            if (string.IsNullOrEmpty((Value ?? "").ToString()))
            {
                Value = pricingData.StrikeType;
            }
            string Vol = Value.ToString().ToLower();
            int bandLeg = i;
            double DefaultStrike = 0;
            DataRow[] drsDelta = dt.Select(string.Format("name='{0}'", colDelta));
            string PremiumType = "";
            Regex regex = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
            int StrikePrecision = 5;
            if (Vol == "dns")
            {
                if (pricingData.CPType.ToUpper().Contains("P")) drsDelta[0][gc.FieldName] = (-50).ToString() ?? "";
                else drsDelta[0][gc.FieldName] = 50.ToString() ?? "";
                DefaultStrike = iFxoPricingToolBLLService.CalStrikeByType(pricingData.StrikeType, pricingData.CPType, pricingData.Forward);
                DefaultStrike = toDouble(DefaultStrike, StrikePrecision);
                PremiumType = iFxoPricingToolBLLService.CalTypebyStrike(DefaultStrike, pricingData.CPType, pricingData.Forward);
                drsStrike[0][gc.FieldName] = toFormat(DefaultStrike, StrikePrecision);
                drsStrike[0][gc1.FieldName] = PremiumType;
            }
            else if (regex.IsMatch(Vol) && Vol.Contains("d"))
            {
                string VDelta = Vol.Split('d')[0];
                double VDeltaV = 0;
                double.TryParse(VDelta, out VDeltaV);
                if (pricingData.CPType.ToUpper().Contains("P")) drsDelta[0][gc.FieldName] = ("-" + VDeltaV.ToString());
                else drsDelta[0][gc.FieldName] = (VDeltaV.ToString() ?? "");
                DefaultStrike = iFxoPricingToolBLLService.CalStrikeByType(pricingData.StrikeType, pricingData.CPType, pricingData.Forward);
                DefaultStrike = toDouble(DefaultStrike, StrikePrecision);
                drsStrike[0][gc.FieldName] = toFormat(DefaultStrike, StrikePrecision);
                drsStrike[0][gc1.FieldName] = (Value ?? "").ToString().ToUpper();
            }
            else
            {
                pricingData = getPricingData2(drS, gc, gc1, Value);
                DefaultStrike = iFxoPricingToolBLLService.CalStrikeByType(pricingData.StrikeType, pricingData.CPType, pricingData.Forward);
                DefaultStrike = toDouble(DefaultStrike, StrikePrecision);
                if (drsStrike.Any())
                {
                    drsStrike[0][gc.FieldName] = toFormat(DefaultStrike, StrikePrecision);
                    drsStrike[0][gc1.FieldName] = (Value ?? "").ToString().ToUpper();
                }
            }
        }

        /// <summary>
        /// Computes the historical vol for the selected product and contract. The day count is
        /// volday with colHistorical removed or, when volday is empty, the digits of the first
        /// setting's first sample label. The non-digit part is found by deleting the digits and is
        /// then deleted, so "20D" gives 20. The contract's bid/ask mid is passed as the latest
        /// price.
        /// </summary>
        private double getVol(string volday)
        {
            int leg0 = 2;
            double dvol = double.NaN;
            List<Historicalvolsetting> list = new List<Historicalvolsetting>();
            if (PublicFuturesCode != null && poAsset != null)
            {
                data = iFxoPricingToolBLLService.SelectFuturesdata(poAsset.MarketShortname, poAsset.Shortname, PublicFuturesCode.Shortname);
                list = iFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
            }
            else
            {
                if (poAsset != null) list = iFxoPricingToolBLLService.SelectHistoricalvolsetting(poAsset.MarketShortname, poAsset.Shortname);
            }
            // This local argument shadows the args field, so the vol days set by setValue are not
            // reused here.
            HisVolArgument args = new HisVolArgument();
            args.FuturesCodeShortname = PublicFuturesCode == null ? null : PublicFuturesCode.Shortname;
            if (data != null)
                args.FuturesNewPrice = Convert.ToDouble((data.Spotask + data.Spotbid) / leg0);
            // With no settings, VolDays stays unset and the service is asked without a day count.
            if (list.Count > 0)
            {
                if (!string.IsNullOrEmpty(volday)) volday = volday.Replace(colHistorical, "");
                args.VolDays = new int[1];
                Regex regex = new Regex("[0-9]*");
                string day = hisvoldaysMap.GetT2(list[0].Volsample1);
                day = day.Replace(regex.Replace(day, ""), "");
                args.VolDays[0] = string.IsNullOrEmpty(volday) ? Convert.ToInt32(day) : Convert.ToInt32(volday);
            }
            dvol = iFxoPricingToolBLLService.GetHisVol(args);
            return dvol;
        }

        private void ChangeBarrierDirect()
        {
            int type = 4;
            DataRow[] drsPayDir = dt.Select("name='Spot' or name='Call/Put' or name='Direction' or name='Barrier'");
            DevExpress.XtraGrid.Columns.GridColumn gc = bandedGridView1.Bands[1].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[1].Columns[1];
            // Spot and the barrier level are read from band 1. A value that does not parse counts
            // as 0.
            PricingData pricingData = getPricingData2(drsPayDir, gc, gc1, null);
            drsPayDir = dt.Select("name='Barrier Dir'");
            if (drsPayDir == null || drsPayDir.Length == 0) return;
            // A barrier at or above spot picks the first item in ricobDir and sets UP_IN. A
            // barrier below spot picks the second item and sets DOWN_IN. Which pair is in ricobDir
            // depends on the last In/Out choice, so ricobDir must hold at least two items.
            if (pricingData.HBarrier >= pricingData.Spot)
            {
                drsPayDir[0]["Leg0"] = (ricobDir.Items[0]?.ToString() ?? "");
                direct = BarrierDirection.UP_IN;
            }
            else
            {
                drsPayDir[0]["Leg0"] = (ricobDir.Items[1]?.ToString() ?? "");
                direct = BarrierDirection.DOWN_IN;
            }
        }

        public override void ChangeBarrierByType(int band, string value)
        {
            // Recomputes the level of the given band from a barrier type, which is typed or chosen
            // by a handler.
            DataRow[] drs2 = dt.Select("name='Call/Put' or name='Expiry' or name='Spot' or name='Strike'or name='Forward'or name='Vol %' or name='Vol Spread %' or name='Barrier' or name='Type'");
            setBarrier(drs2, band, value, "");
        }

        private void CalBarrier()
        {
           
            // Uses band 1 and the barrier type already in the Barrier row.
            int band = 1;
            DataRow[] drs2 = dt.Select("name='Call/Put' or name='Expiry' or name='Spot' or name='Strike'or name='Forward'or name='Vol %' or name='Vol Spread %' or name='Barrier' or name='Type'");
            setBarrier(drs2, band, "", "");
        }

        /// <summary>
        /// Like CalStrike, but for the Barrier row and its HBarrierType. Value, or the current type
        /// when it is empty, selects "dns", delta text such as "25d", or any other type sent to
        /// CalStrikeByType with the forward. The forward is refreshed first, so the level uses the
        /// current quote.
        /// </summary>
        public override void setBarrier(DataRow[] drS, int i, object Value, string optType)
        {
            int bandCount = bandedGridView1.Bands.Count;
            DataRow[] drsStrike = dt.Select("name='Barrier'");
            GridColumn gc = bandedGridView1.Bands[i].Columns[0];
            GridColumn gc1 = bandedGridView1.Bands[i].Columns[1];
            setForward();
            PricingData pricingData = getPricingData2(drS, gc, gc1, Value);
            if (string.IsNullOrEmpty(optType))
            {
                // An empty optType falls back to the screen's OptionType.
                optType = OptionType;
            }
            if (string.IsNullOrEmpty((Value ?? "").ToString()))
            {
                Value = pricingData.HBarrierType;
            }
            string Vol = Value.ToString().ToLower();
            int bandLeg = i;
            double DefaultStrike = 0;
            DataRow[] drsDelta = dt.Select(string.Format("name='{0}'", colDelta));
            string PremiumType = "";
            Regex regex = new Regex("^([1-9]{1}\\d{0,3}|\\d{1,4}\\.\\d{1,2})[A-Za-z]{1}$");
            int StrikePrecision = 5;
            if (Vol == "dns")
            {
                // In the delta cases, setVol runs before the inputs are read again, so the level
                // is computed from that setting.
                setVol(0.5, "D", bandLeg);
                if (pricingData.CPType.ToUpper().Contains("P")) drsDelta[0][gc.FieldName] = (-50).ToString() ?? "";
                else drsDelta[0][gc.FieldName] = 50.ToString() ?? "";
                pricingData = getPricingData2(drS, gc, gc1, Value);
                DefaultStrike = iFxoPricingToolBLLService.CalStrikeByType(pricingData.HBarrierType, pricingData.CPType, pricingData.Forward);
                DefaultStrike = toDouble(DefaultStrike, StrikePrecision);
                PremiumType = iFxoPricingToolBLLService.CalTypebyStrike(DefaultStrike, pricingData.CPType, pricingData.Forward);
                drsStrike[0][gc.FieldName] = toFormat(DefaultStrike, StrikePrecision);
                drsStrike[0][gc1.FieldName] = PremiumType;
            }
            else if (regex.IsMatch(Vol) && Vol.Contains("d"))
            {
                string VDelta = Vol.Split('d')[0];
                double VDeltaV = 0;
                double.TryParse(VDelta, out VDeltaV);
                if (pricingData.CPType.ToUpper().Contains("P")) drsDelta[0][gc.FieldName] = ("-" + VDeltaV.ToString());
                else drsDelta[0][gc.FieldName] = (VDeltaV.ToString() ?? "");
                setVol(VDeltaV / 100, "D", bandLeg);
                pricingData = getPricingData2(drS, gc, gc1, Value);
                DefaultStrike = iFxoPricingToolBLLService.CalStrikeByType(pricingData.HBarrierType, pricingData.CPType, pricingData.Forward);
                PremiumType = iFxoPricingToolBLLService.CalTypebyStrike(DefaultStrike, pricingData.CPType, pricingData.Forward);
                DefaultStrike = toDouble(DefaultStrike, StrikePrecision);
                drsStrike[0][gc.FieldName] = toFormat(DefaultStrike, StrikePrecision);
                drsStrike[0][gc1.FieldName] = (Value ?? "").ToString().ToUpper();
            }
            else
            {
                pricingData = getPricingData2(drS, gc, gc1, Value);
                DefaultStrike = iFxoPricingToolBLLService.CalStrikeByType(pricingData.HBarrierType, pricingData.CPType, pricingData.Forward);

                DefaultStrike = toDouble(DefaultStrike, StrikePrecision);
                if (drsStrike != null && drsStrike.Count() > 0)
                {
                    drsStrike[0][gc.FieldName] = toFormat(DefaultStrike, StrikePrecision);
                    drsStrike[0][gc1.FieldName] = (Value ?? "").ToString().ToUpper();
                }
            }
        }

        public virtual void BarrierPriceOrType(CellValueChangedEventArgs e)
        {
            // Band index of the edited column. A typed type text is turned into a level, and a
            // typed level gets its type label.
            int band = getBandIndex(e.Column);

            if (e.Column.FieldName.Contains("NGridColumn"))
            {
                ChangeBarrierByType(band, (e.Value ?? "").ToString() ?? "");
            }
            else if (e.Column.FieldName.Contains("Leg"))
            {
                ChangeBarrierTypeByValue(band, (e.Value ?? "").ToString() ?? "");
            }
        }

        /// <summary>
        /// A typed barrier level is stored with five decimals, and its type label comes from
        /// CalTypebyStrike against the forward. Text that does not parse becomes 0.
        /// </summary>
        public virtual void ChangeBarrierTypeByValue(int band, string value)
        {
            DataRow[] drs = dt.Select("name='Barrier'");
            int type = 5;
            int bandCount = bandedGridView1.Bands.Count;

            DataRow[] drs2 = dt.Select("name='Call/Put' or  name ='Expire Date' or name='Spot' or name='Barrier'or name='Forward' or name='Vol %'");
            DevExpress.XtraGrid.Columns.GridColumn gc = bandedGridView1.Bands[band].Columns[0];
            DevExpress.XtraGrid.Columns.GridColumn gc1 = bandedGridView1.Bands[band].Columns[1];
            double value2 = 0;
            double.TryParse(value ?? "", out value2);
            PricingData pricingData = getPricingData2(drs2, gc, gc1, value2);
            string barries = this.iFxoPricingToolBLLService.CalTypebyStrike(value2, pricingData.CPType, pricingData.Forward);
            if (drs != null && drs.Count() > 0)
            {
                drs[0][gc.FieldName] = toFormat(value2, type);
                drs[0][gc1.FieldName] = barries;
            }
        }

        /// <summary>
        /// Each call returns a new PayoffPo, and that object is what UIValueChanged listeners
        /// receive.
        /// </summary>
        public override Ats.Foundation.Common.FxOptionPricing.Model.PayoffPo getPayoffPo()
        {
            PayoffPo model = new PayoffPo();
            return model;
        }

        /// <summary>
        /// Raised by loadUI, by the In/Out and direction handlers and after barrier edits, each
        /// time with getPayoffPo().
        /// </summary>
        public override event PricingUIValue UIValueChanged;

        /// <summary>
        /// Disposes the component container when there is one, then lets the base class release the
        /// grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the control's name, font scaling and default size. The grid itself is configured in
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CommodityStandardBarrier";
            this.Size = new System.Drawing.Size(573, 405);
            this.ResumeLayout(false);
        }
    }
}
