/*
 * Shows the open FX deal positions in a DevExpress grid, keeps their market prices and P/L current
 * from a streaming price feed, and lets the user start extension, early delivery or cancel
 * follow-up orders from a row. On Load it reads every deal from ICompleteOrderHandler, formats and
 * prices each one, splits swaps into near and far rows, binds the rows and subscribes to every
 * price key it has collected. OnPrice and onOrder then change the same two lists under lock(this):
 * OnPrice reprices the matching rows in place, while onOrder replaces or adds a deal and
 * subscribes its prices. The shared decimal-place fields are reset by getDps before every pricing
 * or P/L step, so it must run for a deal's own symbol first. The injected services and
 * DisplayFieldNames must be set before Load; Disposed unsubscribes every key in subDic.
 */
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;
using Brivalin.Frame.Utils;
using Brivalin.Common;
using Ats.Model.Pricing;
using Brivalin.Common.Price;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Common.YG.BaseData;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.Data;
using Brivalin.YG.Plugin.Trading.Crossing.Position.Utils;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.Order.Taker;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.YG.Plugin.Trading.FX.Swap.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.YG.Plugin.Trading.FX.NDF.Model;
using Brivalin.YG.Plugin.Trading.Order.Handler;
using Brivalin.YG.Plugin.Trading.FX.Confirm;
using Brivalin.YG.Plugin.Trading.Crossing.Position.Model;

namespace Brivalin.YG.Plugin.Trading.Crossing.Position.Detail
{
    public partial class PositionDetailUI : Brivalin.UI.BaseUserControl, ISubScribeExtPrice
    {
        /// <summary>
        /// One entry per deal as received; a swap stays a single object here, and the menu handlers
        /// look up the original deal in this list by Gid.
        /// </summary>
        private List<DalreTorFXDeal> dealEx = new List<DalreTorFXDeal>();
        /// <summary>
        /// The grid's data source. Spot, forward and NDF deals appear as themselves; each swap is
        /// replaced by near and far clones that share its Gid. Row handles and focused data-source
        /// indexes are used directly as indexes into this list.
        /// </summary>
        private List<DalreTorFXDeal> dealExShow = new List<DalreTorFXDeal>();
        /// <summary>
        /// Overlay shown over the grid by setUIStatus(false) while Load fetches and prices the
        /// deals.
        /// </summary>
        protected Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();
        //语言设置
        protected LanguageObject isEnglish = new LanguageObject("true", "false");

        //展期
        private LanguageObject loExtension = new LanguageObject("Extension", "展期");
        //提前交割
        private LanguageObject loFinish = new LanguageObject("Finish", "提前交割");
        //违约
        private LanguageObject loCancel = new LanguageObject("Cancel", "违约");

        /// <summary>
        /// Decimal-place settings for the symbol most recently passed to getDps. They are shared by
        /// every symbol, so each reader must call getDps for its own pair first.
        /// </summary>
        int SpotDps;
        int FwdPointDps;
        int FwdToAllinDps;
        int PointToSpotDps;
        int Quotation;
        /// <summary>
        /// Powers of ten derived from the two Pctg settings in getDps; updatePrice divides or
        /// multiplies by them to convert between points and rate units.
        /// </summary>
        decimal fwdToAllinDps;
        decimal pointToSpotDps;
        /// <summary>
        /// 获取或设置数据对
        /// </summary>
        public IYGPair IYGPair { get; set; }

        /// <summary>
        /// Looks up per-symbol reference data: the Chinese symbol name in setValue and the
        /// OfrGrpgId used as the price Instrument.
        /// </summary>
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        /// <summary>
        /// 价格接口
        /// </summary>
        public IExtPrice IExtPrice { get; set; }

        /// <summary>
        /// Every price request this control has asked for, keyed by ConvertHelper's key so each
        /// request is stored once; Load subscribes all values and Disposed unsubscribes all values.
        /// </summary>
        private Dictionary<String, PriceParas> subDic = new Dictionary<string, PriceParas>();

        /// <summary>
        /// Source of the TypeOfEvent and YM_ORDERTYPE choice lists loaded into typeDic and ordDic
        /// at Load.
        /// </summary>
        public IAdbChoices IAdbChoices { get; set; }

        /// <summary>
        /// Maps internal TypeOfEvent codes to their display names from the TypeOfEvent choice list;
        /// setValue replaces a deal's code with that name.
        /// </summary>
        private Ats.Foundation.Utils.BidirectionalMapping<String, String> typeDic = new Ats.Foundation.Utils.BidirectionalMapping<string, string>();

        /// <summary>
        /// Maps internal OrdType codes to display names from the YM_ORDERTYPE list; setValue writes
        /// the name to OrdTypeCN and leaves OrdType unchanged.
        /// </summary>
        private Ats.Foundation.Utils.BidirectionalMapping<String, String> ordDic = new Ats.Foundation.Utils.BidirectionalMapping<string, string>();


        /// <summary>
        /// 获取或设置刷新平仓对象
        /// </summary>
        public ICompleteOrderHandler ICompleteOrderHandler { get; set; }
        /// <summary>
        /// 用于刷新界面
        /// </summary>
        protected IList<DevExpress.XtraGrid.Columns.GridColumn> updateColumn = new List<DevExpress.XtraGrid.Columns.GridColumn>();

        /// <summary>
        /// 获取或设置交易持仓BLL服务接口
        /// </summary>
        public IPositionBLLService IPositionBLLService { get; set; }
        /// <summary>
        /// 获取或设置详细字段信息
        /// </summary>
        protected List<DisplayFieldName> displayFieldNames = new List<DisplayFieldName>();

        /// <summary>
        /// 获取或设置详细字段信息
        /// </summary>
        public List<DisplayFieldName> DisplayFieldNames
        {
            // Starts as an empty list and is never set to null.
            get { return displayFieldNames; }
            set
            {
                // A null assignment is ignored, so the previous list stays. The list is read only
                // once, when Load builds the columns, so it has to be assigned before the control
                // loads.
                if (value != null)
                {
                    displayFieldNames = value;
                    
                };
            }

        }


