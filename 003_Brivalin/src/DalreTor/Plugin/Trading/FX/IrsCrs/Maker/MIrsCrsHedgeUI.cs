/*
 * A WinForms maker panel that prices a hedge for a swap order and shows the original trade beside
 * the hedge in a two-band grid. The InquiryOrder setter loads the lookup tables on its first call,
 * converts the incoming order from internal codes to display text and prices it. The Load handler
 * then fetches the original order, builds the DataTable behind the grid and wires the grid events.
 * Edits to spread, NPV or curve cells update the held order and call cal. cal prices through
 * IrsCrsBLLService, feeds the cash flow tab and writes solved values back into the table. The
 * getter converts the order back to internal codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Ats.Model.DalreTor;
using System.Globalization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using DevExpress.XtraGrid;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model;
using Ats.Foundation.Utils;
using Ats.Model;
using System.Linq;
using System.Text.RegularExpressions;
using Ats.DAL;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Ats.Model.Common;
using Brivalin.Quariro.Utils.Constants;
using DevExpress.XtraGrid.Columns;
using Brivalin.Common.Price;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.UI;
using LocalEnv = Brivalin.Common.LocalEnv;
using DealDirection = Ats.Foundation.Common.FxOptionPricing.Model.DealDirection;
using IrArgument = Ats.Foundation.Common.FxOptionPricing.Model.IrArgument;
using IrResult = Ats.Foundation.Common.FxOptionPricing.Model.IrResult;
using HorzAlignment = DevExpress.Utils.HorzAlignment;
using DefaultBoolean = DevExpress.Utils.DefaultBoolean;

namespace Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Maker
{
    public partial class MIrsCrsHedgeUI : DevExpress.XtraEditors.XtraUserControl, IMakerPanel
    {
       /// <summary>
       /// Local time shifted by the server offset, read afresh on each use, so every date
       /// calculation counts from the current time.
       /// </summary>
       static DateTime DBTime { get { return new DateTime(DateTime.Now.Ticks + LocalParams.ADD_ServerTimeTicks); } }
        #region 参数定义区域
        #region IrsCrs 和 IrsCrsRepository

        /// <summary>
        /// Service behind every lookup, price and calculation in this control. init, the Load
        /// handler, setDataTable, getMidPric, calValueDate and cal all dereference it, so it must
        /// be assigned before the InquiryOrder setter first runs and before the control loads.
        /// </summary>
        private IIrsCrsBLLService irsCrsBLLService;
        public IIrsCrsBLLService IrsCrsBLLService
        {
            get
            {
                return irsCrsBLLService;
            }
            set
            {
                irsCrsBLLService = value;
            }
        }

        /// <summary>
        /// Fills a two-way map with each choice's display name as the first key and its internal
        /// value as the second. transferOrder then maps internal codes to display text with GetT1,
        /// and ChangedOrder maps back with GetT2. A null map or a null list leaves the map
        /// unchanged.
        /// </summary>
        private void addDic(BidirectionalMapping<string, string> dic, List<Adbchoicesvalues> adb)
        {
            if (dic != null && adb != null)
            {
                foreach (Adbchoicesvalues a in adb)
                {
                    dic.Add(a.Itemdisplayname, a.Internalvalue);
                }
            }
        }
        #endregion

        #region repositoryItem
        #region
        /// <summary>
        /// Shared combo editors for the curve and bid/ask cells. CustomRowCellEdit hands them to
        /// cells by row label, and each getCurves or getCurvesfw call refills the matching curve
        /// combo with the curves of one currency.
        /// </summary>
        private RepositoryItemComboBox ricobCurve = null;
        private RepositoryItemComboBox ricobFWCurve = null;
        private RepositoryItemComboBox ricobBidAsk = null;

        #endregion
        #endregion
        #region 表格控件 和 变量
        /// <summary>
        /// Data columns are named with this prefix plus an index, Name0 to Name11, and columnCount
        /// is how many there are. The same count also indexes the extra GroupName column, which is
        /// position 12 in every row.
        /// </summary>
        const string _name = "Name";
        const int columnCount = 12;
        private const string groupName = "GroupName";
        /// <summary>
        /// Stays null until the Load handler creates it after the table exists; gridControl1_Paint
        /// does nothing while it is null.
        /// </summary>
        MyGridPainter myGridPainter = null;
        /// <summary>
        /// Table behind the grid, replaced by each setDataTable call. It stays null until the Load
        /// handler runs, and the InquiryOrder setter uses that null to skip rebuilding on its first
        /// call.
        /// </summary>
        DataTable dt = null;
        /// <summary>
        /// Decimal places for the selected pair; setDataTable asks the service for them and falls
        /// back to 4 when the service returns 0.
        /// </summary>
        int dps = 4;
        /// <summary>
        /// Row label mapped to the data columns the user has changed in that row. CellValueChanged
        /// adds to it and CustomDrawCell fills those cells with the changed-cell colours;
        /// setDataTable replaces it with an empty map, which clears every highlight.
        /// </summary>
        Dictionary<string, List<string>> dicCellChanged = null;
        /// <summary>
        /// Row label mapped to the data columns that may be edited in that row. setDataTable fills
        /// it while building rows, and isEditBool consults it when a cell is clicked.
        /// </summary>
        Dictionary<string, List<string>> dicEditInt = null;
        //选中的货币对
        string SelectPair = "";
        //操作类型
        int OpType = 0;

        #endregion
        #region
        /// <summary>
        /// Curves grouped by their Currencies value, built by init. getCurves and getCurvesfw look
        /// a currency up here and return the first curve's short name.
        /// </summary>
        Dictionary<string, List<Curves>> dicVolsurface = null;
        /// <summary>
        /// Display-name to internal-value maps, one per choice list. init loads each of them once
        /// through addDic, and transferOrder and ChangedOrder read them in opposite directions.
        /// </summary>
        BidirectionalMapping<string, string> dicNominalExchange = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> dicFrequency = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> dicDayCov = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> dicrequestforquote = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> dicPayReceive = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> dicFixdFloat = new BidirectionalMapping<string, string>();
        BidirectionalMapping<string, string> dicFixingRule = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Appearance objects handed to editor buttons. CreateReposDateEdit also changes the
        /// options of the first one, so every date editor built through that method shares the same
        /// object and setting.
        /// </summary>
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
        /// <summary>
        /// Group label mapped to the ordered row labels of that group. Its insertion order decides
        /// both the row order and the group number assigned in setDataTable.
        /// </summary>
        Dictionary<string, List<string>> dicNames = null;
        #endregion
        #region 计算方的记录参数
        //记录交易货币对
        String SpotDate_Pair = "";
        bool show = false;
        #endregion
        #endregion
        #region 构造函数和 加载事件

        /// <summary>
        /// Rebuilds the grid's bands and columns from scratch. Columns Name0 to Name5 go into the
        /// first band, and a second band created when i reaches 6 takes Name6 to Name11. Each band
        /// therefore has six columns: label, value, extra value, label, value, extra value. When
        /// called off the UI thread, it re-invokes itself through Invoke so the grid is only
        /// touched on the thread that owns it.
        /// </summary>
        private void setBandedGridColumn()
        {
            if (this.InvokeRequired)
            {
                setLeg d = new setLeg(setBandedGridColumn);
                this.Invoke(d);
            }
            else
            {
                // Columns, bands and sort info are cleared first so that a repeated call starts
                // from an empty view and does not stack duplicate bands.
                this.bandedGridView1.Columns.Clear();
                this.bandedGridView1.Bands.Clear();
                this.bandedGridView1.SortInfo.Clear();

                int count = 1;
                GridBand g = CreateBand("gridBand" + count++, "原交易");
                string columnName = "";
                for (int i = 0; i < columnCount; i++)
                {
                    columnName = _name + i;
                    BandedGridColumn b = CreateBandColumn(columnName);
                    // Name0 and Name3 hold the row labels of the first band, so they are
                    // left-aligned and read-only. Name6 and Name9, the labels of the second band,
                    // keep the centred, editable defaults from CreateBandColumn.
                    if (i == 0 || i == 3)
                    {
                        b.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                        b.OptionsColumn.AllowEdit = false;
                    }
                    // With columnCount at 12 this fires once, at i = 6, so the first band receives
                    // i = 0..5 and the second receives i = 6..11. With 18 columns a third band
                    // would start at i = 12.
                    if (i != 0 && i % 6 == 0)
                    {
                        g = CreateBand("gridBand" + count++, "对冲交易");
                    }
                    g.Columns.Add(b);
                    this.bandedGridView1.Columns.Add(b);
                }

                // Grouping on GroupName, sorted ascending, keeps the groups in their stored order
                // 0 to 4. setDataTable writes the number into each row, and CustomDrawGroupRow
                // swaps it for a label.
                BandedGridColumn groupColumn = new BandedGridColumn();
                groupColumn.Name = groupName;
                groupColumn.FieldName = groupName;
                groupColumn.GroupIndex = 0;
                groupColumn.Visible = true;
                this.bandedGridView1.GroupCount = 1;
                this.bandedGridView1.Columns.Add(groupColumn);
                this.bandedGridView1.GroupFormat = "[#image]{1} {2}";
                this.bandedGridView1.SortInfo.Add(new DevExpress.XtraGrid.Columns.GridColumnSortInfo(groupColumn, DevExpress.Data.ColumnSortOrder.Ascending));
            }

        }
        /// <summary>
        /// Builds a centred data column with no caption whose FieldName equals its name, so it
        /// binds to the DataTable column of that name. Merging, moving, hiding, sorting and
        /// filtering are switched off so the fixed band layout cannot be rearranged.
        /// </summary>
        private BandedGridColumn CreateBandColumn(string name)
        {
            BandedGridColumn column = new BandedGridColumn();
            column.Name = name;
            column.FieldName = name;
            column.Visible = true;
            column.OptionsColumn.ShowCaption = false;
            column.AppearanceCell.Options.UseTextOptions = true;
            column.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            column.OptionsColumn.AllowMerge = DefaultBoolean.False;
            column.OptionsColumn.AllowMove = false;
            column.OptionsColumn.AllowShowHide = false;
            column.OptionsColumn.AllowSort = DefaultBoolean.False;
            column.OptionsFilter.AllowFilter = false;
            return column;
        }
        /// <summary>
        /// Builds a check editor with the given name; unlike the other factory methods here, it
        /// does not call BeginInit.
        /// </summary>
        public RepositoryItemCheckEdit CreateReposCheckEdit(string name)
        {
            RepositoryItemCheckEdit reposItemChkEdit = new RepositoryItemCheckEdit();
            reposItemChkEdit.Name = name;
            reposItemChkEdit.AutoHeight = false;
            reposItemChkEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            return reposItemChkEdit;
        }

        /// <summary>
        /// Builds a drop-down editor with its text box disabled, so a value can only be picked from
        /// Items. BeginInit is opened here and left open; InitControl calls EndInit once the editor
        /// is in the grid's repository.
        /// </summary>
        public RepositoryItemComboBox CreateReposComboBox(string name)
        {
            RepositoryItemComboBox reposItemCmb = new RepositoryItemComboBox();
            reposItemCmb.BeginInit();
            reposItemCmb.AutoHeight = false;
            reposItemCmb.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            reposItemCmb.Name = name;
            reposItemCmb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            return reposItemCmb;
        }

        /// <summary>
        /// Builds a date editor that displays, edits and masks dates as yyyy/MM/dd, the same text
        /// form that toFormatDate produces. BeginInit is left open for the caller to close.
        /// </summary>
        public RepositoryItemDateEdit CreateReposDateEdit(string name)
        {
            RepositoryItemDateEdit reposItemDateEdit = new RepositoryItemDateEdit();
            reposItemDateEdit.BeginInit();
            reposItemDateEdit.AutoHeight = false;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            reposItemDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false,DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            reposItemDateEdit.DisplayFormat.FormatString = "yyyy/MM/dd";
            reposItemDateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            reposItemDateEdit.EditFormat.FormatString = "yyyy/MM/dd";
            reposItemDateEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            reposItemDateEdit.Mask.EditMask = "yyyy/MM/dd";
            reposItemDateEdit.Name = name;
            reposItemDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            return reposItemDateEdit;
        }
        
        /// <summary>
        /// Builds an editor that shows only a glyph button with the refresh resource image, with
        /// its text box hidden. BeginInit is left open.
        /// </summary>
        public RepositoryItemButtonEdit CreateReposButtonEdit(string name)
        {
            RepositoryItemButtonEdit reposItemButton = new RepositoryItemButtonEdit();
            reposItemButton.BeginInit();
            reposItemButton.AutoHeight = false;
            reposItemButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            reposItemButton.Name = name;
            reposItemButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            return reposItemButton;
        }

        /// <summary>
        /// Builds a time editor that shows, edits and masks values as HH:mm, the format
        /// setDataTable writes into the Pricing Date row.
        /// </summary>
        public RepositoryItemTimeEdit CreateReposTimeEdit(string name)
        {
            RepositoryItemTimeEdit reposTimeEdit = new RepositoryItemTimeEdit();
            reposTimeEdit.BeginInit();
            reposTimeEdit.AutoHeight = false;
            reposTimeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            reposTimeEdit.Name = name;
            reposTimeEdit.DisplayFormat.FormatString = "HH:mm";
            reposTimeEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            reposTimeEdit.EditFormat.FormatString = "HH:mm";
            reposTimeEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            reposTimeEdit.Mask.EditMask = "HH:mm";
            return reposTimeEdit;
        }
        /// <summary>
        /// Builds a plain text editor with only its name and height set; BeginInit is left open for
        /// the caller.
        /// </summary>
        public RepositoryItemTextEdit CreateReposTextEidt(string name)
        {
            RepositoryItemTextEdit reposTextEdit = new RepositoryItemTextEdit();
            reposTextEdit.BeginInit();
            reposTextEdit.AutoHeight = false;
            reposTextEdit.Name = name;
            return reposTextEdit;
        }

        /// <summary>
        /// Adds a band to bandedGridView1 with the given name and a visible caption, and returns it
        /// so setBandedGridColumn can add columns to it.
        /// </summary>
        private GridBand CreateBand(string name, string captionName)
        {
            GridBand g = this.bandedGridView1.Bands.AddBand(name);
            g.Caption = captionName;
            g.Name = name;
            g.OptionsBand.ShowCaption = true;
            return g;
        }

        /// <summary>
        /// Builds the table behind the grid from order and oldOrder: one row per label in dicNames,
        /// twelve text columns laid out as two bands, and a group number. While building rows, it
        /// also records which cells can be edited in dicEditInt and which cell holds the pricing
        /// target in dicTarget. It needs oldOrder, which the Load handler loads before the first
        /// call. An order with no sides leaves everything unchanged.
        /// </summary>
        private void setDataTable()
        {
            if (order == null || order.NoSides == null || order.NoSides.Count == 0) return;
            // A fresh table and fresh edit, change and target maps are created on each call, so
            // the cell highlights and editable cells of the previous order are dropped.
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            // Converting again leaves an order the setter already converted as it was. Dates
            // already in yyyy/MM/dd pass through toFormatDate unchanged, and rate scaling only
            // happens while FixedFloating1 still holds an internal code, provided display and
            // internal codes differ.
            order = transferOrder(order);
            NoSideIrsCrs ns = order.NoSides[0];
            NoSideIrsCrs oldns = oldOrder.NoSides[0];
            #region
            dicEditInt = new Dictionary<string, List<string>>();
            dicTarget = new Dictionary<string, string>();
            #endregion
            for (int i = 0; i < columnCount; i++)
            {
                dt.Columns.Add(_name + i, typeof(string));
            }
            dt.Columns.Add(groupName, typeof(string));
            //最初的数据填显区
            #region
            /********数据分类部分***********/
            dicNames = new Dictionary<string, List<string>>();
            // Groups are common basis, underlying, market, NPV and results, in that order. In the
            // underlying group, leg 1's type picks between plain and Empty row variants. A
            // floating leg 1 gets Index, Spreed, Leverage and Reset Freq on the leg 1 side and the
            // coupon on the leg 2 side. A fixed leg 1 gets the coupon on the leg 1 side and the
            // floating fields on the leg 2 side.
            List<string> l = new List<string>();
            l.AddRange(new string[] {colType,colPricingDate });
            dicNames.Add(colCommonBasis, l);
            l = new List<string>();
            l.AddRange(new string[] { colLeg1, colLegType, colNotional, colEffective, colMaturity, colCurrency});
            if (order.NoSides[0].FixedFloating1 == FixedFloating.Floating) {                
                l.AddRange(new string[] { colCouponEmpty, colIndex, colSpreed, colLeverage,
                colResetFreq});
            }else {
                l.AddRange(new string[] { colCoupon, colIndexEmpty, colSpreedEmpty, colLeverageEmpty,
                colResetFreqEmpty});
            }
            l.AddRange(new string[] { colPayFreq, colDayCount, colCalcBasis });
            dicNames.Add(colUnderlying, l);
            l = new List<string>();
            l.AddRange(new string[] { colDFCurve, colFwdCurve });
            dicNames.Add(colMarket, l);
            l = new List<string>();
            l.AddRange(new string[] { colFixedNPV, colFixedAccrued, colFixedPremium, colDvo1  });
            dicNames.Add(colNPV, l);
            l = new List<string>();
            l.AddRange(new string[] { colParCoupon, colPrincipal,colAccrued,colNPV });
            dicNames.Add(colResult, l);
            /***************数据填充部分**********/
            string leg1 = order.NoSides[0].Pair1;
            string leg2 = order.NoSides[0].Pair2;
            // Asks the service for the pair's latest prices each time the table is built.
            PricPo pric = getMidPric(SelectPair);
            // A returned value of 0 is replaced by 4 decimal places.
            dps = IrsCrsBLLService.getDps(SelectPair);
            dps = dps == 0 ? 4 : dps;
            // Group number written into each row's GroupName cell. It goes up once per dicNames
            // key, not once per row, so every row of the first group gets 0, the second group gets
            // 1, and so on up to 4.
            int rowCount = 0;

            foreach (string key in dicNames.Keys)
            {
                foreach (string s in dicNames[key])
                {
                    DataRow dr = dt.NewRow();
                    // Name0 starts as the lookup label. The Empty cases below overwrite it with
                    // the visible label, so later lookups by Name0 in editing, colouring and cal's
                    // Select see Coupon(%), Index, Spreed(bp) and the other plain labels.
                    dr[0] = s;
                    switch (s)
                    {
                        // Cells 1 to 5 form the first band's pair of label/value/extra groups and
                        // cells 7 to 11 repeat that layout for the second band. Name6 and Name9
                        // carry the second band's labels; here the type is read from oldOrder on
                        // the left and from order on the right.
                        case colType:
                            dr[1] = oldOrder.SecurityType;
                            dr[2] = "";
                            dr[3] = colPricingTarget;
                            dr[4] = order.NoSides[0].Leg;
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = order.SecurityType;
                            dr[8] = "";
                            dr[9] = colPricingTarget;
                            dr[10] = order.NoSides[0].Leg;
                            dr[11] = "";
                            break;
                        // Pricing and value dates come from the local clock, with dates written as
                        // yyyy/MM/dd and the time as HH:mm.
                        case colPricingDate:
                            dr[1] = DateTime.Now.ToString("yyyy/MM/dd");
                            dr[2] = DateTime.Now.ToString("HH:mm");
                            dr[3] = colValueDate;
                            dr[4] = DateTime.Now.ToString("yyyy/MM/dd");
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = DateTime.Now.ToString("yyyy/MM/dd");
                            dr[8] = DateTime.Now.ToString("HH:mm");
                            dr[9] = colValueDate;
                            dr[10] = DateTime.Now.ToString("yyyy/MM/dd");
                            dr[11] = "";
                            break;
                        case colPair:
                            if (OpType == 1)
                            {
                                dr[1] = "USD";
                            }
                            else if (OpType == 2)
                            {
                                dr[1] = "USD/CNY";
                            }
                            dr[2] = "";
                            dr[3] = colExchangeRate;
                            dr[4] = pric.Mid.ToString();
                            dr[5] = "";
                            dr[6] = "";
                            if (OpType == 1)
                            {
                                dr[7] = "USD";
                            }
                            else if (OpType == 2)
                            {
                                dr[7] = "USD/CNY";
                            }
                            dr[8] = "";
                            dr[9] = colExchangeRate;
                            dr[10] = pric.Mid.ToString();
                            dr[11] = "";
                            break;
                        // The first band shows each leg's side flipped through getPayReceive, so a
                        // Pay leg shows Receive. The second band shows the order's own PayReceive
                        // values.
                        case colLeg1:
                            string l1 = order.NoSides[0].PayReceive1;
                            string l2 = order.NoSides[0].PayReceive2;
                            l1 = getPayReceive(l1);
                            l2 = getPayReceive(l2);
                            dr[1] = l1;
                            dr[2] = "";
                            dr[3] = colLeg2;
                            dr[4] = l2;
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = order.NoSides[0].PayReceive1;
                            dr[8] = "";
                            dr[9] = colLeg2;
                            dr[10] = order.NoSides[0].PayReceive2;
                            dr[11] = "";
                            break;
                        case colCurrency:
                            dr[1] = order.NoSides[0].Pair1;
                            dr[2] = "";
                            dr[3] = colCurrency;
                            dr[4] = order.NoSides[0].Pair2;
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = order.NoSides[0].Pair1;
                            dr[8] = "";
                            dr[9] = colCurrency;
                            dr[10] = order.NoSides[0].Pair2;
                            dr[11] = "";
                            break;
                        case colLegType:
                            string t1 = order.NoSides[0].FixedFloating1;
                            string t2 = order.NoSides[0].FixedFloating2;
                            dr[1] = t1;
                            dr[2] = "";
                            dr[3] = colLegType;
                            dr[4] = t2;
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = t1;
                            dr[8] = "";
                            dr[9] = colLegType;
                            dr[10] = t2;
                            dr[11] = "";
                            break;
                        // Notionals are shown with two decimals and group separators by toFormat;
                        // for example, 10000000 becomes 10,000,000.00 under a culture that groups
                        // with commas.
                        case colNotional:
                            dr[1] = toFormat(order.NoSides[0].Amount1, 2);
                            dr[2] = "";
                            dr[3] = colNotional;
                            dr[4] = toFormat(order.NoSides[0].Amount2, 2);
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = toFormat(order.NoSides[0].Amount1, 2);
                            dr[8] = "";
                            dr[9] = colNotional;
                            dr[10] = toFormat(order.NoSides[0].Amount2, 2);
                            dr[11] = "";   
                            break;
                        // The tenor goes into the value cell and the date into the extra cell.
                        // gridControl1_Paint leaves these two cells unmerged for Effective and
                        // Maturity rows so both stay visible.
                        case colEffective:
                            dr[1] = order.NoSides[0].EffectiveTenor;
                            dr[2] = toFormatDate(order.NoSides[0].EffectiveDate);
                            dr[3] = colEffective;
                            dr[4] = order.NoSides[0].EffectiveTenor;
                            dr[5] = toFormatDate(order.NoSides[0].EffectiveDate);
                            dr[6] = s;
                            dr[7] = order.NoSides[0].EffectiveTenor;
                            dr[8] = toFormatDate(order.NoSides[0].EffectiveDate);
                            dr[9] = colEffective;
                            dr[10] = order.NoSides[0].EffectiveTenor;
                            dr[11] = toFormatDate(order.NoSides[0].EffectiveDate);
                            break;
                        case colMaturity:
                            dr[1] = order.NoSides[0].EndTenor;
                            dr[2] = toFormatDate(order.NoSides[0].EndDate);
                            dr[3] = colMaturity;
                            dr[4] = order.NoSides[0].EndTenor;
                            dr[5] = toFormatDate(order.NoSides[0].EndDate);
                            dr[6] = s;
                            dr[7] = order.NoSides[0].EndTenor;
                            dr[8] = toFormatDate(order.NoSides[0].EndDate);
                            dr[9] = colMaturity;
                            dr[10] = order.NoSides[0].EndTenor;
                            dr[11] = toFormatDate(order.NoSides[0].EndDate);
                            break;
                        case colPayFreq:
                            string f1 = order.NoSides[0].PayFreq1;
                            string f2 = order.NoSides[0].PayFreq2;
                            dr[1] = f1;
                            dr[2] = "";
                            dr[3] = colPayFreq;
                            dr[4] = f2;
                            dr[5] = "";
                            dr[6] = colPayFreq;
                            dr[7] = f1;
                            dr[8] = "";
                            dr[9] = colPayFreq;
                            dr[10] = f2;
                            dr[11] = "";
                            break;
                        // The first band reads day counts from oldns, the original order's side,
                        // and the second band reads them from the current order.
                        case colDayCount:
                            dr[1] = oldns.DayCov1;
                            dr[2] = "";
                            dr[3] = colDayCount;
                            dr[4] = oldns.DayCov2;
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = order.NoSides[0].DayCov1;
                            dr[8] = "";
                            dr[9] = colDayCount;
                            dr[10] = order.NoSides[0].DayCov2;
                            dr[11] = "";
                            break;
                        // Both bands show only the first calcBasis entry; every other cell of the
                        // row stays empty.
                        case colCalcBasis:
                            dr[1] = calcBasis[0];
                            dr[2] = "";
                            dr[3] = "";
                            dr[4] = "";
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = calcBasis[0];
                            dr[8] = "";
                            dr[9] = "";
                            dr[10] = "";
                            dr[11] = "";
                            break;
                        // Used when leg 1 is fixed. The original coupon goes in Name1 and the
                        // hedge coupon in Name7, and Name7 is registered both as the editable cell
                        // and as the target cell for this row.
                        case colCoupon:
                            dr[1] = oldns.FixedRate.ToString() ?? "";
                            dr[2] = "";
                            dr[3] = colCoupon;
                            dr[4] = "";
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = ns.FixedRate.ToString() ?? "";
                            dr[8] = "";
                            dr[9] = colCoupon;
                            dr[10] = "";
                            dr[11] = "";
                            List<string> l7 = new List<string>();
                            l7.Add("Name7");
                            dicEditInt.Add(colCoupon, l7);
                            dicTarget.Add(colCoupon, "Name7");
                            break;
                        // Used when leg 1 floats. The coupon moves to the leg 2 value cells Name4
                        // and Name10, and no editable or target cell is registered for the row.
                        case colCouponEmpty:
                            dr[0] = colCoupon;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colCoupon;
                            dr[4] = oldns.FixedRate.ToString() ?? "";
                            dr[5] = "";
                            dr[6] = colCoupon;
                            dr[7] = "";
                            dr[8] = "";
                            dr[9] = colCoupon;
                            dr[10] =ns.FixedRate.ToString() ?? "";
                            dr[11] = "";
                            break;
                        // Used when leg 1 floats. The index fills both the value and the extra
                        // cell on the leg 1 side of each band.
                        case colIndex:
                            dr[1] = oldns.Index;
                            dr[2] = oldns.Index;
                            dr[3] = colIndex;
                            dr[4] = "";
                            dr[5] = "";
                            dr[6] = colIndex;
                            dr[7] = ns.Index;
                            dr[8] = ns.Index;
                            dr[9] = colIndex;
                            dr[10] = "";
                            dr[11] = "";

                            break;
                        // Used when leg 1 is fixed. The index fills both the value and the extra
                        // cell on the leg 2 side, and the label is reset to Index.
                        case colIndexEmpty:
                            dr[0] = colIndex;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colIndex;
                            dr[4] = oldns.Index;
                            dr[5] = oldns.Index;
                            dr[6] = colIndex;
                            dr[7] = "";
                            dr[8] = "";
                            dr[9] = colIndex;
                            dr[10] = ns.Index;
                            dr[11] = ns.Index;

                            break;
                        // Spread on the leg 1 side. Name7 becomes editable and the target cell
                        // only when the pricing target is Leg1 and leg 1 floats.
                        case colSpreed:
                            dr[1] = oldns.bps.ToString() ?? "";
                            dr[2] = "";
                            dr[3] = colSpreed;
                            dr[4] = "";
                            dr[5] = "";
                            dr[6] = colSpreed;
                            dr[7] = ns.bps.ToString() ?? "";
                            dr[8] = "";
                            dr[9] = colSpreed;
                            dr[10] = "";
                            dr[11] = "";
                            if (ns.Leg == colLeg1&& ns.FixedFloating1== FixedFloating.Floating)
                            {
                                List<string> lp= new List<string>();
                                lp.Add("Name7");
                                dicEditInt.Add(colSpreed, lp);
                                dicTarget.Add(colSpreed, "Name7");
                            }

                            break;
                        // Spread on the leg 2 side. Name10 becomes editable and the target cell
                        // only when the pricing target is Leg2 and leg 2 floats. It is registered
                        // under the Spreed(bp) key to match the label now in Name0. A table holds
                        // either this row or the plain Spreed row, never both, so the key is added
                        // at most once.
                        case colSpreedEmpty:
                            dr[0] = colSpreed;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colSpreed;
                            dr[4] = oldns.bps.ToString() ?? "";
                            dr[5] = "";
                            dr[6] = colSpreed;
                            dr[7] = "";
                            dr[8] = "";
                            dr[9] = colSpreed;
                            dr[10] = ns.bps.ToString() ?? "";
                            dr[11] = "";
                            if(ns.Leg == colLeg2 && ns.FixedFloating2 == FixedFloating.Floating)
                            {
                                List<string> lp = new List<string>();
                                lp.Add("Name10");
                                dicEditInt.Add(colSpreed, lp);
                                dicTarget.Add(colSpreed, "Name10");
                            }

                            break;
                        // Leverage is always shown as 1 on the leg 1 side of both bands.
                        case colLeverage:
                            dr[1] ="1";
                            dr[2] = "";
                            dr[3] = colLeverage;
                            dr[4] = "";
                            dr[5] = "";
                            dr[6] = colLeverage;
                            dr[7] = "1";
                            dr[8] = "";
                            dr[9] = colLeverage;
                            dr[10] = "";
                            dr[11] = "";
                            break;
                        case colLeverageEmpty:
                            dr[0] = colLeverage;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colLeverage;
                            dr[4] = "1";
                            dr[5] = "";
                            dr[6] = colLeverage;
                            dr[7] = "";
                            dr[8] = "";
                            dr[9] = colLeverage;
                            dr[10] = "1";
                            dr[11] = "";
                            break;
                        // Both bands read the order's single ResetFreq value for the leg 1 side.
                        case colResetFreq:
                            string nf = order.NoSides[0].ResetFreq;
                            dr[1] = nf;
                            dr[2] = "";
                            dr[3] = colResetFreq;
                            dr[4] = "";
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = nf;
                            dr[8] = "";
                            dr[9] = colResetFreq;
                            dr[10] = "";
                            dr[11] = "";
                            break;
                        case colResetFreqEmpty:
                            string ne = order.NoSides[0].ResetFreq;
                            dr[0] = colResetFreq;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colResetFreq;
                            dr[4] = ne;
                            dr[5] = "";
                            dr[6] = colResetFreq;
                            dr[7] = "";
                            dr[8] = "";
                            dr[9] = colResetFreq;
                            dr[10] = ne;
                            dr[11] = "";
                            break;
                        // Each side shows the Mid entry of bidAsk as its direction and a curve
                        // name for leg 1's currency. The second band's four direction and curve
                        // cells (Name7, Name8, Name10 and Name11) are editable. getCurves and
                        // getCurvesfw also refill the curve combos as a side effect.
                        case colDFCurve:
                            dr[0] = s;
                            dr[1] = bidAsk[2];
                            dr[2] = getCurves(leg1);
                            dr[3] = colDFCurve;
                            dr[4] = bidAsk[2];
                            dr[5] = getCurvesfw(leg1);
                            dr[6] = s;
                            dr[7] = bidAsk[2];
                            dr[8] = getCurves(leg1);
                            dr[9] = colDFCurve;
                            dr[10] = bidAsk[2];
                            dr[11] = getCurvesfw(leg1);
                            List<string> l8 = new List<string>();
                            l8.Add("Name7");
                            l8.Add("Name8");
                            l8.Add("Name10");
                            l8.Add("Name11");
                            dicEditInt.Add(colDFCurve, l8);
                            break;
                        // Every curve cell in this row comes from getCurvesfw for leg 1's
                        // currency, with the same four editable cells as the DF Curve row.
                        case colFwdCurve:
                            dr[0] = colFwdCurve;
                            dr[1] = bidAsk[2];
                            dr[2] = getCurvesfw(leg1);
                            dr[3] = colFwdCurve;
                            dr[4] = bidAsk[2];
                            dr[5] = getCurvesfw(leg1);
                            dr[6] = colFwdCurve;
                            dr[7] = bidAsk[2];
                            dr[8] = getCurvesfw(leg1);
                            dr[9] = colFwdCurve;
                            dr[10] = bidAsk[2];
                            dr[11] = getCurvesfw(leg1);
                            List<string> l9 = new List<string>();
                            l9.Add("Name7");
                            l9.Add("Name8");
                            l9.Add("Name10");
                            l9.Add("Name11");
                            dicEditInt.Add(colFwdCurve, l9);
                            break;

                        // The valuation rows from here to Par Coupon and Principal are filled with
                        // constant text. cal only rewrites the Spreed and NPV rows, so these keep
                        // the values set here.
                        case colFixedNPV:
                            dr[0] = colFixedNPV;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colFixedNPV;
                            dr[4] = "";
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = toFormat(1000000, 2);
                            dr[8] = "";
                            dr[9] = colFloatNPV;
                            dr[10] = toFormat(-1000000, 2);
                            dr[11] = "";
                            
                            break;
                        case colFixedAccrued:
                            dr[0] = colFixedAccrued;
                            dr[1] = "";
                            dr[2] = "";
                            dr[3] = colFixedAccrued;
                            dr[4] = "";
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = "0";
                            dr[8] = "";
                            dr[9] = colFloatAccrued;
                            dr[10] = "0";
                            dr[11] = "";
                            break;
                        case colAccrued:
                            dr[0] = colAccrued;
                            dr[1] = "0";
                            dr[2] = "";
                            dr[3] = "";
                            dr[4] = "";
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = "0";
                            dr[8] = "";
                            dr[9] = "";
                            dr[10] = "";
                            dr[11] = "";
                            break;
                        case colFixedPremium:
                            dr[0] = colFixedPremium;
                            dr[1] = "100";
                            dr[2] = "";
                            dr[3] = colFixedPremium;
                            dr[4] = "-100";
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = "100";
                            dr[8] = "";
                            dr[9] = colFloatPremium;
                            dr[10] = "-100";
                            dr[11] = "";
                            break;
                        case colDvo1:
                            dr[0] = colDvo1;
                            dr[1] = "5331";
                            dr[2] = "";
                            dr[3] = colDvo1;
                            dr[4] = "-255";
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = "5331";
                            dr[8] = "";
                            dr[9] = colDvo1;
                            dr[10] = "-255";
                            dr[11] = "";
                            break;
                        case colParCoupon:
                            dr[0] = colParCoupon;
                            dr[1] = "1.53";
                            dr[2] = "";
                            dr[3] = colPremium;
                            dr[4] = "60";
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = "1.53";
                            dr[8] = "";
                            dr[9] = colPremium;
                            dr[10] = "60";
                            dr[11] = "";                            
                            break;
                        case colPrincipal:
                            dr[0] = colPrincipal;
                            dr[1] = "0";
                            dr[2] = "";
                            dr[3] = colBPValue;
                            dr[4] = "60";
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = "0";
                            dr[8] = "";
                            dr[9] = colBPValue;
                            dr[10] = "60";
                            dr[11] = "";
                            break;
                        // Name7 shows order.Price rounded to four places, for example 12.345678
                        // becomes 12.3457, or 0 when the price is missing or cannot be parsed. The
                        // cell becomes editable and the target only when the pricing target leg is
                        // fixed; otherwise cal writes the computed NPV into it.
                        case colNPV:
                            dr[0] = colNPV;
                            dr[1] = "0";
                            dr[2] = "";
                            dr[3] = "";
                            dr[4] = "";
                            dr[5] = "";
                            dr[6] = s;
                            dr[7] = toDec(order.Price) == 0 ? "0" : toDec(order.Price, 4).ToString() ?? "";
                            dr[8] = "";
                            dr[9] = "";
                            dr[10] = "";
                            dr[11] = "";
                            List<string> l10 = new List<string>();
                            if ((ns.Leg == colLeg1 && ns.FixedFloating1 == FixedFloating.Fixed) ||
                               (ns.Leg == colLeg2 && ns.FixedFloating2 == FixedFloating.Fixed))
                            {
                                l10.Add("Name7");
                                dicEditInt.Add(colNPV, l10);
                                dicTarget.Add(colNPV, "Name7");
                            }  
                            break;
                    }
                    // Column 12 is GroupName; each row gets the number of the group it belongs to
                    // from rowCount.
                    dr[columnCount] = rowCount;
                    dt.Rows.Add(dr);
                }
                rowCount++;
            }
            #endregion
            // Rebinding, refreshing and expanding all groups makes every row visible right after a
            // rebuild.
            this.gridControl1.DataSource = dt;
            this.gridControl1.RefreshDataSource();
            bandedGridView1.ExpandAllGroups();
        }

        /// <summary>
        /// Creates the three combo editors, fills the bid/ask one from bidAsk, and registers all
        /// three with the grid. It then closes the BeginInit calls opened by CreateReposComboBox.
        /// The curve combos start empty and are filled by getCurves and getCurvesfw.
        /// </summary>
        private void InitControl()
        {
            ricobCurve = CreateReposComboBox("ricobCurve");
            ricobFWCurve = CreateReposComboBox("ricobFWCurve");
            ricobBidAsk = CreateReposComboBox("ricobBidAsk");
            ricobBidAsk.Items.AddRange(bidAsk);
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
                    ricobCurve,ricobFWCurve,ricobBidAsk });
            this.ricobCurve.EndInit();
            this.ricobFWCurve.EndInit();
            this.ricobBidAsk.EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Creates the designer controls, then the grid editors, then a CashFlowUI set up for IRS
        /// inside the Cashflow tab, which cal later feeds with results. Grid setup and data loading
        /// wait for the Load event, which reads the order the InquiryOrder setter supplies.
        /// </summary>
        public MIrsCrsHedgeUI()
        {
            InitializeComponent();
            InitControl();
            cashFlowUI = new CashFlowUI();
            cashFlowUI.Dock = DockStyle.Fill;
            cashFlowUI.OptionType = "IRS";
            cashFlowUI.InitInterface();
            this.xtpCashflow.Controls.Add(cashFlowUI);
            this.Load += MIrsCrsHedgeUI_Load;
        }

        /// <summary>
        /// Takes the server-adjusted current date as a yyyyMMdd integer and asks the service to
        /// advance it by the tenor for the given currency, with dots in the currency text turned
        /// into slashes. The resulting date is returned as yyyy/MM/dd text.
        /// </summary>
        public virtual string calValueDate(string tenor,string ccy)
        {
            string a = "";
            DateTime dt = DBTime;
            int t = 0;
            // An eight-digit yyyyMMdd number fits in an int, so the parse succeeds for any
            // DateTime.
            int.TryParse(dt.ToString("yyyyMMdd"), out t);
            dt =IrsCrsBLLService.AdvanceDateSimple(ccy.Replace(".","/"), t, tenor);
            a = dt.ToString("yyyy/MM/dd");
            return a;
        }
        /// <summary>
        /// Runs when the control loads. It wires the grid events and builds the columns, then loads
        /// the original order by the current order's FatherExecId and converts it, and finally
        /// builds the table and the painter. The InquiryOrder setter must already have run, because
        /// order is dereferenced here. Setting Orderload to false stops later setter calls from
        /// reloading the lookup tables.
        /// </summary>
        private void MIrsCrsHedgeUI_Load(object sender, EventArgs e)
        {

            // Handlers are attached only once the control loads. CustomDrawCell, CellValueChanged
            // and isEditBool index dt directly and expect setDataTable to have built it.
            this.bandedGridView1.CustomRowCellEdit += bandedGridView1_CustomRowCellEdit;
            this.gridControl1.Paint += gridControl1_Paint;
            this.bandedGridView1.Click += bandedGridView1_Click;
            this.bandedGridView1.FocusedColumnChanged += bandedGridView1_FocusedColumnChanged;
            this.bandedGridView1.FocusedRowChanged += bandedGridView1_FocusedRowChanged;
            this.bandedGridView1.CustomDrawGroupRow += bandedGridView1_CustomDrawGroupRow;
            this.bandedGridView1.CellValueChanged += bandedGridView1_CellValueChanged;
            this.bandedGridView1.CustomDrawCell += bandedGridView1_CustomDrawCell;
            this.bandedGridView1.ValidatingEditor += bandedGridView1_ValidatingEditor;

            SelectPair = "USD/CNY";
            Orderload = false;
            setBandedGridColumn();
            // The original order is fetched by the FatherExecId of the order the setter supplied,
            // then converted into display form like the hedge order.
            this.oldOrder=this.IrsCrsBLLService.selectOriginalOrder(this.order.FatherExecId);
            this.oldOrder = transferOrder(oldOrder);
            setDataTable();
            this.bandedGridView1.BestFitColumns();
            this.myGridPainter = new MyGridPainter(bandedGridView1);
            // Only the held order's type changes here; the SecurityType property still reports
            // IRSHedge to the host.
            this.order.SecurityType = "IRS";
        }
        /// <summary>
        /// Loads each choice list from the service and fills the two-way maps, the frequency order
        /// map and the curve groups. It must run before transferOrder, ChangedOrder or getCurves
        /// are used, since those read what it fills. The InquiryOrder setter calls it while
        /// Orderload is still true.
        /// </summary>
        private void init()
        {
            List<Adbchoicesvalues> l0 = IrsCrsBLLService.GetAdbchoicesvalues("NominalExchange");
            List<Adbchoicesvalues> l1 = IrsCrsBLLService.GetAdbchoicesvalues("Frequency");
            List<Adbchoicesvalues> l2 = IrsCrsBLLService.GetAdbchoicesvalues("Basis");
            List<Adbchoicesvalues> l4 = IrsCrsBLLService.GetAdbchoicesvalues("FixedFloating");
            List<Adbchoicesvalues> l5 = IrsCrsBLLService.GetAdbchoicesvalues("requestforquote");
            List<Adbchoicesvalues> l6 = IrsCrsBLLService.GetAdbchoicesvalues("PayReceive");
            List<Adbchoicesvalues> l7= IrsCrsBLLService.GetAdbchoicesvalues("FixingRule");
            
            #region 其他已取消字段（参照申明）
            dicVolsurface = new Dictionary<string, List<Curves>>();
            List<Curves> curves = IrsCrsBLLService.selectCurves();
            List<Adbchoicesvalues> adb = IrsCrsBLLService.GetAdbchoicesvalues("Frequency");
            this.curvesList = IrsCrsBLLService.selectCurves();
            // Maps each frequency display name to its choice order. The ContainsKey check stops a
            // repeated name from throwing, so the first occurrence wins.
            foreach(Adbchoicesvalues a in adb)
            {
                if (!dicFreq.ContainsKey(a.Itemdisplayname)) dicFreq.Add(a.Itemdisplayname, Convert.ToInt32(a.Choiceorder));
            }

            string pair = "";
            // Groups curves by currency while keeping the service's order within each group. The
            // first curve returned for a currency is therefore the default that getCurves shows.
            foreach (Curves c in curves)
            {
                pair = c.Currencies;
                if (dicVolsurface.ContainsKey(pair))
                {
                    dicVolsurface[pair].Add(c);
                }
                else
                {
                    List<Curves> ls = new List<Curves>();
                    ls.Add(c);
                    dicVolsurface.Add(pair, ls);
                }
            }
            #endregion
            addDic(dicNominalExchange, l0);
            addDic(dicFrequency, l1);
            addDic(dicDayCov, l2);
            addDic(dicrequestforquote, l5);
            addDic(dicPayReceive, l6);
            addDic(dicFixdFloat, l4);
            addDic(dicFixingRule, l7);
        }
        
        #endregion
        #region IMakPanel 实现

        /// <summary>
        /// Type reported to the host panel, which is separate from the IRS type written onto the
        /// order itself.
        /// </summary>
        public string SecurityType
        {
            get { return "IRSHedge"; }
        }

        /// <summary>
        /// UI作为订单查看类型 取订单类型
        /// </summary>
        public IInquiryOrder InquiryOrder
        {
            // Marks the order as IRS and converts it in place back to internal codes. Dates lose
            // their separators and rates are divided back, so 2.5 becomes 0.025 and 25 bp becomes
            // 0.0025. Afterwards the control's own order field refers to that same converted
            // object.
            get
            {
                this.order.SecurityType = "IRS";
                order = ChangedOrder(order);//将数据转换为fix标签内容
                return order;
            }
            // The order of steps matters. init fills the maps before transferOrder reads them, and
            // targetKey is set before the table is rebuilt so the next draw colours the right
            // cell. The curve directions and names are set before cal(0) builds the pricing
            // argument. The value must be an IrsCrsOrder with at least one side, since the cast
            // result is used directly.
            set
            {
                if (Orderload)
                {
                    init();
                }
                order = value as IrsCrsOrder;//强制转换类型
                order = transferOrder(order);//将fix标签内容转换为界面数据
                targetKey = isTargetColor(order.NoSides[0]);
                IrsCrsOrder io = (IrsCrsOrder) order.Clone();
                initSummary(io);//修改摘要内容
                // On the first call dt is still null and the Load handler builds the table; later
                // calls rebuild it for the new order.
                if (dt != null)
                {
                    setDataTable();//修改dt中的数据
                }
                // Every curve direction starts at the Mid entry of bidAsk, which getDealDirection
                // turns into BID_ASK, and every curve name starts at the first curve for leg 1's
                // currency.
                this.order.NoSides[0].Leg2FwdCurveDir=this.order.NoSides[0].Leg2DfCurveDir=this.order.NoSides[0].Leg1FwdCurveDir   
                    = this.order.NoSides[0].Leg1DfCurveDir=getDealDirection(bidAsk[2]);
                this.order.NoSides[0].Leg2DfCurve=this.order.NoSides[0].Leg2FwdCurve=getCurves(order.NoSides[0].Pair1);
                this.order.NoSides[0].Leg1FwdCurve =this.order.NoSides[0].Leg1DfCurve=this.order.NoSides[0].Leg2DfCurve;
                // Target 0 prices without solving; the NPV cell is filled only when the pricing
                // target leg floats.
                cal(0);
                changeTitle();
            }
        }

        /// <summary>
        /// Returns the flag it is given unchanged.
        /// </summary>
        public bool ValidateValues(bool flag)
        {             
            return flag;
        }

        public void SetEnable(bool flag)
        {

        }

        public event Brivalin.DalreTor.Plugin.Trading.Order.ChangedStrDel ChangeTitle;
        /// <summary>
        /// Stays null until the InquiryOrder setter calls initSummary.
        /// </summary>
        private IList<SummaryRow> _dealSummary = null;
        public IList<SummaryRow> DealSummary
        {
            get { return _dealSummary; }
        }

        private void initSummary(IrsCrsOrder ic)
        {
            NoSideIrsCrs ns = ic.NoSides[0];
            _dealSummary = new List<SummaryRow>();
            _dealSummary.Add(new SummaryRow("Client:", ic.TakerID));
            _dealSummary.Add(new SummaryRow("Client Group:", ic.TakerGroup));
            // Trader name and group come from the logged-in user rather than from the order.
            _dealSummary.Add(new SummaryRow("Trader:", LocalEnv.UserInfo.UserName));
            _dealSummary.Add(new SummaryRow("Trader Group:", LocalEnv.UserInfo.GroupName));
            _dealSummary.Add(new SummaryRow("", ""));
            _dealSummary.Add(new SummaryRow(colPricingTarget, ns.Leg));
            string l1 = getPayReceive(ns.PayReceive1);
            _dealSummary.Add(new SummaryRow(colLeg1, l1));
            _dealSummary.Add(new SummaryRow(colLegType, ns.FixedFloating1));
            _dealSummary.Add(new SummaryRow(colNotional, toFormat(ns.Amount1, 2)));
            _dealSummary.Add(new SummaryRow(colEffective, toFormatDate(ns.EffectiveDate)));
            _dealSummary.Add(new SummaryRow(colMaturity, toFormatDate(ns.EndDate)));
            _dealSummary.Add(new SummaryRow(colCurrency, ns.Pair1));
            if (order.NoSides[0].FixedFloating1 == FixedFloating.Floating)
            {
                _dealSummary.Add(new SummaryRow(colIndex, ns.Index));
                _dealSummary.Add(new SummaryRow(colSpreed, toDouble(ns.bps, 4).ToString() ?? ""));
                _dealSummary.Add(new SummaryRow(colResetFreq, ns.ResetFreq));
            }
            else
            {
                _dealSummary.Add(new SummaryRow(colCoupon,toDouble(ns.FixedRate,4).ToString()??""));
            }
            _dealSummary.Add(new SummaryRow(colPayFreq, ns.PayFreq1));
            _dealSummary.Add(new SummaryRow(colDayCount, ns.DayCov1));
            _dealSummary.Add(new SummaryRow("", ""));

            string l2 = getPayReceive(ns.PayReceive2);
            _dealSummary.Add(new SummaryRow(colLeg2, l2));
            _dealSummary.Add(new SummaryRow(colLegType, ns.FixedFloating2));
            _dealSummary.Add(new SummaryRow(colNotional, toFormat(ns.Amount2, 2)));
            _dealSummary.Add(new SummaryRow(colEffective, toFormatDate(ns.EffectiveDate)));
            _dealSummary.Add(new SummaryRow(colMaturity, toFormatDate(ns.EndDate)));
            _dealSummary.Add(new SummaryRow(colCurrency, ns.Pair2));
            if (order.NoSides[0].FixedFloating2 == FixedFloating.Floating)
            {
                _dealSummary.Add(new SummaryRow(colIndex, ns.Index));
                _dealSummary.Add(new SummaryRow(colSpreed, toDouble(ns.bps, 4).ToString() ?? ""));
                _dealSummary.Add(new SummaryRow(colResetFreq, ns.ResetFreq));
            }
            else
            {
                _dealSummary.Add(new SummaryRow(colCoupon, toDouble(ns.FixedRate, 4).ToString() ?? ""));
            }
            _dealSummary.Add(new SummaryRow(colPayFreq, ns.PayFreq2));
            _dealSummary.Add(new SummaryRow(colDayCount, ns.DayCov2));
        }

        public void Lastest()
        {
        }
        public void changeTitlePrice()
        {

        }

        int orderHeight;
        public int OrderHeight
        {
            get { return orderHeight; }
            set { orderHeight = value; }
        }
        int orderWidth;
        public int OrderWidth
        {
            get { return orderWidth; }
            set { orderWidth = value; }
        }

        #endregion
        #region 控件响应
        /// <summary>
        /// Chooses the editor for cells of the curve rows. For each band it reads the band's two
        /// label cells. When the cell being drawn is that band's value column, a DF Curve or Fwd
        /// Curve label selects the bid/ask combo; for the extra column it selects the matching
        /// curve combo. Cells without a match keep the column's default editor.
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.RowHandle < 0) return;
            if (dt == null) return;
            if (e.RowHandle > dt.Rows.Count) return;
            int dataIndex = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            int count = this.bandedGridView1.Bands.Count;
            for (int i = 0; i < count; i++)
            {
                DataRow dr = dt.Rows[dataIndex];
                GridBand band = this.bandedGridView1.Bands[i];
                string name0 = band.Columns[0].FieldName;
                name0 = dr[name0]?.ToString() ?? "";
                string LeftBidAsk = band.Columns[1].FieldName;
                string LeftCurve = band.Columns[2].FieldName;
                string name3 = band.Columns[3].FieldName;
                name3 = dr[name3]?.ToString() ?? "";
                string RightBidAsk = band.Columns[4].FieldName;
                string RightCurve = band.Columns[5].FieldName;
                if (e.Column.FieldName == LeftBidAsk)
                {
                    switch (name0)
                    {
                        case colDFCurve:                          
                        case colFwdCurve:
                            e.RepositoryItem = ricobBidAsk;
                            break;
                    }
                }
                if (e.Column.FieldName == LeftCurve)
                {
                    switch (name0)
                    {
                        case colDFCurve:
                            e.RepositoryItem = ricobCurve;
                            break;
                        case colFwdCurve:
                            e.RepositoryItem = ricobFWCurve;
                            break;
                    }
                }
                if (e.Column.FieldName == RightBidAsk)
                {
                    switch (name3)
                    {
                        case colDFCurve:
                        case colFwdCurve:
                            e.RepositoryItem = ricobBidAsk;
                            break;
                    }
                }
                if (e.Column.FieldName == RightCurve)
                {
                    switch (name3)
                    {
                        case colFwdCurve:
                            e.RepositoryItem = ricobFWCurve;
                            break;
                        case colDFCurve:
                            e.RepositoryItem = ricobCurve;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Written by ValidatingEditor and read by CellValueChanged; false makes the next value
        /// change skip updating the order.
        /// </summary>
        private bool formatStatus = true;
        private int rowHandle = -1;

        /// <summary>
        /// Checks typed text in Spreed and NPV rows against a signed number pattern with up to ten
        /// integer digits and four decimals. For example, -12.3456 passes, while 12.34567 and 1e5
        /// fail; empty text also matches. The result is only stored in formatStatus and the edit is
        /// not refused, so failing text still reaches the cell, but CellValueChanged then leaves
        /// the order alone. Other rows always pass.
        /// </summary>
        private void bandedGridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            formatStatus = false;
            // The row comes from the first selected row, converted from a grid handle to its index
            // in dt.
            int selectIndex = this.bandedGridView1.GetSelectedRows()[0];
            selectIndex = this.bandedGridView1.GetDataSourceRowIndex(selectIndex);
            string name0 = this.dt.Rows[selectIndex]["Name0"]?.ToString() ?? "";
            string content = e.Value?.ToString() ?? "";
            GridColumn column = this.bandedGridView1.FocusedColumn;

            switch (name0)
            {
                case colSpreed:
                case colNPV:
                    Regex rx = new Regex(@"^[-/+]{0,1}(\d){0,10}(\.\d{0,4}){0,1}$");
                    if (!rx.IsMatch(content))
                    {
                        formatStatus = false;
                    }
                    else
                    {
                        formatStatus = true;
                    }
                    break;
                default:
                    formatStatus = true;
                    break;
            }
        }

        /// <summary>
        /// Colours cells while they are drawn. Cells listed in dicCellChanged for the row's label
        /// get the changed-cell colours. In the row named by targetKey, the column listed in
        /// dicTarget gets the target colours. The target colours are applied second, so they win
        /// when a changed cell is also the target cell.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;
            int dataIndex = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            // The lower-case name still finds Name0, because looking up a DataRow column by name
            // falls back to a case-insensitive match.
            string name0 = dt.Rows[dataIndex]["name0"]?.ToString() ?? "";
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(name0))
                {
                    foreach (string s in dicCellChanged[name0])
                    {
                        if (e.Column.FieldName == s)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }
            }
            if (targetKey != null && targetKey.Equals(name0) && dicTarget.ContainsKey(name0))
            {
                if (e.Column.FieldName.Equals(dicTarget[name0]))
                {
                    e.Appearance.BackColor = Color.FromArgb(255, 255, 128);
                    e.Appearance.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// After an accepted edit, records the cell for highlighting and pushes the value into the
        /// held order. A Spreed edit sets both order.Price and bps, and an NPV edit sets
        /// order.Price; both then price with cal(0). Curve edits are routed by column suffix: 7 and
        /// 8 are leg 1's direction and curve, 10 and 11 are leg 2's. Each is followed by cal(-1)
        /// and a refresh so the solved values written into dt appear.
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if(e.RowHandle<0) return;
            if(!formatStatus) return;
            int dataIndex = this.bandedGridView1.GetDataSourceRowIndex(e.RowHandle);
            string name0 = dt.Rows[dataIndex]["name0"].ToString();
            // Each column is recorded once per label, so repeated edits of the same cell do not
            // grow the list.
            if (dicCellChanged.ContainsKey(name0))
            {
                List<string> ls = dicCellChanged[name0];
                if (!ls.Contains(e.Column.FieldName))
                {
                    ls.Add(e.Column.FieldName);
                }
            }
            else
            {
                List<string> ls = new List<string>();
                ls.Add(e.Column.FieldName);
                dicCellChanged.Add(name0, ls);
            }
            // The highlight is recorded even when there is no order to update.
            if (this.order == null) return;
            NoSideIrsCrs side = this.order.NoSides[0];
            switch (name0)
            {
                case colSpreed:
                    order.Price = e.Value?.ToString() ?? "";
                    order.NoSides[0].bps = toDec(e.Value);
                    cal(0);
                    break;
                case colNPV:
                    order.Price = e.Value?.ToString() ?? "";
                    cal(0);
                    break;
                case colDFCurve:
                    // Name7 is the only data column ending in 7, and Name11 ends in 1, so the
                    // suffix tests cannot confuse the four editable curve columns.
                    if (e.Column.FieldName.EndsWith("7"))
                    {
                        side.Leg1DfCurveDir = getDealDirection(e.Value?.ToString() ?? "");
                        cal(-1);
                        gridControl1.RefreshDataSource();

                    }
                    else if (e.Column.FieldName.EndsWith("8"))
                    {
                        side.Leg1DfCurve = e.Value?.ToString() ?? "";
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    else if (e.Column.FieldName.EndsWith("10"))
                    {
                        side.Leg2DfCurveDir = getDealDirection(e.Value?.ToString() ?? "");
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    else if (e.Column.FieldName.EndsWith("11"))
                    {
                        side.Leg2DfCurve = e.Value?.ToString() ?? "";
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    break;
                case colFwdCurve:
                    if (e.Column.FieldName.EndsWith("7"))
                    {
                        side.Leg1FwdCurveDir = getDealDirection(e.Value?.ToString() ?? "");
                        cal(-1);
                        gridControl1.RefreshDataSource();

                    }
                    else if (e.Column.FieldName.EndsWith("8"))
                    {
                        side.Leg1FwdCurve = e.Value?.ToString() ?? "";
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    else if (e.Column.FieldName.EndsWith("10"))
                    {
                        side.Leg2FwdCurveDir = getDealDirection(e.Value?.ToString() ?? "");
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    else if (e.Column.FieldName.EndsWith("11"))
                    {
                        side.Leg2FwdCurve = e.Value?.ToString() ?? "";
                        cal(-1);
                        gridControl1.RefreshDataSource();
                    }
                    break;
            }
        }

        /// <summary>
        /// Replaces each group row's text, which is the number setDataTable stored in GroupName,
        /// with its label: 0 common basis, 1 underlying, 2 market, 3 NPV, 4 results. These numbers
        /// follow the insertion order of dicNames, so reordering that dictionary means updating
        /// this mapping.
        /// </summary>
        private void bandedGridView1_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (info != null)
            {
                string value = info.EditValue.ToString();
                switch (value)
                {
                    case "0":
                        info.GroupText = colCommonBasis;
                        break;
                    case "1":
                        info.GroupText = colUnderlying;
                        break;
                    case "2":
                        info.GroupText = colMarket;
                        break;
                    case "3":
                        info.GroupText = colNPV;
                        break;
                    case "4":
                        info.GroupText = colResult;
                        break;
                }
            }
        }

        /// <summary>
        /// Moving to another row turns editing off for the column that is focused when the event
        /// fires.
        /// </summary>
        private void bandedGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            EndEditing();
        }

        /// <summary>
        /// Turns editing off for whichever column is focused when the event fires; a later click
        /// can turn it back on through BeginEditing if the cell is listed.
        /// </summary>
        private void bandedGridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            EndEditing();
        }

        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }

        /// <summary>
        /// Grid cells stay read-only until clicked. A click on a cell that dicEditInt lists for its
        /// row switches that column to editable and shows the focused cell, and EndEditing switches
        /// it back when focus moves. Because AllowEdit applies to a whole column, this toggling is
        /// what limits editing to the listed cells.
        /// </summary>
        private void BeginEditing()
        {
            if (this.bandedGridView1.GetSelectedRows().Count() <= 0) return;

            GridColumn column = this.bandedGridView1.FocusedColumn;
            if (column != null)
            {
                int rowIndex = this.bandedGridView1.GetSelectedRows()[0];
                rowIndex = this.bandedGridView1.GetDataSourceRowIndex(rowIndex);
                this.rowHandle = rowIndex;
                if (isEditBool(this.rowHandle, column))
                {
                    column.OptionsColumn.AllowEdit = true;
                    this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                }
            }
        }

        /// <summary>
        /// Locks the focused column again and redraws the cell, using the data-source index of the
        /// selected row. rowHandle holds that index only for the redraw and is reset to -1
        /// afterwards. The loop only confirms that the focused column belongs to this view before
        /// acting.
        /// </summary>
        private void EndEditing()
        {
            GridColumn column = this.bandedGridView1.FocusedColumn;
            if (column == null) return;
            if (this.bandedGridView1.GetSelectedRows().Length != 0)
            {
                int count = this.bandedGridView1.Columns.Count;
                foreach (BandedGridColumn c in this.bandedGridView1.Columns)
                {
                    if (c == column)
                    {
                        column.OptionsColumn.AllowEdit = false;
                        this.bandedGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
                        int rowIndex = this.bandedGridView1.GetSelectedRows()[0];
                        rowIndex = this.bandedGridView1.GetDataSourceRowIndex(rowIndex);
                        this.rowHandle = rowIndex;
                        this.bandedGridView1.RefreshRowCell(this.rowHandle, column);
                        this.rowHandle = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Tells whether column gc may be edited in the row at this dt index. It looks the row up
        /// by its Name0 label and, only when that label has no entry, by its Name3 label. For
        /// example, in a Spreed(bp) row where leg 1 floats and Leg1 is the target, only Name7
        /// returns true.
        /// </summary>
        private bool isEditBool(int RowHandle, GridColumn gc)
        {

            bool flag = false;
            DataRow dr = dt.Rows[RowHandle];
            string name0 = dr["Name0"]?.ToString() ?? "";
            if (dicEditInt.ContainsKey(name0))
            {
                List<string> ls = dicEditInt[name0];
                foreach (string s in ls)
                {
                    if (gc == this.bandedGridView1.Columns[s])
                    {
                        flag = true;
                        return flag;
                    }
                }
            }
            else
            {
                name0 = dr["Name3"]?.ToString() ?? "";
                if (dicEditInt.ContainsKey(name0))
                {
                    List<string> ls = dicEditInt[name0];
                    foreach (string s in ls)
                    {
                        if (gc == this.bandedGridView1.Columns[s])
                        {
                            flag = true;
                            return flag;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Draws each band's value and extra cells as one merged cell, except in rows whose labels
        /// appear in the conditions below, where the two cells are drawn separately. It walks dt in
        /// table order and maps each index to a grid handle. It does nothing until the painter
        /// exists and at least one band is present.
        /// </summary>
        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            if (myGridPainter == null) return;
            if (this.bandedGridView1.Bands == null || this.bandedGridView1.Bands.Count == 0) return;
            int rowIndex = 0;
            foreach (DataRow dr in dt.Rows)
            {
                string name0 = dr["Name0"].ToString();
                string name3 = dr["Name3"].ToString();
                int handle = this.bandedGridView1.GetRowHandle(rowIndex);
                int bandCount = this.bandedGridView1.Bands.Count;
                for (int k = 0; k < bandCount; k++)
                {
                    // The left pair (Name1/Name2, and Name7/Name8 in the second band) stays
                    // unmerged for Effective, Maturity, DF Curve, Pricing Date, Fwd Curve and Vol
                    // Cube labels in Name0.
                    if (!colEffective.Equals(name0) && !colMaturity.Equals(name0) && !colDFCurve.Equals(name0)
                        && !colPricingDate.Equals(name0) && !colFwdCurve.Equals(name0) && !colVolCube.Equals(name0))
                    {
                        MyMergedCell leftCell = new MyMergedCell(handle, this.bandedGridView1.Bands[k].Columns[1], this.bandedGridView1.Bands[k].Columns[2]);
                        myGridPainter.DrawMergedCell(leftCell, e);
                    }
                    // The right pair stays unmerged for DF Curve, Effective, Vol Cube and Maturity
                    // labels in Name0, and for a Fwd Curve label in Name3.
                    if (!colDFCurve.Equals(name0) && !colEffective.Equals(name0) && !colFwdCurve.Equals(name3)
                        && !colVolCube.Equals(name0) && !colMaturity.Equals(name0))
                    {
                        MyMergedCell rightCell = new MyMergedCell(handle, this.bandedGridView1.Bands[k].Columns[4], this.bandedGridView1.Bands[k].Columns[5]);
                        myGridPainter.DrawMergedCell(rightCell, e);
                    }
                }
                rowIndex++;
            }
        }
        #endregion
        #region 获取 汇率图片
        /// <summary>
        /// Requests the pair's latest prices. The B entry becomes the bid and the S entry the ask,
        /// each rounded to four places, and the mid is half the sum of all entries' prices. With
        /// one bid at 7.1000 and one ask at 7.1020, the sum 14.2020 halves to 7.1010. When no price
        /// comes back or the sum is not positive, Mid keeps its default.
        /// </summary>
        public virtual PricPo getMidPric(String CurrencyPair)
        {
            double total = 0;
            PricPo pt = new PricPo();
            string date = DateTime.Now.ToString("yyy/MM/dd");
            PriceParas pricpara = toPric(date, CurrencyPair);
            Ats.Model.Pricing.OfrRate or = IrsCrsBLLService.GetNewPrice(pricpara);
            if (or != null)
            {
                List<Ats.Model.Pricing.MDEntrie> ofrList2 = or.NOMDEntries;
                foreach (Ats.Model.Pricing.MDEntrie o in ofrList2)
                {
                    total += (double)o.Ofr_Prc.Value;
                    if (o.BySlDrc_Cd == "B")
                    {
                        pt.Bid= Math.Round((double)o.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                    else if (o.BySlDrc_Cd == "S")
                    {
                        pt.Ask=Math.Round((double)o.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                }
                if (total > 0)
                {
                    total = Math.Round(total / 2, 4, MidpointRounding.AwayFromZero);
                    pt.Mid = total;
                }
            }
            return pt;
        }
        /// <summary>
        /// Builds the price request. The date loses its slashes and dashes, the pair becomes the
        /// symbol and caching is switched on. User group, role and location come from the logged-in
        /// user and local settings.
        /// </summary>
        private PriceParas toPric(string date, string CurrencyPair)
        {
            PriceParas m = new PriceParas();
            m.Date = date.Replace("/", "").Replace("-", "");
            m.Instrument = "1";
            m.Symbol = CurrencyPair;
            m.IsCache = true;
            m.Type = "01";
            m.UserGroup = LocalEnv.UserInfo.GroupName;
            m.UserLocation = LocalParams.LOCATION_PARAM;
            m.UserRole = LocalEnv.UserInfo.RoleName;
            return m;
        }
        #endregion
        #region 字段操作
        /// <summary>
        /// Parses any object's text and rounds half away from zero to len places, so 2.5 with len 0
        /// gives 3 and -2.5 gives -3. Text that cannot be parsed, null, or NaN gives 0.
        /// </summary>
        private double toDouble(object o, int len)
        {
            double d = 0;
            double.TryParse(o?.ToString() ?? "", out d);
            if (double.IsNaN(d)) return 0;
            return Math.Round(d, len, MidpointRounding.AwayFromZero);
        }
        private string toStr(object o, int len)
        {
            double d = 0;
            double.TryParse(o?.ToString() ?? "", out d);
            if (double.IsNaN(d)) return "0";
            d = Math.Round(d, len, MidpointRounding.AwayFromZero);
            return d.ToString("f" + len);
        }
        /// <summary>
        /// Rounds to len places and formats with the current culture's group separators. Text that
        /// cannot be parsed formats as zero, for example 0.00 with len 2.
        /// </summary>
        private string toFormat(object o, int len)
        {
            double d = 0;
            double.TryParse(o?.ToString() ?? "", out d);
            d = Math.Round(d, len, MidpointRounding.AwayFromZero);
            return string.Format("{0:N" + len + "}", d);
        }

        /// <summary>
        /// Turns yyyyMMdd text into yyyy/MM/dd and returns anything else unchanged, including null
        /// and text that already has slashes, so applying it twice gives the same result as
        /// applying it once.
        /// </summary>
        private string toFormatDate(string date)
        {
            try
            {
                DateTime dt = DateTime.Now;
                if (DateTime.TryParseExact(date, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                {
                    date = dt.ToString("yyyy/MM/dd");
                }
            }
            catch (Exception)
            {
            }

            return date;
        }
        /// <summary>
        /// Strips slashes and dashes and keeps the first eight characters, so date text with
        /// separators and a trailing time reduces to its yyyyMMdd digits. Empty, null or unparsable
        /// text gives 0.
        /// </summary>
        private int timeToInt(string time)
        {
            if (!string.IsNullOrEmpty(time))
            {
                if (time.Contains("/")) time = time.Replace("/", "");
                if (time.Contains("-")) time = time.Replace("-", "");
                if (time.Length > 8) time = time.Substring(0, 8);
            }
            int n = 0;
            int.TryParse(time, out n);
            return n;
        }

        /// <summary>
        /// Parses without rounding; text that cannot be parsed, or null, gives 0.
        /// </summary>
        private double toDou(object o)
        {
            double d = 0;
            double.TryParse(o?.ToString() ?? "", out d);
            return d;
        }
        /// <summary>
        /// Decimal parse with half-away-from-zero rounding, exact in base ten, so 12.34565 with len
        /// 4 gives 12.3457. Text that cannot be parsed gives 0.
        /// </summary>
        private decimal toDec(object o, int len)
        {
            decimal d = 0;
            decimal.TryParse(o?.ToString() ?? "", out d);
            d = Math.Round(d, len, MidpointRounding.AwayFromZero);
            return d;
        }
        /// <summary>
        /// Decimal parse without rounding; text that cannot be parsed, or null, gives 0.
        /// </summary>
        private decimal toDec(object o)
        {
            decimal d = 0;
            decimal.TryParse(o?.ToString() ?? "", out d);
            return d;
        }
        /// <summary>
        /// Replaces the combo's items with the short names of the given curves, and re-invokes
        /// itself on the UI thread when called from another thread.
        /// </summary>
        private void setComboxCurves(RepositoryItemComboBox combox, List<Curves> list)
        {
            if (this.InvokeRequired)
            {
                ComboxCurves c = new ComboxCurves(setComboxCurves);
                this.Invoke(c, combox, list);
            }
            else
            {
                combox.Items.Clear();
                foreach (Curves c in list) combox.Items.Add(c.CurvesShortname);
            }
        }
        private delegate void ComboxCurves(RepositoryItemComboBox combox, List<Curves> list);
        /// <summary>
        /// Replaces the combo's items with the given strings, marshalling onto the UI thread first
        /// when needed.
        /// </summary>
        private void setComboxItem(RepositoryItemComboBox combox, List<string> ls)
        {
            if (this.InvokeRequired)
            {
                DelComboxs d = new DelComboxs(setComboxItem);
                this.Invoke(d, combox, ls);
            }
            else
            {
                combox.Items.Clear();
                combox.Items.AddRange(ls);
            }
        }
        private delegate void DelComboxs(RepositoryItemComboBox combox, List<string> ls);

        /// <summary>
        /// Returns the first curve short name for a currency, or empty text when init found no
        /// curves for it. As a side effect it reloads ricobCurve with all of that currency's
        /// curves, so the DF combo lists the currency looked up last. dicVolsurface must already be
        /// built by init.
        /// </summary>
        private string getCurves(string pair)
        {
            if (dicVolsurface.ContainsKey(pair))
            {
                setComboxCurves(ricobCurve, dicVolsurface[pair]);
                return dicVolsurface[pair][0].CurvesShortname;
            }
            else return "";
        }
        /// <summary>
        /// Same lookup as getCurves, but it refills ricobFWCurve, so the forward curve combo lists
        /// the currency looked up last.
        /// </summary>
        private string getCurvesfw(string pair)
        {
            if (dicVolsurface.ContainsKey(pair))
            {
                setComboxCurves(ricobFWCurve, dicVolsurface[pair]);
                return dicVolsurface[pair][0].CurvesShortname;
            }
            else return "";
        }
        /// <summary>
        /// Parameterless delegate used to marshal setBandedGridColumn onto the UI thread.
        /// </summary>
        private delegate void setLeg();
        /// <summary>
        /// 获取支付类型  报买还是报卖
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private DealDirection GetDealDiretion(string str)
        {
            // Maps by position in bidAsk: index 0 gives ASK and index 1 gives BID. Index 2, or
            // text not in the list, gives BID_ASK.
            DealDirection dd = DealDirection.BID_ASK;
            if (bidAsk.IndexOf(str) == 0)
            {
                dd = DealDirection.ASK;
            }
            else if (bidAsk.IndexOf(str) == 1)
            {
                dd = DealDirection.BID;
            }
            else if (bidAsk.IndexOf(str) == 2)
            {
                dd = DealDirection.BID_ASK;
            }
            return dd;
        }

        /// <summary>
        /// Maps combo text to a direction: Bid gives BID, Ask gives ASK, and Mid or any other text,
        /// including null, gives BID_ASK. The setter and CellValueChanged use this method to fill
        /// the curve directions.
        /// </summary>
        private DealDirection getDealDirection(string s)
        {
            DealDirection dd = DealDirection.BID_ASK;
            if (s == bidAsk[0]) dd = DealDirection.BID;
            else if (s == bidAsk[1]) dd = DealDirection.ASK;
            else dd = DealDirection.BID_ASK;
            return dd;
        }

        /// <summary>
        /// Writes the headline into llResultText on the UI thread. It shows both legs' flipped
        /// sides and leg types, then the pricing target leg's notional followed by @ and either its
        /// fixed rate or index+spread. For example, a floating Leg1 target ends with Amount1 @
        /// Index+bps.
        /// </summary>
        private void changeTitle()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple s = new Ats.Foundation.Utils.Simple(changeTitle);
                this.Invoke(s);
            }
            else
            {
                NoSideIrsCrs ns = order.NoSides[0];
                string bp = "";
                if (ns.Leg == colLeg1)
                {
                    bp = ns.Amount1.ToString() ?? "";
                    bp += " @ ";
                    if (ns.FixedFloating1 == FixedFloating.Fixed)
                    {
                        bp += ns.FixedRate.ToString() ;
                    }
                    else
                    {
                        bp = bp + ns.Index + "+" + ns.bps.ToString();
                    }

                }
                else
                {
                    bp = ns.Amount2.ToString() ?? "";
                    bp += " @ ";
                    if (ns.FixedFloating2 == FixedFloating.Fixed)
                    {
                        bp += ns.FixedRate.ToString() ;
                    }
                    else
                    {
                        bp = bp + ns.Index + "+" + ns.bps.ToString();
                    }
                }
                string l1 = ns.PayReceive1;
                string l2 = ns.PayReceive2;
                string curr1 = ns.FixedFloating1;
                string curr2 = ns.FixedFloating2;
                l1 = getPayReceive(l1);
                l2= getPayReceive(l2);
                string title = string.Format("违约:We {0} {1} {2} vs {3} {4} {5}", l1, ns.Pair1, curr1, l2, curr2, bp);
                llResultText.Text = title;
            }
        }
        #endregion
        #region 内存转换 界面转化
        /// <summary>
        /// Converts the order in place from display form to the internal form sent out. Dates lose
        /// their separators, and every coded field whose value is a known display name is swapped
        /// for its internal value. FixedRate and bps are scaled back to fractions only inside the
        /// FixedFloating1 branch, so 2.5 becomes 0.025 and 25 becomes 0.0025. When FixedFloating1
        /// already holds an internal code, that branch is skipped and the rates stay as they are.
        /// </summary>
        private IrsCrsOrder ChangedOrder(IrsCrsOrder oi)
        {
            NoSideIrsCrs side = oi.NoSides[0];
            side.EffectiveDate = side.EffectiveDate.Replace("/", "").Replace("-", "");
            side.EndDate = side.EndDate.Replace("/", "").Replace("-", "");
            string fixedFloat1 = side.FixedFloating1;
            string fixedFloat2 = side.FixedFloating2;
            string nominalExcachange = side.NotioalExchange;
            string dayCov1 = side.DayCov1;
            string dayCov2 = side.DayCov2;
            string freq1 = side.PayFreq1;
            string freq2 = side.PayFreq2;
            string rF = side.ResetFreq;
            string rFV=side.ResetFreqV;
            string pR1 = side.PayReceive1;
            string pR2 = side.PayReceive2;
            if (!string.IsNullOrEmpty(fixedFloat1) && dicFixdFloat.ContainsT1(fixedFloat1))//固定还是浮动利率
            {
                side.FixedRate =side.FixedRate/100;
                side.bps = side.bps / 10000;
                side.FixedFloating1 = dicFixdFloat.GetT2(fixedFloat1);
            }
            if (!string.IsNullOrEmpty(fixedFloat2) && dicFixdFloat.ContainsT1(fixedFloat2))
            {
                side.FixedFloating2 = dicFixdFloat.GetT2(fixedFloat2);
            }
            if (!string.IsNullOrEmpty(nominalExcachange) && dicNominalExchange.ContainsT1(nominalExcachange))
            {
                side.NotioalExchange = dicNominalExchange.GetT2(nominalExcachange);
            }
            if (!string.IsNullOrEmpty(dayCov1) && dicDayCov.ContainsT1(dayCov1))
            {
                side.DayCov1 = dicDayCov.GetT2(dayCov1);
            }
            if (!string.IsNullOrEmpty(dayCov2) && dicDayCov.ContainsT1(dayCov2))
            {
                side.DayCov2 = dicDayCov.GetT2(dayCov2);
            }
            if (!string.IsNullOrEmpty(freq1) && dicFrequency.ContainsT1(freq1))
            {
                side.PayFreq1 = dicFrequency.GetT2(freq1);
            }
            if (!string.IsNullOrEmpty(freq2) && dicFrequency.ContainsT1(freq2))
            {
                side.PayFreq2 = dicFrequency.GetT2(freq2);
            }
            if (!string.IsNullOrEmpty(rF) && dicFrequency.ContainsT1(rF))
            {
                side.ResetFreq = dicFrequency.GetT2(rF);
            }
            if (!string.IsNullOrEmpty(rFV) && dicFixingRule.ContainsT1(rFV))
            {
                side.ResetFreqV = dicFixingRule.GetT2(rFV);
            }
            if (!string.IsNullOrEmpty(pR1) && dicPayReceive.ContainsT1(pR1))
            {
                side.PayReceive1 = dicPayReceive.GetT2(pR1);
            }
            if (!string.IsNullOrEmpty(pR2) && dicPayReceive.ContainsT1(pR2))
            {
                side.PayReceive2 = dicPayReceive.GetT2(pR2);
            }
            return oi;
        }

        /// <summary>
        /// Converts the order in place from internal codes to display form. Dates become
        /// yyyy/MM/dd, and rates are scaled up inside the FixedFloating1 branch, so 0.025 becomes
        /// 2.5 and 0.0025 becomes 25. Fields that are empty, null or not found in the maps are left
        /// as they are.
        /// </summary>
        private IrsCrsOrder transferOrder(IrsCrsOrder oi)
        {
            NoSideIrsCrs side = oi.NoSides[0];
            oi.NoSides[0].EffectiveDate = toFormatDate(side.EffectiveDate);
            oi.NoSides[0].EndDate = toFormatDate(side.EndDate);
            string fixedFloat1 = side.FixedFloating1;
            string fixedFloat2 = side.FixedFloating2;
            string nominalExcachange = side.NotioalExchange;
            string dayCov1 = side.DayCov1;
            string dayCov2 = side.DayCov2;
            string freq1 = side.PayFreq1;
            string freq2 = side.PayFreq2;
            string rF = side.ResetFreq;
            string rFV = side.ResetFreqV;
            string pR1 = side.PayReceive1;
            string pR2 = side.PayReceive2;
            if (!string.IsNullOrEmpty(fixedFloat1) && dicFixdFloat.ContainsT2(fixedFloat1))//固定还是浮动利率
            {
                side.FixedRate = side.FixedRate * 100;
                side.bps = side.bps * 10000;
                side.FixedFloating1 = dicFixdFloat.GetT1(fixedFloat1);
            }
            if (!string.IsNullOrEmpty(fixedFloat2) && dicFixdFloat.ContainsT2(fixedFloat2))
            {
                side.FixedFloating2 = dicFixdFloat.GetT1(fixedFloat2);
            }
            if (!string.IsNullOrEmpty(nominalExcachange) && dicNominalExchange.ContainsT2(nominalExcachange))
            {
                side.NotioalExchange = dicNominalExchange.GetT1(nominalExcachange);
            }
            if (!string.IsNullOrEmpty(dayCov1) && dicDayCov.ContainsT2(dayCov1))
            {
                side.DayCov1 = dicDayCov.GetT1(dayCov1);
            }
            if (!string.IsNullOrEmpty(dayCov2) && dicDayCov.ContainsT2(dayCov2))
            {
                side.DayCov2 = dicDayCov.GetT1(dayCov2);
            }
            if (!string.IsNullOrEmpty(freq1) && dicFrequency.ContainsT2(freq1))
            {
                side.PayFreq1 = dicFrequency.GetT1(freq1);
            }
            if (!string.IsNullOrEmpty(freq2) && dicFrequency.ContainsT2(freq2))
            {
                side.PayFreq2 = dicFrequency.GetT1(freq2);
            }
            if (!string.IsNullOrEmpty(rF) && dicFrequency.ContainsT2(rF))
            {
                side.ResetFreq = dicFrequency.GetT1(rF);
            }
            if (!string.IsNullOrEmpty(rFV) && dicFixingRule.ContainsT2(rFV))
            {
                side.ResetFreqV = dicFixingRule.GetT1(rFV);
            }
            if (!string.IsNullOrEmpty(pR1) && dicPayReceive.ContainsT2(pR1))
            {
                side.PayReceive1 = dicPayReceive.GetT1(pR1);
            }
            if (!string.IsNullOrEmpty(pR2) && dicPayReceive.ContainsT2(pR2))
            {
                side.PayReceive2 = dicPayReceive.GetT1(pR2);
            }
            return oi;
        }

        /// <summary>
        /// Returns the opposite side: Pay gives Receive, and any other value, including Receive,
        /// empty or null, gives Pay.
        /// </summary>
        private string getPayReceive(String pay)
        {
            string s = pay;
            return s == PayReceive.Pay ? PayReceive.Receive : PayReceive.Pay;
        }
        #endregion
        #region 颜色判断区域
        /// <summary>
        /// Label of the row that holds the pricing target's value, set by the InquiryOrder setter
        /// through isTargetColor. CustomDrawCell colours the dicTarget cell of that row.
        /// </summary>
        private string targetKey = null;
        Dictionary<string, string> dicTarget = null;
        /// <summary>
        /// Returns NPV when the pricing target leg is fixed and Spreed(bp) when it floats. Any Leg
        /// value other than Leg1 is treated as leg 2.
        /// </summary>
        private string isTargetColor(NoSideIrsCrs side)
        {
            string s = "";
            if (side.Leg == colLeg1)
            {
                string fixedFloat = side.FixedFloating1;
                if (fixedFloat == FixedFloating.Fixed)
                {
                    s = colNPV;
                }
                else
                {
                    s = colSpreed;
                }
            }
            else
            {
                string fixedFloat = side.FixedFloating2;
                if (fixedFloat == FixedFloating.Fixed)
                {
                    s = colNPV;
                }
                else
                {
                    s = colSpreed;
                }
            }
            return s;
        }

        #endregion

        #region 计算参数和结果整合部分
        /// <summary>
        /// Created in the constructor; cal hands every pricing result to it for the Cashflow tab.
        /// </summary>
        CashFlowUI cashFlowUI = null;
        /// <summary>
        /// Builds the pricing argument from the held order, prices it through the service and
        /// passes the result to the cash flow tab. With target 0 the quote target is reset to 0,
        /// and if the pricing target leg floats, the NPV cell Name7 receives the result's NPV. With
        /// any other target the quote target stays at 1 or 2 from toIrArgument, and the Spreed and
        /// NPV rows receive the target values.
        /// </summary>
        private void cal(int target)
        {
            NoSideIrsCrs ns = order.NoSides[0];
            IrArgument ir = toIrArgument();
            if (target == 0) ir.QuoteTarget = 0;
            IrResult irr = IrsCrsBLLService.Cal(ir);
            if (cashFlowUI != null)
            {
                CashFlowUIPo uipo = new CashFlowUIPo();
                uipo.Type = "IRS";
                // The cash flow tab gets the effective date with its slashes removed as the
                // pricing date.
                uipo.PricingDate = ns.EffectiveDate.Replace("/", "");
                uipo.Ccy1 = ns.Pair1;
                uipo.Ccy2 = ns.Pair2;
                uipo.Result = irr;
                cashFlowUI.setUIData(uipo);
            }
            if (target != 0)
            {
                // The Select text spells out the labels of colCoupon, colSpreed and colNPV, so
                // renaming those constants means editing this string too. Only the Spreed and NPV
                // rows have a case below.
                DataRow[] drs = dt.Select("name0 ='Coupon(%)' or name0='Spreed(bp)' or name0='NPV'");
                foreach (DataRow dr in drs)
                {
                    string name0 = dr["name0"]?.ToString() ?? "";
                    switch (name0)
                    {
                        case colSpreed:
                            if (ns.Leg == colLeg1 && ns.FixedFloating1 == FixedFloating.Floating)
                            {
                                // The spread is turned from a fraction into basis points and
                                // rounded, so 0.0025 becomes 25.0000. It is written to the target
                                // cell when one is registered and always to ns.bps, which the next
                                // toIrArgument call reads.
                                if (dicTarget.ContainsKey(colSpreed)) dr[dicTarget[name0]] = toDec(ir.Leg1Spread * 10000, 4);
                                ns.bps = toDec(ir.Leg1Spread * 10000, 4);
                            }
                            else if (ns.Leg == colLeg2 && ns.FixedFloating2 == FixedFloating.Floating)
                            {
                                if (dicTarget.ContainsKey(colSpreed)) dr[dicTarget[name0]] = toDec(ir.Leg2Spread * 10000, 4);
                                ns.bps = toDec(ir.Leg2Spread * 10000, 4);
                            }
                            break;
                        case colNPV:
                            if ((ns.Leg == colLeg1 && ns.FixedFloating1 == FixedFloating.Fixed) ||
                                  (ns.Leg == colLeg2 && ns.FixedFloating2 == FixedFloating.Fixed))
                            {
                                // The NPV is rounded to four places, and an exact zero is shown as
                                // 0.
                                if (dicTarget.ContainsKey(colNPV)) dr[dicTarget[colNPV]] = irr.NPV == 0 ? "0": toDec(irr.NPV, 4).ToString()??"";
                            }
                            break;
                    }
                }
            }
            else
            {               
                    // The NPV write is skipped while dt is still null, which is the case when the
                    // setter prices an order before the Load handler builds the table. When the
                    // target leg is fixed, the NPV cell holds user input and is not overwritten.
                    if (dt != null && !((ns.Leg == colLeg1 && ns.FixedFloating1 == FixedFloating.Fixed) ||
                                  (ns.Leg == colLeg2 && ns.FixedFloating2 == FixedFloating.Fixed)))
                    {
                        DataRow[] drs = dt.Select("name0='NPV'");
                    drs[0]["Name7"] = irr.NPV == 0 ? "0" : toDec(irr.NPV, 4).ToString() ?? "";
                    }                
            }
        }
        /// <summary>
        /// Translates the held order's display-form side into the calculator's argument. Quote
        /// target is 1 for Leg1 and 2 otherwise, and leg type is 1 for fixed and 0 for floating.
        /// Percent and basis point inputs become fractions, so FixedRate 2.5 becomes 0.025 and bps
        /// 25 becomes 0.0025, and both legs read the same FixedRate and bps. Frequencies become
        /// periods per year, dates lose their slashes and pay/receive becomes lower-case text.
        /// </summary>
        private IrArgument toIrArgument()
        {
            IrArgument ir = new IrArgument();
            NoSideIrsCrs ns = order.NoSides[0];
            ir.Type = "IRS";
            if (ns.Leg == colLeg1)
            {
                ir.QuoteTarget = 1;
            }
            else
                ir.QuoteTarget = 2;
            if (ns.FixedFloating1 == FixedFloating.Fixed)
            {
                ir.Leg1Type = 1;
                ir.Leg1Coupon = (double)ns.FixedRate/100;
            }
            else
            {
                ir.Leg1Type = 0;
                ir.Leg1Spread = (double)ns.bps/10000;
                ir.Leg1ResetFreq = getResetFreqIndex(ns.ResetFreq);
            }            
            ir.Leg1PayFreq = getResetFreqIndex(ns.PayFreq1);
            ir.Leg1Ccy = ns.Pair1;
            // An empty curve name falls back to the currency's first curve; getCurves also refills
            // the DF combo as a side effect of this lookup.
            string cur1=getCurves(ns.Pair1);
            if (string.IsNullOrEmpty(ns.Leg1DfCurve)) ir.Leg1DfCurve =cur1;
            else
                ir.Leg1DfCurve = ns.Leg1DfCurve;
            if (string.IsNullOrEmpty(ns.Leg1FwdCurve)) ir.Leg1FwdCurve =cur1;
            else
                ir.Leg1FwdCurve = ns.Leg1FwdCurve;
            ir.Leg1DfCurveDir = ns.Leg1DfCurveDir;
            ir.Leg1FwdCurveDir = ns.Leg1FwdCurveDir;
            // Swap and leg dates all come from the same effective and end dates, with slashes
            // removed to give yyyyMMdd text.
            ir.SwapEnd = ns.EndDate.Replace("/","");
            ir.SwapStart = ns.EffectiveDate.Replace("/","");

            ir.Leg1DayCount = getDayCount(ns.DayCov1);
            ir.Leg1Tenor1 = ns.EffectiveTenor;
            ir.Leg1Tenor2 = ns.EndTenor;
            ir.Leg1Effective = ns.EffectiveDate.Replace("/", "");
            ir.Leg1Maturity = ns.EndDate.Replace("/", "");
            ir.Leg1RP=getIRPayReceive(ns.PayReceive1);
            ir.Leg1Notional = (double)ns.Amount1;
            if (ns.FixedFloating2 == FixedFloating.Fixed)
            {
                ir.Leg2Coupon = (double)ns.FixedRate/100;
                ir.Leg2Type = 1;
            }
            else
            {
                ir.Leg2Spread = (double)ns.bps/10000;
                ir.Leg2ResetFreq = getResetFreqIndex(ns.ResetFreq);
                ir.Leg2Type = 0;
            }
            ir.Leg2PayFreq = getResetFreqIndex(ns.PayFreq2);
            ir.Leg2Ccy = ns.Pair2;
            string cur2 = getCurves(ns.Pair2);
            if (string.IsNullOrEmpty(ns.Leg2DfCurve)) ir.Leg2DfCurve = cur2;
            else
                ir.Leg2DfCurve = ns.Leg2DfCurve;
            if (string.IsNullOrEmpty(ns.Leg2FwdCurve)) ir.Leg2FwdCurve = cur2;
            else
                ir.Leg2FwdCurve = ns.Leg2FwdCurve;
            ir.Leg2DfCurveDir = ns.Leg2DfCurveDir;
            ir.Leg2FwdCurveDir = ns.Leg2FwdCurveDir;
            ir.Leg2DayCount = getDayCount(ns.DayCov2);
            ir.Leg2Tenor1 = ns.EffectiveTenor;
            ir.Leg2Tenor2 = ns.EndTenor;
            ir.Leg2Effective = ns.EffectiveDate.Replace("/", "");
            ir.Leg2Maturity = ns.EndDate.Replace("/", "");
            ir.Leg2RP = getIRPayReceive(ns.PayReceive2);
            ir.Leg2Notional = (double)ns.Amount2;
            return ir;
        }

        /// <summary>
        /// Only ACT/360 and ACT/365 are rewritten into the calculator's text; every other day
        /// count, such as 30/360, passes through as it is.
        /// </summary>
        private string getDayCount(string DayCov)
        {

            if (DayCov == "ACT/360")
            {
                DayCov = "acturl/360";
            }
            else if (DayCov == "ACT/365")
            {
                DayCov = "acturl/365";
            }
            return DayCov;
        }
        /// <summary>
        /// Maps frequency names to periods per year: Yearly gives 1, Half-Yearly 2, Quarterly 4 and
        /// Monthly 12. Any other text, including null, gives -1.
        /// </summary>
        private int getResetFreqIndex(string ResetFreq)
        {
            int index = -1;
            if (ResetFreq == "Yearly")
            {
                index = 1;
            }
            else if (ResetFreq == "Half-Yearly")
            {
                index = 2;
            }
            else if (ResetFreq == "Quarterly")
            {
                index = 4;
            }
            else if (ResetFreq == "Monthly")
            {
                index = 12;
            }
            return index;
        }

        /// <summary>
        /// The Pay and Receive constants become pay and receive; any other value passes through
        /// unchanged.
        /// </summary>
        private string getIRPayReceive(string payReceive)
        {
            if (payReceive == PayReceive.Pay)
            {
                payReceive = "pay";
            }
            else if (payReceive == PayReceive.Receive)
            {
                payReceive = "receive";
            }
            return payReceive;
        }
        #endregion
        #region

        /// <summary>
        /// Fixed choice lists. The order of bidAsk is relied on: entries 0 and 1 are matched by
        /// getDealDirection and GetDealDiretion, and entry 2 is the starting direction in
        /// setDataTable and the setter. calcBasis[0] fills the Calc Basis row.
        /// </summary>
        List<string> payReceive = new List<string>(new string[] { "pay", "receive" });
        //报买或报卖
        List<string> bidAsk = new List<string>(new string[] { "Bid", "Ask","Mid"});
        List<string> position = new List<string>(new string[] { "Long Payer", "Long Receive", "Short Payer", "Short Receive" });
        List<string> delivery = new List<string>(new string[] { "Price(Cash)", "Par Yield(Cash)", "Bilateral(Physical)", "Cleared(Physical)" });
        List<string> notifyDay = new List<string>(new string[] { "Business Days", "Calendar Days" });
        List<string> payFreq = new List<string>(new string[] { "Annual", "SemiAnnual", "Quarterly", "Monthly" });
        List<int> payFreqIndex = new List<int>(new int[] { 1, 2, 4, 12 });
        List<string> dayCount = new List<string>(new string[] { "ACT/ACT", "ACT/360", "ACT/365","30/ACT",
            "30/360","30/365","NL/ACT","NL/360" });
        List<string> calcBasis = new List<string>(new string[] { "Bond Eqv", "Money Mkt" });
        List<string> calcBasisIndex = new List<string>(new string[] { "B", "M" });
        string currency = "USD";
        /// <summary>
        /// Frequency display name mapped to its choice order, filled once by init.
        /// </summary>
        Dictionary<string, int> dicFreq = new Dictionary<string, int>();
        /// <summary>
        /// True until the Load handler runs; while it is true, the InquiryOrder setter calls init
        /// before converting the order.
        /// </summary>
        bool Orderload = true;

        #endregion
        #region 参数
        //colPricingTarget
        const string colPricingTarget = "Pricing Target";
        //colPricingDate
        const string colPricingDate = "Pricing Date";
        //colValueDate
        const string colValueDate = "Value Date";
        //colType
        const string colType = "Type";
        //colLegType
        const string colLegType = "LegType";
        //colExpirationDate
        const string colExpirationDate = "Expiration";
        //colSwapStart
        const string colSwapStart = "Swap Start";
        //colSwapEnd
        const string colSwapEnd = "Swap End";
        //colNotificationDays
        const string colNotificationDays = "Notification Days";
        //colNotional
        const string colNotional = "Notional";
        //colCurrency
        const string colCurrency = "Currency";
        //colStyle
        const string colStyle = "Style";
        //colStrike
        const string colStrike = "Strike(%)";
        //colDelivery
        const string colDelivery = "Delivery";
        //colFeePay
        const string colFeePay = "Fee(pay)";
        //colFeeR
        const string colFeeR = "Fee(receive)";
        //colFeeDate
        const string colFeeDate = "Fee Date";
        //colCommonBasis
        const string colCommonBasis = "CommonBasis";
        //colUnderlying
        const string colUnderlying = "Underlying";
        //colLeg1
        const string colLeg1 = "Leg1";
        //colCoupon
        const string colCoupon = "Coupon(%)";
        //colCouponEmpty
        const string colCouponEmpty = "CouponEmpty";
        //colPayFreq
        const string colPayFreq = "Pay Freq";
        //colDayCount
        const string colDayCount = "Day Count";
        //colCalcBasis
        const string colCalcBasis = "Calc Basis";
        //colLeg2
        const string colLeg2 = "Leg2";
        //colSpreed
        const string colSpreed = "Spreed(bp)";
        //colSpreedEmpty
        const string colSpreedEmpty = "SpreedEmpty";
        //colLeverage
        const string colLeverage = "Leverage";
        //colLeverageEmpty
        const string colLeverageEmpty = "LeverageEmpty";
        //colResetFreq
        const string colResetFreq = "Reset Freq";
        //colResetFreqEmpty
        const string colResetFreqEmpty = "ResetFreqEmpty";
        //colIndex
        const string colIndex = "Index";
        //colIndexEmpty
        const string colIndexEmpty = "IndexEmpty";

        //colMarket
        const string colMarket = "Market";
        //colDFCurve
        const string colDFCurve = "DF Curve";
        //colFwdCurve
        const string colFwdCurve = "Fwd Curve";
        //colFwdCurveEmpty
        const string colFwdCurveEmpty = "FwdCurveEmpty";
        //colVolCube
        const string colVolCube = "Vol Cube";
        //colResult
        const string colResult = "Valuation Results";
        //colATMStrike
        const string colATMStrike = "ATM Strike";
        //colYieldValue
        const string colYieldValue = "Yield Value(bp)";
        //colImpliedVol
        const string colImpliedVol = "Implied Vol(bp)";
        //colUnderlyingPrem
        const string colUnderlyingPrem = "Underlying Prem";
        //colNPVWithoutFee
        const string colNPVWithoutFee = "NPV Without Fee";
        //colNPV
        const string colNPV = "NPV";
        //colForwardPrem
        const string colForwardPrem = "Forward Prem";
        //colPremium
        const string colPremium = "Premium";
        //colEmptyPayFreq
        const string colEmptyPayFreq = " ";
        //colEmptyDayCount
        const string colEmptyDayCount = "  ";
        //colEmptyFwdCurve
        const string colEmptyFwdCurve = "  ";
        //colFloatNPV
        const string colFloatNPV = "Float NPV";
        //colRisk
        const string colRisk = "Risk";
        //colDvo1
        const string colDvo1 = "DV01";
        //colGamma
        const string colGamma = "Gamma(1bp)";
        //colVega
        const string colVega = "Vega(1bp)";
        //colTheta
        const string colTheta = "Theta(1-day)";
        //european
        const string european = "European";
        //colEffective
        const string colEffective = "Effective";
        //colMaturity
        const string colMaturity = "Maturity";

        //colCap
        const string colCap = "Cap Strike(%)";
        //colFloor
        const string colFloor = "Floor Strike(%)";

        //Digital Payoff(%)
        const string colDigitalPayoff = "Digital Payoff(%)";
        //Digital
        const string colDigital = "Digital";
        const string colInclusive = "Inclusive";
        //Fixed NPV
        const string colFixedNPV = "Fixed NPV";
        //Accrued
        const string colAccrued = "Accrued";
        //Par Coupon
        const string colParCoupon = "Par Coupon";
        //Principal
        const string colPrincipal = "Principal";

        //Fixed Accrued
        const string colFixedAccrued = "Fixed Accrued";
        //Float Accrued
        const string colFloatAccrued = "Float Accrued";
        //Fixed Premium
        const string colFixedPremium = "Fixed Premium";
        //Float Premium
        const string colFloatPremium = "Float Premium";
        //BP Value
        const string colBPValue = "BP Value";
        #region 参数
        const string colPair = "Pair";
        const string colExchangeRate = "Exchange Rate";
        #endregion
        /// <summary>
        /// The hedge order being priced. It is held in display form between transferOrder and
        /// ChangedOrder, and edits and cal update its first side directly.
        /// </summary>
        IrsCrsOrder order;

        /// <summary>
        /// Filled by init with the service's full curve list.
        /// </summary>
        List<Curves> curvesList = new List<Curves>();
        #endregion

        /// <summary>
        /// Original order loaded by the Load handler through FatherExecId and converted to display
        /// form. setDataTable reads its first side for the first band, so it must be loaded before
        /// that method runs.
        /// </summary>
        IrsCrsOrder oldOrder = null;

    }
}
