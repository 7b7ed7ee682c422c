using Brivalin.Common.Core;
using Brivalin.DX.Common.Option;
using Brivalin.Frame.Utils;
using Brivalin.YG.Plugin.Trading.Properties;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Ats.Foundation.Utils;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BarrierDirection = Ats.Foundation.Common.FxOptionPricing.Model.BarrierDirection;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// 标准障碍期权控件
    /// </summary>
    public class StandardBarrier : BasePricingUI
    {
        #region 配置属性

        /// <summary>
        /// Pricing service used for decimal places, value dates, vol surfaces, implied volatility
        /// and strike solving. It must be assigned through the IFxoPricingToolBLLService property
        /// before Load fires, because setDataTable calls it while building the first table.
        /// </summary>
        public IFxoPricingToolBLLService iFxoPricingToolBLLService;

        /// <summary>
        /// Repository editors are created once in InitControls and handed to individual cells by
        /// bandedGridView1_CustomRowCellEdit. ricobSide holds the two '&lt;customer type&gt;
        /// Buy/Sell' texts that setComboxDirection writes for the Direction row.
        /// </summary>
        private RepositoryItemComboBox ricobSide;
        private RepositoryItemComboBox ricobCallPut;
        private RepositoryItemDateEdit ricobDate;
        private RepositoryItemComboBox ricobPair;
        private RepositoryItemButtonEdit riBtnRefresh;
        private RepositoryItemComboBox ricobCurrency;
        private RepositoryItemComboBox ricobPrice;
        private RepositoryItemComboBox ricobPremium;
        private RepositoryItemTimeEdit riTime;
        private RepositoryItemComboBox ricobFullMid;
        private RepositoryItemComboBox ricobTenors;
        private RepositoryItemComboBox ricobEuropean;
        private RepositoryItemComboBox ricobVolSurface;
        private RepositoryItemComboBox ricobStrikeType;
        /// <summary>
        /// Notional text editor; riteNotional_KeyPress turns the letters M, K and B into runs of
        /// zeros while typing.
        /// </summary>
        private RepositoryItemTextEdit riteNotional;
        /// <summary>
        /// Plain text editor assigned to the Leg0 cell of the Barrier row, where the numeric
        /// barrier level is typed.
        /// </summary>
        private RepositoryItemTextEdit riteBarrier;
        private RepositoryItemComboBox ricobDeltaType;
        /// <summary>
        /// Lists the kncokInOuts entries. Its selection sets knocktype and decides which two dirs
        /// entries ricobDir offers.
        /// </summary>
        private RepositoryItemComboBox ricobInOut;
        /// <summary>
        /// Holds exactly two of the four dirs entries at a time, so its SelectedIndex is only 0 or
        /// 1 when read in ricobDir_EditValueChanged.
        /// </summary>
        private RepositoryItemComboBox ricobDir;

        /// <summary>
        /// Either Bank or Client. It prefixes the Direction row text (for example 'Bank Buy') and
        /// the side combo items, and it is copied into PayoffPo.BankClient.
        /// </summary>
        private string customerType = "Bank";
        /// <summary>
        /// Draws merged cells in gridControl1_Paint. It stays null until the constructor creates
        /// it, which is why the paint handler checks for null.
        /// </summary>
        private MyGridPainter myGridPainter = null;
        /// <summary>
        /// True while loadUI or riBtnRefresh_Click write cells. While it is set,
        /// bandedGridView1_CellValueChanged returns at once instead of recalculating from the
        /// code's own writes.
        /// </summary>
        private bool LoadStatus = false;

        /// <summary>
        /// SPOT value date for the base currency from calValueDate. It fills the Spot Date row and
        /// is the start point for day-count tenors in ricobDate_EditValueChanged.
        /// </summary>
        private string SpotDate_Pair = "";//即期日（货币对）

        /// <summary>
        /// Initial Full/Mid mode shown in the Leg0 cell of the Spot, Points, Forward and Depo rows.
        /// </summary>
        private string FullMid = "Mid";//远端买入方式
        /// <summary>
        /// Suffix for the Price row unit; the leading space matters, because setDataTable builds
        /// the unit as rateName + PriceType, e.g. "CNY" + " Pips" gives "CNY Pips".
        /// </summary>
        private string PriceType = " Pips";
        /// <summary>
        /// Option kind text. UIOptionType parses it with Enum.Parse, so it must equal an OptionType
        /// member name or the parse throws. It is also shown in the Type row's second column.
        /// </summary>
        private string knocktype = "KnockIn";

        /// <summary>
        /// Text first placed in the Leg0 cell of the barrier-direction row when the table is built.
        /// </summary>
        private string barrierDir = "Up In";
        /// <summary>
        /// Overlay shown over gridControl1 by setUIStatus(false) and hidden by setUIStatus(true)
        /// around long recalculations.
        /// </summary>
        private Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();//ui加载中

        /// <summary>
        /// Barrier quote made of a percentage, a moneyness tag and a reference letter, e.g.
        /// '5%OTMS' or '5%ITMS'. It is rewritten whenever call/put or direction changes and is
        /// written to the Barrier row's second column.
        /// </summary>
        private string barrierType = "5%OTMS";
        /// <summary>
        /// Index into dirs for the chosen barrier direction. Indices 0 and 2 map to Up_Out and 1
        /// and 3 map to Down_Out in the direction handlers.
        /// </summary>
        private int dirIndex = 0;//方向Index

        /// <summary>
        /// Maps each group caption to its row names in display order. Enumerating it in
        /// setDataTable gives each row its GroupName number.
        /// </summary>
        private Dictionary<string, List<string>> dicNames = null;
        /// <summary>
        /// Row names whose Leg0 cell is editable when the solve target is not Volatility, Strike or
        /// Notional; editName2 lists the rows whose NGridColumn0 cell is editable. Both are rebuilt
        /// by setDefaultEditColumn.
        /// </summary>
        private List<string> editName1 = null;
        private List<string> editName2 = null;

        /// <summary>
        /// Barrier direction passed as HDirection to most pricing calls and written into each
        /// payoff Leg. Only Up_Out and Down_Out are assigned in this class.
        /// </summary>
        private BarrierDirection direct = BarrierDirection.Up_Out;

        /// <summary>
        /// Shared appearance objects for editor buttons: the first is used by the date editor's
        /// combo button, the second by the refresh glyph button.
        /// </summary>
        private SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
        private SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
        private SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
        /// <summary>
        /// Alias of the base GridCongrol, set in AddView. Every DataSource and RefreshDataSource
        /// call in this class goes through it.
        /// </summary>
        private GridControl gridControl1 = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 客户类型
        /// Bank代表客户交易方向银行侧为Buy,Client代表客户交易方向银行侧是Sell
        /// </summary>
        public override string CustomerType
        {
            // The side combo is refreshed first so its items match the new customer type even
            // before a table exists. With rows present, setDirection swaps only the prefix of the
            // Direction text, so 'Bank Buy' becomes 'Client Buy'. Price and premium are then
            // recomputed before the new payoff is pushed.
            set
            {
                customerType = value;
                setComboxDirection(customerType);
                // Before setDataTable has built rows there is nothing to rewrite, so the setter
                // stops after updating the combo.
                if (dt == null || dt.Rows.Count <= 0) return;
                setDirection();
                ChanagedColumnEdit();
                setPrice("");
                setPremium("");
                GridCongrol.RefreshDataSource();
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            }
            get
            {
                return customerType;
            }
        }
        /// <summary>
        /// Reflects the current knocktype rather than whatever value was last assigned, so every
        /// pricing call sees the In/Out selection made in ricobInOut.
        /// </summary>
        public override Ats.Foundation.Common.FxOptionPricing.Model.OptionType UIOptionType
        {
            get
            {
                // Writes the parsed value back into the base property on every read, so the base
                // class and this getter never disagree.
                base.UIOptionType =
                        (Ats.Foundation.Common.FxOptionPricing.Model.OptionType)Enum.Parse(
                                typeof(Ats.Foundation.Common.FxOptionPricing.Model.OptionType), knocktype);
                return base.UIOptionType;
            }
            set
            {
                base.UIOptionType = value;
            }

        }

        /// <summary>
        /// 获取返回给交易窗口的交易要素
        /// </summary>
        /// <returns></returns>
        public override DataTable getDataTable()
        {

            // Returns a separate table with dt's schema and the same row values, so the trading
            // window can keep it without holding DataRow objects that the grid will go on editing.
            DataTable copy = dt.Copy();
            copy.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                copy.Rows.Add(dt.Rows[i].ItemArray);
            }

            return copy;
        }
        /// <summary>
        /// 设置服务
        /// </summary>
        public override IFxoPricingToolBLLService IFxoPricingToolBLLService
        {
            // Same backing field as the public iFxoPricingToolBLLService field; either can be used
            // to supply the service.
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
        /// 从工具推送交易窗口的消息
        /// </summary>
        public override event PricingUIValue UIValueChanged;

        /// <summary>
        /// 用户切换货币对
        /// </summary>
        public override string SelectPair
        {
            get
            {
                return base.SelectPair;
            }
            // Only stores the pair. Callers such as ricobPair_EditValueChanged must run loadUI
            // afterwards to rebuild rows for it.
            set
            {
                base.SelectPair = value;
            }
        }

        /// <summary>
        /// Solve-target text from the SolveTarget editor, compared against SolveTargeType
        /// constants. It decides which row is recomputed after an edit and which row CustomDrawCell
        /// paints red.
        /// </summary>
        string sTarge;
        /// <summary>
        /// 求解目标
        /// </summary>
        private string STarge
        {
            // Assigning the target refreshes the grid so bandedGridView1_CustomDrawCell repaints
            // the red highlight on the new target row.
            set
            {
                sTarge = value;
                gridControl1.RefreshDataSource();
            }
            get
            {
                return sTarge;
            }

        }

        /// <summary>
        /// Band 0 holds the fixed Name and Name1 columns, and band 1 ('Leg1') holds Leg0 and
        /// NGridColumn0; the hidden GroupName column groups the rows. Loops over legs start at band
        /// 1.
        /// </summary>
        private BandedGridView bandedGridView1 = null;
        /// <summary>
        /// Data-source index of the row that BeginEditing or EndEditing last handled; -1 means no
        /// row is being edited.
        /// </summary>
        private int rowHandle = -1; //编辑框所在行号
        /// <summary>
        /// Column whose AllowEdit was switched on by BeginEditing. It is kept so EndEditing can
        /// switch it off again after focus has moved elsewhere.
        /// </summary>
        private GridColumn editingColumn = null;
        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public StandardBarrier()
        {
            // Order matters. AddView creates bandedGridView1 and calls SuspendLayout. InitControls
            // registers editors on gridControl1, ends the view's BeginInit and calls ResumeLayout.
            // The painter wraps the finished view.
            AddView();
            InitControls();
            myGridPainter = new MyGridPainter(bandedGridView1);
            // Table building is deferred to Load, by which time the service, pair list and tenor
            // list are expected to have been supplied.
            Load += StandardBarrier_Load;

            // The toolbar refresh button reloads market data for the whole grid, unlike
            // riBtnRefresh, which acts on a single row.
            RefreshMktData.Click += RefreshMktData_Click;
        }

        /// <summary>
        /// Reloads spot, pricing time, rates, forwards and everything derived from them, while
        /// keeping the user's option terms such as strike, barrier and notional.
        /// </summary>
        private void RefreshMktData_Click(object sender, EventArgs e)
        {
            int dps = iFxoPricingToolBLLService.getDps(SelectPair);
            // A service answer of 0 decimal places falls back to 5. For example, a mid of 7.123456
            // shows as '7.12346' with the fallback and '7.1235' when the service returns 4.
            dps = dps == 0 ? 5 : dps;
            // Indexes [0] without a length check, so a Spot row must exist; setDataTable always
            // adds one.
            DataRow[] dataRows = dt.Select("name='Spot'");
            PricPo pricPo = getMidPric(SelectPair);
            dataRows[0]["Leg0"] = "Mid";
            dataRows[0]["NGridColumn0"] = toStr(pricPo.Mid, dps);
            addPricPo(colSpot, pricPo);
            // Pricing date and time are reset to now, because the prices now reflect the current
            // market.
            DataRow[] dateRows = dt.Select("name ='Pricing Date'");
            if (dateRows != null && dateRows.Count() > 0)
            {
                dateRows[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                dateRows[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
            }

            // Removes the teal 'edited by user' highlight that CustomDrawCell gives these cells,
            // since the values come from the market again.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(colSpot))
                {
                    dicCellChanged.Remove(colSpot);
                }
                if (dicCellChanged.ContainsKey(colPricingDate))
                    dicCellChanged.Remove(colPricingDate);
            }
            string legetName = SelectPair.Split('/')[0];
            string rateName = SelectPair.Split('/')[1];
            // Points and both Depo rows go back to Mid, so the refreshed rates are read as single
            // prices before forwards are rebuilt from them.
            DataRow[] depoRows = dt.Select($"name='{colPoints}' or name ='{ legetName + colDepo}' or name ='{ rateName + colDepo}'");
            foreach (DataRow depoRow in depoRows)
            {
                depoRow["Leg0"] = "Mid";//Mid
            }

            DataRow[] spotRow = dt.Select($"name='{colSpot}'");
            // Applies the Spot row's Full/Mid mode to the forward before rates are reread, so the
            // forward is rebuilt on the same basis as spot.
            setForwordType(colSpot, spotRow[0]["Leg0"]?.ToString());
            // Recalculation order follows the data dependencies: rates, forwards from rates,
            // points from forwards, then vol, Greeks, delta, vega, price, premium and delta
            // amount. Each step reads rows written by the step before it.
            setRefreshRdRf();
            setAllForwardByRdRf();
            setAllPointsdByForward();
            setAllVol();
            setGreeks("");
            setAllDelta("");
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            // Points, forward and depo cells are now computed values, so any user-edit markers on
            // them are dropped as well.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(colPoints))
                {
                    dicCellChanged.Remove(colPoints);
                }
                if (dicCellChanged.ContainsKey(colForward))
                {
                    dicCellChanged.Remove(colForward);
                }
                if (dicCellChanged.ContainsKey(legetName + colDepo))
                {
                    dicCellChanged.Remove(legetName + colDepo);
                }
                if (dicCellChanged.ContainsKey(rateName + colDepo))
                {
                    dicCellChanged.Remove(rateName + colDepo);
                }
            }
            // Repaints after all rows are written, so the grid never shows a half-updated set.
            gridControl1.RefreshDataSource();
            // Pushes the refreshed trade terms to the trading window only if it has subscribed.
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());

        }

        /// <summary>
        /// Grid and solve-target handlers are attached before the table exists, and the editor
        /// handlers are attached last by BindEvent. Any handler that depends on dt therefore has
        /// rows to work with once user input can reach it.
        /// </summary>
        private void StandardBarrier_Load(object sender, EventArgs e)
        {
            MainColorChanged += UI_MainColorChanged;
            bandedGridView1.CustomRowCellEdit += bandedGridView1_CustomRowCellEdit;
            gridControl1.Paint += gridControl1_Paint;
            bandedGridView1.Click += bandedGridView1_Click;
            bandedGridView1.FocusedColumnChanged += bandedGridView1_FocusedColumnChanged;
            bandedGridView1.FocusedRowChanged += bandedGridView1_FocusedRowChanged;
            SolveTarget.EditValueChanged += cobSolveTarget_EditValueChanged;
            bandedGridView1.CustomDrawGroupRow += bandedGridView1_CustomDrawGroupRow;
            bandedGridView1.CellValueChanged += bandedGridView1_CellValueChanged;
            bandedGridView1.CustomDrawCell += bandedGridView1_CustomDrawCell;
            bandedGridView1.ValidatingEditor += bandedGridView1_ValidatingEditor;
            // initData must run before loadUI, because it chooses SelectPair, which setDataTable
            // splits into the two currencies.
            initData();
            loadUI();
            BindEvent();
        }

        /// <summary>
        /// Rebuilds the columns and the whole table for the current pair, discarding all edits, and
        /// then publishes the fresh payoff.
        /// </summary>
        private void loadUI()
        {

            // Raised so cell writes during the rebuild do not trigger
            // bandedGridView1_CellValueChanged.
            LoadStatus = true;
            // Resets the barrier direction to Up_Out, matching the Up-type default for barrierType
            // and the first two ricobDir items set in InitControls.
            direct = BarrierDirection.Up_Out;
            setBandedGridColumn(1);
            setDataTable(1, "");
            if (UIValueChanged != null)
                UIValueChanged(getPayoffPo());
            LoadStatus = false;
        }

        /// <summary>
        /// When called off the UI thread, the call re-enters through Invoke. The body always builds
        /// the fixed name band plus one leg band.
        /// </summary>
        public override void setBandedGridColumn(int leg)
        {
            if (InvokeRequired)
            {
                this.Invoke(new setLeg(setBandedGridColumn), leg);
            }
            else
            {
                // Clears everything first, so repeated calls from loadUI rebuild the layout
                // instead of stacking duplicate bands.
                bandedGridView1.Columns.Clear();
                bandedGridView1.Bands.Clear();
                bandedGridView1.SortInfo.Clear();


                // Bound to the Name column and read-only: row captions cannot be edited.
                BandedGridColumn gridColumn1 = new BandedGridColumn();
                gridColumn1.Caption = "bandedGridColumn1";
                gridColumn1.FieldName = "Name";
                gridColumn1.Name = "bandedGridColumn1";
                gridColumn1.Visible = true;
                gridColumn1.Width = 100;
                gridColumn1.OptionsColumn.AllowEdit = false;

                // Bound to the Name1 column, which holds units and mode pickers for Price, Premium
                // and Delta and the refresh buttons for Spot, Forward and Vol.
                BandedGridColumn bandGriColumn = new BandedGridColumn();
                bandGriColumn.Caption = "bandedGridColumn2";
                bandGriColumn.Name = "bandedGridColumn2";
                bandGriColumn.Visible = true;
                bandGriColumn.FieldName = "Name1";
                bandGriColumn.Width = 45;
                bandGriColumn.OptionsColumn.AllowEdit = true;
                bandedGridView1.Columns.AddRange(new BandedGridColumn[]
                {
                        gridColumn1,
                        bandGriColumn
                });

                // Fixed to the left, so row captions stay visible when the leg columns scroll.
                GridBand gridBand1 = bandedGridView1.Bands.AddBand("gridBand1");
                gridBand1.Caption = "gridBand1";
                gridBand1.Columns.Add(gridColumn1);
                gridBand1.Columns.Add(bandGriColumn);
                gridBand1.Name = "gridBand1";
                gridBand1.OptionsBand.ShowCaption = false;
                gridBand1.Width = 145;
                gridBand1.Fixed = FixedStyle.Left;

                // Leg band caption and Name are both 'Leg1'. calP stores the price under
                // Bands[band].Caption, and setStrikeByPOrVol and setVolAndStrikePriceByP read it
                // back under Bands[i].Name, so the two must match.
                string leg1name = "Leg1";
                GridBand gridBand2 = bandedGridView1.Bands.AddBand(leg1name);
                gridBand2.Name = leg1name;
                gridBand1.Name = leg1name;


                // First leg column (Leg0): mode, currency, date or numeric value depending on the
                // row.
                BandedGridColumn gridColumn2 = new BandedGridColumn();
                gridColumn2.Caption = "bandedGridColumn3";
                gridColumn2.FieldName = "Leg0";
                gridColumn2.Name = "bandedGridColumn3";
                gridColumn2.Visible = true;
                gridColumn2.Width = 60;
                // Leg cells start read-only; BeginEditing switches AllowEdit on for one column
                // only when isEditBool allows the clicked cell.
                gridColumn2.OptionsColumn.AllowEdit = false;
                gridColumn2.AppearanceCell.Options.UseTextOptions = true;
                gridColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                gridColumn2.OptionsColumn.AllowMerge = DefaultBoolean.False;
                gridColumn2.OptionsColumn.AllowMove = false;
                gridColumn2.OptionsColumn.AllowShowHide = false;
                gridColumn2.OptionsColumn.AllowSort = DefaultBoolean.False;
                gridColumn2.OptionsFilter.AllowFilter = false;

                // Second leg column (NGridColumn0): the paired value such as time, call/put, quote
                // type, notional amount or ask side.
                BandedGridColumn gridColumn3 = new BandedGridColumn();
                gridColumn3.Visible = true;
                gridColumn3.FieldName = "NGridColumn0";
                gridColumn3.OptionsColumn.AllowEdit = false;
                gridColumn3.AppearanceCell.Options.UseTextOptions = true;
                gridColumn3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                gridColumn3.OptionsColumn.AllowMerge = DefaultBoolean.False;
                gridColumn3.OptionsColumn.AllowMove = false;
                gridColumn3.OptionsColumn.AllowShowHide = false;
                gridColumn3.OptionsColumn.AllowSort = DefaultBoolean.False;
                gridColumn3.OptionsFilter.AllowFilter = false;
                gridColumn3.Width = 180;
                gridBand2.Width = 240;
                bandedGridView1.Columns.AddRange(new BandedGridColumn[]{
                        gridColumn2,
                        gridColumn3
                });
                gridBand2.Columns.Add(gridColumn2);
                gridBand2.Columns.Add(gridColumn3);

                // Groups rows by the number stored in the table's fifth column.
                // bandedGridView1_CustomDrawGroupRow turns that number into a caption.
                BandedGridColumn gridColumn4 = new BandedGridColumn();
                gridColumn4.Name = "GroupName";
                gridColumn4.FieldName = "GroupName";
                gridColumn4.GroupIndex = 0;
                gridColumn4.Visible = true;
                bandedGridView1.GroupCount = 1;
                bandedGridView1.Columns.Add(gridColumn4);
                bandedGridView1.GroupFormat = "[#image]{1} {2}";

                // Ascending sort on the group number keeps Basis at the top and Result at the
                // bottom, whatever the order of the rows within dt.
                bandedGridView1.SortInfo.Add(new GridColumnSortInfo(gridColumn4, DevExpress.Data.ColumnSortOrder.Ascending));
                // Hands the rebuilt view to the base class for use by its shared helpers.
                BandedGridView = bandedGridView1;
            }

        }
        /// <summary>
        /// 设置DataTable
        /// </summary>
        /// <param name="leg">第几条腿</param>
        /// <param name="country">行权方式（European，American）</param>
        private void setDataTable(int leg, string country)
        {
            // Fresh table and dictionaries: all user edits, changed-cell markers and cached
            // bid/ask values are discarded on every rebuild.
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicPricPo = new Dictionary<string, PricPo>();
            dicEditInt = new Dictionary<string, List<string>>();
            // Must run before rows are read by isEditBool, which looks up editName1 and editName2.
            setDefaultEditColumn();
            // Column order is used by position below: dr[0] Name, dr[1] Name1, dr[2] Leg0, dr[3]
            // NGridColumn0, dr[4] GroupName.
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Name1", typeof(string));
            dt.Columns.Add("Leg0", typeof(string));
            dt.Columns.Add("NGridColumn0", typeof(string));
            dt.Columns.Add("GroupName", typeof(string));
            List<string> basisNames = new List<string>
            {
                    colPricingDate,
                    colPair,
                    colSpot,
                    colSpotDate,
                    colType,
                    colExpireDate,
                    colDirection,
                    colCallPut,
                    colStrike,
                    colBarrierDirect,
                    colBarrier,
                    colRebate
            };
            // Only American exercise gets the Window Start and Window End rows, inserted before
            // Notional, so they appear among the basic terms.
            if ("American".Equals(country))
            {
                basisNames.Add(colWindowStart);
                basisNames.Add(colWindowEnd);
            }
            basisNames.Add(colNotional);
            // Group numbers follow the order in which these keys are enumerated: Basis Terms 0,
            // Market Data 1, Spread Data 2, Greeks 3, Result 4. These match the captions in
            // bandedGridView1_CustomDrawGroupRow.
            dicNames = new Dictionary<string, List<string>>
                    {
                    {
                            "Basis Terms",
                            basisNames
                    },
                    {
                            "Market Data",
                            new List<string>
                            {
                                    colVolSurface,
                                    colPoints,
                                    colForward,
                                    "Depo%1",
                                    "Depo%2"
                            }
                    },
                    {
                            "Spread Data",
                            new List<string>
                            {
                                    colVolSpreed,
                            }
                    },
                    {
                            "Greeks",
                            new List<string>
                            {
                                    colGamma,
                                    colTheta,
                                    colVega,
                                    colVolga,
                                    colRho,
                            }
                    },
                    {
                            "Result",
                            new List<string>
                            {
                                    "model",
                                    colVol,
                                    colPrice,
                                    colPremium,
                                    colDelta,
                                    colDeltaAmount,
                            }
                    }
            };
            // Runs before the row loop, because the Vol Spread case below reads bidVolModifier and
            // askVolModifier.
            initPriceModifier(SelectPair);
            Random random = new Random();
            // Splits the pair into base and quote currency, e.g. 'USD/CNY' gives legetName 'USD'
            // and rateName 'CNY'.
            string legetName = SelectPair.Split('/')[0];
            string rateName = SelectPair.Split('/')[1];
            // SPOT value date for the base currency, shown in the Spot Date row and later used for
            // expiry validation.
            SpotDate_Pair = calValueDate("SPOT", legetName);

            // Mid spot is cached in dicPricPo under the Spot key, so later bid/ask lookups find it
            // before any refresh.
            PricPo spotPricPow = getMidPric(SelectPair);
            dicPricPo.Add(colSpot, spotPricPow);
            // Read after setBandedGridColumn has run, so it is 2. The band loop below therefore
            // fills only band 1.
            int gridColumnIndex = bandedGridView1.Bands.Count;

            InitExperityDate(legetName);
            // The default expiry is the 6M tenor date, and the first deposit rates are fetched for
            // that same date.
            string dateStr = CalExperityDate(legetName, "6M");
            InterestRate interestRateOld1Year = getRdRf(SelectPair, dateStr);

            #region dataGridView数据初始化
            // Decimal places for the pair; 0 from the service falls back to 5, as elsewhere in
            // this class.
            int dps = iFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;
            // The Currency and Premium combos both offer exactly the pair's two currencies.
            setComboxCurrency(new string[]
                    {
                    legetName,
                    rateName
                    });

            int index = 0;
            // Scale factor for the spread conversion below; for example dps 4 gives 10000.
            double dec = Math.Pow(10, dps);

            // These lists collect the field names of editable cells while rows are filled. They
            // are registered in dicEditInt after the loop.
            List<string> pointsColumnName = new List<string>();
            List<string> volColumnName = new List<string>();
            List<string> priceColumnName = new List<string>();
            List<string> forwardColumnName = new List<string>();
            List<string> vegaColumnName = new List<string>();
            List<string> depoColumnName = new List<string>();
            List<string> deltaColumnName = new List<string>();
            List<string> volSpreadColumnName = new List<string>();
            List<string> barrierColumnName = new List<string>();
            // 行名及单元格Tag
            foreach (string key in dicNames.Keys)
            {
                // Rows are created group by group in dicNames order, so row order within dt
                // matches the order in which captions are listed.
                foreach (string name in dicNames[key])
                {
                    DataRow dr = dt.NewRow();
                    // The Depo placeholders become real names: 'Depo%1' becomes base currency +
                    // colDepo and 'Depo%2' becomes quote currency + colDepo. The switch below
                    // still matches on the placeholder in name.
                    if (name == "Depo%1")
                        dr[0] = $"{legetName}{colDepo}";
                    else if (name == "Depo%2")
                        dr[0] = $"{rateName}{colDepo}";
                    else
                        dr[0] = name;
                    // The Price unit starts as the quote currency in pips, e.g. 'CNY Pips'. When
                    // setComboxPrice runs here, this row has not been added to dt yet, so it only
                    // fills the combo items.
                    if (name == colPrice)
                    {
                        dr[1] = $"{rateName} Pips";
                        setComboxPrice(rateName);
                    }
                    else if (name == colPremium)
                        dr[1] = rateName;
                    else
                        dr[1] = "";
                    // Delta starts as a forward delta, 'Fwd'; ricobDeltaType later switches it
                    // between Spot and Fwd.
                    if (name == colDelta)
                    {
                        dr[0] = name;
                        dr[1] = "Fwd";
                    }

                    // editIndex + 1 is column 4, GroupName, where the group number is stored after
                    // the switch.
                    int editIndex = 3;
                    // Direction, Call/Put, Strike and Notional skip the band loop and mark both
                    // leg cells editable in dicEditInt.
                    if (name == colDirection)
                    {
                        List<string> showGridCol = new List<string>();
                        dr[2] = $"{customerType} Buy";
                        dr[3] = legetName;
                        showGridCol.Add("Leg0");
                        showGridCol.Add("NGridColumn0");
                        dicEditInt.Add(colDirection, showGridCol);
                    }
                    else if (name == colCallPut)
                    {
                        List<string> showGridCol = new List<string>();
                        dr[2] = legetName;
                        dr[3] = "Call";
                        showGridCol.Add("Leg0");
                        showGridCol.Add("NGridColumn0");
                        dicEditInt.Add(name, showGridCol);
                    }
                    else if (name == colStrike)
                    {
                        List<string> showGridCol = new List<string>();
                        // Strike starts at mid spot with the quote 'ATMF', which is the
                        // ATM-plus-reference-letter form accepted by StrOrNumberCheck.
                        dr[2] = spotPricPow.Mid;
                        dr[3] = "ATMF";
                        showGridCol.Add("Leg0");
                        showGridCol.Add("NGridColumn0");
                        dicEditInt.Add(name, showGridCol);
                    }
                    else if (name == colNotional)
                    {
                        // Standard numeric format with two decimals, e.g. '1,000,000.00' in an
                        // English culture. Readers strip commas before parsing.
                        string amount = $"{1000000:N}";
                        List<string> showGridCol = new List<string>();
                        dr[2] = legetName;
                        dr[3] = amount;
                        showGridCol.Add("Leg0");
                        showGridCol.Add("NGridColumn0");
                        dicEditInt.Add(name, showGridCol);
                    }
                    else
                    {
                        // Fills every leg band; with the single band built above this runs once,
                        // for j = 1.
                        for (int j = 1; j < gridColumnIndex; j++)
                        {
                            GridColumn c = bandedGridView1.Bands[j].Columns[0];
                            GridColumn column = bandedGridView1.Bands[j].Columns[1];
                            switch (name)
                            {
                                case colPricingDate:
                                    // Pricing date and time are shown only in the first leg band.
                                    if (j == 1)
                                    {
                                        dr[c.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                        dr[column.FieldName] = DateTime.Now.ToString("HH:mm");
                                    }
                                    else
                                    {
                                        dr[c.FieldName] = "";
                                        dr[column.FieldName] = "";
                                    }
                                    break;
                                case colPair:
                                    dr[c.FieldName] = SelectPair;
                                    break;
                                case colSpotDate:
                                    dr[c.FieldName] = SpotDate_Pair;
                                    break;
                                // Uses the barrierDir field's default text, not the ricobDir
                                // items.
                                case colBarrierDirect:
                                    dr[c.FieldName] = barrierDir;
                                    break;
                                case colWindowStart:
                                    dr[c.FieldName] = DateTime.Now.ToString("yyyy/MM/dd");
                                    break;
                                case colWindowEnd:
                                    dr[c.FieldName] = dateStr;
                                    break;
                                // An empty country means the default European exercise; the second
                                // cell shows the In/Out kind from knocktype.
                                case colType:
                                    dr[c.FieldName] = string.IsNullOrEmpty(country) ? "European" : country;
                                    dr[column.FieldName] = knocktype;
                                    break;

                                // Spot uses the current Full/Mid mode and the mid price rounded to
                                // the pair's decimal places.
                                case colSpot:
                                    dr[c.FieldName] = FullMid;
                                    dr[column.FieldName] = toStr(spotPricPow.Mid, dps);
                                    break;
                                // The tenor label '6M' sits in Leg0 and its computed date in
                                // NGridColumn0, matching dateStr used for the rates.
                                case colExpireDate:
                                    dr[c.FieldName] = "6M";
                                    dr[column.FieldName] = dateStr;
                                    break;
                                // Leg0 starts at '0' and the quote at barrierType. CalBarrier
                                // later passes these rows to setBarrier, and both cells are
                                // registered as editable.
                                case colBarrier:
                                    dr[c.FieldName] = "0";
                                    dr[column.FieldName] = barrierType;
                                    barrierColumnName.Add("Leg0");
                                    barrierColumnName.Add("NGridColumn0");
                                    break;
                                case "model":
                                    dr[c.FieldName] = "Black-Scholes";
                                    break;
                                // Looks up the surface short name for the pair and also reloads
                                // the surface combo as a side effect.
                                case colVolSurface:
                                    dr[c.FieldName] = getVolSurface(SelectPair);
                                    break;
                                // The base-currency deposit row takes Rf and the quote-currency
                                // row takes Rd. Only the Depo%1 case adds the column to the
                                // editable list, and ValidatingEditor treats both Depo rows under
                                // the shared 'Depo%' key.
                                case "Depo%1":
                                    dr[c.FieldName] = FullMid;
                                    dr[column.FieldName] = toFormat(interestRateOld1Year.Rf, 5);
                                    depoColumnName.Add(column.FieldName);
                                    break;
                                case "Depo%2":
                                    dr[c.FieldName] = FullMid;
                                    dr[column.FieldName] = toFormat(interestRateOld1Year.Rd, 5);
                                    break;
                                // Points, Forward, Vol, Price, Delta and the default rows start
                                // with random five-decimal numbers. The calculation calls after
                                // the loop then write the values they compute.
                                case colPoints:
                                    dr[c.FieldName] = FullMid;
                                    dr[column.FieldName] = random.NextDouble().ToString("N5");
                                    pointsColumnName.Add(c.FieldName);
                                    pointsColumnName.Add(column.FieldName);
                                    break;
                                case colForward:
                                    dr[c.FieldName] = FullMid;
                                    dr[column.FieldName] = random.NextDouble().ToString("N5");
                                    forwardColumnName.Add(column.FieldName);
                                    break;
                                case colVol:
                                    dr[c.FieldName] = random.NextDouble().ToString("N5");
                                    dr[column.FieldName] = random.NextDouble().ToString("N5");
                                    volColumnName.Add(c.FieldName);
                                    volColumnName.Add(column.FieldName);
                                    break;
                                case colPrice:
                                    dr[c.FieldName] = random.NextDouble().ToString("N5");
                                    dr[column.FieldName] = random.NextDouble().ToString("N5");
                                    priceColumnName.Add(c.FieldName);
                                    priceColumnName.Add(column.FieldName);
                                    break;
                                case colDelta:
                                    dr[c.FieldName] = random.NextDouble().ToString("N5");
                                    dr[column.FieldName] = random.NextDouble().ToString("N5");
                                    deltaColumnName.Add(c.FieldName);
                                    deltaColumnName.Add(column.FieldName);
                                    break;
                                case colVolSpreed:
                                    // Scales the modifiers into percentage points, e.g. a modifier
                                    // of 50 with dps 4 becomes 50 / 10000 × 100 = 0.5. The bid
                                    // goes in Leg0 and the ask in NGridColumn0.
                                    bidVolModifier = bidVolModifier / dec * 100;
                                    askVolModifier = askVolModifier / dec * 100;
                                    dr[c.FieldName] = bidVolModifier.ToString("N5");
                                    dr[column.FieldName] = askVolModifier.ToString("N5");
                                    volSpreadColumnName.Add(c.FieldName);
                                    volSpreadColumnName.Add(column.FieldName);
                                    break;
                                // Rebate starts at zero in the first cell only.
                                case colRebate:
                                    dr[c.FieldName] = "0.00";
                                    break;
                                default:
                                    {
                                        dr[c.FieldName] = random.NextDouble().ToString("N5");
                                        dr[column.FieldName] = random.NextDouble().ToString("N5");
                                        break;
                                    }
                            }
                        }
                    }
                    // Stores the group number; index advances once per dicNames key, not per row.
                    dr[editIndex + 1] = index;
                    dt.Rows.Add(dr);
                }
                index++;
            }

            // 初始化不联动的列，不在单元格变动时进行计算
            dicEditInt.Add(colVol, volColumnName);
            // Price, Forward, Points, Depo, Delta, Vol Spread and Barrier become editable only in
            // the cells collected above; these keys are what isEditBool and ValidatingEditor look
            // up.
            dicEditInt.Add(colPrice, priceColumnName);
            dicEditInt.Add(colForward, forwardColumnName);
            dicEditInt.Add(colPoints, pointsColumnName);
            dicEditInt.Add("Depo%", depoColumnName);
            dicEditInt.Add(colDelta, deltaColumnName);
            // Delta Amount and Vega reuse the Vol list, so their two leg cells are editable
            // exactly like Vol's.
            dicEditInt.Add(colDeltaAmount, volColumnName);
            dicEditInt.Add(colVolSpreed, volSpreadColumnName);
            dicEditInt.Add(colVega, volColumnName);
            dicEditInt.Add(colBarrier, barrierColumnName);

            // Editability is settled first and the Direction prefix second. After that, rates feed
            // the forward, the forward feeds points and strike, and strike and barrier feed vol,
            // Greeks, delta, vega, price, premium and delta amount, in the order the later steps
            // read earlier rows.
            ChanagedColumnEdit();
            setDirection();
            setForwardByRdRf(1);
            setAllPointsdByForward();
            setAllStrike();
            CalBarrier();
            setAllVol();
            setGreeks("");
            setAllDelta("");
            setVega();
            // The first price and premium are calculated in the quote currency, with Price in
            // pips.
            setPrice(rateName + PriceType);
            setPremium(rateName);
            setAllDeltaAmountByDeltaAndNotional(true);
            CalFwd(SelectPair);//计算远端汇率

            #endregion

            // The table is bound only after every row and calculation is done, so the grid's first
            // paint sees a complete table.
            gridControl1.DataSource = dt;
            gridControl1.RefreshDataSource();
            // Groups are created collapsed by default, so all rows are opened at once.
            bandedGridView1.ExpandAllGroups();
        }
        /// <summary>
        /// 获取波动率曲面参数
        /// </summary>
        /// <param name="pair"></param>
        /// <returns></returns>
        private string getVolSurface(string pair)
        {
            // The surface combo is filled from dicVolsurface whenever the pair has an entry,
            // whether or not the service returned a surface. The return value is the service
            // surface's short name, or '' when it returned null.
            var volSurface = iFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (volSurface != null)
            {
                if (dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(dicVolsurface[pair]);

                }
                return volSurface.VolsurfaceShortname;
            }
            else
            {
                if (dicVolsurface.ContainsKey(pair))
                {
                    setComboxVolSurface(dicVolsurface[pair]);
                }
                return "";
            }
        }

        /// <summary>
        /// Delegate used to re-enter setComboxVolSurface on the UI thread.
        /// </summary>
        private delegate void ComboxVolSurface(List<Ats.Model.DX.DxVolsurface> list);

        /// <summary>
        /// 加载Combox
        /// </summary>
        /// <param name="list"></param>
        private void setComboxVolSurface(List<Ats.Model.DX.DxVolsurface> list)
        {
            // Marshals to the UI thread, then replaces all combo items with the surface short
            // names from the list.
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxVolSurface(setComboxVolSurface), list);
            }
            else
            {
                ricobVolSurface.Items.Clear();
                foreach (var d in list)
                    ricobVolSurface.Items.Add(d.VolsurfaceShortname);
            }

        }
        /// <summary>
        /// 报价方式combox
        /// </summary>
        /// <param name="s"></param>
        private void setComboxPrice(string s)
        {

            // Looks up the Price row by its literal name, so it only updates when that row exists.
            // The unit becomes '<currency> Pips' and the price is recomputed in that unit.
            DataRow[] dr = dt.Select("name='Price'");
            if (dr != null && dr.Count() > 0)
            {
                dr[0]["name1"] = s + " Pips";
                setPrice(s + " Pips");
            }

            // The table update above runs on the calling thread; only the combo item changes are
            // marshalled to the UI thread.
            if (InvokeRequired)
            {
                this.Invoke(new SimpleStr(setComboxPrice), s);
            }
            else
            {
                // The price unit choice is always percent or pips of the given currency, e.g. 'USD
                // %' and 'USD Pips'.
                ricobPrice.Items.Clear();
                ricobPrice.Items.Add(s + " %");
                ricobPrice.Items.Add(s + " Pips");

            }
        }

        /// <summary>
        /// Default editability for isEditBool: editName1 lists rows editable in the first leg
        /// column (Leg0), and editName2 lists rows editable in the second (NGridColumn0).
        /// </summary>
        private void setDefaultEditColumn()
        {
            editName1 = new List<string>();
            editName2 = new List<string>();
            editName1.Add(colPair);
            editName1.Add(colSpot);
            editName1.Add(colType);
            editName1.Add(colExpireDate);
            editName1.Add(colRebate);
            editName1.Add(colVolSurface);
            editName1.Add(colPoints);
            editName1.Add("Depo%");
            editName1.Add(colWindowEnd);
            editName1.Add(colWindowStart);
            editName1.Add(colBarrierDirect);
            // Spot, Type and Expire Date are editable in both leg cells: mode or value, exercise
            // or knock kind, and tenor or date.
            editName2.Add(colSpot);
            editName2.Add(colType);
            editName2.Add(colExpireDate);
        }
        /// <summary>
        /// 起息日计算
        /// </summary>
        /// <param name="tenor"></param>
        /// <param name="ccy"></param>
        private string calValueDate(string tenor, string ccy)
        {
            // Advances DBTime by the tenor for the given currency through the service and returns
            // the date as 'yyyy/MM/dd'. A '.' in ccy becomes '/', so 'USD.CNY' is passed as
            // 'USD/CNY'.
            string s = "";
            DateTime dt = DateTime.Now;
            int j = 0;
            // DBTime is passed as an eight-digit yyyyMMdd integer; if the parse fails, j stays 0.
            int.TryParse(DBTime.ToString("yyyyMMdd"), out j);
            dt = iFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), j, tenor);
            s = dt.ToString("yyyy/MM/dd");
            return s;
        }

        /// <summary>
        /// Delegate used to re-enter setComboxCurrency on the UI thread.
        /// </summary>
        private delegate void setCombox(string[] strs);

        private void setComboxCurrency(string[] strs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setCombox(setComboxCurrency), strs);
            }
            else
            {
                // Currency and Premium combos are cleared and refilled together, so both always
                // offer the same currencies.
                ricobCurrency.Items.Clear();
                ricobPremium.Items.Clear();
                foreach (string s in strs)
                {
                    ricobCurrency.Items.Add(s);
                    ricobPremium.Items.Add(s);
                }

            }

        }
        /// <summary>
        /// 计算希腊字母
        /// </summary>
        /// <param name="param"></param>
        public override void setGreeks(string param)
        {
            // dicVega is rebuilt on every call, so it only ever holds vegas from the latest
            // calculation.
            dicVega = new Dictionary<string, double>();
            double gamma = 0.0;
            double theta = 0.0;
            double volga = 0.0;
            double rho = 0.0;
            string legetName = SelectPair.Split('/')[0];
            string rateName = SelectPair.Split('/')[1];
            // Reads every pricing input row: call/put, expiry, spot, strike, both deposit rates,
            // vol, points, barrier, rebate, notional, surface and barrier direction.
            DataRow[] dr = dt.Select($"name='{colCallPut}' or name='{colExpireDate}'  or name='{colSpot}' or name='{colStrike}'or name='{legetName + colDepo}' or name='{rateName + colDepo}' or name='Vol %'or name='{colPoints}' or name='{colBarrier}' or name='{colRebate}' or name='{colNotional}'or name='{colVolSurface}' or name='{colBarrierDirect}'");
            // Output rows; Gamma, Theta, Vega, Volga and Rho are written here. Delta and Premium
            // are selected too but are left to their own setters.
            DataRow[] greeksRow = dt.Select($"name ='{colGamma}' or name ='{colTheta}' or name ='{colVega}'or name='{colDelta}'  or name ='{colPremium}'  or name='{colVolga}' or name ='{colRho}'");
            // Band 0 holds only captions, so leg bands are processed from index 1.
            int column = bandedGridView1.Bands.Count;
            for (int gridColIndex = 1; gridColIndex < column; gridColIndex++)
            {
                GridColumn gridColumn1 = bandedGridView1.Bands[gridColIndex].Columns[0];
                GridColumn gridColumn2 = bandedGridView1.Bands[gridColIndex].Columns[1];

                PricingData pricingData = getPricingData(dr, gridColumn1, gridColumn2, null);
                Ats.Foundation.Common.FxOptionPricing.Model.FxArguments fx =
                    new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();

                //添加ArgumentOptionType属性
                if (string.IsNullOrEmpty(knocktype))
                {
                    // An empty option kind falls back to KnockIn, so the Enum.Parse inside
                    // UIOptionType always has text to parse.
                    knocktype = "KnockIn";
                }
                fx.OptionType = UIOptionType;

                // Band key used to name per-leg cache entries such as the vega in dicVega.
                string key = getBandKey(gridColIndex);

                fx.Type = pricingData.CPType;
                // Trade date is always today in yyyyMMdd; the expiry drops the slashes, so
                // 'yyyy/MM/dd' becomes 'yyyyMMdd'.
                fx.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                fx.ExpiryDate = pricingData.ExpireDate.Replace("/", "");
                fx.Pair = SelectPair;

                // An empty direction is priced as Buy. Any other text must be exactly Buy or Sell,
                // or Enum.Parse throws.
                if (string.IsNullOrEmpty(pricingData.Direction))
                {
                    pricingData.Direction = "Buy";
                }
                fx.DealDirection =
                    (Ats.Foundation.Common.FxOptionPricing.Model.DealDirection)Enum.Parse(
                            typeof(Ats.Foundation.Common.FxOptionPricing.Model.DealDirection), pricingData.Direction);
                fx.K = pricingData.Strike;
                fx.S = pricingData.Spot;
                fx.rd = pricingData.Rd;
                fx.rf = pricingData.Rf;
                fx.V = pricingData.V;
                // Barrier level and rebate come from the grid, and the direction from the direct
                // field rather than the Barrier Direction row.
                fx.H = pricingData.HBarrier;
                fx.Rebate = pricingData.HRebate;
                fx.HDirection = direct;


                //添加货币名称 NCcy
                fx.NCcy = pricingData.NotionalCcy;
                fx.SurfaceShortname = pricingData.SurfaceShortname;
                fx.Points = pricingData.Points;
                // The pricing engine is resolved by name through SpringHelper on every call and
                // returns all Greeks together.
                Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks g = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing").CalAll(fx);
                // With 'P', for example after the user types a price, calP is skipped, so the
                // bid/ask price stored by setPByPrice is not replaced by a freshly computed one.
                if (param.ToUpper() != "P")
                {
                    calP(pricingData, pricingData.Strike, gridColIndex);

                }
                foreach (DataRow drRow in greeksRow)
                {
                    string name = drRow["name"]?.ToString();
                    switch (name)
                    {
                        // Each Greek is written to the band's first column at 5 decimals.
                        case colGamma:
                            gamma += toDouble(g.Gamma, 5);
                            drRow[gridColumn1.FieldName] = toStr(g.Gamma, 5);
                            break;
                        case colTheta:
                            theta += toDouble(g.Theta, 5);
                            drRow[gridColumn1.FieldName] = toStr(g.Theta, 5);
                            break;
                        // Vega is cached at 8 decimals but displayed at 5, so later
                        // notional-from-vega calculations use the more precise value.
                        case colVega:
                            if (!dicVega.ContainsKey(key + colVega))
                            {
                                dicVega.Add(key + colVega, toDouble(g.Vega, 8));
                            }
                            dicVega[key + colVega] = toDouble(g.Vega, 8);
                            drRow[gridColumn1.FieldName] = toStr(g.Vega, 5);
                            break;
                        case colVolga:
                            volga += toDouble(g.Volga, 5);
                            drRow[gridColumn1.FieldName] = toStr(g.Volga, 5);
                            break;
                        case colRho:
                            rho += toDouble(g.Rho, 5);
                            drRow[gridColumn1.FieldName] = toStr(g.Rho, 5);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Computes the leg's bid and ask option price by pricing twice: once as Buy with bid-side
        /// market inputs and once as Sell with ask-side inputs. The results are cached under the
        /// band caption.
        /// </summary>
        public void calP(PricingData pd, double strikePrice, int band)
        {
            string legetName = SelectPair.Split('/')[0];
            string rateName = SelectPair.Split('/')[1];
            Ats.Foundation.Common.FxOptionPricing.Model.FxArguments fx =
                new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();

            //添加ArgumentOptionType属性
            if (string.IsNullOrEmpty(knocktype))
            {
                knocktype = "KnockIn";
            }
            // Option kind comes from knocktype through UIOptionType, as in setGreeks.
            fx.OptionType = UIOptionType;

            fx.Type = pd.CPType;
            fx.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            fx.ExpiryDate = pd.ExpireDate.Replace("/", "");
            fx.K = strikePrice;
            fx.Pair = SelectPair;

            string key = getBandKey(band);

            // The engine is resolved once and reused for both sides.
            IFxOptionPricing pricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
            Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks greeksPo = new Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks();
            PricPo pricePo = new PricPo();
            fx.NCcy = pd.NotionalCcy;
            fx.SurfaceShortname = pd.SurfaceShortname;
            fx.Points = pd.Points;
            //计算Bid
            fx.DealDirection = Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.Buy;
            string direction = "Buy";
            fx.S = getPricByName(colSpot, direction, pd.CPType);
            // Grid vols and rates are percentages and the engine takes fractions, e.g. a vol of
            // 7.5 becomes 0.075.
            fx.V = getPricByName(key + colVol, direction) / 100;
            fx.rd = getPricByName(rateName + colDepo, direction, pd.CPType) / 100;
            fx.rf = getPricByRf(legetName + colDepo, direction, pd.CPType) / 100;
            // Barrier, rebate and barrier direction are set once; the same fx object is reused for
            // the ask run with only side, spot, vol and rates changed.
            fx.H = pd.HBarrier;
            fx.Rebate = pd.HRebate;
            fx.HDirection = direct;
            greeksPo = pricing.CalAll(fx);
            double beginP = greeksPo.P;
            //计算Ask
            fx.DealDirection = Ats.Foundation.Common.FxOptionPricing.Model.DealDirection.Sell;
            direction = "Sell";
            fx.S = getPricByName(colSpot, direction, pd.CPType);
            fx.V = getPricByName(key + colVol, direction) / 100;
            fx.rd = getPricByName(rateName + colDepo, direction, pd.CPType) / 100;
            fx.rf = getPricByRf(legetName + colDepo, direction, pd.CPType) / 100;
            greeksPo = pricing.CalAll(fx);
            double endP = greeksPo.P;
            pricePo.Bid = beginP;
            pricePo.Ask = endP;
            // Mid is the simple average, e.g. Bid 0.0120 and Ask 0.0130 give Mid 0.0125.
            pricePo.Mid = (pricePo.Ask + pricePo.Bid) / 2;
            // Stored under the band caption ('Leg1'), the key that setStrikeByPOrVol and
            // setVolAndStrikePriceByP read back through Bands[i].Name.
            addPricPo(bandedGridView1.Bands[band].Caption, pricePo);
        }

        /// <summary>
        /// Takes the base class's grid control and installs a new banded view as its main view.
        /// InitControls and setBandedGridColumn rely on bandedGridView1 being set here, so AddView
        /// must run first in the constructor.
        /// </summary>
        private bool AddView()
        {
            bool result = false;

            try
            {
                // Layout stays suspended until the ResumeLayout at the end of InitControls,
                // covering all editor setup.
                this.SuspendLayout();

                // Uses the grid supplied by the base class; if it is null, no view is created.
                gridControl1 = GridCongrol;
                if (null != gridControl1)
                {
                    bandedGridView1 = CreateBandedGridView("bandedGridView1", gridControl1);
                    gridControl1.MainView = bandedGridView1;
                    gridControl1.ViewCollection.AddRange(new BaseView[]
                            {
                            bandedGridView1,
                            });
                }
            }
            catch
            { }

            return result;

        }


        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls()
        {

            // In/Out kind choices; selecting one runs ricobInOut_EditValueChanged.
            ricobInOut = CreateReposComboBox("ricobInOut");
            ricobInOut.Items.AddRange(kncokInOuts);


            ricobDir = CreateReposComboBox("ricobDir");
            // Starts with the first two direction texts, matching dirIndex 0 and the Up_Out
            // default.
            ricobDir.Items.AddRange(new object[] { dirs[0], dirs[1] });

            // Placeholder sides; setComboxDirection replaces them with prefixed texts once
            // CustomerType is set.
            ricobSide = CreateReposComboBox("ricobSide");
            ricobSide.Items.AddRange(new object[] { "Buy", "Sell" });

            ricobCallPut = CreateReposComboBox("ricobCallPut");
            ricobCallPut.Items.AddRange(new object[] { "Call", "Put" });

            ricobDate = CreateReposDateEdit("ricobDate");

            // Placeholder pairs; initData replaces them through setComboxPair with the base
            // FxoPairList.
            ricobPair = CreateReposComboBox("ricobPair");
            ricobPair.Items.AddRange(new object[]
            {
                    "USD/CNY",
                    "EUR/USD"
            });
            riBtnRefresh = CreateReposButtonEdit("riBtnRefresh");

            // Placeholder currencies; setDataTable replaces them with the pair's two currencies.
            ricobCurrency = CreateReposComboBox("ricobCurrency");
            ricobCurrency.Items.AddRange(new object[] { "USD", "CNY" });

            // Price and Premium combos start empty and are filled by setComboxPrice and
            // setComboxCurrency.
            ricobPrice = CreateReposComboBox("ricobPrice");
            ricobPremium = CreateReposComboBox("ricobPremium");

            // Hours-and-minutes editor for the Pricing Date row's second cell. Its format matches
            // the 'HH:mm' text the table stores.
            riTime = CreateReposTimeEdit("riTime");
            riTime.DisplayFormat.FormatString = "HH:mm";
            riTime.DisplayFormat.FormatType = FormatType.DateTime;
            riTime.EditFormat.FormatString = "HH:mm";
            riTime.EditFormat.FormatType = FormatType.DateTime;
            riTime.Mask.EditMask = "HH:mm";

            // Full means a 'bid/ask' pair is typed and Mid a single number; checkText validates
            // according to this choice.
            ricobFullMid = CreateReposComboBox("ricobFullMid");
            ricobFullMid.Items.AddRange(new object[] { "Full", "Mid" });

            // Placeholder tenors; initData replaces them with the base TenorsList.
            ricobTenors = CreateReposComboBox("ricobTenors");
            ricobTenors.Items.AddRange(new object[]
            {
                    "2D",
                    "1M",
                    "2M"
            });

            // Exercise type choice; a change rebuilds the whole table through setDataTable.
            ricobEuropean = CreateReposComboBox("ricobEuropean");
            ricobEuropean.Items.AddRange(new object[] { "European" });

            ricobVolSurface = CreateReposComboBox("ricobVolSurface");

            // Strike quote reference: spot, forward or delta-neutral strike.
            ricobStrikeType = CreateReposComboBox("ricobStrikeType");
            ricobStrikeType.Items.AddRange(new object[] { colSpot, colForward, "DNS" });
            riteNotional = CreateReposTextEidt("riteNotional");

            ricobDeltaType = CreateReposComboBox("ricobDeltaType");
            ricobDeltaType.Items.AddRange(new object[] { colSpot, "Fwd" });

            // Editor for the Barrier row's first leg cell.
            riteBarrier = CreateReposTextEidt("riteBarrier");

            // Registers the view with the grid's view collection.
            gridControl1.ViewCollection.AddRange(new BaseView[]
            {
                    bandedGridView1,
            });

            // Editors must be in the grid's repository before bandedGridView1_CustomRowCellEdit
            // can assign them to cells.
            gridControl1.RepositoryItems.AddRange(new RepositoryItem[]
            {
                    ricobSide,
                    ricobCallPut,
                    ricobDate,
                    ricobPair,
                    riBtnRefresh,
                    ricobCurrency,
                    ricobPrice,
                    ricobPremium,
                    riTime,
                    ricobFullMid,
                    ricobTenors,
                    ricobEuropean,
                    ricobVolSurface,
                    ricobStrikeType,
                    riteNotional,
                    ricobDeltaType,
                    riteBarrier,
            });

            ((System.ComponentModel.ISupportInitialize)(bandedGridView1)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(ricobSide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobCallPut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobPair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riBtnRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobPremium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobFullMid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobTenors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobEuropean)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobVolSurface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobStrikeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riteNotional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobDeltaType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(riteBarrier)).EndInit();
            // Closes the SuspendLayout started in AddView.
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvent()
        {

            // Bound only once Load has built the table, so every handler can assume dt and its
            // rows exist.
            ricobSide.EditValueChanged += ricobSide_EditValueChanged;
            ricobCallPut.EditValueChanged += ricobCallPut_EditValueChanged;
            ricobDate.EditValueChanged += ricobDate_EditValueChanged;
            ricobPair.EditValueChanged += ricobPair_EditValueChanged;
            riBtnRefresh.Click += riBtnRefresh_Click;
            ricobCurrency.EditValueChanged += ricobCurrency_EditValueChanged;
            ricobPrice.EditValueChanged += ricobPrice_EditValueChanged;
            ricobPremium.EditValueChanged += ricobPremium_EditValueChanged;
            ricobFullMid.EditValueChanged += ricobFullMid_EditValueChanged;
            ricobTenors.EditValueChanged += ricobTenors_EditValueChanged;
            ricobEuropean.EditValueChanged += ricobEuropean_EditValueChanged;
            ricobStrikeType.EditValueChanged += ricobStrikeType_EditValueChanged;
            // Notional listens to KeyPress rather than EditValueChanged, to expand M/K/B shortcuts
            // as they are typed.
            riteNotional.KeyPress += riteNotional_KeyPress;
            ricobDeltaType.EditValueChanged += ricobDeltaType_EditValueChanged;
            ricobInOut.EditValueChanged += ricobInOut_EditValueChanged;
            ricobDir.EditValueChanged += ricobDir_EditValueChanged;
        }

        private void ricobDir_EditValueChanged(object sender, EventArgs e)
        {

            // Position within the two items currently listed, not within dirs: 0 means the first
            // listed direction.
            int index = (sender as ComboBoxEdit).SelectedIndex;
            DataRow[] dr = dt.Select($"name = '{colCallPut}'");
            // Without a Call/Put row the barrier type cannot be chosen, so nothing changes.
            if (dr == null || dr.Length < 1) return;
            string cpflag = dr[0]["NGridColumn0"]?.ToString();
            // Up-type directions give an OTM spot barrier for calls and an ITM one for puts;
            // Down-type directions give the reverse. For example, a Put with the second listed
            // direction gives Down_Out and '5%OTMS'.
            if (index == 0 || index == 2)
            {
                direct = BarrierDirection.Up_Out;
                if ("Call".Equals(cpflag))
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
                direct = BarrierDirection.Down_Out;
                if ("Call".Equals(cpflag))
                {
                    barrierType = "5%ITMS";
                }
                else
                {
                    barrierType = "5%OTMS";
                }
            }
            // Writes the new quote to the Barrier row's second cell, which setBarrier reads.
            dr = dt.Select($"name='{colBarrier}'");
            dr[0]["NGridColumn0"] = barrierType;

            string legetName = SelectPair.Split('/')[0];
            string rateName = SelectPair.Split('/')[1];
            // These are the inputs setBarrier needs to turn the quote into a level: call/put,
            // expiry, spot, strike, rates, vol, spread, barrier and type.
            DataRow[] dataRows = dt.Select($"name='{colCallPut}' or name='{colExpireDate}' or name='{colSpot}' or name='{colStrike}'or name='{legetName + colDepo}' or name='{rateName + colDepo}' or name='Vol %' or name='{colVolSpreed}' or name='{colBarrier}' or name='{colType}'");

            // Recomputes the barrier level for leg band 1 from the new quote.
            setBarrier(dataRows, 1, "", "");

            // The barrier changed, so everything that prices the option is recalculated in
            // dependency order before publishing.
            setAllVol();
            setGreeks("");
            setDelta(1);
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());

        }
        /// <summary>
        /// 客户部份场外期权类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobInOut_EditValueChanged(object sender, EventArgs e)
        {
            // Changes the knock kind and resets the offered directions, the barrier direction, the
            // barrier quote and the level, then reprices.
            DataRow[] dr = dt.Select($"name='{colCallPut}'");
            if (dr == null || dr.Count() == 0) return;
            string cpflag = dr[0]["NGridColumn0"]?.ToString();
            // The combo text becomes knocktype and is later parsed into OptionType, so the
            // kncokInOuts texts must be enum member names.
            knocktype = (sender as ComboBoxEdit).Text;
            // Items are replaced, so ricobDir always shows the pair of dirs entries that belongs
            // to the chosen kind.
            ricobDir.Items.Clear();
            // Selection 0 lists dirs[0..1] with dirIndex 0; 1 lists dirs[2..3] with dirIndex 2; 2
            // lists dirs[0..1] with dirIndex 1; 3 lists dirs[2..3] with dirIndex 3. For example,
            // choosing the third kind selects dirs[1] and therefore Down_Out.
            int selectIndex = (sender as ComboBoxEdit).SelectedIndex;
            if (selectIndex == 0)
            {
                ricobDir.Items.AddRange(new object[] { dirs[0], dirs[1] });
                dirIndex = 0;
            }
            else if (selectIndex == 1)
            {
                ricobDir.Items.AddRange(new object[] { dirs[2], dirs[3] });
                dirIndex = 2;
            }
            else if (selectIndex == 2)
            {
                ricobDir.Items.AddRange(new object[] { dirs[0], dirs[1] });
                dirIndex = 1;
            }
            else if (selectIndex == 3)
            {
                ricobDir.Items.AddRange(new object[] { dirs[2], dirs[3] });
                dirIndex = 3;
            }
            // Same mapping as ricobDir: even dirIndex gives Up_Out, odd gives Down_Out, with
            // OTM/ITM chosen by call or put.
            if (dirIndex == 0 || dirIndex == 2)
            {
                direct = BarrierDirection.Up_Out;
                if ("Call".Equals(cpflag))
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
                direct = BarrierDirection.Down_Out;
                if ("Call".Equals(cpflag))
                {
                    barrierType = "5%ITMS";
                }
                else
                {
                    barrierType = "5%OTMS";
                }

            }
            dr = dt.Select($"name='{colBarrier}'");
            dr[0]["NGridColumn0"] = barrierType;

            // The barrier-direction row shows the dirs text matching dirIndex, which
            // ricobCallPut_EditValueChanged later looks up with IndexOf.
            dr = dt.Select($"name='{colBarrierDirect}'");
            dr[0]["Leg0"] = dirs[dirIndex];
            // Recomputes the barrier level of band 1 from the new quote.
            ChangeBarrierByType(1, barrierType);

            setAllVol();
            setGreeks("");
            setAllDelta("");
            // When the target is Notional, the notional is solved from the entered delta amount;
            // otherwise the delta amount is rebuilt from delta and notional.
            if (sTarge == SolveTargeType.DeltaAmount)
                setAllDeltaAmountByDeltaAndNotional(true);
            else if (sTarge == SolveTargeType.Notional)
                setNotionalByDetlaAmount(1);
            else
                setAllDeltaAmountByDeltaAndNotional(true);
            setVega();
            setPrice("");
            setPremium("");
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// 修改Intraday和expire的方向
        /// </summary>
        private void ChangeBarrierDirect()
        {
            // After a barrier level edit, sets the barrier direction from where the level sits
            // relative to spot.
            int dps = this.IFxoPricingToolBLLService.getDps(SelectPair);
            // Unlike the other handlers, a 0 answer falls back to 4 decimals here.
            dps = dps == 0 ? 4 : dps;
            DataRow[] dataRows = dt.Select($"name='{colSpot}' or name='{colCallPut}' or name='{colDirection}' or name='{colBarrier}'");
            GridColumn gridColumn1 = bandedGridView1.Bands[1].Columns[0];
            GridColumn gridColumn2 = bandedGridView1.Bands[1].Columns[1];
            // Only spot and barrier are read from pricingData here; the extra rows are selected
            // for getPricingData.
            var pricingData = getPricingData(dataRows, gridColumn1, gridColumn2, null);

            // Without a barrier-direction row, direct is left unchanged.
            dataRows = dt.Select($"name='{colBarrierDirect}'");
            if (dataRows == null || dataRows.Length == 0)
                return;
            // A barrier at or above spot is Up and one below is Down. For example, spot 7.10 with
            // barrier 7.30 selects the first listed direction and Up_Out.
            if (pricingData.HBarrier >= pricingData.Spot)
            {
                dataRows[0]["Leg0"] = ricobDir.Items[0]?.ToString();
                direct = BarrierDirection.Up_Out;
            }
            else
            {
                dataRows[0]["Leg0"] = ricobDir.Items[1]?.ToString();
                direct = BarrierDirection.Down_Out;
            }
        }

        private void ricobDeltaType_EditValueChanged(object sender, EventArgs e)
        {
            // The text is Spot or Fwd. Every band's delta is recomputed with it, followed by the
            // delta amount.
            string deltaType = (sender as ComboBoxEdit).Text;
            setAllDelta(deltaType);
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }



        /// <summary>
        /// 指定Notional输入的长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void riteNotional_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Acts only on the focused row and only when it is the Notional row; other rows get no
            // shortcuts.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int focusRowHandle = bandedGridView1.GetSelectedRows()[0];
            // Selected rows are view handles; converting to a data-source index is required before
            // indexing dt.Rows, because grouping shifts handles.
            focusRowHandle = bandedGridView1.GetDataSourceRowIndex(focusRowHandle);
            var focusColumn = bandedGridView1.FocusedColumn;
            string name = dt.Rows[focusRowHandle]["name"]?.ToString();
            TextEdit te = sender as TextEdit;
            if (name == colNotional)
            {

                switch (e.KeyChar)
                {
                    case 'M':
                    case 'm':
                        // The letter itself is always swallowed, so only digits reach the editor.
                        e.Handled = true;
                        // With the caret at position 0 there is nothing to scale, so the letter is
                        // dropped without adding zeros.
                        if (te.SelectionStart != 0)
                        {
                            // SendKeys '{0 6}' types the 0 key six times, so typing '5' then 'm'
                            // gives '5000000'. K adds three zeros and B adds nine.
                            SendKeys.SendWait("{0 6}");
                        }
                        break;
                    case 'K':
                    case 'k':
                        e.Handled = true;
                        if (te.SelectionStart != 0)
                        {

                            SendKeys.SendWait("{0 3}");
                        }
                        break;
                    case 'B':
                    case 'b':
                        e.Handled = true;
                        if (te.SelectionStart != 0)
                        {
                            SendKeys.SendWait("{0 9}");
                        }
                        break;
                }

            }
        }
        /// <summary>
        /// 更改行权价格、类型:spot/forward/dns
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobStrikeType_EditValueChanged(object sender, EventArgs e)
        {
            // Changes the strike quote's reference letter, then recomputes strike, barrier and
            // everything priced from them.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int focusRowHandle = bandedGridView1.GetSelectedRows()[0];
            focusRowHandle = bandedGridView1.GetDataSourceRowIndex(focusRowHandle);
            string type = (sender as ComboBoxEdit).Text;
            DataRow dr = dt.Rows[focusRowHandle];
            int bandCount = bandedGridView1.Bands.Count;
            // Starts at band 2, so only legs after the first have their quote rewritten.
            for (int i = 2; i < bandCount; i++)
            {
                GridColumn column = bandedGridView1.Bands[i].Columns[0];
                GridColumn gridColumn2 = bandedGridView1.Bands[i].Columns[1];
                string strikeValue = dr[gridColumn2.FieldName]?.ToString();
                // Swaps the final reference letter, e.g. '5%OTMF' with Spot selected becomes
                // '5%OTMS'. A quote of one character or less ends the handler at once.
                int length = strikeValue.Length - 1;
                if (!(length > 0)) return;
                if (type == colSpot)
                {
                    strikeValue = strikeValue.Substring(0, length) + "S";
                    dr[gridColumn2.FieldName] = toFormat(strikeValue, 4);
                }
                else if (type == "Forword")
                {
                    strikeValue = strikeValue.Substring(0, length) + "F";
                    dr[gridColumn2.FieldName] = toFormat(strikeValue, 4);
                }
                else if (type == "DNS")
                {
                    strikeValue = strikeValue.Substring(0, length) + "D";
                    dr[gridColumn2.FieldName] = toFormat(strikeValue, 4);
                }

            }

            gridControl1.RefreshDataSource();

            // The recalculation runs after the quotes are rewritten, so setAllStrike reads the new
            // reference letter.
            setAllStrike();
            CalBarrier();
            setAllVol();
            setGreeks("");
            setAllDelta("");
            setVega();
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// 改变美式欧式期权;包括option tenor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobEuropean_EditValueChanged(object sender, EventArgs e)
        {

            // Draw and edit handlers are detached while the table is replaced, so repaints during
            // the rebuild do not look up rows in the new, half-filled table.
            bandedGridView1.CustomDrawCell -= bandedGridView1_CustomDrawCell;
            bandedGridView1.CustomRowCellEdit -= bandedGridView1_CustomRowCellEdit;
            string type = (sender as ComboBoxEdit).Text;
            // Rebuilds the whole table with the chosen exercise type. American adds the window
            // rows, and all edits are reset.
            setDataTable(1, type);
            bandedGridView1.CustomDrawCell += bandedGridView1_CustomDrawCell;
            bandedGridView1.CustomRowCellEdit += bandedGridView1_CustomRowCellEdit;
        }
        /// <summary>
        /// 改变Expire tenor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobTenors_EditValueChanged(object sender, EventArgs e)
        {
            // A tenor choice updates rates and expiry and reprices everything that depends on time
            // to expiry.
            string tenor = (sender as ComboBoxEdit).Text;
            // The overlay is shown before and hidden after the recalculation.
            setUIStatus(false);
            // The expiry date is computed for the base currency.
            string dateStr = CalExperityDate(SelectPair.Split('/')[0], tenor);
            setRdRf(tenor, dateStr);
            setForwardByRdRf(1);
            setAllPointsdByForward();
            setAllVol();
            setGreeks("");
            setPremium("");
            setPrice("");
            setVega();
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            setUIStatus(true);
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());
        }

        /// <summary>
        /// 改变是full/mid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobFullMid_EditValueChanged(object sender, EventArgs e)
        {
            // Sets the Full/Mid mode of the focused row's Leg0 cell and applies it to that row's
            // cached quotes.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int focusRowHandle = bandedGridView1.GetSelectedRows()[0];
            focusRowHandle = bandedGridView1.GetDataSourceRowIndex(focusRowHandle);
            DataRow dr = dt.Rows[focusRowHandle];
            string name = dr["name"]?.ToString();
            string midFullType = (sender as ComboBoxEdit).Text;
            dr["Leg0"] = midFullType;
            setFullMidChanged(name, midFullType);
            // Spot and Points modes also decide how the forward is quoted.
            if (name == colSpot || name == colPoints)
                setForwordType(name, midFullType);
            gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// 改变Leg0的Premium价格形式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobPremium_EditValueChanged(object sender, EventArgs e)
        {
            // Only the Premium row reacts; the Name1 unit and the Price unit both follow the
            // chosen currency.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int focusRowHandle = bandedGridView1.GetSelectedRows()[0];
            focusRowHandle = bandedGridView1.GetDataSourceRowIndex(focusRowHandle);
            string name = dt.Rows[focusRowHandle]["name"]?.ToString();
            string premium = (sender as ComboBoxEdit).Text;
            if (name == colPremium)
            {
                dt.Rows[focusRowHandle]["name1"] = premium;
                // Also switches the Price unit to '<currency> Pips' and recomputes the price in
                // it.
                setComboxPrice(premium);
                setPremium(premium);
                gridControl1.RefreshDataSource();
            }

        }

        /// <summary>
        /// 改变Leg0的价格形式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobPrice_EditValueChanged(object sender, EventArgs e)
        {
            // The text is '<currency> %' or '<currency> Pips'; only the Price row is recomputed.
            string premium = (sender as ComboBoxEdit).Text;
            setPrice(premium);
            gridControl1.RefreshDataSource();

        }

        /// <summary>
        /// 改变Currency数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobCurrency_EditValueChanged(object sender, EventArgs e)
        {
            // Writes the chosen currency into the focused row, in the same column position of
            // every leg band.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int focusRowHandle = bandedGridView1.GetSelectedRows()[0];
            focusRowHandle = bandedGridView1.GetDataSourceRowIndex(focusRowHandle);
            DataRow dr = dt.Rows[focusRowHandle];
            string currency = (sender as ComboBoxEdit).Text;
            GridColumn focusColumn = bandedGridView1.FocusedColumn;
            int bandCount = bandedGridView1.Bands.Count;
            GridColumn gridColumn1 = bandedGridView1.Bands[1].Columns[0];
            GridColumn gridColumn2 = bandedGridView1.Bands[1].Columns[1];
            // Band 1's first column drives Leg0 cells and its second column drives NGridColumn0
            // cells; any other focused column is ignored.
            if (focusColumn.FieldName == gridColumn1.FieldName)
            {
                for (int i = 1; i < bandCount; i++)
                {
                    GridColumn column1 = bandedGridView1.Bands[i].Columns[0];
                    dr[gridColumn1.FieldName] = currency;
                    dr[column1.FieldName] = currency;
                }
            }
            else if (focusColumn.FieldName == gridColumn2.FieldName)
            {
                for (int i = 1; i < bandCount; i++)
                {
                    GridColumn column2 = bandedGridView1.Bands[i].Columns[1];
                    dr[gridColumn2.FieldName] = currency;
                    dr[column2.FieldName] = currency;
                }
            }
            gridControl1.RefreshDataSource();
        }
        /// <summary>
        /// 刷新市场数据;运算数据显示为4位小数（确认）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void riBtnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh buttons exist only on the Spot, Vol and Forward rows; the handler branches
            // on which of those rows is focused.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            // Raised only after the selection check, so the early return never leaves the flag
            // set.
            LoadStatus = true;
            int focusRowHandle = bandedGridView1.GetSelectedRows()[0];
            focusRowHandle = bandedGridView1.GetDataSourceRowIndex(focusRowHandle);
            string name = dt.Rows[focusRowHandle]["Name"].ToString();
            if (name == colSpot)
            {
                //先计算Mid
                PricPo pri = getMidPric(SelectPair);
                // Spot goes back to the market mid and the mode back to Mid; the cached quote is
                // replaced before strike and barrier are recomputed from it.
                int dps = iFxoPricingToolBLLService.getDps(SelectPair);
                dps = dps == 0 ? 5 : dps;
                dt.Rows[focusRowHandle]["Leg0"] = "Mid";
                dt.Rows[focusRowHandle]["NGridColumn0"] = toStr(pri.Mid, dps);
                addPricPo(colSpot, pri);
                setFullMidChanged(colSpot, "Mid");
                DataRow[] dateRows = dt.Select("name ='Pricing Date'");
                //Pricing Date列改为当前时间
                if (dateRows != null && dateRows.Count() > 0)
                {
                    dateRows[0]["Leg0"] = DateTime.Now.ToString("yyyy/MM/dd");
                    dateRows[0]["NGridColumn0"] = DateTime.Now.ToString("HH:mm");
                }


                // Strike and barrier quotes that refer to spot must be recomputed before vol and
                // Greeks read them.
                setAllStrike();
                CalBarrier();


                setAllVol();
                setGreeks("");
                setAllDelta("");
                setVega();
                setPrice("");
                setPremium("");
                setAllDeltaAmountByDeltaAndNotional(true);
                // Spot and pricing time are market values again, so their user-edit highlight is
                // removed.
                if (dicCellChanged != null && dicCellChanged.Count > 0)
                {
                    if (dicCellChanged.ContainsKey(colSpot))
                    {
                        dicCellChanged.Remove(colSpot);
                    }
                    if (dicCellChanged.ContainsKey(colPricingDate))
                        dicCellChanged.Remove(colPricingDate);

                }
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());

            }
            else if (name == colVol)
            {
                // Reloads vol from the surface and reprices; any hand-entered vol or spread loses
                // its highlight.
                setAllVol();
                setGreeks("");
                setAllDelta("");
                setVega();
                setPrice("");
                setPremium("");
                setAllDeltaAmountByDeltaAndNotional(true);
                if (dicCellChanged != null && dicCellChanged.Count > 0)
                {
                    if (dicCellChanged.ContainsKey(colVolSpreed))
                    {
                        dicCellChanged.Remove(colVolSpreed);
                    }
                    if (dicCellChanged.ContainsKey(colVol))
                    {
                        dicCellChanged.Remove(colVol);
                    }

                }
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            }
            else if (name == colForward)
            {


                // Re-reads rates from the service at Mid and rebuilds forward and points from
                // them; strike is not recomputed in this branch.
                string legetName = SelectPair.Split('/')[0];
                string rateName = SelectPair.Split('/')[1];
                DataRow[] depoRows = dt.Select($"name='{colPoints}' or name ='{ legetName + colDepo}' or name ='{ rateName + colDepo}'");
                foreach (DataRow depoRow in depoRows)
                {
                    depoRow["Leg0"] = "Mid";//Mid
                }

                DataRow[] spotRow = dt.Select($"name='{colSpot}'");
                // Applies the spot mode to the forward before rates are reread, as
                // RefreshMktData_Click does.
                setForwordType(colSpot, spotRow[0]["Leg0"]?.ToString());
                setRefreshRdRf();

                setForwardByRdRf(1);
                setAllPointsdByForward();
                setPrice("");
                setPremium("");
                if (dicCellChanged != null && dicCellChanged.Count > 0)
                {
                    if (dicCellChanged.ContainsKey(colPoints))
                    {
                        dicCellChanged.Remove(colPoints);
                    }
                    if (dicCellChanged.ContainsKey(colForward))
                    {
                        dicCellChanged.Remove(colForward);
                    }
                    if (dicCellChanged.ContainsKey(legetName + colDepo))
                    {
                        dicCellChanged.Remove(legetName + colDepo);
                    }
                    if (dicCellChanged.ContainsKey(rateName + colDepo))
                    {
                        dicCellChanged.Remove(rateName + colDepo);
                    }
                }
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());

            }
            // Re-enables edit-driven recalculation once the refresh has finished writing cells.
            LoadStatus = false;
        }
        /// <summary>
        /// 改变货币对
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobPair_EditValueChanged(object sender, EventArgs e)
        {
            string pair = (sender as ComboBoxEdit).Text;
            // Changing the pair rebuilds every row for the new currencies, discarding all edits.
            SelectPair = pair;
            loadUI();
        }
        /// <summary>
        /// DateEdit更改日期或者时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobDate_EditValueChanged(object sender, EventArgs e)
        {
            // Handles date picks; only the Expire Date row reacts.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int focusRowHandle = bandedGridView1.GetSelectedRows()[0];
            focusRowHandle = bandedGridView1.GetDataSourceRowIndex(focusRowHandle);
            DataRow dr = dt.Rows[focusRowHandle];
            DateTime today = (sender as DateEdit).DateTime;
            DateTime sTime = DateTime.Now;
            string name = dr["name"]?.ToString();

            if (name == colExpireDate)
            {
                // Dates are keyed as 'yyyy/MM/dd' followed by the base currency, the form used by
                // the date-to-tenor map.
                string dateStr = today.ToString("yyyy/MM/dd");
                string tenor = "";
                // A known tenor date maps back to its tenor label; any other date is expressed in
                // days.
                if (dicExperityDate.ContainsKey(dateStr + SelectPair.Split('/')[0]))
                {
                    tenor = dicExperityDate[dateStr + SelectPair.Split('/')[0]];
                }
                else
                {
                    // Days are counted from the spot date, e.g. an expiry 45 days after spot gives
                    // '45D'. If SpotDate_Pair fails to parse, the span stays 0 and the tenor is
                    // '0D'.
                    int span = 0;
                    if (DateTime.TryParse(SpotDate_Pair, out sTime))
                    {
                        span = (today - sTime).Days;
                    }
                    tenor = span + "D";
                }
                // Rates and expiry are set for the new date, and then the time-dependent chain
                // reruns.
                setRdRf(tenor, today.ToString("yyyy/MM/dd"));
                setForwardByRdRf(1);
                setAllPointsdByForward();
                setAllVol();
                setGreeks("");
                setAllDelta("");
                setVega();
                setPrice("");
                setPremium("");
                setAllDeltaAmountByDeltaAndNotional(true);

                gridControl1.RefreshDataSource();
                if (UIValueChanged != null) UIValueChanged(getPayoffPo());
            }

        }

        /// <summary>
        /// 改变Call/Put的值时重新计算Spot/Strike列的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobCallPut_EditValueChanged(object sender, EventArgs e)
        {
            string cpFlag = (sender as ComboBoxEdit).Text;
            GridColumn focusColumn = bandedGridView1.FocusedColumn;
            int rowCount = bandedGridView1.Bands.Count;
            // Looks the row up by its literal caption 'Call/Put'; without that row nothing
            // changes.
            DataRow[] dr = dt.Select("name='Call/Put'");
            if (dr == null || dr.Count() == 0) return;
            dr[0]["NGridColumn0"] = cpFlag;
            //修改方向
            dr = dt.Select($"name='{colBarrierDirect}'");
            if (dr == null || dr.Count() == 0) return;
            // This local holds the current barrier-direction text, which decides Up or Down below.
            string barrierDir = dr[0]["Leg0"]?.ToString();
            // Text not found in dirs gives -1, which falls to the Down_Out branch.
            int indexDir = dirs.IndexOf(barrierDir);
            // Up-type directions give OTM for a call and ITM for a put; Down-type directions give
            // the reverse.
            if (indexDir == 0 || indexDir == 2)
            {
                direct = BarrierDirection.Up_Out;
                if ("Call".Equals(cpFlag))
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
                direct = BarrierDirection.Down_Out;
                if ("Call".Equals(cpFlag))
                {
                    barrierType = "5%ITMS";
                }
                else
                {
                    barrierType = "5%OTMS";
                }
            }
            dr = dt.Select($"name='{colBarrier}'");
            if (dr == null || dr.Count() == 0) return;
            dr[0]["NGridColumn0"] = barrierType;

            // Strike and barrier quotes depend on call/put, so they are recomputed before vol and
            // Greeks.
            setAllStrike();
            CalBarrier();
            setAllVol();
            setGreeks("");
            setAllDelta("");
            setVega();
            setPrice("");
            setPremium("");
            setAllDeltaAmountByDeltaAndNotional(true);
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());

        }

        /// <summary>
        /// 改变交易方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ricobSide_EditValueChanged(object sender, EventArgs e)
        {
            // Sets the Buy/Sell text of the focused row. CustomRowCellEdit gives ricobSide only to
            // the Direction row's Leg cells.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int focusRowHandle = bandedGridView1.GetSelectedRows()[0];
            string direction = (sender as ComboBoxEdit).Text;
            focusRowHandle = bandedGridView1.GetDataSourceRowIndex(focusRowHandle);
            DataRow dr = dt.Rows[focusRowHandle];
            dr["Leg0"] = direction;
            // Editability is re-evaluated first, then only the side-dependent outputs (Greeks,
            // vega, price, premium) are recomputed.
            ChanagedColumnEdit();
            setGreeks("");
            setVega();
            setPrice("");
            setPremium("");
            gridControl1.RefreshDataSource();
            if (UIValueChanged != null) UIValueChanged(getPayoffPo());


        }
        /// <summary>
        /// 改变Skin
        /// </summary> 
        /// <param name="str"></param>
        private void UI_MainColorChanged(string str)
        {
            // Swaps the refresh button glyph to suit dark or light skins; other skin names leave
            // it unchanged.
            switch (str.ToLower())
            {
                case "black":
                    riBtnRefresh.Buttons[0].Image = Resources.refresh2;
                    break;
                case "white":
                    riBtnRefresh.Buttons[0].Image = Resources.refresh;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 创建BandedGridView
        /// </summary>
        /// <param name="name"></param>
        /// <param name="gridControl"></param>
        /// <returns></returns>
        private BandedGridView CreateBandedGridView(string name, GridControl gridControl)
        {
            // The BeginInit here is closed by the EndInit on bandedGridView1 in InitControls.
            BandedGridView bandedGridView = new BandedGridView();
            ((System.ComponentModel.ISupportInitialize)(bandedGridView)).BeginInit();
            bandedGridView.GridControl = gridControl;
            // Placeholder format; setBandedGridColumn replaces it and
            // bandedGridView1_CustomDrawGroupRow rewrites the text.
            bandedGridView.GroupFormat = "{0}:[#image]{1} {2}";
            bandedGridView.Name = name;
            // Headers, row indicator and group panel are hidden, so the grid reads as a labelled
            // form rather than a table.
            bandedGridView.OptionsView.ColumnAutoWidth = false;
            bandedGridView.OptionsView.ShowColumnHeaders = false;
            bandedGridView.OptionsView.ShowGroupPanel = false;
            bandedGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            bandedGridView.OptionsView.ShowIndicator = false;
            return bandedGridView;
        }
        /// <summary>
        /// 创建PositoryItem;并设置默认大小
        /// </summary>
        private RepositoryItemComboBox CreateReposComboBox(string name)
        {
            // Every combo follows the same BeginInit and EndInit pairing. DisableTextEditor means
            // a value can only be picked from the list, never typed.
            RepositoryItemComboBox comboBox = new RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(comboBox)).BeginInit();
            comboBox.AutoHeight = false;
            comboBox.Buttons.AddRange(new EditorButton[]{
                new EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            comboBox.Name = name;
            comboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
            return comboBox;
        }

        /// <summary>
        /// 创建RepositoryItemDateEdit;并设置默认大小
        /// </summary>
        /// <returns></returns>
        private RepositoryItemDateEdit CreateReposDateEdit(string name)
        {
            // Display, edit and mask use the same 'yyyy/MM/dd' pattern as the date text stored in
            // dt, so values round-trip unchanged.
            RepositoryItemDateEdit dateEdit = new RepositoryItemDateEdit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit)).BeginInit();
            dateEdit.AutoHeight = false;

            // Shared appearance object 1 is passed to the date button below.
            serializableAppearanceObject1.Options.UseTextOptions = true;

            dateEdit.Buttons.AddRange(new EditorButton[]{
                new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)
            });
            dateEdit.DisplayFormat.FormatString = "yyyy/MM/dd";
            dateEdit.DisplayFormat.FormatType = FormatType.DateTime;
            dateEdit.EditFormat.FormatString = "yyyy/MM/dd";
            dateEdit.EditFormat.FormatType = FormatType.DateTime;
            dateEdit.Mask.EditMask = "yyyy/MM/dd";
            dateEdit.Name = name;
            dateEdit.VistaTimeProperties.Buttons.AddRange(new EditorButton[]{
                new EditorButton()
            });
            return dateEdit;
        }
        /// <summary>
        /// 创建获取报价按钮
        /// </summary>
        /// <returns></returns>
        private RepositoryItemButtonEdit CreateReposButtonEdit(string name)
        {
            // HideTextEditor leaves only the refresh glyph visible, so the cell acts as a button.
            RepositoryItemButtonEdit button = new RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(button)).BeginInit();
            button.AutoHeight = false;

            button.Buttons.AddRange(new EditorButton[]{
                new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, Resources.refresh, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            button.Name = name;
            button.TextEditStyle = TextEditStyles.HideTextEditor;
            return button;
        }

        /// <summary>
        /// 创建TimeEdit
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private RepositoryItemTimeEdit CreateReposTimeEdit(string name)
        {
            // A time editor with one default button; InitControls sets its HH:mm formats
            // afterwards.
            RepositoryItemTimeEdit timeEdit = new RepositoryItemTimeEdit();
            ((System.ComponentModel.ISupportInitialize)(timeEdit)).BeginInit();
            timeEdit.AutoHeight = false;
            timeEdit.Buttons.AddRange(new EditorButton[]{
                new EditorButton()});
            timeEdit.Name = name;
            return timeEdit;
        }
        /// <summary>
        /// 创建交易编辑框
        /// </summary>
        /// <returns></returns>
        private RepositoryItemTextEdit CreateReposTextEidt(string name)
        {
            // Plain text editors; the notional shortcuts and value checks are attached elsewhere.
            RepositoryItemTextEdit edit = new RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(edit)).BeginInit();
            edit.AutoHeight = false;

            edit.Name = name;

            return edit;
        }


        /// <summary>
        /// 初始化数据
        /// </summary>
        private void initData()
        {
            // Runs before loadUI, because setComboxPair sets SelectPair, which the table build
            // depends on.
            setComboxPair(FxoPairList);
            setComboxTenors(TenorsList);

        }

        private delegate void setList(List<Ats.Model.DX.FxoPair> pairs);

        /// <summary>
        /// 加载Combox
        /// </summary>
        /// <param name="pairs"></param>
        private void setComboxPair(List<Ats.Model.DX.FxoPair> pairs)
        {
            // Marshals to the UI thread, then lists every pair and chooses the default.
            if (InvokeRequired)
            {
                this.Invoke(new setList(setComboxPair), pairs);
            }
            else
            {
                ricobPair.Items.Clear();
                // The first pair is the default, but USD/CNY wins when it appears anywhere in the
                // list. An empty list leaves SelectPair empty.
                SelectPair = pairs.Count > 0 ? pairs[0].Pair : "";
                foreach (var p in pairs)
                {
                    if (p.Pair == "USD/CNY") SelectPair = p.Pair;
                    ricobPair.Items.Add(p.Pair);
                }

            }

        }

        /// <summary>
        /// 加载Combox2
        /// </summary>
        /// <param name="list"></param>
        private void setComboxTenors(List<Ats.Model.DataManager.StaticData.DdlnDefTbl> list)
        {
            // Replaces the tenor choices with the DdlnNm names from the given list, on the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new ComboxTenors(setComboxTenors), list);
            }
            else
            {
                ricobTenors.Items.Clear();
                foreach (var p in list)
                {
                    ricobTenors.Items.Add(p.DdlnNm);
                }


            }

        }
        /// <summary>
        /// 加载方向
        /// </summary>
        /// <param name="s"></param>
        private void setComboxDirection(string s)
        {
            // Side items become '<prefix> Buy' and '<prefix> Sell', e.g. 'Client Buy' and 'Client
            // Sell'.
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(setComboxDirection), s);
            }
            else
            {
                ricobSide.Items.Clear();
                ricobSide.Items.Add(s + " Buy");
                ricobSide.Items.Add(s + " Sell");

            }

        }

        /// <summary>
        /// Rewrites the Direction row so its prefix follows the current customer type while keeping
        /// the Buy or Sell side.
        /// </summary>
        private void setDirection()
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] rowsry = dt.Select("name='Direction'");
                if (rowsry == null || !(rowsry.Count() > 0)) return;
                DataRow row = rowsry[0];
                string value = row["Leg0"]?.ToString();
                // Any text containing 'Buy' stays a buy; anything else becomes a sell, e.g. 'Bank
                // Sell' becomes 'Client Sell' when the type is Client.
                if (value.Contains("Buy"))
                    row["Leg0"] = customerType + " Buy";
                else
                    row["Leg0"] = customerType + " Sell";
            }

        }

        /// <summary>
        /// 非手动更改要素防止神继续调用参数更新接口
        /// </summary>
        private void setRefreshRdRf()
        {
            // Called by refreshes rather than user edits; rereads both deposit rates for the
            // current expiry and writes them to every leg band.
            DataRow[] dr = dt.Select($"name ='{colExpireDate}'");

            // The expiry date is read from band 1's second cell, and its slashes are removed
            // before the rate lookup.
            string date = dr[0][(bandedGridView1.Bands[1].Columns[1]).FieldName].ToString();
            InterestRate ir = getRdRf(SelectPair, date.Replace("/", ""));
            string legetName = SelectPair.Split('/')[0];
            string rateName = SelectPair.Split('/')[1];
            int column = bandedGridView1.Bands.Count;
            PricPo rfBid = new PricPo() { Mid = ir.Rf, Bid = ir.Rf, Ask = ir.Rf };
            PricPo rdPo = new PricPo() { Mid = ir.Rd, Bid = ir.Rd, Ask = ir.Rd };
            // The base-currency row gets Rf and the quote-currency row gets Rd, each at 4 decimals
            // in the band's second column.
            DataRow[] drow = dt.Select($"name = '{legetName + colDepo}' or name='{rateName + colDepo}'");
            for (int i = 1; i < column; i++)
            {
                GridColumn gridColumn1 = bandedGridView1.Bands[i].Columns[0];
                GridColumn gridColumn2 = bandedGridView1.Bands[i].Columns[1];
                foreach (DataRow drr in drow)
                {
                    string name = drr["name"]?.ToString();
                    if (name == legetName + colDepo)
                    {
                        drr[gridColumn2.FieldName] = toFormat(ir.Rf, 4);
                    }
                    else if (name == rateName + colDepo)
                    {
                        drr[gridColumn2.FieldName] = toFormat(ir.Rd, 4);
                    }
                }

            }


        }
        /// <summary>
        /// 主题变化
        /// </summary> 
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            // Chooses the refresh glyph from the theme name and then applies the theme's colours.
            switch (ThemeAndMainColor.Theme)
            {
                case "Black":
                    riBtnRefresh.Buttons[0].Image = Resources.refresh2;
                    break;
                case "White":
                    riBtnRefresh.Buttons[0].Image = Resources.refresh;
                    break;
                default:
                    break;
            }
            // CStyle.BackColor also colours non-editable leg cells in
            // bandedGridView1_CustomDrawCell.
            CStyle.ChangedStyle(ThemeAndMainColor.Theme);
        }

        /// <summary>
        /// Picks the editor per cell from the row caption and column, so one grid column can hold
        /// combos, dates, text and buttons in different rows.
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Group rows have negative handles and no DataRow behind them.
            if (e.RowHandle < 0) return;
            // Converts the view handle to a data-source index before reading dt, because grouping
            // reorders rows.
            int rowIndex = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[rowIndex]["Name"].ToString();
            // Leg0 is the only field containing 'Leg', so this block covers the first leg cell.
            if (e.Column.FieldName.Contains("Leg"))
            {
                switch (name)
                {
                    case colPair:
                        e.RepositoryItem = ricobPair;
                        break;
                    case colPricingDate:
                    case colWindowStart:
                    case colWindowEnd:
                        e.RepositoryItem = ricobDate;
                        break;
                    case colType:
                        e.RepositoryItem = ricobEuropean;
                        break;
                    case colExpireDate:
                        e.RepositoryItem = ricobTenors;
                        break;
                    case colDirection:
                        e.RepositoryItem = ricobSide;
                        break;
                    // Call/Put and Notional show a currency picker in the first cell; the option
                    // side itself is chosen in the second cell.
                    case colCallPut:
                    case colNotional:
                        e.RepositoryItem = ricobCurrency;
                        break;
                    case colSpot:
                        e.RepositoryItem = ricobFullMid;
                        break;
                    case colVolSurface:
                        e.RepositoryItem = ricobVolSurface;
                        break;
                    case colBarrier:
                        e.RepositoryItem = riteBarrier;
                        break;
                    case colBarrierDirect:
                        e.RepositoryItem = ricobDir;
                        break;

                }
                // Points, Forward and both Depo rows pick Full or Mid in their first cell.
                if (e.Column.FieldName == "Leg0")
                {
                    if (name == colPoints || name == colForward)
                        e.RepositoryItem = ricobFullMid;
                    else if (name.Contains(colDepo))
                    {
                        e.RepositoryItem = ricobFullMid;
                    }
                }

            }
            else if (e.Column.FieldName == "Name1")
            {
                // Name1 holds refresh buttons for Spot, Forward and Vol and unit or type pickers
                // for Price, Premium and Delta.
                switch (name)
                {
                    case colSpot:
                    case colForward:
                    case colVol:
                        e.RepositoryItem = riBtnRefresh;
                        break;
                    case colPrice:
                        e.RepositoryItem = ricobPrice;
                        break;
                    case colPremium:
                        e.RepositoryItem = ricobPremium;
                        break;
                    case colDelta:
                        e.RepositoryItem = ricobDeltaType;
                        break;

                }
            }
            else if (e.Column.FieldName.Contains("NGridColumn"))
            {
                // Second-cell editors: time, call/put, expiry date, In/Out kind, currency and
                // notional amount.
                switch (name)
                {
                    case colPricingDate:
                        e.RepositoryItem = riTime;
                        break;
                    case colCallPut:
                        e.RepositoryItem = ricobCallPut;
                        break;
                    case colExpireDate:
                        e.RepositoryItem = ricobDate;
                        break;
                    case colType:
                        e.RepositoryItem = ricobInOut;
                        break;
                    case colDirection:
                        e.RepositoryItem = ricobCurrency;
                        break;
                    case colNotional:
                        e.RepositoryItem = riteNotional;
                        break;
                    // The barrier quote gets no assignment here, so the grid's default text editor
                    // is used.
                    case colBarrier:
                        break;

                }

            }
        }
        /// <summary>
        /// 绘画Leg行的合并样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            // Drawing runs only after the painter and bands exist, so early paints during
            // construction are ignored.
            if (myGridPainter == null) return;
            if (bandedGridView1.Bands == null || bandedGridView1.Bands.Count == 0)
                return;

            int index = 0;
            foreach (DataRow dr in dt.Rows)
            {
                string name = dr["Name"].ToString();
                // dt rows are visited in table order, and GetRowHandle maps each table index to
                // its on-screen row.
                int rowHandle = bandedGridView1.GetRowHandle(index);
                for (int i = bandedGridView1.Bands.Count, j = 1; j < i; j++)
                {
                    // Rows whose two leg values mean one thing are drawn as a single merged cell
                    // in each leg band. Rows listed here keep two separate cells.
                    if (name != colVolSpreed
                        && name != colStrike
                        && name != colNotional
                        && name != colPricingDate
                        && name != colDirection
                        && name != colCallPut
                        && name != colSpot
                        && name != colExpireDate
                        && name != colType
                        && name != colPoints
                        && name != colForward
                        && !name.Contains("Depo")
                        && name != colVol
                        && name != colPrice
                        && name != colPremium
                        && name != colBarrier
                        )
                    {
                        MyMergedCell leg2Col0 = new MyMergedCell(rowHandle, bandedGridView1.Bands[j].Columns[0], bandedGridView1.Bands[j].Columns[1]);
                        myGridPainter.DrawMergedCell(leg2Col0, e);
                    }

                    // Points, Forward, Spot and Depo keep two cells in the first leg band and are
                    // merged only in later bands.
                    if (
                        name == colPoints
                        || name == colForward
                        || name == colSpot
                        || name.Contains("Depo")
                        )
                    {
                        if (j != 1)
                        {
                            MyMergedCell leg2Col0 = new MyMergedCell(rowHandle, bandedGridView1.Bands[j].Columns[0], bandedGridView1.Bands[j].Columns[1]);
                            myGridPainter.DrawMergedCell(leg2Col0, e);
                        }

                    }
                }
                // In band 0 the caption and Name1 cells are merged unless the row has a Name1
                // editor. Premium, Spot, Price, Forward, Vol and Delta each draw their two cells
                // separately.
                if (name != colPremium && name != colSpot
                   && name != colPrice && name != colForward
                   && name != colVol && name != colDelta)
                {
                    MyMergedCell leg1Col0 = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(leg1Col0, e);
                }
                if (name == colVol
                    || name == colPremium || name == colPrice
                    || name == colForward || name == colSpot
                    || name == colDelta
                    )
                {
                    MyMergedCell leg0 = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[0], bandedGridView1.Bands[0].Columns[0]);
                    myGridPainter.DrawMergedCell(leg0, e);
                    MyMergedCell leg1 = new MyMergedCell(rowHandle, bandedGridView1.Bands[0].Columns[1], bandedGridView1.Bands[0].Columns[1]);
                    myGridPainter.DrawMergedCell(leg1, e);
                }
                index++;
            }
        }
        /// <summary>
        /// A click opens editing on the clicked cell only if isEditBool allows it.
        /// </summary>
        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }

        private void BeginEditing()
        {
            // Needs a selected row and at least one leg band.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            if (bandedGridView1.Bands == null || !(bandedGridView1.Bands.Count > 1)) return;
            GridColumn focusCol = bandedGridView1.FocusedColumn;
            GridBand band = bandedGridView1.Bands[1];
            if (focusCol != null)
            {

                int selectRow = bandedGridView1.GetSelectedRows()[0];
                // rowHandle holds a data-source index, which isEditBool uses to index dt.Rows.
                selectRow = bandedGridView1.GetDataSourceRowIndex(selectRow);
                rowHandle = selectRow;
                Brivalin.Common.LogHelper.Info("BeginEditing..............");
                // AllowEdit is switched on only for an allowed column and is remembered in
                // editingColumn, so EndEditing can switch it off.
                if (isEditBool(rowHandle, focusCol))
                {

                    focusCol.OptionsColumn.AllowEdit = true;
                    editingColumn = focusCol;
                    bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                }
            }
        }

        private void EndEditing()
        {

            // Falls back to the focused column when BeginEditing opened nothing.
            GridColumn focusCol = editingColumn ?? bandedGridView1.FocusedColumn;
            if (bandedGridView1.Bands == null || !(bandedGridView1.Bands.Count > 1)) return;
            if (bandedGridView1.GetSelectedRows().Length > 0)
            {
                for (int i = bandedGridView1.Bands.Count, j = 1; j < i; j++)
                {
                    GridBand gridBand = bandedGridView1.Bands[j];
                    // Only columns belonging to leg bands are locked again; band 0's Name1 column
                    // stays as configured.
                    if ((focusCol != null) && (focusCol == gridBand.Columns[0] || focusCol == gridBand.Columns[1]))
                    {
                        focusCol.OptionsColumn.AllowEdit = false;
                        editingColumn = null;
                        bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int selectRow = bandedGridView1.GetSelectedRows()[0];
                        selectRow = bandedGridView1.GetDataSourceRowIndex(selectRow);
                        rowHandle = selectRow;
                        // Repaints the cell so its read-only colouring comes back.
                        bandedGridView1.RefreshRowCell(rowHandle, focusCol);
                        rowHandle = -1; ;
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a cell may be edited, from its row caption, the column and the current
        /// solve target.
        /// </summary>
        private bool isEditBool(int RowHandle, GridColumn gc)
        {
            bool isEdit = false;
            DataRow dr = dt.Rows[RowHandle];
            string name = dr["name"]?.ToString();
            GridBand gb = bandedGridView1.Bands[1];
            // Any Depo row is looked up under the shared 'Depo%' key used in editName1 and
            // dicEditInt.
            if (name.Contains("Depo%")) name = "Depo%";
            // For the Volatility, Strike and Notional targets the base class's ColumnEditAble
            // decides instead of the lists below.
            if (sTarge == SolveTargeType.Volatility || sTarge == SolveTargeType.Strike || sTarge == SolveTargeType.Notional)
            {
                isEdit = ColumnEditAble(name, gc);
                return isEdit;
            }
            else
            {
                // Band 1's first column is editable for rows in editName1, and its second column
                // for rows in editName2.
                if ((gc == gb.Columns[0]) && (editName1.Contains(name)))
                {
                    isEdit = true;
                    return isEdit;
                }
                if ((gc == gb.Columns[1]) && (editName2.Contains(name)))
                {
                    isEdit = true;
                    return isEdit;
                }
                // Otherwise a cell is editable when its column's field name is one of those
                // registered in dicEditInt for the row.
                if (dicEditInt.ContainsKey(name))
                {
                    List<string> columns = dicEditInt[name];
                    foreach (string str in columns)
                    {
                        if (gc == bandedGridView1.Columns[str])
                        {
                            isEdit = true;
                            return isEdit;
                        }
                    }
                }
                return isEdit;
            }
        }
        private void bandedGridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo groupRowInfo = e.Info as GridGroupRowInfo;
            if (groupRowInfo != null)
            {
                // The group value is the number written into GroupName by setDataTable; numbers 0
                // to 4 are replaced by their captions.
                string index = groupRowInfo.EditValue.ToString();
                switch (index)
                {
                    case "0":
                        groupRowInfo.GroupText = "Basis";
                        break;
                    case "1":
                        groupRowInfo.GroupText = "Market Data";
                        break;
                    case "2":
                        groupRowInfo.GroupText = "Spread Data";
                        break;
                    case "3":
                        groupRowInfo.GroupText = "Greeks";
                        break;
                    case "4":
                        groupRowInfo.GroupText = "Result";
                        break;

                }
            }
        }
        /// <summary>
        /// Moving to another row or column closes any open edit and locks the column again.
        /// </summary>
        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }
        private void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }
        private void cobSolveTarget_EditValueChanged(object sender, EventArgs e)
        {
            // Going through the STarge setter refreshes the grid, so the red solve-target
            // highlight moves immediately.
            STarge = SolveTarget.Text;
        }

        #region 在更改column数时设置数据格式
        /// <summary>
        /// 单元格更改事件，v1.0.1.0-20190815新增自动求解Premium功能
        /// </summary>
        /// <param name="sender">事件来源</param>
        /// <param name="e">事件相关参数</param>
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Runs after bandedGridView1_ValidatingEditor. It does nothing without a selection,
            // while LoadStatus is set, or when validation cleared iw.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            if (LoadStatus) return;
            if (!iw) return;
            // The overlay stays visible during the recalculation below and is hidden at the end.
            setUIStatus(false);
            int selectRow = bandedGridView1.GetSelectedRows()[0];
            selectRow = bandedGridView1.GetDataSourceRowIndex(selectRow);
            DataRow dr = dt.Rows[selectRow];
            string name = dr["name"]?.ToString();
            int gridColumn = bandedGridView1.Bands.Count;
            // Leg band that owns the edited column, used for single-leg recalculations.
            int bandIndex = getBandIndex(e.Column);
            int dps = iFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;
            // Records the edited field under the row caption, so CustomDrawCell paints it teal
            // until a refresh removes the marker.
            if (!dicCellChanged.ContainsKey(name))
            {
                List<string> ss = new List<string>();
                ss.Add(e.Column.FieldName);
                dicCellChanged.Add(name, ss);
            }
            else
            {
                List<string> gg = dicCellChanged[name];
                if (!gg.Contains(e.Column.FieldName))
                    gg.Add(e.Column.FieldName);
            }
            switch (name)
            {
                #region  option basic items
                case colStrike:
                    {
                        // Parses the new strike or quote into the row before anything is
                        // recalculated.
                        StrikePriceOrType(e);
                        string strikeString = e.Value.ToString().ToLower();
                        // Matches a number followed by one letter, e.g. '25d' after lowercasing.
                        // Like 'dns', such input only needs Greeks. A level or an ATM or OTM quote
                        // also needs vol and delta rebuilt.
                        Regex srExpression = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
                        if (strikeString == "dns" || srExpression.IsMatch(strikeString))
                        {
                            setGreeks("");
                        }
                        else
                        {
                            setAllVol();
                            setGreeks("");
                            setAllDelta("");
                        }

                        // Then the solve target decides what follows from the new strike: delta
                        // amount, notional from delta amount, or vol from price.
                        if (sTarge == SolveTargeType.DeltaAmount)
                            setAllDeltaAmountByDeltaAndNotional(true);
                        else if (sTarge == SolveTargeType.Notional)
                            setNotionalByDetlaAmount(getBandIndex(e.Column));
                        else if (sTarge == SolveTargeType.Volatility)
                        {
                            var oo = getShowGridColumn(bandIndex);
                            setVolByStrikeOrP(bandIndex, oo);
                        }
                        else
                            setAllDeltaAmountByDeltaAndNotional(true);
                        setVega();
                        setPrice("");
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                        break;
                    }

                case colBarrier:
                    {
                        // Parses the new barrier level or quote into the row before recalculation.
                        BarrierPriceOrType(e);
                        string barrierValue = e.Value.ToString().ToLower();
                        Regex srExpression = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");
                        if (barrierValue == "dns" || srExpression.IsMatch(barrierValue))
                        {
                            setGreeks("");
                        }
                        else
                        {
                            setAllVol();
                            setGreeks("");
                            setAllDelta("");
                        }
                        if (sTarge == SolveTargeType.DeltaAmount)
                            setAllDeltaAmountByDeltaAndNotional(true);
                        else if (sTarge == SolveTargeType.Notional)
                            setNotionalByDetlaAmount(getBandIndex(e.Column));
                        else
                            setAllDeltaAmountByDeltaAndNotional(true);
                        setVega();
                        setPrice("");
                        setPremium("");
                        // Runs after the repricing, so the direction follows the new level
                        // relative to spot for later calculations.
                        ChangeBarrierDirect();
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                        break;
                    }
                case colRebate:
                    {
                        // The rebate is stored rounded to 5 decimals in the first cell, and then
                        // the option is repriced.
                        DataRow[] dataRows = dt.Select($"name ='{colRebate}'");
                        if (dataRows == null || dataRows.Length == 0) return;
                        dataRows[0]["Leg0"] = toFormat(e.Value, 5);
                        setGreeks("");
                        if (sTarge == SolveTargeType.DeltaAmount)
                            setAllDeltaAmountByDeltaAndNotional(true);
                        else if (sTarge == SolveTargeType.Notional)
                            setNotionalByDetlaAmount(getBandIndex(e.Column));
                        else
                            setAllDeltaAmountByDeltaAndNotional(true);
                        setVega();
                        setPrice("");
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                        break;
                    }
                #endregion
                #region Basis terms
                case colSpot:
                    // Only the value cell triggers repricing; a mode change in Leg0 goes through
                    // ricobFullMid instead.
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        // Parses the typed spot (a single value or 'bid/ask') into the cached
                        // quote before strike and barrier are recomputed from it.
                        setPricePo(e.Value?.ToString() ?? "", colSpot, selectRow);
                        setFullMidChanged(colSpot, "");
                        setAllStrike();
                        CalBarrier();
                        // The forward is rebuilt from the new spot and the existing points for
                        // this band only.
                        setForwardByPoints(bandIndex);
                        setAllVol();
                        setGreeks("");
                        setDelta(bandIndex);
                        setVega();
                        setPrice("");
                        setPremium("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colNotional:
                    // Only the amount cell reacts; the currency cell goes through ricobCurrency.
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        setNotional(e, selectRow);
                        if (sTarge == SolveTargeType.DeltaAmount)
                            setAllDeltaAmountByDeltaAndNotional(true);
                        else if (sTarge == SolveTargeType.Strike)
                        {
                            // With the Strike target, the new notional and existing delta amount
                            // give a delta, which gives a strike; vol and prices then follow.
                            setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column), true);
                            setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                            setAllVol();
                            setGreeks("");
                            setVega();
                            setPrice("");
                        }
                        else
                            setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column), true);
                        setPremium("");
                        // Vega is recomputed again only for bands captioned Leg2.
                        string gridBandName = bandedGridView1.Bands[getBandIndex(e.Column)].Caption;
                        if (gridBandName.Contains("Leg2"))
                            setVega();

                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colPricingDate:
                    GridColumn gridColumn1 = bandedGridView1.Bands[1].Columns[0];
                    GridColumn gridColumn2 = bandedGridView1.Bands[1].Columns[1];
                    DateTime time = DateTime.Now;
                    // The first cell is normalised to 'yyyy/MM/dd' and the second to 'HH:mm';
                    // unparsable text is left as typed.
                    if (e.Column == gridColumn1)
                    {
                        if (DateTime.TryParse(e.Value?.ToString(), out time))
                        {
                            dr[gridColumn1.FieldName] = time.ToString("yyyy/MM/dd");
                        }
                    }
                    else
                    {
                        if (DateTime.TryParse(e.Value?.ToString(), out time))
                        {
                            dr[gridColumn2.FieldName] = time.ToString("HH:mm");
                            gridControl1.RefreshDataSource();
                        }
                    }
                    break;

                case colWindowStart:
                    // Window start and end are normalised to 'yyyy/MM/dd' in band 1's first cell
                    // only.
                    GridColumn gridColumn3 = bandedGridView1.Bands[1].Columns[0];
                    DateTime time1 = DateTime.Now;
                    if (e.Column == gridColumn3)
                    {
                        if (DateTime.TryParse(e.Value?.ToString(), out time1))
                        {
                            dr[gridColumn3.FieldName] = time1.ToString("yyyy/MM/dd");
                        }
                    }

                    break;
                case colWindowEnd:
                    GridColumn gridColumn4 = bandedGridView1.Bands[1].Columns[0];
                    DateTime time2 = DateTime.Now;
                    if (e.Column == gridColumn4)
                    {
                        if (DateTime.TryParse(e.Value?.ToString(), out time2))
                        {
                            dr[gridColumn4.FieldName] = time2.ToString("yyyy/MM/dd");
                        }
                    }

                    break;
                case colExpireDate:

                    DateTime time3 = DateTime.Now;
                    if (DateTime.TryParse(e.Value?.ToString(), out time3))
                    {
                        // A valid expiry date is copied to the second cell of every leg band.
                        int gridCount = bandedGridView1.Bands.Count;
                        for (int i = 1; i < gridCount; i++)
                        {
                            GridColumn gridColumn7 = bandedGridView1.Bands[i].Columns[1];
                            dr[gridColumn7.FieldName] = time3.ToString("yyyy/MM/dd");
                        }
                        gridControl1.RefreshDataSource();
                    }
                    break;
                case colPoints:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        //限制长度
                        string val = ValueFormat(name, e.Value?.ToString() ?? "", 5);
                        // Stores the points rounded by ValueFormat to 5 decimals before the quote
                        // is parsed.
                        dr[e.Column.FieldName] = val;
                        setPricePo(e.Value?.ToString() ?? "", colPoints, selectRow);
                        // New points give a new forward, the forward gives the strike, and pricing
                        // follows.
                        setForwardByPoints(bandIndex);
                        setStrikePriceByForward(bandIndex);
                        setGreeks("");
                        setDelta(bandIndex);
                        setVega();
                        setPremium("");
                        setPrice("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                    }
                    break;
                case colForward:
                    if (e.Column.FieldName.Contains("NGridColumn"))
                    {
                        //限制长度
                        string val = ValueFormat(name, e.Value?.ToString() ?? "", dps);
                        // Forward is rounded to the pair's decimal places; points are derived back
                        // from it before the strike is recomputed.
                        dr[e.Column.FieldName] = val;
                        setPricePo(e.Value?.ToString() ?? "", colForward, selectRow);
                        setPointsdByForward(bandIndex);
                        setStrikePriceByForward(bandIndex);
                        setGreeks("");
                        setDelta(bandIndex);
                        setVega();
                        setPremium("");
                        setPrice("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                    }
                    break;
                #endregion
                #region  Market data

                case colVol:
                    // Stores the vol at 5 decimals, and ChangeVol applies the raw 6-decimal value
                    // to the band's cache.
                    dt.Rows[selectRow][e.Column.FieldName] = toFormat(e.Value, 5);
                    ChangeVol(bandIndex, toDouble(e.Value, 6), e.Column);
                    // With the Strike target a new vol solves a new strike; otherwise the vol
                    // spread is adjusted to match the vol.
                    if (sTarge == SolveTargeType.Strike)
                    {
                        setStrikeByPOrVol(bandIndex, e.Column);
                    }
                    else
                    {
                        setVolSpreadbyVol(e.Column, toDouble(e.Value, 5));
                    }
                    setGreeks("");
                    setDelta(bandIndex);
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());

                    break;
                #endregion
                #region Greeks
                case colPrice:
                    if (e.Column.FieldName.Contains("Leg") || e.Column.FieldName.Contains("NGridColumn"))
                    {
                        bool pips = false;
                        // Pips units keep toFormat and other units use toStr, both at 5 decimals.
                        if (dt.Rows[selectRow]["name1"].ToString().Contains("Pips")) pips = true;
                        dt.Rows[selectRow][e.Column.FieldName] = pips ? toFormat(e.Value, 5) : toStr(e.Value, 5);
                        int index = getBandIndex(e.Column);

                        // The typed price is cached first; the solve target then decides whether
                        // strike, vol, or vol and strike together are solved from it.
                        setPByPrice(index, e.Column);
                        if (sTarge == SolveTargeType.Strike)
                        {
                            setStrikeByPOrVol(bandIndex, e.Column);
                        }

                        else if (sTarge == SolveTargeType.Volatility)
                        {
                            var oo = getShowGridColumn(bandIndex);
                            setVolByStrikeOrP(bandIndex, oo);
                        }
                        else
                        {
                            setVolAndStrikePriceByP(bandIndex, e.Column);
                        }
                        // 'P' stops setGreeks from recomputing and overwriting the price just
                        // entered.
                        setGreeks("P");
                        setDelta(bandIndex);
                        setVega();
                        setPremium("");
                        setAllDeltaAmountByDeltaAndNotional(true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colDelta:
                    // Only the first leg cell accepts a delta.
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dt.Rows[selectRow][e.Column.FieldName] = toFormat(e.Value, 5);
                        DataRow[] paramRows = dt.Select($"name='{colExpireDate}'  or name='{colStrike}' or name='{colCallPut}' or name ='{colVolSpreed}' ");
                        double delta = 0;
                        double.TryParse(e.Value?.ToString(), out delta);
                        // Delta is entered in percent, e.g. 25 becomes 0.25, and passed with 'D'
                        // so the vol lookup uses the delta point.
                        setVol(delta / 100, "D", getBandIndex(e.Column));
                        // The strike and its quote are solved from the new delta before Greeks and
                        // prices are recomputed.
                        setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                        setGreeks("");
                        setVega();
                        setPrice("");
                        setPremium("");
                        setDeltaAmountByDeltaAndNotional(getBandIndex(e.Column), true);
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colDeltaAmount:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        double deltaAmount = 0;
                        double.TryParse(e.Value?.ToString(), out deltaAmount);
                        dt.Rows[selectRow][e.Column.FieldName] = toFormat(deltaAmount, 5);
                        // With the Notional target the notional is solved from the amount; with
                        // the Strike target a delta, strike, vol and prices follow.
                        if (sTarge == SolveTargeType.Notional)
                            setNotionalByDetlaAmount(getBandIndex(e.Column));
                        else if (sTarge == SolveTargeType.Strike)
                        {
                            setDeltaByDeltaAmountAndNotional(getBandIndex(e.Column), false);
                            setStrikePriceAndTypeByDelta(getBandIndex(e.Column));
                            setAllVol();
                            setGreeks("");
                            setVega();
                            setPrice("");
                        }
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colVega:
                    if (e.Column.FieldName.Contains("Leg"))
                    {
                        dt.Rows[selectRow][e.Column.FieldName] = toFormat(e.Value, 5);
                        // The notional is derived from the entered vega, and then the delta amount
                        // and premium follow.
                        setNotionalByVega(getBandIndex(e.Column));
                        setAllDeltaAmountByDeltaAndNotional(true);
                        setPremium("");
                        gridControl1.RefreshDataSource();
                        if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    }
                    break;
                case colVolSpreed:
                    dr[e.Column.FieldName] = toFormat(e.Value, 5);
                    // Vol is rebuilt from the new spread for the edited band, and then the option
                    // is repriced.
                    setVolByVolSpread(getBandIndex(e.Column));
                    setGreeks("");
                    setAllDelta("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    setAllDeltaAmountByDeltaAndNotional(true);
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                    break;
                    #endregion
            }
            // Depo rows are handled outside the switch, because their names include the currency.
            if (name.Contains("Depo%"))
            {
                if (e.Column.FieldName.Contains("NGridColumn"))
                {
                    // Only the value cell triggers this. The rate is stored as typed, cached as a
                    // quote, and then forward, points, strike and barrier are rebuilt from it.
                    dt.Rows[selectRow][e.Column.FieldName] = e.Value?.ToString() ?? "";
                    setPricePo(e.Value?.ToString() ?? "", name, selectRow);
                    setForwardByRdRf(1);
                    setAllPointsdByForward();
                    setAllStrike();
                    CalBarrier();

                    setAllVol();
                    setGreeks("");
                    setAllDelta("");
                    setVega();
                    setPrice("");
                    setPremium("");
                    gridControl1.RefreshDataSource();
                    if (UIValueChanged != null) UIValueChanged(getPayoffPo());
                }

            }
            // Hides the overlay once every dependent row has been written.
            setUIStatus(true);
        }
        /// <summary>
        /// Solves implied volatility separately from the bid price with bid inputs and from the ask
        /// price with ask inputs. The spread is added to each, and both the vol row and the vol
        /// caches are updated.
        /// </summary>
        public override void setVolByStrikeOrP(int i, GridColumn gc)
        {
            int gridCount = bandedGridView1.Bands.Count;
            string legetName = SelectPair.Split('/')[0];
            string rateName = SelectPair.Split('/')[1];
            DataRow[] dr = dt.Select($"name='{colCallPut}' or name='{colExpireDate}'  or name='{colSpot}' or name='{colStrike}'or name='{legetName + colDepo}' or name='{rateName + colDepo}' or name='Vol %' or name='{colBarrier}' or name='{colRebate}' or name='{colBarrierDirect}' or name='{colDirection}'");
            GridColumn gridColumn1 = bandedGridView1.Bands[i].Columns[0];
            GridColumn gridColumn2 = bandedGridView1.Bands[i].Columns[1];
            var pricingData = getPricingData(dr, gridColumn1, gridColumn2, null);
            string key = getBandKey(i);
            // Cached quotes: price under the band name, spot and deposit rates under band key +
            // row name.
            PricPo p = getPricPo(bandedGridView1.Bands[i].Name);
            PricPo vpo = getPricPo(key + colSpot);
            PricPo v = getPricPo(key + rateName + colDepo);
            PricPo w = getPricPo(key + legetName + colDepo);
            Ats.Foundation.Common.FxOptionPricing.Model.FxArguments fa = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();
            fa.Pair = SelectPair;
            fa.Type = pricingData.CPType;
            fa.OptionType = UIOptionType;
            // Bid side: bid price, spot and rates; the rates go from percent to fractions.
            fa.P = p.Bid;
            fa.S = vpo.Bid;
            fa.rd = v.Bid / 100; fa.rf = w.Bid / 100;
            fa.TradeDate = TraderDate; fa.ExpiryDate = pricingData.ExpireDate;
            fa.Rebate = pricingData.HRebate;
            fa.H = pricingData.HBarrier;
            fa.HDirection = direct;
            fa.DealDirection = (Ats.Foundation.Common.FxOptionPricing.Model.DealDirection)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.DealDirection), pricingData.Direction);
            fa.K = pricingData.Strike;
            fa.NCcy = pricingData.NotionalCcy;
            fa.SurfaceShortname = pricingData.SurfaceShortname;
            fa.Points = pricingData.Points;
            double vy = 0.0, vk = 0.0;
            // A failed solve is caught and leaves that side's vol at 0.
            try
            {
                vy = this.IFxoPricingToolBLLService.CalImpliedVolatility(fa);
            }
            catch (Exception)
            {


            }

            fa.P = p.Ask;
            fa.S = vpo.Ask;
            fa.rd = v.Ask / 100;
            fa.rf = w.Ask / 100;
            try
            {
                vk = this.IFxoPricingToolBLLService.CalImpliedVolatility(fa);
            }
            catch (Exception)
            {


            }
            // Fractions become percentages at 6-decimal precision, e.g. 0.0725 becomes 7.25.
            vy = toDouble(vy, 6) * 100;
            vk = toDouble(vk, 6) * 100;
            DataRow[] spreads = dt.Select("name='Vol Spread %'");
            DataRow[] vols = dt.Select("name='Vol %'");
            PricPo volSpreadPo = getPricPo(key + colVol + colVolSpreed);
            if (volSpreadPo == null)
                return;
            PricPo volPo = getPricPo(key + colVol);
            // The spread from the Vol Spread row is added to each implied vol, e.g. 7.25 + 0.5
            // gives a displayed bid of 7.75.
            var spreadbegin = toDouble(spreads[0][gridColumn1.FieldName], 2);
            var spreadEnd = toDouble(spreads[0][gridColumn2.FieldName], 2);
            // The spread cache holds the raw implied vols and the vol cache holds the totals; both
            // mids are averages at 4 decimals.
            volSpreadPo.Bid = vy;
            volSpreadPo.Ask = vk;
            volSpreadPo.Mid = toDouble((volSpreadPo.Bid + volSpreadPo.Ask) / 2, 4);
            volPo.Bid = toDouble(vy + spreadbegin, 4);
            volPo.Ask = toDouble(vk + spreadEnd, 4);
            volPo.Mid = toDouble((volPo.Ask + volPo.Bid) / 2, 4);
            vols[0][gridColumn1.FieldName] = toFormat(volPo.Bid, 4);
            vols[0][gridColumn2.FieldName] = toFormat(volPo.Ask, 4);
            addPricPo(key + colVol + colVolSpreed, volSpreadPo);
            addPricPo(key + colVol, volPo);
        }

        /// <summary>
        /// Solves the strike from the leg's price and current vol, then labels it with a quote type
        /// from the service.
        /// </summary>
        public override void setStrikeByPOrVol(int i, GridColumn gc)
        {
            int gridCount = bandedGridView1.Bands.Count;
            string legetName = SelectPair.Split('/')[0];
            string rateName = SelectPair.Split('/')[1];
            DataRow[] dr = dt.Select($"name='{colCallPut}' or name='{colExpireDate}'  or name='{colSpot}' or name='{colStrike}'or name='{legetName + colDepo}' or name='{rateName + colDepo}' or name='Vol %' or name='{colBarrier}' or name='{colRebate}' or name='{colBarrierDirect}' or name='{colDirection}'");
            DataRow[] strikeRow = dt.Select("name='Strike'");
            int dps = this.IFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 5 : dps;
            GridColumn gridColumn1 = bandedGridView1.Bands[i].Columns[0];
            GridColumn gridColumn2 = bandedGridView1.Bands[i].Columns[1];
            var pricingData = getPricingData(dr, gridColumn1, gridColumn2, null);
            string key = bandedGridView1.Bands[i].Name;
            PricPo pricPo = getPricPo(key);
            double p = 0;
            // Editing the first column solves from the cached bid price, any other column from the
            // ask.
            if (gc == gridColumn1)
            {
                p = pricPo.Bid;
            }
            else
            {
                p = pricPo.Ask;

            }
            Ats.Foundation.Common.FxOptionPricing.Model.FxArguments fa = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();
            fa.Pair = SelectPair;
            fa.Type = pricingData.CPType;
            fa.OptionType = UIOptionType;
            fa.P = p; fa.S = pricingData.Spot;
            fa.rd = pricingData.Rd; fa.rf = pricingData.Rf;
            fa.TradeDate = TraderDate; fa.ExpiryDate = pricingData.ExpireDate;
            fa.Rebate = pricingData.HRebate;
            fa.H = pricingData.HBarrier;
            fa.HDirection = direct;
            fa.DealDirection = (Ats.Foundation.Common.FxOptionPricing.Model.DealDirection)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.DealDirection), pricingData.Direction);
            fa.K = pricingData.Strike;
            fa.V = pricingData.V;
            fa.NCcy = pricingData.NotionalCcy;
            fa.SurfaceShortname = pricingData.SurfaceShortname;
            fa.Points = pricingData.Points;
            // The strike is solved with the market inputs from pricingData.
            double strikePrice = this.IFxoPricingToolBLLService.CalStrikePriceByPremiumAndVol(fa);
            //计算类型
            string type = this.IFxoPricingToolBLLService.CalTypebyStrike(pricingData.GlobalType, strikePrice, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, pricingData.V, TraderDate, pricingData.ExpireDate);
            if (strikeRow != null && strikeRow.Count() > 0)
            {
                // The level goes into the first cell at 4 decimals and the type into the second.
                strikeRow[0][gridColumn1.FieldName] = toFormat(strikePrice, 4);
                strikeRow[0][gridColumn2.FieldName] = type;

            }

        }

        /// <summary>
        /// 使用Price求解Vol
        /// </summary>
        /// <param name="bandIndex">哪个Band</param>
        /// <param name="gc"></param>
        public override void setVolAndStrikePriceByP(int bandIndex, GridColumn gc)
        {
            // From the cached price of one side, solves vol and strike together, updates that
            // side's vol and spread caches, and writes the new strike.
            int gridCount = bandedGridView1.Bands.Count;
            string legetName = SelectPair.Split('/')[0];
            string rateName = SelectPair.Split('/')[1];
            DataRow[] dr = dt.Select($"name='{colCallPut}' or name='{colExpireDate}'  or name='{colSpot}' or name='{colStrike}'or name='{legetName + colDepo}' or name='{rateName + colDepo}' or name='Vol %' or name='{colBarrier}' or name='{colRebate}'or name='{colPoints}' or name='{colBarrierDirect}' or name='{colDirection}'");
            DataRow[] vols = dt.Select("name='Vol %'");
            GridColumn gridColumn1 = bandedGridView1.Bands[bandIndex].Columns[0];
            GridColumn gridColumn2 = bandedGridView1.Bands[bandIndex].Columns[1];
            var pricingData = getPricingData(dr, gridColumn1, gridColumn2, null);
            double p = 0;
            string key = getBandKey(bandIndex);
            PricPo pricePo = getPricPo(bandedGridView1.Bands[bandIndex].Name);
            // Nothing is solved without a cached price for the band.
            if (pricePo == null) return;
            if (gridColumn1 == gc) p = pricePo.Bid;
            else if (gridColumn2 == gc) p = pricePo.Ask;
            double vol = 0;
            Ats.Foundation.Common.FxOptionPricing.Model.FxArguments fa = new Ats.Foundation.Common.FxOptionPricing.Model.FxArguments();
            fa.Pair = SelectPair;
            fa.Type = pricingData.CPType;
            fa.OptionType = UIOptionType;
            fa.P = p; fa.S = pricingData.Spot;
            fa.rd = pricingData.Rd; fa.rf = pricingData.Rf;
            fa.TradeDate = TraderDate; fa.ExpiryDate = pricingData.ExpireDate;
            fa.Rebate = pricingData.HRebate;
            fa.H = pricingData.HBarrier;
            // Takes the barrier direction from pricingData.HBarrierDir instead of the direct
            // field.
            fa.HDirection = pricingData.HBarrierDir;
            fa.DealDirection = (Ats.Foundation.Common.FxOptionPricing.Model.DealDirection)Enum.Parse(typeof(Ats.Foundation.Common.FxOptionPricing.Model.DealDirection), pricingData.Direction);
            fa.K = pricingData.Strike;
            fa.V = pricingData.V;
            fa.NCcy = pricingData.NotionalCcy;
            fa.SurfaceShortname = pricingData.SurfaceShortname;
            fa.Points = pricingData.Points;
            // The service writes its results into fa, so the solved vol and strike are read back
            // from fa.V and fa.K.
            this.IFxoPricingToolBLLService.CalStrikePriceByPremium(fa);
            vol = toDouble(fa.V, 6) * 100;
            PricPo volPo = getPricPo(key + colVol);
            if (volPo == null) return;
            string type = "";
            double strike = toDouble(fa.K, 4);
            PricPo spreadPo = getPricPo(key + colVol + colVolSpreed);
            if (spreadPo == null) return;
            // Only the edited side is updated: the raw solved vol goes to the spread cache and vol
            // plus that side's spread to the vol cache and row.
            if (gridColumn1 == gc)
            {
                spreadPo.Bid = vol;
                volPo.Bid = vol + pricingData.VolSpreed_bid;
                vols[0][gc.FieldName] = toFormat(volPo.Bid, 4);
                type = this.IFxoPricingToolBLLService.CalTypebyStrike(pricingData.GlobalType, strike, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, volPo.Bid, TraderDate, pricingData.ExpireDate);
            }
            else if (gridColumn2 == gc)
            {
                spreadPo.Ask = vol;
                volPo.Ask = vol + pricingData.VolSpreed_ask;
                vols[0][gc.FieldName] = toFormat(volPo.Ask, 4);
                type = this.IFxoPricingToolBLLService.CalTypebyStrike(pricingData.GlobalType, strike, pricingData.CPType, pricingData.Spot, pricingData.Rd, pricingData.Rf, volPo.Ask, TraderDate, pricingData.ExpireDate);
            }
            // Mids are recomputed from both sides, so the untouched side keeps its previous value.
            volPo.Mid = toDouble((volPo.Ask + volPo.Bid) / 2, 4);
            spreadPo.Mid = toDouble((spreadPo.Ask + spreadPo.Bid) / 2, 4);
            addPricPo(key + colVol + colVolSpreed, spreadPo);
            addPricPo(key + colVol, volPo);
            // The strike row gets the solved level at 4 decimals and the quote type for the same
            // side.
            foreach (DataRow drr in dr)
            {
                string name = drr["name"]?.ToString();
                if (name == colStrike)
                {
                    drr[gridColumn1.FieldName] = toStr(strike, 4);
                    drr[gridColumn2.FieldName] = type;
                }
            }
        }

        /// <summary>
        /// 绘画单元格样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Colours leg cells; band 0 captions keep the default look.
            if (e.RowHandle < 0) return;
            GridColumn gridColumn1 = bandedGridView1.Bands[0].Columns[0];
            GridColumn gridColumn2 = bandedGridView1.Bands[0].Columns[1];
            int rowIndex = bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[rowIndex]["name"]?.ToString();
            // The solve-target row is painted white on red, and other non-editable leg cells get
            // the theme's background.
            if (!(gridColumn1 == e.Column || gridColumn2 == e.Column))
            {
                if (sTarge == SolveTargeType.Strike && name == colStrike)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (sTarge == SolveTargeType.DeltaAmount && name == colDeltaAmount)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (sTarge == SolveTargeType.Notional && name == colNotional)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (sTarge == SolveTargeType.Volatility && name == colVol)
                {
                    e.Appearance.ForeColor = Color.White;
                    e.Appearance.BackColor = Color.Red;
                }
                else if (!isEditBool(rowIndex, e.Column))
                {
                    e.Appearance.BackColor = CStyle.BackColor;
                }
            }

            // Checked last, so a user-edited cell shows teal even on the red solve-target row.
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(name))
                {
                    List<string> strings = dicCellChanged[name];
                    foreach (string str in strings)
                    {
                        if (e.Column.FieldName == str)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    } 
                }
            }
        }
        /// <summary>
        /// 行权价/障碍价格式检查
        /// </summary>
        /// <param name="e"></param>
        private void StrOrNumberCheck(BaseContainerValidateEditorEventArgs e)
        {
            // Accepts four strike or barrier quote forms and sets iw. Any other text marks the
            // edit invalid with '格式错误'.
            string str = e.Value?.ToString() ?? "";
           
            // ATM form, e.g. 'ATMF'; relative form, e.g. '5%OTMF'; number plus one letter, e.g.
            // '25D'; and three letters, e.g. 'DNS'.
            Regex atmexpr =new Regex(@"^[A-Za-z]{4}$");         //ATMF
            Regex relativExpr = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})%[A-Za-z]{4}$");//5%OTMF
            Regex absExpr = new Regex(@"^([1-9]{1}\d{0,3}|\d{1,4}\.\d{1,2})[A-Za-z]{1}$");//1.2345F
            Regex DNESExpr = new Regex(@"^[A-Za-z]{3}$");//DNS
            if (atmexpr.IsMatch(str))
            {
                // Four letters must be 'ATM' plus F, S or D, in any case.
                string num = str.Substring(0, 3).ToUpper();
                string dirStr = str.Substring(3).ToUpper();

                if (num == "ATM" && (dirStr == "F" || dirStr == "S" || dirStr == "D"))
                {
                    iw = true;
                }
                else
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                    iw = false;
                }
            }
            else if (relativExpr.IsMatch(str))
            {
                // The text after '%' must be ITM or OTM followed by F, S or D, e.g. '5%ITMS'.
                string num = str.Split('%')[1];

                string otmStr = num.Substring(0, 3).ToUpper();
                string dirStr = num.Substring(3).ToUpper();
                if ((otmStr == "ITM" || otmStr == "OTM") && (dirStr == "F" || dirStr == "S" || dirStr == "D"))
                {
                    iw = true;
                }
                else
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                    iw = false;
                }
            }
            else if (absExpr.IsMatch(str))
            {

                // A number with a single letter is accepted only with D, so '25D' passes and
                // '1.25S' is rejected. The pattern allows at most two decimals.
                string dirStr = str.Substring(str.Length - 1);
                if (dirStr.ToUpper() == "D")
                {
                    iw = true;
                }
                else
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                    iw = false;
                }
            }
            else if (DNESExpr.IsMatch(str))
            {
                // Three letters pass only as DNS, in any case.
                if (str.ToUpper() == "DNS")
                {
                    iw = true;
                }
                else
                {
                    e.ErrorText = "格式错误";
                    e.Valid = false;
                    iw = false;
                }


            }
            else
            {
                e.ErrorText = "格式错误";
                e.Valid = false;
                iw = false;
            }
        }
        /// <summary>
        /// 单元格输入值合法性检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Runs before bandedGridView1_CellValueChanged and decides, through iw, whether that
            // handler recalculates.
            if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
            int focusRowIndex = bandedGridView1.GetSelectedRows()[0];
            focusRowIndex = bandedGridView1.GetDataSourceRowIndex(focusRowIndex);
            string name = dt.Rows[focusRowIndex]["name"]?.ToString();
            // Starts rejected; each branch below sets iw to true only when it accepts the input.
            iw = false;
            string value = e.Value?.ToString() ?? "";
            GridColumn focusColumn = bandedGridView1.FocusedColumn;
            switch (name)
            {
                case colExpireDate:
                    // The expiry date must fall strictly after the spot date shown in the Spot
                    // Date row's first cell.
                    if (focusColumn.FieldName.Equals("NGridColumn0"))
                    {
                        DataRow[] spotDateRow = dt.Select("name ='Spot Date'");
                        // DateTime.Parse throws when either text cannot be parsed as a date.
                        DateTime sportDate = DateTime.Parse(spotDateRow[0]["Leg0"]?.ToString());
                        if (DateTime.Parse(value.ToString()) > sportDate)
                        {
                            iw = true;
                        }
                        else
                        {
                            e.ErrorText = "Expire date需满足‘expire date > spot date’";
                            e.Valid = false;
                            iw = false;
                        }
                    }
                    break;
                case colBarrier:
                    // The level cell must be a plain number once commas are removed, e.g.
                    // '1,234.5' passes as '1234.5'. The quote cell goes to StrOrNumberCheck.
                    if (focusColumn.FieldName.Contains("Leg"))
                    {
                        value = value.Replace(",", "");
                        if (!RegexNum.IsMatch(value))
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            iw = false;
                        }
                        else
                        {
                            iw = true;
                        }
                    }
                    else
                    {
                        StrOrNumberCheck(e);
                    }
                    break;
                case colRebate:
                    value = value.Replace(",", "");
                    if (!RegexNum.IsMatch(value))
                    {
                        e.ErrorText = "格式错误";
                        e.Valid = false;
                        iw = false;
                    }
                    else
                    {
                        iw = true;
                    }
                    break;

                case colStrike:
                    if (focusColumn.FieldName.Contains("Leg"))
                    {
                        value = value.Replace(",", "");
                        if (!RegexNum.IsMatch(value))
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            iw = false;
                        }
                        else
                        {
                            iw = true;
                        }
                    }
                    else
                    {
                        StrOrNumberCheck(e);
                    }
                    break;
                case colSpot:
                    if (focusColumn.FieldName.Contains("NGridColumn"))
                    {
                        // The Spot row's Leg0 mode decides whether a single number or a 'bid/ask'
                        // pair is expected.
                        DataRow[] drs = dt.Select("name ='Spot'");
                        string type = drs[0]["Leg0"]?.ToString();
                        if (!checkText(type, value, RegexNum))
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            iw = false;
                        }
                        else
                            iw = true;
                    }
                    else iw = true;

                    break;
                case colNotional:
                    // Commas are removed first, so '1,000,000.00' passes. The amount cell allows
                    // up to 20 digits and 2 decimals.
                    value = value.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string str in list)
                        {
                            if (bandedGridView1.Columns[str] == focusColumn && focusColumn.FieldName != "Leg0")
                            {
                                Regex rg = new Regex(@"^(\d){1,20}(\.\d{0,2}){0,1}$");
                                if (!rg.IsMatch(value))
                                {
                                    e.ErrorText = "格式错误";
                                    e.Valid = false;
                                    iw = false;
                                }
                                else iw = true;
                            }
                            else iw = true;
                        }
                    }
                    else iw = true;
                    break;
                case colPoints:
                    // Only the value cell is checked; the mode cell accepts anything.
                    if (!focusColumn.FieldName.Contains("NGridColumn"))
                    {
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string str in list)
                        {
                            if (bandedGridView1.Columns[str] == focusColumn)
                            {
                                DataRow[] drs = dt.Select("name ='Points'");
                                string type = drs[0]["Leg0"]?.ToString();
                                // Points allow an optional leading sign character, up to 5 digits
                                // and 6 decimals, per side in Full mode.
                                Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                value = value.Replace(",", "");
                                if (!checkText(type, value, rg))
                                {
                                    e.ErrorText = "格式错误";
                                    e.Valid = false;
                                    iw = false;
                                }
                                else iw = true;

                            }
                            else iw = true;
                        }

                    }
                    else iw = true;
                    break;
                case colVol:
                case colDelta:
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string str in list)
                        {
                            if (bandedGridView1.Columns[str] == focusColumn)
                            {
                                // Vol and Delta use the same signed 5-digit, 6-decimal pattern.
                                Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                value = value.Replace(",", "");
                                if (!rg.IsMatch(value))
                                {
                                    e.ErrorText = "格式错误";
                                    e.Valid = false;
                                    iw = false;
                                }
                                else iw = true;

                            }
                            else iw = true;
                        }

                    }
                    else iw = true;
                    break;
                case colPrice:
                    value = value.Replace(",", "");
                    if (name.Contains("Depo%")) name = "Depo%";
                    // The unit cell in the Name1 column is accepted without checks.
                    if (focusColumn.FieldName.Contains("Name"))
                    {
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string str in list)
                        {
                            if (bandedGridView1.Columns[str] == focusColumn)
                            {
                                // Prices allow up to 10 integer digits.
                                Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,10}(\.\d{0,6}){0,1}$");
                                if (!rg.IsMatch(value))
                                {
                                    e.ErrorText = "格式错误";
                                    e.Valid = false;
                                    iw = false;
                                }
                                else iw = true;
                            }
                            else iw = true;
                        }
                    }
                    else iw = true;
                    break;
                case colForward:
                    if (!focusColumn.FieldName.Contains("NGridColumn"))
                    {
                        iw = true;
                        break;
                    }
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string str in list)
                        {
                            if (bandedGridView1.Columns[str] == focusColumn)
                            {
                                // Forwards are unsigned, with up to 5 digits and 6 decimals, and
                                // are checked per side in Full mode. Commas are not removed here.
                                Regex rg = new Regex(@"^(\d){1,5}(\.\d{0,6}){0,1}$");
                                DataRow[] drs = dt.Select("name ='Forward'");
                                string type = drs[0]["Leg0"]?.ToString();
                                if (!checkText(type, value, rg))
                                {
                                    e.ErrorText = "格式错误";
                                    e.Valid = false;
                                    iw = false;
                                }
                                else iw = true;
                            }
                            else iw = true;
                        }

                    }
                    else iw = true;
                    break;
                case colDeltaAmount:
                    value = value.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string str in list)
                        {
                            if (bandedGridView1.Columns[str] == focusColumn)
                            {
                                // Delta amounts are unsigned, with up to 20 digits and 5 decimals.
                                Regex rg = new Regex(@"^(\d){1,20}(\.\d{0,5}){0,1}$");
                                if (!rg.IsMatch(value))
                                {
                                    e.ErrorText = "格式错误";
                                    e.Valid = false;
                                    iw = false;
                                }
                                else iw = true;
                            }
                            else iw = true;
                        }
                    }
                    else iw = true;
                    break;
                case colVega:
                    value = value.Replace(",", "");
                    if (dicEditInt.ContainsKey(name))
                    {
                        List<string> list = dicEditInt[name];
                        foreach (string str in list)
                        {
                            if (bandedGridView1.Columns[str] == focusColumn)
                            {
                                DataRow[] drs = dt.Select($"name='{colDirection}'");
                                // The allowed sign depends on the leg's side: a Sell leg takes
                                // only an unsigned number, while a Buy leg also accepts a leading
                                // '+'.
                                GridColumn gridColumn1 = bandedGridView1.Bands[getBandIndex(focusColumn)].Columns[0];
                                string type = drs[0][gridColumn1.FieldName]?.ToString();
                                if (type.Contains("Sell"))
                                {
                                    Regex rg = new Regex(@"^(\d){1,20}(\.\d{0,5}){0,1}$");
                                    if (!rg.IsMatch(value))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else iw = true;
                                }
                                else
                                {
                                    Regex rg = new Regex(@"^[+]{0,1}(\d){1,20}(\.\d{0,5}){0,1}$");
                                    if (!rg.IsMatch(value))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else iw = true;
                                }
                            }
                            else iw = true;
                        }
                    }
                    else iw = true;
                    break;
                case colVolSpreed:
                    // Only a spread typed in the Leg cell is checked, allowing up to 4 digits and
                    // 5 decimals.
                    if (focusColumn.FieldName.Contains("Leg"))
                    {
                        if (dicEditInt.ContainsKey(name))
                        {
                            List<string> list = dicEditInt[name];
                            foreach (string str in list)
                            {
                                if (bandedGridView1.Columns[str] == focusColumn)
                                {
                                    Regex rg = new Regex(@"^(\d){1,4}(\.\d{0,5}){0,1}$");
                                    value = value.Replace(",", "");
                                    if (!rg.IsMatch(value))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else iw = true;
                                }
                                else iw = true;
                            }
                        }
                        else iw = true;
                    }
                    else iw = true;
                    break;
                default:
                    // Depo rates are checked only in the value cell, against the row's own
                    // Full/Mid mode.
                    if (name.Contains("Depo%"))
                    {
                        if (!focusColumn.FieldName.Contains("NGridColumn"))
                        {
                            iw = true;
                            break;
                        }
                        if (name.Contains("Depo%")) name = "Depo%";
                        if (dicEditInt.ContainsKey(name))
                        {
                            List<string> list = dicEditInt[name];
                            foreach (string str in list)
                            {
                                if (bandedGridView1.Columns[str] == focusColumn)
                                {
                                    Regex rg = new Regex(@"^[-/+]{0,1}(\d){1,5}(\.\d{0,6}){0,1}$");
                                    if (bandedGridView1.GetSelectedRows().Count() <= 0) return;
                                    DataRow dr = dt.Rows[focusRowIndex];
                                    string type = dr["Leg0"]?.ToString();
                                    if (!checkText(type, value, rg))
                                    {
                                        e.ErrorText = "格式错误";
                                        e.Valid = false;
                                        iw = false;
                                    }
                                    else iw = true;
                                }
                                else iw = true;
                            }

                        }
                        else iw = true;
                    }
                    else iw = true;
                    break;

            }
        }

        /// <summary>
        /// UI loading
        /// </summary>
        /// <param name="status"></param>
        private void setUIStatus(bool status)
        {
            // Marshals to the UI thread, then shows the overlay over the grid when status is false
            // and hides it when true.
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleBool(setUIStatus), status);
            }
            else
            {
                if (status)
                {
                    loading.Hide();
                }
                else
                {
                    loading.Show(gridControl1);
                }
            }
        }

        /// <summary>
        /// Recomputes band 1's barrier from its quote, using the same input rows as
        /// ricobDir_EditValueChanged.
        /// </summary>
        private void CalBarrier()
        {
            string legetName = SelectPair.Split('/')[0];
            string rateName = SelectPair.Split('/')[1];
            int i = 1;
            DataRow[] dr = dt.Select($"name='{colCallPut}' or name='{colExpireDate}' or name='{colSpot}' or name='{colStrike}'or name='{legetName + colDepo}' or name='{rateName + colDepo}' or name='Vol %' or name ='{colVolSpreed}' or name='{colBarrier}' or name='{colType}'");
            setBarrier(dr, i, "", "");
        }

        /// <summary>
        /// Writes spot text into the second cell of the given data-source row index.
        /// </summary>
        private void setSpot(string spot, int index)
        {
            DataRow dr = dt.Rows[index];
            dr["NGridColumn0"] = spot;
        }
        /// <summary>
        /// 检查数值布局是full 还是mid
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <param name="rg"></param>
        /// <returns></returns>
        private bool checkText(string type, string value, Regex rg)
        {
            // In Full mode the value must be 'bid/ask' with both parts matching, e.g.
            // '7.1000/7.1010'. Parts after the second are ignored. Any other mode checks the whole
            // value against rg.
            bool flag = false;
            if (type == "Full")
            {

                string[] gg = value.Split('/');
                // A Full value without a '/' is rejected.
                if (gg.Length < 2)
                {
                    flag = false;
                    return flag;
                }
                string bid = gg[0];
                string ask = gg[1];
                if (!rg.IsMatch(bid))
                {
                    flag = false;
                    return flag;
                }
                else
                {
                    flag = true;
                }
                if (!rg.IsMatch(ask))
                {
                    flag = false;
                    return flag;
                }
                else
                {
                    flag = true;
                }

            }
            else
            {
                if (!rg.IsMatch(value))
                {
                    flag = false;
                    return flag;
                }
                else
                {
                    flag = true;
                }

            }
            return flag;
        }


        /// <summary>
        /// 生成推送给交易窗口的期权要素
        /// </summary>
        /// <returns></returns>
        public override Ats.Foundation.Common.FxOptionPricing.Model.PayoffPo getPayoffPo()
        {
            // Builds one payoff leg per leg band from the grid rows and cached quotes; the trading
            // window receives it through UIValueChanged.
            Ats.Foundation.Common.FxOptionPricing.Model.PayoffPo payoffDto = new Ats.Foundation.Common.FxOptionPricing.Model.PayoffPo();
            payoffDto.BankClient = CustomerType;
            int total = bandedGridView1.Bands.Count;
            string legetName = SelectPair.Split('/')[0];
            string rateName = SelectPair.Split('/')[1];
            DataRow[] dr = dt.Select($"name ='{colSpot}' or name='{colDirection}' or name='{colExpireDate}' or name ='Vol %' or name='{colCallPut}' or name='{colStrike}' or name='{colNotional}' or name='{legetName + colDepo}' or name='{rateName + colDepo}' or name ='{colBarrier}' or name='{colRebate}' or name='{colWindowStart}' or name='{colWindowEnd}' or name='{colVolSurface}' or name='{colBarrierDirect}'");
            payoffDto.Pair = SelectPair;
            int index = 1;
            // Direction, call/put and exercise type are read first, because spot, vol and rates
            // below are looked up by side and option type.
            DataRow[] drType = dt.Select($"name='{colDirection}' or name ='{colCallPut}' or name='{colType}'");
            List<Ats.Foundation.Common.FxOptionPricing.Model.Leg> list = new List<Ats.Foundation.Common.FxOptionPricing.Model.Leg>();
            for (; index < total; index++)
            {
                GridColumn gridColumn1 = bandedGridView1.Bands[index].Columns[0];
                GridColumn column = bandedGridView1.Bands[index].Columns[1];
                string key = getBandKey(index);
                Ats.Foundation.Common.FxOptionPricing.Model.Leg leg = new Ats.Foundation.Common.FxOptionPricing.Model.Leg();
                leg.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                string cp = "", direction = "";
                int i = getBandIndex(gridColumn1);
                leg.OptionType = UIOptionType;
                foreach (DataRow dr1 in drType)
                {
                    string name = dr1["name"]?.ToString();
                    if (name == colCallPut) cp = dr1[column.FieldName]?.ToString();
                    else if (name == colDirection)
                    {
                        // Any Direction text containing 'Buy' is a buy leg; everything else is a
                        // sell leg.
                        string dTime = dr1[gridColumn1.FieldName]?.ToString();
                        if (dTime.Contains("Buy")) direction = "Buy";
                        else direction = "Sell";
                    }
                    else if (name == colType)
                    {
                        // The Type row's first cell must be an ExType member name such as
                        // European, or Enum.Parse throws.
                        leg.ExType =
                                (Ats.Foundation.Common.FxOptionPricing.Model.ExType)Enum.Parse(
                                        typeof(Ats.Foundation.Common.FxOptionPricing.Model.ExType),
                                        dr1[gridColumn1.FieldName]?.ToString());
                    }
                }
                foreach (DataRow dr1 in dr)
                {
                    string name = dr1["name"]?.ToString();
                    switch (name)
                    {
                        case colBarrierDirect:
                            // The barrier direction always comes from the direct field, not from
                            // the row text.
                            leg.HDirection = direct;
                            break;
                        case colExpireDate:
                            // Slashes and dashes are removed, so dates reach the leg as yyyyMMdd.
                            leg.ExpireDate = (dr1[column.FieldName]?.ToString()).Replace("/", "").Replace("-", "");
                            break;
                        case colCallPut:
                            leg.CallPutFlag = dr1[column.FieldName]?.ToString();
                            break;
                        case colSpot:
                            // Spot is the cached quote for this band and side.
                            leg.S = getPricByName(key + colSpot, direction, cp);
                            break;
                        case colStrike:
                            // A strike that fails to parse leaves leg.K at 0; barrier and rebate
                            // behave the same way below.
                            double.TryParse(dr1[gridColumn1.FieldName]?.ToString(), out leg.K);
                            break;
                        case colVol:
                            leg.V = getPricByName(key + colVol, direction);
                            // Percent vol becomes a fraction, e.g. 7.5 becomes 0.075.
                            leg.V = leg.V / 100;
                            break;
                        case colNotional:
                            // Commas are removed before parsing, so '1,000,000.00' gives 1000000.
                            // The currency comes from the first cell.
                            string num = (dr1[column.FieldName]?.ToString()).Replace(",", "");
                            double.TryParse(num, out leg.NotionalAmount);
                            leg.NCcy = dr1[gridColumn1.FieldName]?.ToString();
                            break;
                        case colDirection:
                            if (direction.Contains("Buy"))
                                leg.DealDirection =
                                        Ats.Foundation.Common.FxOptionPricing.Model.DealDirection
                                                .Buy;
                            else
                                leg.DealDirection =
                                        Ats.Foundation.Common.FxOptionPricing.Model.DealDirection
                                                .Sell;
                            break;
                        case colBarrier:
                            string bv = (dr1[gridColumn1.FieldName]?.ToString()).Replace(",", "");
                            double.TryParse(bv, out leg.H);
                            break;
                        case colRebate:
                            string rv = (dr1[gridColumn1.FieldName]?.ToString()).Replace(",", "");
                            double.TryParse(rv, out leg.Rebate);
                            break;
                        case colWindowStart:
                            leg.StartWindow = (dr1[gridColumn1.FieldName]?.ToString()).Replace("/", "").Replace("-", "");
                            break;
                        case colWindowEnd:
                            leg.EndWindow = (dr1[gridColumn1.FieldName]?.ToString()).Replace("/", "").Replace("-", "");
                            break;
                        case colVolSurface:
                            leg.SurfaceShortname = dr1[gridColumn1.FieldName]?.ToString();
                            break;
                        default:
                            if (name == legetName + colDepo)
                            {
                                // Base-currency deposit gives rf and quote-currency deposit gives
                                // rd, each a side-dependent quote converted from percent to a
                                // fraction.
                                leg.rf = getPricByRf(key + legetName + colDepo, direction, cp);
                                leg.rf = leg.rf / 100;
                            }
                            else if (name == rateName + colDepo)
                            {
                                leg.rd = getPricByName(key + rateName + colDepo, direction, cp);
                                leg.rd = leg.rd / 100;
                            }
                            break;
                    }
                }
                list.Add(leg);
            }
            payoffDto.Legs = list;
            return payoffDto;
        }



        /// <summary>
        /// Disposes the component container when present, then lets the base control release the
        /// grid and its children.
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
        /// Sets the control name, font-based scaling and default size of 567 × 294 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StandardBarrier";
            this.Size = new System.Drawing.Size(567, 294);
            this.ResumeLayout(false);
        }


        #endregion



        /// <summary>
        /// 数值格式校验
        /// </summary>
        private static Regex RegexNum = new Regex(@"^(\d){1,10}(\.\d{0,6}){0,1}$");
        /// <summary>
        /// Delegate used by setComboxTenors to re-enter itself on the UI thread. RegexNum above
        /// accepts only unsigned numbers with up to 10 integer digits and 6 decimals, so callers
        /// strip commas first.
        /// </summary>
        private delegate void ComboxTenors(List<Ats.Model.DataManager.StaticData.DdlnDefTbl> list);
    }
}