        /// <summary>
        /// Builds the three action buttons in code so their captions come from the language
        /// objects. It also hooks Load, Disposed, the theme events and the grid's per-cell editor
        /// event.
        /// </summary>
        public PositionDetailUI()
        {
            InitializeComponent();
            // Turning auto width off lets the widths that setGridColumns and BestFitColumns give
            // stand, and the grid scrolls sideways instead of squeezing columns.
            gridView1.OptionsView.ColumnAutoWidth = false;
            this.Load += PositionDetailUI_Load;
            this.Disposed += PositionDetailUI_Disposed;
            // ThemeAndMainColor is used statically here, so these handlers are attached to a
            // shared event source. Load also calls both handlers once to apply the current
            // settings.
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            ThemeAndMainColor.MainColorChanged += ThemeAndMainColor_MainColorChanged;

            #region

            // Each repository editor gets one Glyph-kind button whose caption is the localized
            // action name, so the cell shows as a labelled button. The editor's text box is
            // disabled in the designer.
            DevExpress.XtraEditors.Controls.EditorButton editorButton1 = new DevExpress.XtraEditors.Controls.EditorButton();
            editorButton1.Caption = this.loExtension.DisplayCaption;
            editorButton1.Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;

            DevExpress.XtraEditors.Controls.EditorButton editorButton2 = new DevExpress.XtraEditors.Controls.EditorButton();
            editorButton2.Caption = this.loFinish.DisplayCaption;
            editorButton2.Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;

            DevExpress.XtraEditors.Controls.EditorButton editorButton3 = new DevExpress.XtraEditors.Controls.EditorButton();
            editorButton3.Caption = this.loCancel.DisplayCaption;
            editorButton3.Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;

            // Each editor keeps its button in the Buttons collection;
            // ThemeAndMainColor_MainColorChanged later recolors Buttons[0] of each editor.
            this.repositoryItemButtonEdit1.Buttons.Add(editorButton1);
            this.repositoryItemButtonEdit2.Buttons.Add(editorButton2);
            this.repositoryItemButtonEdit3.Buttons.Add(editorButton3);

            editorButton1.Appearance.TextOptions.HAlignment = editorButton2.Appearance.TextOptions.HAlignment
                = editorButton3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // White text on orange is the starting look; the MainColorChanged handler replaces the
            // background with the theme's base color as soon as Load runs.
            editorButton1.Appearance.ForeColor
                = editorButton2.Appearance.ForeColor
                = editorButton3.Appearance.ForeColor = System.Drawing.Color.White;
            editorButton1.Appearance.BackColor
                = editorButton2.Appearance.BackColor
                = editorButton3.Appearance.BackColor = System.Drawing.Color.Orange;
            editorButton1.Enabled = editorButton3.Enabled = editorButton3.Enabled = true;

            // Opening enables or disables the menu items from the row count. CustomRowCellEdit
            // decides for each row which button, if any, the action columns show.
            this.contextMenuStrip1.Opening += contextMenuStrip1_Opening;
            this.gridView1.CustomRowCellEdit += gridView1_CustomRowCellEdit;

            #endregion

        }

        /// <summary>
        /// Picks the editor for each cell in the three action columns, which setGridColumns marks
        /// with a Tag. Spot rows get no button. Forward rows with OrdType "N" get only the cancel
        /// button. Swap, NDF and other forward rows get all three. A cell left without an editor
        /// shows as empty.
        /// </summary>
        private void gridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            int rowHandle = ((DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs)e).RowHandle;
            // Group and other special rows have negative handles and are ignored. The handle is
            // used as a position in dealExShow.
            if (rowHandle >= 0 && rowHandle < this.dealExShow.Count)
            {
                DalreTorFXDeal deal = this.dealExShow[rowHandle];
                // Action columns have an empty FieldName, so the Tag set in setGridColumns is the
                // only way to tell them apart. Data columns have no Tag and are skipped.
                string tag = ((DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs)e).Column.Tag as string;
                if (!string.IsNullOrEmpty(tag))
                {
                    if (deal.SecurityType != "FXSPOT")
                    {
                        if (tag == "btnExtension")
                        {
                            // For a forward deal with OrdType "N", extension and early delivery
                            // get no button; the cancel column still does.
                            if(!((deal.SecurityType == "FXFWD" && deal.OrdType == "N")))
                                e.RepositoryItem = this.repositoryItemButtonEdit1;
                        }
                        else if (tag == "btnFinish")
                        {
                            if (!((deal.SecurityType == "FXFWD" && deal.OrdType == "N")))
                                e.RepositoryItem = this.repositoryItemButtonEdit2;
                        }
                        else if (tag == "btnCancel")
                            e.RepositoryItem = this.repositoryItemButtonEdit3;
                        // AllowEdit is a column-wide option, so it follows whichever row's cell
                        // was processed most recently. For a non-spot row it is switched on, which
                        // lets the button be clicked.
                        e.Column.OptionsColumn.AllowEdit = true;
                    }
                    else
                    {
                        // For a spot row the whole column is made read-only until a non-spot row's
                        // cell switches it back.
                        e.Column.OptionsColumn.AllowEdit = false;
                    }
                }
            }
        }

        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            int rowHandle = e.RowHandle;
            if (rowHandle >= 0 && rowHandle < this.dealExShow.Count)
            {
                DalreTorFXDeal deal = this.dealExShow[rowHandle];
                if (deal.SecurityType == "FXSPOT" &&
                    (e.Column.FieldName == "LastForwardPoint" || e.Column.FieldName == "REMAININGLASTQTY"))
                {
                    e.DisplayText = string.Empty;
                }
                if (deal.SecurityType == "FXSWAP" && deal.Mark == "NEAR" &&
                    e.Column.FieldName == "REMAININGLASTQTY")
                {
                    e.DisplayText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Unsubscribes every key in subDic, which covers the prices from Load and those that
        /// setNewPrice adds for later orders.
        /// </summary>
        private void PositionDetailUI_Disposed(object sender, EventArgs e)
        {
            this.IExtPrice.UnSubScribePrices(subDic.Values.ToList(), this);
        }

        /// <summary>
        /// The menu items can be touched from a thread other than the UI thread. In that case the
        /// call re-runs itself through Invoke on the UI thread with the same arguments, and only
        /// the UI thread sets Enabled.
        /// </summary>
        private void setMenuStatus(ToolStripMenuItem mi, bool status)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<ToolStripMenuItem, bool>(setMenuStatus), mi, status);
            else
                mi.Enabled = status;
        }
        /// <summary>
        /// Chooses the base color for the main color name: "blushful" uses BlushfulBaseColor, and
        /// every other name, "engaging" included, keeps EngagingBaseColor. The color goes to the
        /// first button of each of the three action editors. The sender and args are not read, so
        /// Load can call it with nulls.
        /// </summary>
        private void ThemeAndMainColor_MainColorChanged(object sender, StyleEventArgs e)
        {
            var mainColor = ThemeAndMainColor.MainColor;
            var EngagingBaseColor = Brivalin.Quariro.Utils.Constants.PublicConsts.EngagingBaseColor;
            if (mainColor.ToLower() == "engaging")
            {
                EngagingBaseColor = Brivalin.Quariro.Utils.Constants.PublicConsts.EngagingBaseColor;
            }
            if (mainColor.ToLower() == "blushful")
            {
                EngagingBaseColor = Brivalin.Quariro.Utils.Constants.PublicConsts.BlushfulBaseColor;
            }
            this.repositoryItemButtonEdit3.Buttons[0].Appearance.BackColor =
                this.repositoryItemButtonEdit2.Buttons[0].Appearance.BackColor =
                     this.repositoryItemButtonEdit1.Buttons[0].Appearance.BackColor = EngagingBaseColor;
        }

        /// <summary>
        /// Only the "black" and "white" theme names change the row colors; any other name leaves
        /// the grid as it is. The "white" case does not reset the header color that "black" sets.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
                    this.gridView1.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    this.gridView1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
                    break;
                case "white":
                    this.gridView1.Appearance.EvenRow.BackColor = System.Drawing.Color.Gainsboro;
                    this.gridView1.Appearance.OddRow.BackColor = System.Drawing.Color.White;
                    break;
            }
        }

        /// <summary>
        /// status false shows the loading overlay over the grid and a wait cursor; true hides them.
        /// The call is sent to the UI thread when needed, like setMenuStatus.
        /// </summary>
        private void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<bool>(setUIStatus), status);
            else
            {
                if (status)
                {
                    loading.Hide();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    loading.Show(this.gridControl1);
                    this.Cursor = Cursors.WaitCursor;
                }
            }
        }


        #region 设置查询界面的字段
        /// <summary>
        ///设置gridControl的字段标题名和可见性 
        /// </summary>
        /// <param name="displayFieldNames"></param>
        protected void setGridColumns(IList<DisplayFieldName> displayFieldNames)
        {
            // A null or empty list adds no columns, so the grid keeps only what the designer gave
            // it.
            if (displayFieldNames != null && displayFieldNames.Count > 0)
            {
                // index counts every field in list order, hidden ones included, so a visible
                // column's position is its place in the list. For example, fields with Index 0, -1
                // and 5 get VisibleIndex 0, -1 and 2.
                int index = 0;
                foreach (DisplayFieldName fieldName in displayFieldNames)
                {
                    DevExpress.XtraGrid.Columns.GridColumn gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                    gridColumn.OptionsColumn.AllowShowHide = false;
                    gridColumn.OptionsColumn.AllowFocus = false;
                    gridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                    // The caption is English only when isEnglish's DisplayCaption is the string
                    // "true"; otherwise the Chinese name is used.
                    gridColumn.Caption = (isEnglish.DisplayCaption.Equals("true") ? fieldName.NameEN : fieldName.NameCN);
                    gridColumn.FieldName = fieldName.FieldName;
                    gridColumn.Name = "col" + fieldName.NameEN;
                    if (fieldName.Index >= 0) gridColumn.VisibleIndex = index;
                    else gridColumn.VisibleIndex = fieldName.Index;
                    index++;
                    gridColumn.DisplayFormat.FormatType = fieldName.FormatType;
                    gridColumn.AppearanceCell.TextOptions.HAlignment = fieldName.HorzAlignment;
                    gridColumn.DisplayFormat.FormatString = fieldName.FormatString;
                    gridColumn.OptionsColumn.AllowEdit = fieldName.AllowEdit;
                    gridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;//表头水平居中
                    gridColumn.AppearanceHeader.Options.UseTextOptions = true;//表头使用特有的文字格式属性集
                    gridColumn.AppearanceCell.TextOptions.HAlignment = fieldName.HorzAlignment;//列水平对齐方式
                    gridColumn.AppearanceCell.Options.UseTextOptions = true;//列使用特有的文字格式属性集
                    gridColumn.Visible = fieldName.Visable; //设置字段显示和隐藏
                    // A Width of zero or less leaves the default; BestFit runs after either way.
                    if (fieldName.Width > 0) gridColumn.Width = fieldName.Width;
                    gridColumn.BestFit();

                    // The three action columns become unbound, fixed to the right edge and able to
                    // take focus. Their original field name moves into Tag, where
                    // gridView1_CustomRowCellEdit looks for it. Focus is needed so the clicked row
                    // becomes the focused row that the menu handlers read.
                    if (fieldName.FieldName == "btnExtension")
                    {
                        gridColumn.OptionsColumn.AllowFocus = true;

                        gridColumn.MaxWidth = 50;
                        gridColumn.FieldName = string.Empty;
                        gridColumn.Tag = fieldName.FieldName;
                        gridColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
                    }
                    if (fieldName.FieldName == "btnFinish")
                    {
                        gridColumn.OptionsColumn.AllowFocus = true;

                        gridColumn.MaxWidth = 80;
                        gridColumn.FieldName = string.Empty;
                        gridColumn.Tag = fieldName.FieldName;
                        gridColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
                    }
                    if (fieldName.FieldName == "btnCancel")
                    {
                        gridColumn.OptionsColumn.AllowFocus = true;

                        gridColumn.MaxWidth = 50;
                        gridColumn.FieldName = string.Empty;
                        gridColumn.Tag = fieldName.FieldName;
                        gridColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
                    }

                    gridColumn.OptionsFilter.AllowFilter = true;
                    // Columns whose NoUpdate flag is set are collected in updateColumn, and that
                    // list is passed to RefreshGridControlHelper.refreshRowCell when a price
                    // changes a row.
                    if (fieldName.NoUpdate)
                    {
                        if (!this.updateColumn.Contains(gridColumn))
                            this.updateColumn.Add(gridColumn);
                    }

                    this.gridView1.Columns.Add(gridColumn);
                }
                this.gridView1.BestFitColumns();
                
            }
        }
        #endregion

        /// <summary>
        /// Builds the spot price request for the deal's symbol. Type "01" marks spot requests:
        /// addSub builds their key differently, and updatePrice and OnPrice treat them differently.
        /// </summary>
        private PriceParas getSpotPrice(DalreTorFXDeal fxDeal)
        {
            PriceParas pp = new PriceParas();
            var ygsymbolRt = IYGSymbolRtCache.selectBySymbol_C(fxDeal.Symbol);
            pp.Instrument = ygsymbolRt.OfrGrpgId.ToString(); //1000005
            pp.Symbol = fxDeal.Symbol;          //USD/CNY
            pp.Type = "01";
            return pp;
        }

        /// <summary>
        /// Builds the dated price request for a non-spot deal's near settlement date. FXFWD and NDF
        /// use Type "02" and FXSWAP uses Type "03". Any other security type leaves Date and Type
        /// unset.
        /// </summary>
        private PriceParas getMaturityPrice(DalreTorFXDeal fxDeal)
        {
            PriceParas pp = new PriceParas();
            var ygsymbolRt = IYGSymbolRtCache.selectBySymbol_C(fxDeal.Symbol);
            pp.Instrument = ygsymbolRt.OfrGrpgId.ToString(); //1000028
            pp.Symbol = fxDeal.Symbol;
            if (fxDeal.SecurityType == "FXFWD" || fxDeal.SecurityType == "NDF")
            {
                // setValue stores dates as "yyyy/MM/dd". The slashes are removed so the request
                // date has the same "yyyyMMdd" form that OnPrice compares against price.Exdat.
                pp.Date = fxDeal.SettlDate.Replace("/", ""); //2014/02/13
                pp.Type = "02";
            }
            else if (fxDeal.SecurityType == "FXSWAP")
            {
                pp.Date = fxDeal.SettlDate.Replace("/", ""); //2014/02/13
                pp.Type = "03";
            }
           
            return pp;
        }

        /// <summary>
        /// Applies the latest known prices to a deal at once and records each request in subDic for
        /// subscribing. Spot is applied first because the later steps add forward points to
        /// MarketSpotRate. Swaps also get a far-date price, applied with isSwapFar true, which
        /// fills MarketForwardPointFar and MarketPriceFar.
        /// </summary>
        private void setNewPrice(DalreTorFXDeal deal)
        {

            PriceParas ppSpot = getSpotPrice(deal);
            ExtOfrPrice newPrice = this.IExtPrice.GetNewPrice(ppSpot);
            updatePrice(deal, newPrice, false);
            addSub(ppSpot);
            // Spot deals need only the spot price; every other type also gets its near-date price.
            if (deal.SecurityType != "FXSPOT")
            {
                PriceParas ppMaturity = getMaturityPrice(deal);
                ExtOfrPrice newPriceMaturity = this.IExtPrice.GetNewPrice(ppMaturity);
                updatePrice(deal, newPriceMaturity, false);
                addSub(ppMaturity);
                if (deal.SecurityType == "FXSWAP")
                {
                    // When the far leg matures at "SPOT" no far-date request is made, so the far
                    // fields get no value from a far-date price.
                    if (deal.FarMaturityMonthYear != "SPOT")
                    {
                        PriceParas ppMaturity2 = new PriceParas();
                        var ygsymbolRt = IYGSymbolRtCache.selectBySymbol_C(deal.Symbol);
                        ppMaturity2.Instrument = ygsymbolRt.OfrGrpgId.ToString(); //1000028
                        ppMaturity2.Symbol = deal.Symbol;
                        ppMaturity2.Date = deal.FarSettlDate.Replace("/", ""); //2014/02/13
                        ppMaturity2.Type = "03";
                        addSub(ppMaturity2);
                        ExtOfrPrice newPriceMaturity2 = this.IExtPrice.GetNewPrice(ppMaturity2);
                        updatePrice(deal, newPriceMaturity2, true);
                    }
                }
            }
        }

        /// <summary>
        /// Spot requests and dated requests use different ConvertHelper key builders. A request
        /// whose key is already present is ignored, so each key is stored once however many deals
        /// share it.
        /// </summary>
        private void addSub(PriceParas pp)
        {
            string key = "";
            if(pp.Type == "01")
                key = ConvertHelper.setKeyByPriceParas(pp);
            else
                key = ConvertHelper.setKeyByParasForFwd(pp);

            if (!subDic.ContainsKey(key))
                subDic.Add(key, pp);
        }

        /// <summary>
        /// Loading order: theme, columns, overlay, choice lists, deals. Each deal gets setValue
        /// before setNewPrice because TransfromSWAP parses the slash-formatted SettlDate that
        /// setValue produces. Every show row is priced before P/L is computed, then the rows are
        /// sorted, bound and subscribed. Any exception is logged and the rest of the load is
        /// skipped, but the finally block always removes the overlay.
        /// </summary>
        private void PositionDetailUI_Load(object sender, EventArgs e)
        {
            // The handlers do not read sender or args, so calling them with nulls applies the
            // current theme and main color once at load.
            ThemeAndMainColor_ThemeChanged(null, null);
            ThemeAndMainColor_MainColorChanged(null, null);

            setGridColumns(displayFieldNames);
            setUIStatus(false);
            try
            {

                // The choice lists must be filled before setValue runs, since setValue replaces
                // codes with display names from them.
                foreach (var av in IAdbChoices.GetAdbchoicesvalues("TypeOfEvent"))
                {
                    typeDic.Add(av.Internalvalue, av.Itemdisplayname);
                }
                foreach (var av in IAdbChoices.GetAdbchoicesvalues("YM_ORDERTYPE"))
                {
                    ordDic.Add(av.Internalvalue, av.Itemdisplayname);
                }
                // dealEx is replaced here by the handler's list.
                dealEx = ICompleteOrderHandler.GetAllOrders();
                foreach (var deal in dealEx)
                {
                    setValue(deal);
                    setNewPrice(deal);
                }
                // Swaps are split here, after pricing, so the near and far clones inherit the
                // prices already set on the original deal.
                foreach (var deal in dealEx)
                {
                    if (deal.SecurityType != "FXSWAP")
                        dealExShow.Add(deal);
                    else
                        dealExShow.AddRange(TransfromSWAP(deal));
                }
                // computeDetailPL2 reads this.Quotation, which is shared across symbols, so getDps
                // is called for each row's own symbol just before it.
                foreach (var show in dealExShow)
                {
                    getDps(show.Symbol);
                    ConvertHelper.computeDetailPL2(show, this.Quotation);
                }
                dealExShow.Sort(new DetailSort());
                RefreshGridControlHelper.setDataSource(dealExShow, this.gridControl1);

                // All the keys are subscribed in one call. Deals added later by onOrder subscribe
                // only their own requests.
                IExtPrice.SubScribePrices(subDic.Values.ToList(), this);
                this.gridView1.BestFitColumns();
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }
            finally
            {
                setUIStatus(true);
            }

        }

        /// <summary>
        /// Splits one swap into two independent clones that keep the swap's Gid. The far clone
        /// takes the far-leg quantity, price, market prices, settlement date and forward point in
        /// the fields that the near leg uses, so the same grid columns show it. The near row is
        /// kept only while its settlement date is after today; the far row is always returned.
        /// </summary>
        private List<DalreTorFXDeal> TransfromSWAP(DalreTorFXDeal pv)
        {
            List<DalreTorFXDeal> list = new List<DalreTorFXDeal>();
            DalreTorFXDeal dealNear = new DalreTorFXDeal();
            dealNear = pv.Clone() as DalreTorFXDeal;
            DalreTorFXDeal dealFar = new DalreTorFXDeal();
            dealFar = pv.Clone() as DalreTorFXDeal;
            dealNear.Mark = "NEAR";
            dealNear.LastQty = pv.LastQty;

            dealFar.Mark = "FAR";
            // The far leg trades in the opposite direction: Side 2 becomes 1 and any other value
            // becomes 2. SideType "A" becomes "B" and any other value becomes "A".
            dealFar.Side = dealFar.Side == 2 ? 1 : 2;
            dealFar.SideType = dealFar.SideType == "A" ? "B" : "A";
            dealFar.LastQty = dealFar.FarLastQty;
            dealFar.CalculatedCcyLastQty = dealFar.FarCalculatedCcyLastQty;
            dealFar.LastPx = dealFar.FarLastPx;
            dealFar.MarketPrice = dealFar.MarketPriceFar;
            dealFar.MarketForwardPoint = dealFar.MarketForwardPointFar;
            dealFar.SettlDate = dealFar.FarSettlDate;
            dealFar.LastForwardPoint = dealFar.FarLastForWardPoint;
            // ParseExact needs the exact "yyyy/MM/dd" form. A SettlDate that setValue did not
            // reformat throws here, and the caller's catch handles it.
            var settlDate = DateTime.ParseExact(dealNear.SettlDate, "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

            // For example, a near leg settling today or earlier is dropped and only the far row is
            // shown.
            if (settlDate > DateTime.Today)
            {
                list.Add(dealNear);
            }
            
            list.Add(dealFar);
            

            return list;
        }

        /// <summary>
        /// Prepares a deal for display in place: it fills the Chinese symbol name, turns event and
        /// order type codes into display names, and adds separators to the compact time and date
        /// strings. Strings that already contain "/" or are too short are left as they are, so
        /// running it twice on a deal changes nothing more.
        /// </summary>
        private void setValue(DalreTorFXDeal yk)
        {
            var ygsymbolRt = IYGSymbolRtCache.selectBySymbol_C(yk.Symbol);
            if (ygsymbolRt != null)
            {
                yk.SymbolCN = ygsymbolRt.SymbolCn;
            }

            // An empty TypeOfEvent becomes "N" first, so it is also looked up in typeDic and can
            // show a display name.
            if (String.IsNullOrEmpty(yk.TypeOfEvent)) yk.TypeOfEvent = "N";
            // TypeOfEvent is overwritten with its display name. changeTypeOfEvent maps some of
            // those names back to codes before an order is built.
            if (typeDic.ContainsT1(yk.TypeOfEvent ?? "")) yk.TypeOfEvent = typeDic.GetT2(yk.TypeOfEvent);
            if (ordDic.ContainsT1(yk.OrdType ?? "")) yk.OrdTypeCN = ordDic.GetT2(yk.OrdType);
            // Only a value longer than 13 characters with no "/" is reformatted. The last three
            // characters are dropped, then separators are inserted; each Insert index counts the
            // characters added before it.
            if (!String.IsNullOrEmpty(yk.TransactTime) && yk.TransactTime.Length > 13 && !yk.TransactTime.Contains("/"))
            {
                var str = yk.TransactTime.Substring(0, yk.TransactTime.Length - 3);
                // Example: a 17-character "yyyyMMddHHmmssfff" value becomes "yyyyMMddHHmmss" and
                // then "yyyy/MM/dd HH:mm:ss".
                yk.TransactTime = str.Insert(4, "/").Insert(7, "/").Insert(10, " ").Insert(13, ":").Insert(16, ":");
            }
            // An 8-character "yyyyMMdd" becomes "yyyy/MM/dd". getMaturityPrice and OnPrice remove
            // the slashes again when they compare with price dates.
            if (!String.IsNullOrEmpty(yk.SettlDate) && yk.SettlDate.Length > 7 && !yk.SettlDate.Contains("/"))
                yk.SettlDate = yk.SettlDate.Insert(4, "/").Insert(7, "/");
            if (!String.IsNullOrEmpty(yk.FixingDate) && yk.FixingDate.Length > 7 && !yk.FixingDate.Contains("/"))
                yk.FixingDate = yk.FixingDate.Insert(4, "/").Insert(7, "/");
            if (!String.IsNullOrEmpty(yk.FarSettlDate) && yk.FarSettlDate.Length > 7 && !yk.FarSettlDate.Contains("/"))
                yk.FarSettlDate = yk.FarSettlDate.Insert(4, "/").Insert(7, "/");

            // Spot deals have no remaining quantity, so it is set to zero.
            if (yk.SecurityType == "FXSPOT") yk.REMAININGLASTQTY = 0;

        }

        /// <summary>
        /// Price feed callback for the subscribed keys. It may run off the UI thread, and it shares
        /// lock(this) with onOrder so the lists do not change while it works. Only rows of the
        /// price's currency pair are considered. A spot price ("01") updates every such row. A
        /// dated price updates a non-spot row only when the row's settlement date equals
        /// price.Exdat. Errors are logged and dropped.
        /// </summary>
        void ISubScribeExtPrice.OnPrice(ExtOfrPrice price)
        {
            try
            {
                lock (this)
                {
                    var selDealEx = dealExShow.Where(yd =>
                    {
                        if (yd.Symbol == price.Ccypair_Engshtnm)
                            return true;
                        else
                            return false;
                    }).ToList(); ;
                    if (selDealEx != null && selDealEx.Count > 0)
                    {
                        List<int> indexList = new List<int>();
                        foreach (var deal in selDealEx)
                        {
                            // && binds tighter than ||, so this reads: spot price, or (non-spot
                            // row and matching date). A swap's far row carries the far settlement
                            // date, so a far-date price updates that row's near-named fields with
                            // isSwapFar false.
                            if (price.Exrt_Txn_Tpcd == "01" || deal.SecurityType != "FXSPOT" && deal.SettlDate.Replace("/", "") == price.Exdat)
                            {
                                // The position is recorded before repricing so only the cells of
                                // changed rows are redrawn afterwards.
                                indexList.Add(dealExShow.IndexOf(deal));

                                updatePrice(deal, price, false);
                                ConvertHelper.computeDetailPL2(deal, this.Quotation);
                            }

                        }
                        // Rows are redrawn after all of them have been repriced.
                        foreach (var index in indexList)
                            RefreshGridControlHelper.refreshRowCell(
                                index, gridControl1, updateColumn);

                    }
                }
            }
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e.Message);
            }
        }

        /// <summary>
        /// Loads one pair's settings into the shared fields. The two Pctg values become powers of
        /// ten. For example, a PointToSpotDps of 4 gives pointToSpotDps 10000, so a 25-point spread
        /// adds 0.0025 to a spot rate.
        /// </summary>
        private void getDps(String pair)
        {
            SpotDps = IYGPair.GetDps(pair);
            FwdPointDps = IYGPair.GetFwdDps(pair);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(pair);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(pair);
            // Math.Pow returns a double; going through ToString and decimal.Parse gives the
            // decimal that the price arithmetic needs.
            pointToSpotDps = decimal.Parse(Math.Pow(10.0, PointToSpotDps).ToString());
            fwdToAllinDps = decimal.Parse(Math.Pow(10.0, FwdToAllinDps).ToString());
            Quotation = IYGPair.GetQuotation(pair);
        }

        /// <summary>
        /// Writes one price into the deal's market fields. A spot price sets MarketSpotRate from
        /// the side that SideType chooses plus the spread, then rebuilds the all-in prices from the
        /// forward points already stored. A dated price sets the near or far forward points and
        /// rebuilds only that leg's all-in price from the current MarketSpotRate. So the result
        /// depends on a spot price having been applied earlier.
        /// </summary>
        private void updatePrice(DalreTorFXDeal deal, ExtOfrPrice price, bool isSwapFar)
        {
            // A missing snapshot changes nothing, and getDps is not called, so the shared settings
            // stay as they were.
            if (price == null) return;
            getDps(deal.Symbol);

            // Spot: SideType "A" reads the sell side and any other value reads the buy side. The
            // spread is in points and is divided into rate units; for example, 6.5000 plus 20 /
            // 10000 gives 6.5020.
            if (price.Exrt_Txn_Tpcd == "01")
            {
                if (deal.SideType == "A")
                {
                    deal.MarketSpotSpreed = price.Sell_Spreed??0;
                    if (price.Spot_Sell_Prc.HasValue)
                        deal.MarketSpotRate = price.Spot_Sell_Prc.Value + (price.Sell_Spreed?? 0M) / pointToSpotDps;
                    else
                        deal.MarketSpotRate = null;
                }
                else
                {
                    deal.MarketSpotSpreed = price.Buy_Spreed ?? 0M;
                    if (price.Spot_Buy_Prc.HasValue)
                        deal.MarketSpotRate = price.Spot_Buy_Prc.Value + (price.Buy_Spreed ?? 0M) / pointToSpotDps;
                    else
                        deal.MarketSpotRate = null;
                }
                // A spot deal's market price is the spot rate. Other deals rebuild their all-in
                // prices with the new spot rate and the forward points they already hold; a leg
                // without points keeps its previous price.
                if (deal.SecurityType == "FXSPOT")
                    deal.MarketPrice = deal.MarketSpotRate;
                else
                {
                    // All-in price is spot plus points scaled by fwdToAllinDps. For example, spot
                    // 6.5000 with 200 points and fwdToAllinDps 10000 gives 6.5200.
                    if (deal.MarketForwardPointFar != null && deal.MarketSpotRate != null)
                        deal.MarketPriceFar = deal.MarketSpotRate + deal.MarketForwardPointFar.Value / fwdToAllinDps;
                    if (deal.MarketForwardPoint != null && deal.MarketSpotRate != null)
                        deal.MarketPrice = deal.MarketSpotRate + deal.MarketForwardPoint.Value / fwdToAllinDps;
                }
            }
            else
            {
                // The far leg uses the opposite side from the near leg: SideType "A" reads buy
                // swap points here, while the near branch below reads sell for "A". A missing
                // swap-point value clears the far points, and the far price is then left as
                // before.
                if (isSwapFar)
                {
                    if (deal.SideType == "A")
                    {

                        if (price.Buy_Swppt_Num != null)
                        {
                            // When the pair is flagged as NDF and NDFQUOTETYPE is "A", the swap
                            // value is treated as an all-in rate and turned into points. The spot
                            // rate (zero if none) is subtracted, MarketSpotSpreed divided by
                            // pointToSpotDps is added, the result is scaled by fwdToAllinDps, and
                            // the quoted spread is added. Example with no spreads: (6.5200 -
                            // 6.5000) x 10000 gives 200 points.
                            if (price.ISNDFCURRENCY == "Y" && price.NDFQUOTETYPE == "A")
                            {
                                decimal value = price.Buy_Swppt_Num.Value - (deal.MarketSpotRate ?? 0M) + deal.MarketSpotSpreed / pointToSpotDps;
                                value = value * fwdToAllinDps;
                                deal.MarketForwardPointFar =value + (price.Buy_Spreed ?? 0M);
                            }
                            else
                            {
                                // Otherwise the swap value is already in points, and only the
                                // quoted spread is added.
                                deal.MarketForwardPointFar = price.Buy_Swppt_Num.Value + (price.Buy_Spreed ?? 0M);
                            }

                        }
                        else
                        {
                            deal.MarketForwardPointFar = null;
                        }

                    }
                    else
                    {

                        if (price.Sell_Swppt_Num != null)
                        {
                            if (price.ISNDFCURRENCY == "Y" && price.NDFQUOTETYPE == "A")
                            {
                                decimal value = price.Sell_Swppt_Num.Value - (deal.MarketSpotRate ?? 0M) + deal.MarketSpotSpreed / pointToSpotDps;
                                value = value * fwdToAllinDps;
                                deal.MarketForwardPointFar =value + (price.Sell_Spreed ?? 0M);
                            }
                            else
                            {
                                deal.MarketForwardPointFar = price.Sell_Swppt_Num.Value + (price.Sell_Spreed ?? 0M);
                            }

                        }
                        else
                        {
                            deal.MarketForwardPointFar = null;
                        }

                    }
                    // The far all-in price is rebuilt only when both the spot rate and the far
                    // points are known.
                    if (deal.MarketSpotRate != null && deal.MarketForwardPointFar != null)
                        deal.MarketPriceFar = deal.MarketSpotRate + deal.MarketForwardPointFar.Value / fwdToAllinDps;
                }
                else
                {

                    // Near leg: SideType "B" reads buy swap points and any other value reads sell.
                    // The same NDF conversion applies, and the result goes to MarketForwardPoint
                    // and MarketPrice.
                    if (deal.SideType == "B")
                    {
                        if (price.Buy_Swppt_Num != null)
                        {
                            if (price.ISNDFCURRENCY == "Y" && price.NDFQUOTETYPE == "A")
                            {
                                decimal value = price.Buy_Swppt_Num.Value - (deal.MarketSpotRate ?? 0M) + deal.MarketSpotSpreed / pointToSpotDps;
                                value = value * fwdToAllinDps;
                                deal.MarketForwardPoint = value + (price.Buy_Spreed ?? 0M);
                            }
                            else
                            {
                                deal.MarketForwardPoint = price.Buy_Swppt_Num.Value + (price.Buy_Spreed ?? 0M);
                            }

                        }
                        else
                        {
                            deal.MarketForwardPoint = null;
                        }


                    }
                    else
                    {
                        if (price.Sell_Swppt_Num != null)
                        {
                            if (price.ISNDFCURRENCY == "Y" && price.NDFQUOTETYPE == "A")
                            {
                                decimal value = price.Sell_Swppt_Num.Value - (deal.MarketSpotRate ?? 0M) + deal.MarketSpotSpreed / pointToSpotDps;
                                value = value * fwdToAllinDps;
                                deal.MarketForwardPoint = value + (price.Sell_Spreed ?? 0M);
                            }
                            else
                            {
                                deal.MarketForwardPoint = price.Sell_Swppt_Num.Value + (price.Sell_Spreed ?? 0M);
                            }

                        }
                        else
                        {
                            deal.MarketForwardPoint = null;
                        }

                    }
                    // MarketPrice keeps its previous value when the spot rate or the forward
                    // points are missing.
                    if (deal.MarketSpotRate != null && deal.MarketForwardPoint != null)
                        deal.MarketPrice = deal.MarketSpotRate + deal.MarketForwardPoint.Value / fwdToAllinDps;
                }
            }
        }

        /// <summary>
        /// Returns true when onOrder should ignore the deal. Spot, forward and NDF deals are
        /// processed only with ExecInst "36" or "M", swaps also with "53", and any other security
        /// type is always processed.
        /// </summary>
        private bool filter(DalreTorFXDeal deal)
        {
            bool flag = false;
            if (deal.SecurityType == "FXSPOT" || deal.SecurityType == "FXFWD"
                || deal.SecurityType == "NDF")
            {
                if (deal.ExecInst != "36" && deal.ExecInst != "M")
                    flag = true;
            }
            else if (deal.SecurityType == "FXSWAP")
            {
                if (deal.ExecInst != "36" && deal.ExecInst != "53" && deal.ExecInst != "M")
                    flag = true;
            }
            return flag;
        }

        private void changeSourceSecurityType(DalreTorFXDeal deal)
        {
        }

        /// <summary>
        /// Adds a new or changed deal while the control is open, under the same lock as OnPrice. A
        /// deal with an accepted ExecInst other than "36" replaces the existing deal with the same
        /// Gid. The deal is then formatted, priced, added to dealEx and inserted at the top of the
        /// grid without re-sorting, and its price requests are subscribed. Exceptions are logged
        /// and stop the update.
        /// </summary>
        public void onOrder(DalreTorFXDeal deal)
        {
            try
            {
                lock (this)
                {
                    // Deals whose ExecInst is not accepted leave the lists untouched.
                    if (this.filter(deal)) return;
                    // All stored deals with the same Gid. Only the first is removed from dealEx,
                    // while every show row with that Gid (both swap legs) is removed. If none
                    // exists when a replacement is expected, selectDeal[0] throws, the outer catch
                    // logs it and the deal is not added.
                    List<DalreTorFXDeal> selectDeal = dealEx.Where(fxDeal => {
                        if (fxDeal.Gid == deal.Gid)
                            return true;
                        else
                            return false;
                    }).ToList();
                    if (deal.SecurityType == "FXSPOT" || deal.SecurityType == "FXFWD"
                    || deal.SecurityType == "NDF")
                    {
                        // "36" adds a deal without removing anything; for swaps "53" does the
                        // same.
                        if (deal.ExecInst != "36")
                        {
                            dealEx.Remove(selectDeal[0]);

                            dealExShow.RemoveAll(j => j.Gid == selectDeal[0].Gid);
                        }
                    }
                    else if (deal.SecurityType == "FXSWAP")
                    {
                        if (deal.ExecInst != "36" && deal.ExecInst != "53")
                        {
                            dealEx.Remove(selectDeal[0]);

                            dealExShow.RemoveAll(j => j.Gid == selectDeal[0].Gid);
                        }
                    }
                    // Same order as Load: format first, then price. setNewPrice also records the
                    // keys in subDic so Disposed unsubscribes them.
                    setValue(deal);
                    setNewPrice(deal);

                    // Comput P/L
                    try
                    {
                        // A P/L failure here is logged on its own so the deal is still shown.
                        ConvertHelper.computeDetailPL(deal, this.Quotation);
                    }
                    catch (Exception err)
                    {
                        LogHelper.Error(err);
                    }

                    dealEx.Add(deal);
                    // A swap is shown as its near and far clones, split after pricing so both
                    // inherit the prices. computeDetailPL2 uses the Quotation set by the last
                    // getDps call, which setNewPrice made for this deal's symbol whenever a price
                    // was returned.
                    if (deal.SecurityType == "FXSWAP")
                    {
                        List<DalreTorFXDeal> list = TransfromSWAP(deal);
                        dealExShow.InsertRange(0, list);
                        foreach (var show in list)
                            ConvertHelper.computeDetailPL2(show, this.Quotation);
                    }
                    else
                    {
                        dealExShow.Insert(0, deal);
                        ConvertHelper.computeDetailPL2(deal, this.Quotation);
                    }
                    // The whole grid is refreshed because rows were inserted and removed, not only
                    // changed.
                    RefreshGridControlHelper.refreshGridControlData(gridControl1);

                    // Only this deal's requests are subscribed. For a swap the far-date request is
                    // added here even when the far leg matures at "SPOT", unlike in setNewPrice.
                    List<PriceParas> priceParas = new List<PriceParas>();
                    PriceParas ppSpot = getSpotPrice(deal);
                    priceParas.Add(ppSpot);
                    if (deal.SecurityType != "FXSPOT")
                    {
                        PriceParas ppMaturity = getMaturityPrice(deal);
                        priceParas.Add(ppMaturity);
                        if (deal.SecurityType == "FXSWAP")
                        {
                            PriceParas ppMaturity2 = new PriceParas();
                            var ygsymbolRt = IYGSymbolRtCache.selectBySymbol_C(deal.Symbol);
                            ppMaturity2.Instrument = ygsymbolRt.OfrGrpgId.ToString(); //1000028
                            ppMaturity2.Symbol = deal.Symbol;
                            ppMaturity2.Date = deal.FarSettlDate.Replace("/", ""); //2014/02/13
                            ppMaturity2.Type = "03";
                            addSub(ppMaturity2);
                            priceParas.Add(ppMaturity2);
                        }
                    }
                    IExtPrice.SubScribePrices(priceParas, this);
                }
            }
            catch (Exception e)
            {
                Brivalin.Common.LogHelper.Error(e.Message);
            }
        }

        /// <summary>
        /// The three actions are enabled only while the grid has at least one row; the per-row
        /// rules are checked again when an action runs.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (this.dealExShow.Count > 0)
            {
                this.setMenuStatus(this.meCancel, true);
                this.setMenuStatus(this.meExtension, true);
                this.setMenuStatus(this.meFinish, true);
            }
            else
            {
                this.setMenuStatus(this.meCancel, false);
                this.setMenuStatus(this.meExtension, false);
                this.setMenuStatus(this.meFinish, false);
            }
        }

        /// <summary>
        /// The in-cell buttons reuse the menu handlers, which act on the focused row; the action
        /// columns can take focus, so that is the row holding the clicked button.
        /// </summary>
        private void repositoryItemButtonEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            meCancel_Click(null, null);
        }

        private void repositoryItemButtonEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            meFinish_Click(null, null);
        }

        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            meExtension_Click(null, null);
        }


        private void changeSecurityType(DalreTorFXDeal deal)
        {
        }

        /// <summary>
        /// Converts between event display text and codes in both directions, so calling it twice
        /// restores the starting value for the listed strings. For example, "展期" becomes "R" and
        /// then "展期" again, and "无" becomes null and then "无". Any other value is left unchanged.
        /// </summary>
        private void changeTypeOfEvent(DalreTorFXDeal deal)
        {
            if (deal.TypeOfEvent == "无") deal.TypeOfEvent = null;
            else if (deal.TypeOfEvent == "展期") deal.TypeOfEvent = "R";
            else if (deal.TypeOfEvent == "提前交割") deal.TypeOfEvent = "0";
            else if (deal.TypeOfEvent == "取消") deal.TypeOfEvent = "h";
            else if (deal.TypeOfEvent == null) deal.TypeOfEvent = "无";
            else if (deal.TypeOfEvent == "R") deal.TypeOfEvent = "展期";
            else if (deal.TypeOfEvent == "h") deal.TypeOfEvent = "取消";
            else if (deal.TypeOfEvent == "0") deal.TypeOfEvent = "提前交割";
        }

        /// <summary>
        /// Opens a taker panel to extend the focused deal. The row's Gid finds the original deal in
        /// dealEx, so a swap row acts on the whole swap. Spot deals, cancelled deals (event code
        /// "h") and NDF deals are refused with a message. Spot-type and swap orders get an
        /// Extension security type, a cleared SubmitId and Action None before they are added.
        /// </summary>
        private void meExtension_Click(object sender, EventArgs e)
        {
            // This is the index in dealExShow, the data source, not the visual row handle.
            int index = gridView1.GetFocusedDataSourceRowIndex();//选中行的索引值
            if (index >= 0 && index < this.dealExShow.Count)//选中行的索引值合法
            {
                DalreTorFXDeal deal = null;
                // No match leaves deal null; all three action handlers search the same way.
                foreach (var item in dealEx)
                {
                    if (item.Gid == this.dealExShow[index].Gid)
                    {
                        deal = item;
                        break;
                    }
                }
                if (deal.SecurityType == "FXSPOT")
                {
                    MsgBox.InfoMsgBox(this, "即期交易无特殊交易");
                    return;
                }
                TakerForm tForm = SpringHelper.GetObject<Control>("TakerForm") as TakerForm;
                this.changeSecurityType(deal);
                // ConvertTo needs the event code, while the deal holds its display name. The
                // second call puts the display text back so the grid shows it unchanged.
                this.changeTypeOfEvent(deal);
                IInquiryOrder order = deal.ConvertTo();
                this.changeTypeOfEvent(deal);
                this.changeSecurityType(deal);

                // The check reads the converted order, so it sees the code "h" rather than the
                // display text.
                if (order.TypeOfEvent != null && order.TypeOfEvent == "h")
                {
                    MsgBox.InfoMsgBox(this, "取消交易不能再做特殊交易");
                }
                else if (order is FXCSpotOrder)
                {
                    FXCSpotOrder spotOrder = order as FXCSpotOrder;
                    spotOrder.Action = InquiryOrderAction.None;
                    NoSideSpot nsSpot = spotOrder.NoSides[0];
                    // The order's security type selects the follow-up action: Extension here,
                    // TakeUp in meFinish_Click and Hedge in meCancel_Click.
                    spotOrder.SecurityType = "FXFWDExtension";
                    spotOrder.SubmitId = null;
                    tForm.AddTakerPanel(spotOrder);
                    // Each added panel makes the taker form 100 pixels taller.
                    tForm.Height += 100;
                }
                else if (order is FXCSwapOrder)
                {
                    FXCSwapOrder swapOrder = order as FXCSwapOrder;
                    swapOrder.Action = InquiryOrderAction.None;
                    NoSideSwap nsSwap = swapOrder.NoSides[0];
                    swapOrder.SecurityType = "FXSWAPExtension";
                    swapOrder.SubmitId = null;
                    tForm.AddTakerPanel(swapOrder);
                    tForm.Height += 100;
                }
                else if (order is NDFOrder)
                {
                    MsgBox.InfoMsgBox(this, "NDF交易不能再做展期交易");
                }
            }
        }

        /// <summary>
        /// Same flow as meExtension_Click for early delivery: it looks up the deal by Gid, refuses
        /// spot, cancelled and NDF deals, and adds a TakeUp order to the taker form.
        /// </summary>
        private void meFinish_Click(object sender, EventArgs e)
        {
            int index = gridView1.GetFocusedDataSourceRowIndex();
            if (index >= 0 && index < this.dealExShow.Count)
            {
                DalreTorFXDeal deal = null;
                foreach (var item in dealEx)
                {
                    if (item.Gid == this.dealExShow[index].Gid)
                    {
                        deal = item;
                        break;
                    }
                }
                if (deal.SecurityType == "FXSPOT")
                {
                    MsgBox.InfoMsgBox(this, "即期交易无特殊交易");
                    return;
                }
                this.changeSecurityType(deal);
                this.changeTypeOfEvent(deal);
                IInquiryOrder order = deal.ConvertTo();
                this.changeTypeOfEvent(deal);
                this.changeSecurityType(deal);

                if (order.TypeOfEvent != null && order.TypeOfEvent == "h")
                {
                    MsgBox.InfoMsgBox(this, "取消交易不能再做特殊交易");
                }
                else if (order is FXCSpotOrder)
                {
                    FXCSpotOrder spotOrder = order as FXCSpotOrder;
                    spotOrder.Action = InquiryOrderAction.None;
                    NoSideSpot nsSpot = spotOrder.NoSides[0];
                    spotOrder.SecurityType = "FXFWDTakeUp";
                    spotOrder.SubmitId = null;
                    TakerForm tForm = SpringHelper.GetObject<Control>("TakerForm") as TakerForm;
                    tForm.AddTakerPanel(spotOrder);
                    tForm.Height += 100;
                }
                else if (order is FXCSwapOrder)
                {
                    FXCSwapOrder swapOrder = order as FXCSwapOrder;
                    swapOrder.Action = InquiryOrderAction.None;
                    NoSideSwap nsSwap = swapOrder.NoSides[0];
                    swapOrder.SecurityType = "FXSWAPTakeUp";
                    swapOrder.SubmitId = null;
                    TakerForm tForm = SpringHelper.GetObject<Control>("TakerForm") as TakerForm;
                    tForm.AddTakerPanel(swapOrder);
                    tForm.Height += 100;
                }
                else if (order is NDFOrder)
                {
                    MsgBox.InfoMsgBox(this, "NDF交易不能再做提前交割");
                }
            }
        }

        /// <summary>
        /// Same flow for cancel. Unlike extension and early delivery it also accepts NDF deals, as
        /// an "NDFHedge" order. Only spot deals and already cancelled deals are refused.
        /// </summary>
        private void meCancel_Click(object sender, EventArgs e)
        {
            int index = gridView1.GetFocusedDataSourceRowIndex();
            if (index >= 0 && index < this.dealExShow.Count)
            {
                DalreTorFXDeal deal = null;
                foreach (var item in dealEx)
                {
                    if (item.Gid == this.dealExShow[index].Gid)
                    {
                        deal = item;
                        break;
                    }
                }
                if (deal.SecurityType == "FXSPOT")
                {
                    MsgBox.InfoMsgBox(this, "即期交易无特殊交易");
                    return;
                }
                this.changeSecurityType(deal);
                this.changeTypeOfEvent(deal);
                IInquiryOrder order = deal.ConvertTo();
                this.changeTypeOfEvent(deal);
                this.changeSecurityType(deal);

                if (order.TypeOfEvent != null && order.TypeOfEvent == "h")
                {
                    MsgBox.InfoMsgBox(this, "取消交易不能再做特殊交易");
                }
                else if (order is FXCSpotOrder)
                {
                    FXCSpotOrder spotOrder = order as FXCSpotOrder;
                    spotOrder.Action = InquiryOrderAction.None;
                    NoSideSpot nsSpot = spotOrder.NoSides[0];
                    spotOrder.SecurityType = "FXFWDHedge";
                    spotOrder.SubmitId = null;
                    TakerForm tForm = SpringHelper.GetObject<Control>("TakerForm") as TakerForm;
                    tForm.AddTakerPanel(spotOrder);
                    tForm.Height += 100;
                }
                else if (order is FXCSwapOrder)
                {
                    FXCSwapOrder swapOrder = order as FXCSwapOrder;
                    swapOrder.Action = InquiryOrderAction.None;
                    NoSideSwap nsSwap = swapOrder.NoSides[0];
                    swapOrder.SecurityType = "FXSWAPHedge";
                    swapOrder.SubmitId = null;
                    TakerForm tForm = SpringHelper.GetObject<Control>("TakerForm") as TakerForm;
                    tForm.AddTakerPanel(swapOrder);
                    tForm.Height += 100;
                }
                else if (order is NDFOrder)
                {
                    NDFOrder ndfOrder = order as NDFOrder;
                    ndfOrder.Action = InquiryOrderAction.None;
                    NoSideNDF nsNDF = ndfOrder.NoSides[0];
                    ndfOrder.SecurityType = "NDFHedge";
                    ndfOrder.SubmitId = null;
                    TakerForm tForm = SpringHelper.GetObject<Control>("TakerForm") as TakerForm;
                    tForm.AddTakerPanel(ndfOrder);
                    tForm.Height += 100;
                }
            }
        }
    }

}
