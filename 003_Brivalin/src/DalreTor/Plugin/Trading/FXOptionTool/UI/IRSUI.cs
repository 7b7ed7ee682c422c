/*
 * Shows a two-leg swap as rows of a DataTable in a banded grid. Each row has a label in Name0 with
 * leg-1 values in Name1 and Name2, a second caption in Name3 with leg-2 values in Name4 and Name5,
 * and a group index in the last column. The constructor creates the repository editors. The Load
 * handler fills their lists, hooks the grid events and builds the table through loadUI and
 * setDataTable. CustomRowCellEdit picks an editor for each cell from the row labels and the
 * column. The editors' change handlers rewrite rows found by label; most then raise UIChangeEvent
 * and pass a getCashFlowPo snapshot to CalValuationResult. getCashFlowPo reads the table back by
 * the same labels, so those labels are the keys that the handlers, the painter and the snapshot
 * all share.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DX;
using Ats.Model.DalreTor;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Label = System.Windows.Forms.Label;

#endregion

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// Swap pricing view built on BaseSwaptionUI. The opType passed to the constructor selects the
    /// defaults and branches used throughout: the Type row text, whether a Pair row exists, how
    /// currencies and curves are seeded, and how the leg-type handlers keep the two legs
    /// consistent.
    /// </summary>
    public class IRSUI : BaseSwaptionUI
    {
        #region 参数设置

        /// <summary>
        /// Reads and writes the service field used for date advancing, decimal places and spot-date
        /// work. setDataTable calls it while the control loads, so it must be assigned before the
        /// Load event fires.
        /// </summary>
        public override IFxoPricingToolBLLService IFxoPricingToolBLLService
        {
            get => iFxoPricingToolBLLService;
            set => iFxoPricingToolBLLService = value;
        }

        public override OptionType UIOptionType
        {
            get => base.UIOptionType;
            set => base.UIOptionType = value;
        }

        /// <summary>
        /// Holds the selected pair. setDataTable and the currency handler split it on '/', so it
        /// must contain a slash by the time the table is built. setComboxCurrency and setComboxPair
        /// may set it during Load, but loadUI then sets it to USD/CNY before building the table, so
        /// that value wins on first load.
        /// </summary>
        public override string SelectPair
        {
            get => base.SelectPair;
            set => base.SelectPair = value;
        }

        #endregion

        /// <summary>
        /// Raised with a freshly built CashFlowPo after most edits. Every raise checks for
        /// subscribers first, so an unsubscribed view still revalues through CalValuationResult.
        /// </summary>
        public override event DelUIChange UIChangeEvent;
        /// <summary>
        /// Count of string value columns that setDataTable adds ahead of the group column. The
        /// handlers address them as Name0 through Name5, and index 6 of each row then holds the
        /// group index.
        /// </summary>
        private const int columnCount = 6;

        #region 控件列表

        /// <summary>
        /// Repository editors shared across rows. CustomRowCellEdit hands the same instance to many
        /// cells, so each change handler finds its target row in dt by label rather than from the
        /// cell being edited.
        /// </summary>
        private RepositoryItemComboBox ricobPosition;
        private RepositoryItemComboBox ricobDelivery;
        private RepositoryItemDateEdit ricobDate;
        private RepositoryItemComboBox ricobNotifyDay;
        private RepositoryItemComboBox ricobFixed;
        private RepositoryItemComboBox ricobFloat;
        private RepositoryItemComboBox ricobPayFreq;
        private RepositoryItemTimeEdit riTime;
        private RepositoryItemComboBox ricobDayCount;
        private RepositoryItemComboBox ricobCaclBasis;
        private RepositoryItemComboBox ricobRestFreq;
        private RepositoryItemComboBox ricobBidAsk;
        private RepositoryItemComboBox ricobCurve;
        private RepositoryItemComboBox ricobTenor;
        private RepositoryItemComboBox ricobTenor2;
        private RepositoryItemTextEdit riteNotional;
        private RepositoryItemComboBox ricobCube;
        private RepositoryItemCheckEdit ricobCheckEdit;
        private RepositoryItemComboBox ricobInclusive;
        private RepositoryItemComboBox ricobType;
        private RepositoryItemComboBox ricobPair;
        private RepositoryItemComboBox ricobCurrency;
        private RepositoryItemTextEdit riteAccrued;
        private RepositoryItemTextEdit riteAccrued2;
        private RepositoryItemDateEdit ricobeffDate;
        private RepositoryItemComboBox ricobFWCurve;
        private RepositoryItemComboBox ricobTarget;
        private RepositoryItemComboBox ricobleg1Fixfolat;
        private RepositoryItemComboBox ricobleg2Fixfolat;
        private RepositoryItemTextEdit riteavarge1;

        #endregion

        #region 属性列表

        /// <summary>
        /// Labels for the NPV group. Each pair of leg-1 and leg-2 labels shares one row: leg 1 is
        /// in Name0 and leg 2 is in Name3, as set up in setDataTable.
        /// </summary>
        protected const string colFixedNPV = "leg1 NPV";
        protected const string colAccrued = "leg1 Accrued";
        protected const string colFixedPremium = "leg1 Premium";
        protected const string colDvo1 = "leg1 DV01";
        protected const string colFloatNPV = "leg2 NPV";
        protected const string colFloatAccrued = "leg2 Accrued";
        protected const string colFloatPremium = "leg2 Premium";

        #endregion

        #region 空缺项

        /// <summary>
        /// Labels for Underlying rows whose values go on one leg or both, depending on the LegType
        /// row that setDataTable adds before them.
        /// </summary>
        protected const string colIndex = "Index";
        protected const string colSpreed = "Spreed(bp)";
        protected const string colLeverage = "Leverage";
        protected const string colResetFreq = "Reset Freq";
        protected const string colTarget = "Pricing Target";
        protected const string colEmptyCoupon = "";
        protected const string colEmptyIndex = "";
        protected const string colEmptySpreed = "";
        protected const string colEmptyLeverage = "";

        #endregion

        //1代表IRS,2代表CRS
        private int OpType = 0;

        //是固换浮还是浮换固
        private List<string> fixfloat = new List<string>();

        /// <summary>
        /// Maps each group caption to its ordered row labels. setDataTable walks it to create rows,
        /// and the counter k, which rises once per key, becomes the group index stored in each row.
        /// </summary>
        private Dictionary<string, List<string>> dicNames = null;
        /// <summary>
        /// Spot date text for the current pair, produced by calValueDate("SPOT", base currency).
        /// The tenor handlers advance from it, and the date handlers count days from it.
        /// </summary>
        private string SpotDate_Pair = "";
        /// <summary>
        /// Mirrors the digital checkbox and is passed to setDataTable on every rebuild.
        /// </summary>
        private bool show = false;
        private int rowHandle = -1;
        private IContainer components = null;

        /// <summary>
        /// The mode is stored before any setup so that later code sees it. Grid wiring and table
        /// building are deferred to the Load event, when the service and base lists are in use.
        /// </summary>
        public IRSUI(int opType)
        {
            OpType = opType;
            InitializeComponent();
            InitControl();
            Load += IRSUI_Load;
        }

        #region UI相关委托

        /// <summary>
        /// Delegate types used to re-enter the combo fillers on the UI thread through Invoke when
        /// they are called from another thread.
        /// </summary>
        private delegate void ComboxCurves(RepositoryItemComboBox combox, List<Curves> list);

        private delegate void ComboxIrvolcube(List<Irvolcube> list);

        private delegate void ComboxTenors(List<DdlnDefTbl> list);

        #endregion

        /// <summary>
        /// Runs once on Load. It hooks the grid events, fills the list editors from base data,
        /// seeds the mode-specific pair or currency list and the two-choice editors, then builds
        /// the table. The painter is created after the table exists; until then gridControl1_Paint
        /// returns early because myGridPainter is null. The editor handlers are bound last, after
        /// dt exists, since each handler selects rows from dt and indexes the first match.
        /// </summary>
        private void IRSUI_Load(object sender, EventArgs e)
        {
            BandedGridView.CustomRowCellEdit += bandedGridView1_CustomRowCellEdit;
            GridControl.Paint += gridControl1_Paint;
            BandedGridView.Click += bandedGridView1_Click;
            BandedGridView.FocusedColumnChanged += bandedGridView1_FocusedColumnChanged;
            BandedGridView.FocusedRowChanged += bandedGridView1_FocusedRowChanged;
            BandedGridView.CustomDrawGroupRow += bandedGridView1_CustomDrawGroupRow;
            BandedGridView.CellValueChanged += bandedGridView1_CellValueChanged;
            BandedGridView.CustomDrawCell += bandedGridView1_CustomDrawCell;
            BandedGridView.ValidatingEditor += bandedGridView1_ValidatingEditor;
            // The reset-frequency editor reuses payFreqs, so both frequency cells offer the same
            // choices. getResetFreqIndex turns four of those labels into periods per year.
            setComboxItem(ricobDayCount, dayCount);
            setComboxItem(ricobPayFreq, payFreqs);
            setComboxItem(ricobRestFreq, payFreqs);
            setComboxItem(ricobCaclBasis, calcBasis);
            setComboxTenors(TenorsList);
            // OpType 1 lists curve-dictionary keys as currencies, and OpType 2 lists the available
            // pairs. Whatever SelectPair these fillers choose, loadUI overwrites it next.
            if (OpType == 1)
                setComboxCurrency(dicVolsurface);
            else if (OpType == 2) setComboxPair(FxoPairList);

            // Two-choice lists for the pricing target and for each leg's fixed or float type.
            // Their handlers rewrite the Type and LegType rows.
            ricobTarget.Items.AddRange(new[] { colLeg1, colLeg2 });
            ricobleg1Fixfolat.Items.AddRange(new[] { colFixed, colFloat });
            ricobleg2Fixfolat.Items.AddRange(new[] { colFixed, colFloat });

            loadUI();
            myGridPainter = new Utils.MyGridPainter(BandedGridView);
            BindEvent();
        }

        /// <summary>
        /// LoadStatus is raised around the rebuild so that bandedGridView1_CellValueChanged ignores
        /// the cell writes it causes. Those writes are therefore neither recorded as highlights nor
        /// sent for valuation.
        /// </summary>
        private void loadUI()
        {
            LoadStatus = true;
            SelectPair = "USD/CNY";
            // One width per value column, six entries to match columnCount. The first build makes
            // leg 1 fixed and leg 2 floating.
            var array = new[] { 140, 80, 80, 120, 40, 80 };
            setBandedGridColumn(array);
            setDataTable(show, colFixed, colFloat);
            LoadStatus = false;
        }

        #region 初始化控件

        /// <summary>
        /// Creates every repository editor, registers all of them with the grid so
        /// CustomRowCellEdit can assign them, then ends their initialisation. Only editors with
        /// fixed choices get items here. The frequency, tenor, curve, pair and currency lists are
        /// filled during Load or by the curve lookups.
        /// </summary>
        private void InitControl()
        {
            //持仓
            ricobPosition = CreateReposComboBox("ricobPosition");
            ricobPosition.Items.AddRange(position);
            //系列
            ricobDelivery = CreateReposComboBox("ricobDelivery");
            ricobDelivery.Items.AddRange(delivery);
            //日期
            ricobDate = CreateReposDateEdit("ricobDate");
            //通知日
            ricobNotifyDay = CreateReposComboBox("ricobNotifyDay");
            ricobNotifyDay.Items.AddRange(notifyDay);
            //是否支付固定
            ricobFixed = CreateReposComboBox("ricobFixed");
            ricobFixed.Items.AddRange(payReceive);
            //是否支付浮动
            ricobFloat = CreateReposComboBox("ricobFloat");
            ricobFloat.Items.AddRange(payReceive);
            //付息方式
            ricobPayFreq = CreateReposComboBox("ricobPayFreq");
            //时间
            riTime = CreateReposTimeEdit("riTime");
            //天数计算规则
            ricobDayCount = CreateReposComboBox("ricobDay");
            //计算基准
            ricobCaclBasis = CreateReposComboBox("ricobCaclBasis");
            //重订利率计算规则
            ricobRestFreq = CreateReposComboBox("ricobRestFreq");
            //买卖方向
            ricobBidAsk = CreateReposComboBox("ricobBidAsk");
            ricobBidAsk.Items.AddRange(bidAsk);
            //期限组合
            ricobCurve = CreateReposComboBox("ricobCurve");
            //期限组合
            ricobFWCurve = CreateReposComboBox("ricobFWCurve");
            //期限
            ricobTenor = CreateReposComboBox("ricobTenor");
            //期限
            ricobTenor2 = CreateReposComboBox("ricobTenor2");

            //本金
            riteNotional = CreateReposTextEidt("riteNotional");
            ricobInclusive = CreateReposComboBox("ricobInclusive");

            //是否数字期权复选框
            ricobCheckEdit = CreateReposCheckEdit("ricobCheckEdit");

            //期限组合
            ricobCube = CreateReposComboBox("ricobCube");

            //产品类型
            ricobType = CreateReposComboBox("ricobType");

            //货币对
            ricobPair = CreateReposComboBox("ricobPair");

            //货币
            ricobCurrency = CreateReposComboBox("ricobCurrency");

            //应计利息
            riteAccrued = CreateReposTextEidt("riteAccrued");

            //应计利息
            riteAccrued2 = CreateReposTextEidt("riteAccrued2");

            ricobeffDate = CreateReposDateEdit("ricobeffDate");

            ricobTarget = CreateReposComboBox("ricobTarget");

            ricobleg1Fixfolat = CreateReposComboBox("ricobleg1Fixfolat");

            ricobleg2Fixfolat = CreateReposComboBox("ricobleg2Fixfolat");

            riteavarge1 = CreateReposTextEidt("riteavarge1");

            GridControl.RepositoryItems.AddRange(new RepositoryItem[]
            {
                ricobPosition,
                ricobDelivery,
                ricobDate,
                ricobNotifyDay,
                ricobCheckEdit,
                ricobFixed,
                ricobFloat,
                ricobPayFreq,
                riTime,
                ricobDayCount,
                ricobInclusive,
                ricobCaclBasis,
                ricobRestFreq,
                ricobBidAsk,
                ricobCurve,
                ricobFWCurve,
                ricobTenor,
                ricobTenor2,
                ricobCube,
                ricobType,
                ricobPair,
                ricobCurrency,
                riteAccrued,
                riteAccrued2,
                ricobeffDate,
                ricobTarget,
                ricobleg1Fixfolat,
                ricobleg2Fixfolat,
                riteNotional,
                riteavarge1
            });

            ((ISupportInitialize)ricobPosition).EndInit();
            ((ISupportInitialize)ricobDelivery).EndInit();
            ((ISupportInitialize)ricobDate.VistaTimeProperties).EndInit();
            ((ISupportInitialize)ricobDate).EndInit();
            ((ISupportInitialize)ricobeffDate.VistaTimeProperties).EndInit();
            ((ISupportInitialize)ricobeffDate).EndInit();
            ((ISupportInitialize)ricobNotifyDay).EndInit();
            ((ISupportInitialize)ricobFixed).EndInit();
            ((ISupportInitialize)ricobFloat).EndInit();
            ((ISupportInitialize)ricobPayFreq).EndInit();
            ((ISupportInitialize)riTime).EndInit();
            ((ISupportInitialize)ricobDayCount).EndInit();
            ((ISupportInitialize)ricobCaclBasis).EndInit();
            ((ISupportInitialize)ricobRestFreq).EndInit();
            ((ISupportInitialize)ricobBidAsk).EndInit();
            ((ISupportInitialize)ricobInclusive).EndInit();
            ((ISupportInitialize)ricobCurve).EndInit();
            ((ISupportInitialize)ricobFWCurve).EndInit();
            ((ISupportInitialize)ricobTenor).EndInit();
            ((ISupportInitialize)ricobTenor2).EndInit();
            ((ISupportInitialize)ricobCube).EndInit();
            ((ISupportInitialize)ricobCheckEdit).EndInit();
            ((ISupportInitialize)ricobType).EndInit();
            ((ISupportInitialize)ricobPair).EndInit();
            ((ISupportInitialize)ricobCurrency).EndInit();
            ((ISupportInitialize)riteAccrued).EndInit();
            ((ISupportInitialize)riteAccrued2).EndInit();
            ((ISupportInitialize)ricobTarget).EndInit();
            ((ISupportInitialize)ricobleg1Fixfolat).EndInit();
            ((ISupportInitialize)ricobleg2Fixfolat).EndInit();
            ((ISupportInitialize)riteNotional).EndInit();
            ((ISupportInitialize)riteavarge1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region 绑定控件事件

        /// <summary>
        /// Attaches value-changed handlers to the editors that need extra row logic; ricobType's
        /// handler does nothing. ricobPosition, ricobDelivery, ricobNotifyDay, ricobPayFreq,
        /// ricobDayCount, ricobCaclBasis, ricobRestFreq, ricobBidAsk, ricobCurve, ricobFWCurve,
        /// ricobCube, ricobInclusive and riteNotional get no handler here. Their edits are recorded
        /// and valued only through the grid's CellValueChanged handler.
        /// </summary>
        private void BindEvent()
        {
            ricobFixed.EditValueChanged += ricobFixed_EditValueChanged;
            ricobFloat.EditValueChanged += ricobFloat_EditValueChanged;
            ricobCheckEdit.CheckedChanged += ricobCheckEdit_CheckedChanged;
            ricobTenor2.EditValueChanged += ricobTenor2_EditValueChanged;
            ricobType.EditValueChanged += ricobType_EditValueChanged;
            ricobPair.EditValueChanged += ricobPair_EditValueChanged;
            riTime.EditValueChanged += riTime_EditValueChanged;
            ricobDate.EditValueChanged += ricobDate_EditValueChanged;
            ricobTenor.EditValueChanged += ricobTenor_EditValueChanged;
            riteAccrued.EditValueChanged += riteAccrued_EditValueChanged;
            riteAccrued2.EditValueChanged += riteAccrued2_EditValueChanged;
            ricobeffDate.EditValueChanged += ricobeffDate_EditValueChanged;
            ricobCurrency.EditValueChanged += ricobCurrency_EditValueChanged;
            ricobTarget.EditValueChanged += ricobTarget_EditValueChanged;
            ricobleg1Fixfolat.EditValueChanged += ricobleg1Fixfolat_EditValueChanged;
            ricobleg2Fixfolat.EditValueChanged += ricobleg2Fixfolat_EditValueChanged;
            riteavarge1.EditValueChanged += riteavarge1_EditValueChanged;
        }

        /// <summary>
        /// Writes the edited text into leg2 of the Leverage row, then pushes a fresh cash-flow snapshot
        /// and recalculates.
        /// </summary>
        private void riteavarge1_EditValueChanged(object sender, EventArgs e)
        {
            var value = (sender as TextEdit).Text;
            // A row labelled Leverage must exist, because the first match is indexed without a
            // length check.
            var infos = dt.Select("Name0='Leverage'");
            infos[0]["Name4"] = value;

            // getCashFlowPo builds a new object on each call, so subscribers and the valuation
            // each receive their own snapshot of the same table state.
            if (UIChangeEvent != null) UIChangeEvent(getCashFlowPo());
            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }

        /// <summary>
        /// Keeps the LegType row consistent after leg 2's type changes. In OpType 1 the legs stay
        /// opposite: choosing Fixed for leg 2 gives Name1 Float and Name4 Fixed, and any other
        /// choice gives Name1 Fixed and Name4 Float. In other modes the branch below either swaps
        /// leg 1 to Float or writes the choice straight into leg 2. An absent LegType row makes the
        /// handler return without changes.
        /// </summary>
        private void ricobleg2Fixfolat_EditValueChanged(object sender, EventArgs e)
        {
            var value = (sender as TextEdit).Text;
            var infos = dt.Select("Name0='LegType'");
            if (infos == null || infos.Length == 0) return;
            if (OpType == 1)
            {
                if (colFixed.Equals(value))
                {
                    infos[0]["Name1"] = colFloat;
                    infos[0]["Name4"] = colFixed;
                }
                else
                {
                    infos[0]["Name1"] = colFixed;
                    infos[0]["Name4"] = colFloat;
                }
            }
            else
            {
                if (colFixed.Equals(value) && infos[0]["Name1"] == colFixed)
                {
                    infos[0]["Name1"] = colFloat;
                    infos[0]["Name4"] = colFixed;
                }
                else
                {
                    infos[0]["Name4"] = value;
                }
            }

            // The whole table is rebuilt from the new leg types because the Index, Coupon, Spreed,
            // Leverage and Reset Freq rows place values on the fixed or floating side. The rebuild
            // also resets every other row to its default and clears all edit highlights.
            // setDataTable runs CalValuationResult itself, so only the event is raised here.
            GridControl.RefreshDataSource();
            setDataTable(show, infos[0]["Name1"].ToString(), value);
            if (UIChangeEvent != null) UIChangeEvent(getCashFlowPo());
        }

        /// <summary>
        /// Mirror of the leg-2 handler for leg 1. In OpType 1, choosing Fixed gives Name1 Fixed and
        /// Name4 Float, and any other choice gives the reverse. The table is then rebuilt with the
        /// chosen value as leg 1's type and leg 2's stored type.
        /// </summary>
        private void ricobleg1Fixfolat_EditValueChanged(object sender, EventArgs e)
        {
            var value = (sender as TextEdit).Text;
            var infos = dt.Select("Name0='LegType'");
            if (OpType == 1)
            {
                if (colFixed.Equals(value))
                {
                    infos[0]["Name1"] = colFixed;
                    infos[0]["Name4"] = colFloat;
                }
                else
                {
                    infos[0]["Name1"] = colFloat;
                    infos[0]["Name4"] = colFixed;
                }
            }
            else
            {
                if (colFixed.Equals(value) && infos[0]["Name4"] == colFixed)
                {
                    infos[0]["Name1"] = colFixed;
                    infos[0]["Name4"] = colFloat;
                }
                else
                {
                    infos[0]["Name1"] = value;
                }
            }

            GridControl.RefreshDataSource();
            setDataTable(show, value, infos[0]["Name4"].ToString());
            if (UIChangeEvent != null) UIChangeEvent(getCashFlowPo());
        }

        /// <summary>
        /// Writes the chosen pricing target into the Name4 cell of the Type row, whose caption in
        /// Name3 is the target label and whose default is leg 1, then notifies and revalues.
        /// </summary>
        private void ricobTarget_EditValueChanged(object sender, EventArgs e)
        {
            var value = (sender as TextEdit).Text;
            var infos = dt.Select("Name0='Type'");
            infos[0]["Name4"] = value;
            GridControl.RefreshDataSource();
            if (UIChangeEvent != null) UIChangeEvent(getCashFlowPo());
            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }

        /// <summary>
        /// Stores the leg-2 accrued input in Name4 of the row labelled Fixed Accrued. It then sets
        /// the leg1 Accrued row's Name1 to the sum of both sides at two places. Text that does not
        /// parse counts as 0, so "12.5" plus "7.25" gives toFormat(19.75, 2), and "12.5" plus "abc"
        /// gives toFormat(12.5, 2). Unlike most handlers, this one neither raises UIChangeEvent nor
        /// revalues.
        /// </summary>
        private void riteAccrued2_EditValueChanged(object sender, EventArgs e)
        {
            var riteAccrued2Text = sender as TextEdit;
            var info = dt.Select("Name0='Fixed Accrued'");
            var info2 = dt.Select("Name0='leg1 Accrued'");
            info[0]["Name4"] = riteAccrued2Text.Text;
            double.TryParse(info[0]["Name1"].ToString(), out var accrued1);
            double.TryParse(info[0]["Name4"].ToString(), out var accrued2);
            info2[0]["Name1"] = toFormat(accrued1 + accrued2, 2);
            GridControl.RefreshDataSource();
        }

        /// <summary>
        /// Same summing as the leg-2 accrued handler, with the edit written into Name1 of the Fixed
        /// Accrued row.
        /// </summary>
        private void riteAccrued_EditValueChanged(object sender, EventArgs e)
        {
            var riteAccruedText = sender as TextEdit;
            var info = dt.Select("Name0='Fixed Accrued'");
            var info2 = dt.Select("Name0='leg1 Accrued'");
            info[0]["Name1"] = riteAccruedText.Text;
            double.TryParse(info[0]["Name1"].ToString(), out var accrued1);
            double.TryParse(info[0]["Name4"].ToString(), out var accrued2);
            info2[0]["Name1"] = toFormat(accrued1 + accrued2, 2);
            GridControl.RefreshDataSource();
        }

        /// <summary>
        /// Applies one maturity tenor to both legs, then turns it into a date by advancing from the
        /// spot date with AdvanceDate. The date is written to both legs' date cells in yyyy/MM/dd
        /// form. Picking 5Y, for example, sets Name1 and Name4 to 5Y and Name2 and Name5 to the
        /// spot date advanced by 5Y.
        /// </summary>
        private void ricobTenor_EditValueChanged(object sender, EventArgs e)
        {
            var value = (sender as TextEdit).Text;
            var infos = dt.Select("Name0='Maturity'");
            infos[0]["Name1"] = value;
            infos[0]["Name4"] = value;
            GridControl.RefreshDataSource();
            // SpotDate_Pair must hold the current pair's spot date, set by setDataTable or the
            // pair handler; otherwise the advance starts from a stale date.
            var date = iFxoPricingToolBLLService
                .AdvanceDate(SelectPair, timeToInt(SpotDate_Pair), value).ToString("yyyy/MM/dd");
            infos[0]["Name2"] = date;
            infos[0]["Name5"] = date;
            if (UIChangeEvent != null) UIChangeEvent(getCashFlowPo());
            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }

        /// <summary>
        /// Same as the maturity tenor handler, but for the Effective row. Both legs get the tenor
        /// and the advanced date, and a change is raised and valued.
        /// </summary>
        private void ricobTenor2_EditValueChanged(object sender, EventArgs e)
        {
            var value = (sender as TextEdit).Text;
            var infos = dt.Select("Name0='Effective'");
            infos[0]["Name1"] = value;
            infos[0]["Name4"] = value;
            GridControl.RefreshDataSource();
            var date = iFxoPricingToolBLLService
                .AdvanceDate(SelectPair, timeToInt(SpotDate_Pair), value).ToString("yyyy/MM/dd");
            infos[0]["Name2"] = date;
            infos[0]["Name5"] = date;
            if (UIChangeEvent != null) UIChangeEvent(getCashFlowPo());
            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }


        /// <summary>
        /// Reverse of the tenor handler. The picked maturity date goes into both date cells, and
        /// both tenor cells become a day count from the spot date, with "D" appended.
        /// </summary>
        private void ricobDate_EditValueChanged(object sender, EventArgs e)
        {
            var value = (sender as TextEdit).Text;
            var infos = dt.Select("Name0='Maturity'");
            infos[0]["Name2"] = value;
            infos[0]["Name5"] = value;
            var days = 0;
            var d2 = (sender as DateEdit).DateTime;
            // 订立时的日期
            var d1 = DateTime.Now;
            // days stays 0 when SpotDate_Pair does not parse, giving "0D". Otherwise (d2 -
            // d1).Days truncates, so a date 30 days and some hours after spot gives "30D", and a
            // date before spot gives a negative tenor such as "-3D".
            if (DateTime.TryParse(SpotDate_Pair, out d1)) days = (d2 - d1).Days;
            var tenor = days + "D";
            infos[0]["Name1"] = tenor;
            infos[0]["Name4"] = tenor;
            GridControl.RefreshDataSource();
            if (UIChangeEvent != null) UIChangeEvent(getCashFlowPo());
            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }

        /// <summary>
        /// Same as the maturity date handler, but for the Effective row: both date cells take the
        /// picked date, and both tenors become the day count from spot.
        /// </summary>
        private void ricobeffDate_EditValueChanged(object sender, EventArgs e)
        {
            var value = (sender as TextEdit).Text;
            var infos = dt.Select("Name0='Effective'");
            infos[0]["Name2"] = value;
            infos[0]["Name5"] = value;
            var days = 0;
            var d2 = (sender as DateEdit).DateTime;
            // 订立时的日期
            var d1 = DateTime.Now;
            if (DateTime.TryParse(SpotDate_Pair, out d1)) days = (d2 - d1).Days;
            var tenor = days + "D";
            infos[0]["Name1"] = tenor;
            infos[0]["Name4"] = tenor;
            GridControl.RefreshDataSource();
            if (UIChangeEvent != null) UIChangeEvent(getCashFlowPo());
            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }

        /// <summary>
        /// Only stores the picked time in Name2 of the Pricing Date row. No event or revaluation
        /// follows, and getCashFlowPo's pricing-date case reads Name1 only, so the time does not
        /// reach the snapshot.
        /// </summary>
        private void riTime_EditValueChanged(object sender, EventArgs e)
        {
            var value = (sender as TextEdit).Text;
            var infos = dt.Select("Name0='Pricing Date'");
            infos[0]["Name2"] = value;
            GridControl.RefreshDataSource();
        }

        /// <summary>
        /// OpType 1 puts the chosen currency on both legs and takes its first curve for the DF
        /// Curve row's two curve cells and the Fwd Curve row. OpType 2 treats the two legs as the
        /// two sides of SelectPair. Whichever leg takes the value, the other leg gets the pair's
        /// other currency. The DF curve on leg 1 then follows leg 1's currency, and the leg-2 DF
        /// and forward curves follow leg 2's currency.
        /// </summary>
        private void ricobCurrency_EditValueChanged(object sender, EventArgs e)
        {
            var value = (sender as ComboBoxEdit).Text;
            var infos = dt.Select("Name0='Currency'");
            if (infos == null) return;
            var infos1 = dt.Select("Name0='DF Curve'");
            var infos2 = dt.Select("Name3='Fwd Curve'");
            if (OpType == 1)
            {
                infos[0]["Name1"] = value;
                infos[0]["Name4"] = value;
                infos1[0]["Name2"] = getCurves(value);
                infos1[0]["Name5"] = infos1[0]["Name2"];
                infos2[0]["Name5"] = infos1[0]["Name2"];
            }
            else if (OpType == 2)
            {
                // The leg to overwrite is chosen by comparing the value with leg 1 first and then
                // with leg 2. With USD/CNY, Name1 USD and Name4 CNY, choosing CNY takes this
                // branch: Name1 becomes CNY, Name4 becomes USD, leg 1's DF curve becomes the first
                // CNY curve, and leg 2's curves become the first USD curve. Choosing a value both
                // legs already match changes nothing.
                if (!infos[0]["Name1"].Equals(value))
                {
                    infos[0]["Name1"] = value;
                    if (SelectPair.Split('/')[0].Equals(value))
                    {
                        infos[0]["Name4"] = SelectPair.Split('/')[1];
                        infos1[0]["Name5"] = getCurvesfw(infos[0]["Name4"].ToString());
                        infos2[0]["Name5"] = infos1[0]["Name5"];
                    }
                    else
                    {
                        infos[0]["Name4"] = SelectPair.Split('/')[0];
                        infos1[0]["Name5"] = getCurvesfw(infos[0]["Name4"].ToString());
                        infos2[0]["Name5"] = infos1[0]["Name5"];
                    }

                    // getCurves also reloads ricobCurve with every curve for that currency, so the
                    // curve dropdown follows the new leg-1 currency.
                    infos1[0]["Name2"] = getCurves(value);
                }
                else if (!infos[0]["Name4"].Equals(value))
                {
                    infos[0]["Name4"] = value;
                    if (SelectPair.Split('/')[0].Equals(value))
                    {
                        infos[0]["Name1"] = SelectPair.Split('/')[1];
                        infos1[0]["Name2"] = getCurves(infos[0]["Name1"].ToString());
                    }
                    else
                    {
                        infos[0]["Name1"] = SelectPair.Split('/')[0];
                        infos1[0]["Name2"] = getCurves(infos[0]["Name1"].ToString());
                    }

                    infos1[0]["Name5"] = getCurvesfw(value);
                    infos2[0]["Name5"] = infos1[0]["Name5"];
                }
            }

            GridControl.RefreshDataSource();
            if (UIChangeEvent != null) UIChangeEvent(getCashFlowPo());
            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }

        /// <summary>
        /// Switching the pair clears the currency editor, writes the pair, and, when the text
        /// contains '/', rebuilds everything that depends on it. That means the two currencies as
        /// choices, the mid price, and the spot date, which is also shown as the Pricing Date row's
        /// value date. It also sets base and quote on leg 1 and leg 2, the base currency's first DF
        /// curve, and the quote's first forward curve. For example, EUR/USD gives leg 1 EUR and leg
        /// 2 USD.
        /// </summary>
        private void ricobPair_EditValueChanged(object sender, EventArgs e)
        {
            var value = (sender as ComboBoxEdit).Text;
            SelectPair = value;
            var infos = dt.Select("Name0='Currency'");
            var infosPair = dt.Select("Name0='Pair'");
            ricobCurrency.Properties.Items.Clear();
            infosPair[0]["Name1"] = value;
            // Without a slash only the Pair cell changes, and the currency editor is left with no
            // items.
            if (value.Contains("/"))
            {
                var curs = value.Split('/');
                ricobCurrency.Properties.Items.AddRange(curs);
                infosPair[0]["Name4"] = getMidPric(value).Mid.ToString();
                // Recomputed before the Pricing Date row is updated, because that row shows this
                // value, and the tenor and date handlers later measure from it.
                SpotDate_Pair = calValueDate("SPOT", curs[0]);
                dt.Select("Name0='Pricing Date'")[0]["Name4"] = SpotDate_Pair;
                infos[0]["Name1"] = curs[0];
                infos[0]["Name4"] = curs[1];
                var infos1 = dt.Select("Name0='DF Curve'");
                infos1[0]["Name2"] = getCurves(curs[0]);
                var infos2 = dt.Select("Name3='Fwd Curve'");
                infos1[0]["Name5"] = getCurvesfw(curs[1]);
                infos2[0]["Name5"] = infos1[0]["Name5"];
            }

            GridControl.RefreshDataSource();
            if (UIChangeEvent != null) UIChangeEvent(getCashFlowPo());
            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }

        private void ricobType_EditValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When ticked, adds one Digital Payoff(%) row unless one is already present; when
        /// unticked, removes it. The row is added directly to dt with group index 0, so it appears
        /// under the first group. The rest of the table is left as it is and nothing is revalued.
        /// </summary>
        private void ricobCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            var btn = sender as CheckEdit;
            show = btn.Checked;
            if (show)
            {
                var infos = dt.Select("Name0='Digital Payoff(%)'");
                if (infos != null && infos.Length == 1) return;
                var r1 = dt.NewRow();
                r1[0] = colDigitalPayoff;
                r1[3] = colInclusive;
                // Index 6 is the group column; 0 is the first dicNames key, shown by the group
                // draw handler as the common-basis caption.
                r1[6] = 0;
                dt.Rows.Add(r1);
            }
            else
            {
                var infos = dt.Select("Name0='Digital Payoff(%)'");
                if (infos == null || infos.Length == 0) return;
                dt.Rows.Remove(infos[0]);
            }

            GridControl.RefreshDataSource();
        }

        /// <summary>
        /// Handles the leg-2 direction and keeps leg 1 opposite: choosing "pay" gives Name1
        /// "Receive" and Name4 "pay". Only the exact text "pay" counts as paying, and any other
        /// text, including "Pay", sets leg 2 to "Receive". A missing Leg1 row makes it return
        /// without changes.
        /// </summary>
        private void ricobFloat_EditValueChanged(object sender, EventArgs e)
        {
            var value = (sender as ComboBoxEdit).Text;
            var infos = dt.Select("Name0='Leg1'");
            if (infos == null || infos.Length == 0) return;
            if ("pay".Equals(value))
            {
                infos[0]["Name1"] = "Receive";
                infos[0]["Name4"] = "pay";
            }
            else
            {
                infos[0]["Name1"] = "pay";
                infos[0]["Name4"] = "Receive";
            }

            GridControl.RefreshDataSource();

            if (UIChangeEvent != null) UIChangeEvent(getCashFlowPo());
            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }

        /// <summary>
        /// Handles the leg-1 direction of the Leg1 row with the same rule as the leg-2 handler,
        /// mirrored. "pay" gives Name1 "pay" and Name4 "Receive", and anything else gives the
        /// reverse, then the change is raised and valued.
        /// </summary>
        private void ricobFixed_EditValueChanged(object sender, EventArgs e)
        {
            var value = (sender as ComboBoxEdit).Text;
            var infos = dt.Select("Name0='Leg1'");
            if (infos == null || infos.Length == 0) return;
            if ("pay".Equals(value))
            {
                infos[0]["Name1"] = "pay";
                infos[0]["Name4"] = "Receive";
            }
            else
            {
                infos[0]["Name1"] = "Receive";
                infos[0]["Name4"] = "pay";
            }

            GridControl.RefreshDataSource();

            if (UIChangeEvent != null) UIChangeEvent(getCashFlowPo());
            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }

        #endregion


        /// <summary>
        /// BeginEditing only checks for a selection and at least one band, then returns either way,
        /// so a click starts no editing here.
        /// </summary>
        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }

        /// <summary>
        /// Group row values are the indexes setDataTable writes into the group column. Values 0 to
        /// 4 are replaced by the five captions in the order the dicNames keys are added, and any
        /// other value keeps the grid's default text.
        /// </summary>
        private void bandedGridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            if (e.Info is GridGroupRowInfo group)
            {
                var value = group.EditValue.ToString();
                switch (value)
                {
                    case "0":
                        group.GroupText = colCommonBasis;
                        break;
                    case "1":
                        group.GroupText = colUnderlying;
                        break;
                    case "2":
                        group.GroupText = colMarket;
                        break;
                    case "3":
                        group.GroupText = colNPV;
                        break;
                    case "4":
                        group.GroupText = colResult;
                        break;
                }
            }
        }

        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        private void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
        }

        /// <summary>
        /// Records which field of which row the user changed, so CustomDrawCell can highlight it,
        /// then raises the change and revalues. setUIStatus(false) and setUIStatus(true) bracket
        /// the work. Edits are ignored while LoadStatus is set during table builds, or when
        /// formatStatus is false.
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The first selected row is read below, so the handler needs at least one selection.
            if (BandedGridView.GetSelectedRows().Count() <= 0) return;
            if (LoadStatus) return;
            if (!formatStatus) return;
            setUIStatus(false);
            // The view is grouped, so view row handles differ from DataTable positions.
            // GetDataSourceRowIndex converts the handle before dt.Rows is indexed.
            var select = BandedGridView.GetSelectedRows()[0];
            select = BandedGridView.GetDataSourceRowIndex(select);
            var row = dt.Rows[select];
            var nname0 = row["Name0"]?.ToString() ?? "";
            // Highlights are keyed by the Name0 label, and each field is stored once. Editing
            // Name4 of the Notional row twice leaves a single "Name4" entry, and rows sharing a
            // label, such as empty-label rows, share their highlights.
            if (!dicCellChanged.ContainsKey(nname0))
            {
                var list = new List<string>();
                list.Add(e.Column.FieldName);
                dicCellChanged.Add(nname0, list);
            }
            else
            {
                var list = dicCellChanged[nname0];
                if (!list.Contains(e.Column.FieldName))
                    list.Add(e.Column.FieldName);
            }

            if (UIChangeEvent != null) UIChangeEvent(getCashFlowPo());
            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }

        /// <summary>
        /// Paints every cell whose row label and field were recorded by CellValueChanged with a
        /// fixed background and white text. Group rows have negative handles and are skipped.
        /// setDataTable recreates the map, so any table rebuild clears all highlights.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;
            var rowHandle = BandedGridView.GetDataSourceRowIndex(e.RowHandle);
            var nname0 = dt.Rows[rowHandle]["name0"]?.ToString() ?? "";
            if (dicCellChanged != null && dicCellChanged.Count > 0)
                if (dicCellChanged.ContainsKey(nname0))
                {
                    var list = dicCellChanged[nname0];
                    foreach (var list1 in list)
                        if (e.Column.FieldName == list1)
                        {
                            // Each recorded field is compared with the cell's column, so only the
                            // edited cells in a row are coloured, not the whole row.
                            e.Appearance.BackColor = Color.FromArgb(0X0B, 0X76, 0X88);
                            e.Appearance.ForeColor = Color.White;
                        }
                }
        }

        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (BandedGridView.GetSelectedRows().Count() <= 0) return;
        }

        #region 修改单元格类型

        private void BeginEditing()
        {
            if (BandedGridView.GetSelectedRows().Count() <= 0) return;

            if (BandedGridView.Bands == null || BandedGridView.Bands.Count < 1) return;
        }

        /// <summary>
        /// Picks the in-place editor for each cell from its column and the row's labels. Cells with
        /// no match keep the column's default editor. For example, the Maturity row gets ricobTenor
        /// in Name1 and Name4 and ricobDate in Name2 and Name5, which is why the tenor and date
        /// handlers both rewrite both legs.
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.RowHandle < 0) return;
            var rowHandle = BandedGridView.GetDataSourceRowIndex(e.RowHandle);
            var name0 = "";
            // Guards against a data-source index past the end of dt; rows outside the table get no
            // custom editor.
            if (rowHandle < dt.Rows.Count)
            {
                if (!dt.Rows[rowHandle]["Name0"].Equals(""))
                    name0 = dt.Rows[rowHandle]["Name0"].ToString();
                var name3 = dt.Rows[rowHandle]["Name3"].ToString();
                if (e.Column.FieldName.Equals("Name1"))
                {
                    switch (name0)
                    {
                        case collegtype1:
                            e.RepositoryItem = ricobleg1Fixfolat;
                            break;
                        case colPair:
                            e.RepositoryItem = ricobPair;
                            break;
                        case colMaturity:
                            e.RepositoryItem = ricobTenor;
                            break;
                        case colEffective:
                            e.RepositoryItem = ricobTenor2;
                            break;
                        case colDFCurve:
                        case colVolCube:
                            e.RepositoryItem = ricobBidAsk;
                            break;
                        case colLeg1:
                            e.RepositoryItem = ricobFixed;
                            break;
                        case colCalcBasis:
                            e.RepositoryItem = ricobCaclBasis;
                            break;
                        case colPayFreq:
                            e.RepositoryItem = ricobPayFreq;
                            break;
                        case colResetFreq:
                            e.RepositoryItem = ricobRestFreq;
                            break;
                        case colDayCount:
                            e.RepositoryItem = ricobDayCount;
                            break;
                        case colCurrency:
                            e.RepositoryItem = ricobCurrency;
                            break;
                        case colFixedAccrued:
                            e.RepositoryItem = riteAccrued;
                            break;
                    }
                }
                else if (e.Column.FieldName == "Name2")
                {
                    switch (name0)
                    {
                        case colDFCurve:
                            e.RepositoryItem = ricobCurve;
                            break;
                        case colVolCube:
                            e.RepositoryItem = ricobCube;
                            break;
                        case colMaturity:
                            e.RepositoryItem = ricobDate;
                            break;
                        case colEffective:
                            e.RepositoryItem = ricobeffDate;
                            break;
                        case colPricingDate:
                            e.RepositoryItem = riTime;
                            break;
                    }
                }
                else if (e.Column.FieldName.Equals("Name4"))
                {
                    // Name3 is checked first because the forward-curve row has an empty Name0 and
                    // is known only by its Name3 caption. A later Name0 match overrides this
                    // choice for rows that have one.
                    switch (name3)
                    {
                        case colFwdCurve:
                            e.RepositoryItem = ricobBidAsk;
                            break;
                    }

                    // The Position row's Name4 holds a reset frequency, since setDataTable puts
                    // the reset caption in its Name3, so it takes the reset-frequency editor. Cap
                    // and Floor rows keep the default editor.
                    switch (name0)
                    {
                        case colCap:
                        case colFloor:
                            break;
                        case colDigitalPayoff:
                            e.RepositoryItem = ricobInclusive;
                            break;
                        case colMaturity:
                            e.RepositoryItem = ricobTenor;
                            break;
                        case colEffective:
                            e.RepositoryItem = ricobTenor2;
                            break;
                        case colPosition:
                            e.RepositoryItem = ricobRestFreq;
                            break;
                        case colCalcBasis:
                            e.RepositoryItem = ricobRestFreq;
                            break;
                        case colPayFreq:
                            e.RepositoryItem = ricobPayFreq;
                            break;
                        case colResetFreq:
                            e.RepositoryItem = ricobRestFreq;
                            break;
                        case colDayCount:
                            e.RepositoryItem = ricobDayCount;
                            break;
                        case colLeg1:
                            e.RepositoryItem = ricobFloat;
                            break;
                        case colDFCurve:
                            e.RepositoryItem = ricobBidAsk;
                            break;
                        case colCurrency:
                            e.RepositoryItem = ricobCurrency;
                            break;
                        case colFloatAccrued:
                            e.RepositoryItem = riteAccrued2;
                            break;
                        case colType:
                            e.RepositoryItem = ricobTarget;
                            break;
                        case collegtype1:
                            e.RepositoryItem = ricobleg2Fixfolat;
                            break;
                        case colLeverage:
                            e.RepositoryItem = riteavarge1;
                            break;
                    }
                }
                else if (e.Column.FieldName.Equals("Name5"))
                {
                    switch (name3)
                    {
                        case colFwdCurve:
                            e.RepositoryItem = ricobFWCurve;
                            break;
                    }

                    switch (name0)
                    {
                        case colEffective:
                            e.RepositoryItem = ricobeffDate;
                            break;
                        case colMaturity:
                            e.RepositoryItem = ricobDate;
                            break;
                        case colDFCurve:
                            e.RepositoryItem = ricobFWCurve;
                            break;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// On every paint, draws merged cells over value columns 1–2 and 4–5 of each band for each
        /// table row. Rows whose second value cell holds its own date, curve or index name are left
        /// as separate cells. Rows are walked by DataTable position and mapped to view handles with
        /// GetRowHandle, so merges follow data rows under grouping. Each band must have at least
        /// six columns, or the column indexing throws.
        /// </summary>
        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            if (myGridPainter == null) return;

            if (BandedGridView.Bands == null || BandedGridView.Bands.Count == 0) return;

            var i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                var name0 = dr["Name0"].ToString();
                var name3 = dr["Name3"].ToString();
                var rowHandle = BandedGridView.GetRowHandle(i);
                var bandsNum = BandedGridView.Bands.Count;
                for (var ii = 0; ii < bandsNum; ii++)
                {
                    // Leg-1 cells stay separate for rows with a second value in Name2: Position,
                    // Effective, Index, Maturity, DF Curve, Pricing Date and Vol Cube. The
                    // forward-curve row has an empty Name0, so this check does not catch it, and
                    // its two empty leg-1 cells are merged.
                    if (!name0.Equals(colPosition) && !name0.Equals(colEffective) && !name0.Equals(colIndex) &&
                        !name0.Equals(colMaturity) && !name0.Equals(colDFCurve) && !name0.Equals(colPricingDate) &&
                        !name0.Equals(colFwdCurve) && !name0.Equals(colVolCube))
                    {
                        var cell1 = new Utils.MyMergedCell(rowHandle, BandedGridView.Bands[ii].Columns[1],
                            BandedGridView.Bands[ii].Columns[2]);
                        myGridPainter.DrawMergedCell(cell1, e);
                    }

                    // Leg-2 cells stay separate for DF Curve, Index, Effective, Vol Cube and
                    // Maturity, and for the forward-curve row, matched here through its Name3
                    // caption.
                    if (!name0.Equals(colDFCurve) && !name0.Equals(colIndex) && !name0.Equals(colEffective) &&
                        !name3.Equals(colFwdCurve) && !name0.Equals(colVolCube) && !name0.Equals(colMaturity))
                    {
                        var cell2 = new Utils.MyMergedCell(rowHandle, BandedGridView.Bands[ii].Columns[4],
                            BandedGridView.Bands[ii].Columns[5]);
                        myGridPainter.DrawMergedCell(cell2, e);
                    }
                }

                i++;
            }
        }

        #region 设置单元格基本数据

        /// <summary>
        /// Rebuilds the whole table from scratch. It creates a new DataTable, empty highlight and
        /// dicEditInt maps, the string columns and the group column, then one row per label in
        /// dicNames order. The leg-dependent rows read the LegType row, built from leg1type and
        /// leg2type and added earlier in the Underlying list. Finally it values the new table,
        /// binds it as the grid's data source, refreshes and expands all groups.
        /// </summary>
        private void setDataTable(bool flag, string leg1type, string leg2type)
        {
            // A new table replaces the old one, so any DataRow a caller selected earlier belongs
            // to the discarded table after this returns.
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicEditInt = new Dictionary<string, List<string>>();
            // Value columns are typed as string, so numbers are stored as formatted text, and
            // getCashFlowPo parses them back.
            for (var i = 0; i < columnCount; i++) dt.Columns.Add(_name + i, typeof(string));
            dt.Columns.Add(groupName, typeof(string));
            dicNames = new Dictionary<string, List<string>>();
            var list1 = new List<string>();
            var list2 = new List<string>();
            var list4 = new List<string>();
            var list5 = new List<string>();
            list1.Add(colType);
            list1.Add(colPricingDate);
            // The Pair row exists only in OpType 2, so getCashFlowPo sets Pair and Spot, and
            // replaces currency with the pair, only in that mode.
            if (OpType == 2)
            {
                list1.Add(colPair);
            }
            dicNames.Add(colCommonBasis, list1);
            list2.Add(colLeg1);
            list2.Add(collegtype1);
            list2.Add(colNotional);
            list2.Add(colEffective);
            list2.Add(colMaturity);
            list2.Add(colCurrency);
            list2.Add(colCoupon);
            list2.Add(colIndex);
            list2.Add(colSpreed);
            list2.Add(colLeverage);
            list2.Add(colResetFreq);
            list2.Add(colPayFreq);
            list2.Add(colDayCount);
            list2.Add(colCalcBasis);
            dicNames.Add(colUnderlying, list2);
            // The forward-curve row is built with an empty Name0 and its label in Name3, so every
            // lookup of it goes through Name3.
            list4.Add(colDFCurve);
            list4.Add(colFwdCurve);
            dicNames.Add(colMarket, list4);
            // Each NPV-group row carries its leg-2 partner label in Name3, filled in the branches
            // below.
            list5.Add(colFixedNPV);
            list5.Add(colFixedAccrued);
            list5.Add(colFixedPremium);
            list5.Add(colDvo1);
            dicNames.Add(colNPV, list5);
            var list7 = new List<string>();
            // colNPV is both the NPV group's caption and a row label in the Result group.
            // getCashFlowPo reads that row's Name1 into npv.
            list7.Add(colParCoupon);
            list7.Add(colPrincipal);
            list7.Add(colAccrued);
            list7.Add(colNPV);
            dicNames.Add(colResult, list7);
            // Called before any Spreed row is built, because those rows read bidSpreadModifier and
            // askSpreadModifier.
            initSpreadModifier(SelectPair);

            // SelectPair must contain '/', or indexing the split result throws. For USD/CNY,
            // currency is USD and fwdcurve is CNY. In OpType 1 both default curves are looked up
            // by currency.
            var currency = SelectPair.Split('/')[0];
            var fwdcurve = SelectPair.Split('/')[1];
            var mp = getMidPric(SelectPair);
            SpotDate_Pair = calValueDate("SPOT", currency);
            // maxDate, the spot date advanced by 5Y, becomes the default maturity date, matching
            // the default 5Y tenor.
            var minDate = iFxoPricingToolBLLService.AdvanceDateSimple(SelectPair,
                timeToInt(SpotDate_Pair), "1Y").ToString("yyyy/MM/dd");
            var maxDate = iFxoPricingToolBLLService.AdvanceDateSimple(SelectPair,
                timeToInt(SpotDate_Pair), "5Y").ToString("yyyy/MM/dd");
            // A dps of 0 from the service is treated as 4, so db would be 10^4 = 10000.
            dps = iFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 4 : dps;
            var db = Math.Pow(10, dps);
            // k is the group index written into every row and rises once after each group's rows,
            // so the first group's rows get 0 and the Result rows get 4. rd serves only the last
            // fallback branch.
            var k = 0;
            var rd = new Random();
            // Labels are matched one branch at a time against the constants, so the order of the
            // branches decides which one handles a label.
            foreach (var key in dicNames.Keys)
            {
                foreach (var name in dicNames[key])
                {
                    var r = dt.NewRow();
                    r[0] = name;
                    if (name == colPricingDate)
                    {
                        // Leg 1 shows today's date and time, and the Name3 and Name4 cells show
                        // the value date as the spot date. getCashFlowPo takes the pricing date
                        // from Name1.
                        r[1] = DateTime.Now.ToString("yyyy/MM/dd");
                        r[2] = DateTime.Now.ToString("HH:mm");
                        r[3] = colValueDate;
                        r[4] = SpotDate_Pair;
                        r[5] = "";
                    }
                    else if (name == colPair)
                    {
                        // OpType 1 would show "USD" here, but in that mode the Pair row is not in
                        // dicNames. In OpType 2 the pair and its mid price are shown.
                        if (OpType == 1)
                        {
                            r[1] = "USD";
                        }
                        else if (OpType == 2)
                        {
                            r[1] = SelectPair;
                        }
                        r[2] = "";
                        r[3] = colExchangeRate;
                        r[4] = mp.Mid.ToString();
                        r[5] = "";
                    }
                    else if (name == colFwdCurve)
                    {
                        // Empty leading cells keep this row's leg-1 side blank. The default side
                        // is bidAsk[2], the same default the DF Curve row uses. Name5 takes the
                        // first forward curve for the quote currency in OpType 2 and for the base
                        // currency in OpType 1.
                        r[0] = "";
                        r[1] = "";
                        r[2] = "";
                        r[3] = colFwdCurve;
                        r[4] = bidAsk[2];
                        if (OpType == 2)
                        {
                            r[5] = getCurvesfw(fwdcurve);
                        }
                        else if (OpType == 1)
                        {
                            r[5] = getCurvesfw(currency);
                        }
                    }
                    else if (name == colStyle)
                    {
                        r[1] = "Cap";
                        r[2] = "";
                        r[3] = colSpreed;
                        r[4] = "0.00";
                        r[5] = "";
                    }
                    else if (name == colType)
                    {
                        // The Type row shows "IRS" or "CRS" by mode, and its Name4 defaults to leg
                        // 1 as the pricing target, which ricobTarget then edits.
                        if (OpType == 1)
                        {
                            r[1] = "IRS";
                        }
                        else if (OpType == 2)
                        {
                            r[1] = "CRS";
                        }
                        r[2] = "";
                        r[3] = colTarget;
                        r[4] = colLeg1;
                        r[5] = "";
                    }
                    else if (name == colCurrency)
                    {
                        // Defaults both legs to USD. OpType 2 replaces them with the pair's base
                        // and quote, such as USD and CNY, which the currency handler later swaps
                        // between.
                        r[1] = "USD";
                        r[2] = "";
                        r[3] = colCurrency;
                        r[4] = "USD";
                        r[5] = "";
                        if (OpType == 2)
                        {
                            r[1] = currency;
                            r[4] = fwdcurve;
                        }
                    }
                    else if (name == collegtype1)
                    {
                        // Receives the leg types passed to setDataTable. The Index, Coupon,
                        // Spreed, Leverage and Reset Freq branches scan back for this row to
                        // decide which side gets values.
                        r[1] = leg1type;
                        r[2] = "";
                        r[3] = name;
                        r[4] = leg2type;
                        r[5] = "";
                    }
                    else if (name == colLeg1)
                    {
                        // Default directions: leg 1 pays and leg 2 receives, in lower case. The
                        // direction handlers later write "Receive" with a capital.
                        r[1] = "pay";
                        r[2] = "";
                        r[3] = colLeg2;
                        r[4] = "receive";
                        r[5] = "";
                    }
                    else if (name == colPosition)
                    {
                        r[1] = "Long";
                        r[2] = "1";
                        r[3] = colResetFreq;
                        r[4] = payFreqs[0];
                        r[5] = "";
                    }
                    else if (name == colNotional)
                    {
                        // Both legs default to one million formatted to two places. getCashFlowPo
                        // parses these cells with double.Parse, so they must always hold text that
                        // parses.
                        r[1] = toFormat(1000000, 2);
                        r[2] = "";
                        r[3] = colNotional;
                        r[4] = toFormat(1000000, 2);
                        r[5] = "";
                    }
                    else if (name == colFixedNPV)
                    {
                        // Initial display values: leg 1 NPV shows plus one million and leg 2 shows
                        // minus one million.
                        r[1] = toFormat(1000000, 2);
                        r[2] = "";
                        r[3] = colFloatNPV;
                        r[4] = toFormat(-1000000, 2);
                        r[5] = "";
                    }
                    else if (name == colFixedAccrued)
                    {
                        r[1] = "0";
                        r[2] = "";
                        r[3] = colFloatAccrued;
                        r[4] = "0";
                        r[5] = "";
                    }
                    else if (name == colAccrued)
                    {
                        r[1] = "0";
                        r[2] = "";
                        r[3] = "";
                        r[4] = "";
                        r[5] = "";
                    }
                    else if (name == colFixedPremium)
                    {
                        r[1] = "100";
                        r[2] = "";
                        r[3] = colFloatPremium;
                        r[4] = "-100";
                        r[5] = "";
                    }
                    else if (name == colParCoupon)
                    {
                        r[1] = "1.53";
                        r[2] = "";
                        r[3] = colPremium;
                        r[4] = "60";
                        r[5] = "";
                    }
                    else if (name == colPrincipal)
                    {
                        r[1] = "0";
                        r[2] = "";
                        r[3] = colBPValue;
                        r[4] = "60";
                        r[5] = "";
                    }
                    else if (name == colDvo1)
                    {
                        r[1] = "5331";
                        r[2] = "";
                        r[3] = "leg2 DV01";
                        r[4] = "-255";
                        r[5] = "";
                    }
                    else if (name == colEffective)
                    {
                        // Effective starts at 0D with today's date on both legs; its tenor and
                        // date handlers keep the two legs equal afterwards.
                        r[1] = "0D";
                        r[2] = DateTime.Now.ToString("yyyy/MM/dd");
                        r[3] = colEffective;
                        r[4] = "0D";
                        r[5] = DateTime.Now.ToString("yyyy/MM/dd");
                    }
                    else if (name == colMaturity)
                    {
                        // Maturity starts at 5Y on both legs with maxDate as the date, so tenor
                        // and date agree until the user changes either.
                        r[1] = "5Y";
                        r[2] = maxDate;
                        r[3] = colMaturity;
                        r[4] = "5Y";
                        r[5] = maxDate;
                    }
                    else if (name == colIndex)
                    {
                        // Scans the rows already added for the LegType row and places the index
                        // tenor and name on a leg by its type. In OpType 2, when neither leg reads
                        // as Fixed, the last branch fills both legs. If no LegType row were found,
                        // the row would be added with all value cells empty.
                        var list = new List<string>();
                        for (var i = 0; i < dt.Rows.Count; i++)
                        {
                            list.Add(dt.Rows[i][0].ToString());
                            if (list[i] == collegtype1)
                            {
                                if (OpType == 1)
                                {
                                    if (dt.Rows[i]["Name1"] == colFixed)
                                    {
                                        r[1] = "";
                                        r[2] = "";
                                        r[3] = colIndex;
                                        r[4] = "3M";
                                        r[5] = "US00003M";
                                    }
                                    else
                                    {
                                        r[1] = "3M";
                                        r[2] = "US00003M";
                                        r[3] = colIndex;
                                        r[4] = "";
                                        r[5] = "";
                                    }
                                }
                                else
                                {
                                    if (dt.Rows[i]["Name1"] == colFixed)
                                    {
                                        r[1] = "";
                                        r[2] = "";
                                        r[3] = colIndex;
                                        r[4] = "3M";
                                        r[5] = "US00003M";
                                    }
                                    else if (dt.Rows[i]["Name4"] == colFixed)
                                    {
                                        r[1] = "3M";
                                        r[2] = "US00003M";
                                        r[3] = colIndex;
                                        r[4] = "";
                                        r[5] = "";
                                    }
                                    else
                                    {
                                        r[1] = "3M";
                                        r[2] = "US00003M";
                                        r[3] = colIndex;
                                        r[4] = "3M";
                                        r[5] = "US00003M";
                                    }
                                }
                            }
                        }
                    }
                    else if (name == colEmptyIndex)
                    {
                        r[1] = "";
                        r[2] = "";
                        r[3] = colIndex;
                        r[4] = "3M";
                        r[5] = "US00003M";
                    }
                    else if (name == colCoupon)
                    {
                        // The coupon goes on the fixed side. In OpType 1 it is leg 1 when Name1
                        // reads Fixed and otherwise leg 2. In OpType 2 a pair with no Fixed leg
                        // leaves both cells empty. getCashFlowPo parses the fixed side's coupon
                        // cell with double.Parse.
                        var list = new List<string>();
                        for (var i = 0; i < dt.Rows.Count; i++)
                        {
                            list.Add(dt.Rows[i][0].ToString());
                            if (list[i] == collegtype1)
                            {
                                if (OpType == 1)
                                {
                                    if (dt.Rows[i]["Name1"] == colFixed)
                                    {
                                        r[1] = "1.53454";
                                        r[2] = "";
                                        r[3] = colCoupon;
                                        r[4] = "";
                                        r[5] = "";
                                    }
                                    else
                                    {
                                        r[1] = "";
                                        r[2] = "";
                                        r[3] = colCoupon;
                                        r[4] = "1.53454";
                                        r[5] = "";
                                    }
                                }
                                else
                                {
                                    if (dt.Rows[i]["Name1"] == colFixed)
                                    {
                                        r[1] = "1.53454";
                                        r[2] = "";
                                        r[3] = colCoupon;
                                        r[4] = "";
                                        r[5] = "";
                                    }
                                    else if (dt.Rows[i]["Name4"] != colFixed)
                                    {
                                        r[1] = "";
                                        r[2] = "";
                                        r[3] = colCoupon;
                                        r[4] = "";
                                        r[5] = "";
                                    }
                                    else
                                    {
                                        r[1] = "";
                                        r[2] = "";
                                        r[3] = colCoupon;
                                        r[4] = "1.53454";
                                        r[5] = "";
                                    }
                                }
                            }
                        }
                    }
                    else if (name == colEmptyCoupon)
                    {
                        r[1] = "";
                        r[2] = "";
                        r[3] = colCoupon;
                        r[4] = "1.53454";
                        r[5] = "";
                    }
                    else if (name == colPayFreq)
                    {
                        r[1] = payFreqs[0];
                        r[2] = "";
                        r[3] = colPayFreq;
                        r[4] = payFreqs[0];
                        r[5] = "";
                    }
                    else if (name == colSpreed)
                    {
                        // Spread modifiers from initSpreadModifier go on the floating side,
                        // formatted N2. OpType 1 uses bid on leg 2 or ask on leg 1. OpType 2 uses
                        // ask on leg 2 when leg 1 is Fixed, bid on leg 1 with "0.000" on leg 2
                        // when neither is Fixed, and "0.000" on leg 1 otherwise.
                        var list = new List<string>();
                        for (var i = 0; i < dt.Rows.Count; i++)
                        {
                            list.Add(dt.Rows[i][0].ToString());
                            if (list[i] == collegtype1)
                            {
                                if (OpType == 1)
                                {
                                    if (dt.Rows[i]["Name1"] == colFixed)
                                    {
                                        r[1] = "";
                                        r[2] = "";
                                        r[3] = colSpreed;
                                        r[4] = bidSpreadModifier.ToString("N2");
                                        r[5] = "";
                                    }
                                    else
                                    {
                                        r[1] = askSpreadModifier.ToString("N2");
                                        r[2] = "";
                                        r[3] = colSpreed;
                                        r[4] = "";
                                        r[5] = "";
                                    }
                                }
                                else
                                {
                                    if (dt.Rows[i]["Name1"] == colFixed)
                                    {
                                        r[1] = "";
                                        r[2] = "";
                                        r[3] = colSpreed;
                                        r[4] = askSpreadModifier.ToString("N2");
                                        r[5] = "";
                                    }
                                    else if (dt.Rows[i]["Name4"] != colFixed)
                                    {
                                        r[1] = bidSpreadModifier.ToString("N2");
                                        r[2] = "";
                                        r[3] = colSpreed;
                                        r[4] = "0.000";
                                        r[5] = "";
                                    }
                                    else
                                    {
                                        r[1] = "0.000";
                                        r[2] = "";
                                        r[3] = colSpreed;
                                        r[4] = "";
                                        r[5] = "";
                                    }
                                }
                            }
                        }
                    }
                    else if (name == colEmptySpreed)
                    {
                        r[1] = "";
                        r[2] = "";
                        r[3] = colSpreed;
                        r[4] = "0.000";
                        r[5] = "";
                    }
                    else if (name == colLeverage)
                    {
                        // Leverage defaults to 1 at two places on the floating side or sides and
                        // is left empty on the fixed side. The Leverage editor and getCashFlowPo
                        // both read the side chosen by the same leg-type test.
                        var list = new List<string>();
                        for (var i = 0; i < dt.Rows.Count; i++)
                        {
                            list.Add(dt.Rows[i][0].ToString());
                            if (list[i] == collegtype1)
                            {
                                if (OpType == 1)
                                {
                                    if (dt.Rows[i]["Name1"] == colFixed)
                                    {
                                        r[1] = "";
                                        r[2] = "";
                                        r[3] = colLeverage;
                                        r[4] = toFormat(1, 2);
                                        r[5] = "";
                                    }
                                    else
                                    {
                                        r[1] = toFormat(1, 2);
                                        r[2] = "";
                                        r[3] = colLeverage;
                                        r[4] = "";
                                        r[5] = "";
                                    }
                                }
                                else
                                {
                                    if (dt.Rows[i]["Name1"] == colFixed)
                                    {
                                        r[1] = "";
                                        r[2] = "";
                                        r[3] = colLeverage;
                                        r[4] = toFormat(1, 2);
                                        r[5] = "";
                                    }
                                    else if (dt.Rows[i]["Name4"] != colFixed)
                                    {
                                        r[1] = toFormat(1, 2);
                                        r[2] = "";
                                        r[3] = colLeverage;
                                        r[4] = toFormat(1, 2);
                                        r[5] = "";
                                    }
                                    else
                                    {
                                        r[1] = toFormat(1, 2);
                                        r[2] = "";
                                        r[3] = colLeverage;
                                        r[4] = "";
                                        r[5] = "";
                                    }
                                }
                            }
                        }
                    }
                    else if (name == colEmptyLeverage)
                    {
                        r[1] = "";
                        r[2] = "";
                        r[3] = colLeverage;
                        r[4] = toFormat(1, 2);
                        r[5] = "";
                    }
                    else if (name == colDayCount)
                    {
                        r[1] = dayCount[0];
                        r[2] = "";
                        r[3] = colDayCount;
                        r[4] = dayCount[0];
                        r[5] = "";
                    }
                    else if (name == colCalcBasis)
                    {
                        // Only leg 1 gets a calculation basis. getCashFlowPo maps "Bond Eqv" to
                        // "1" and any text containing "SemiAnnual" to "2".
                        r[1] = calcBasis[0];
                        r[2] = "";
                        r[3] = "";
                        r[4] = "";
                        r[5] = "";
                    }
                    else if (name == colResetFreq)
                    {
                        // The first pay-frequency label goes on the floating side or sides,
                        // following the same leg-type branches as the Leverage row.
                        var list = new List<string>();
                        for (var i = 0; i < dt.Rows.Count; i++)
                        {
                            list.Add(dt.Rows[i][0].ToString());
                            if (list[i] == collegtype1)
                            {
                                if (OpType == 1)
                                {
                                    if (dt.Rows[i]["Name1"] == colFixed)
                                    {
                                        r[1] = "";
                                        r[2] = "";
                                        r[3] = colResetFreq;
                                        r[4] = payFreqs[0];
                                        r[5] = "";
                                    }
                                    else
                                    {
                                        r[1] = payFreqs[0];
                                        r[2] = "";
                                        r[3] = colResetFreq;
                                        r[4] = "";
                                        r[5] = "";
                                    }
                                }
                                else
                                {
                                    if (dt.Rows[i]["Name1"] == colFixed)
                                    {
                                        r[1] = "";
                                        r[2] = "";
                                        r[3] = colResetFreq;
                                        r[4] = payFreqs[0];
                                        r[5] = "";
                                    }
                                    else if (dt.Rows[i]["Name4"] != colFixed)
                                    {
                                        r[1] = payFreqs[0];
                                        r[2] = "";
                                        r[3] = colResetFreq;
                                        r[4] = payFreqs[0];
                                        r[5] = "";
                                    }
                                    else
                                    {
                                        r[1] = payFreqs[0];
                                        r[2] = "";
                                        r[3] = colResetFreq;
                                        r[4] = "";
                                        r[5] = "";
                                    }
                                }
                            }
                        }
                    }
                    else if (name == colDigitalPayoff)
                    {
                        r[1] = "";
                        r[2] = "";
                        r[3] = colInclusive;
                        r[4] = "";
                        r[5] = "";
                    }
                    else if (name == colDFCurve)
                    {
                        // Name2 holds leg 1's discount curve for the base currency. Name5 holds
                        // leg 2's: the quote currency in OpType 2 and the base in OpType 1. Both
                        // lookups also reload ricobCurve and ricobFWCurve with the matching curve
                        // lists.
                        r[1] = bidAsk[2];
                        r[2] = getCurves(currency);
                        r[3] = colDFCurve;
                        r[4] = bidAsk[2];
                        if (OpType == 2)
                        {
                            r[5] = getCurvesfw(fwdcurve);
                        }
                        else if (OpType == 1)
                        {
                            r[5] = getCurvesfw(currency);
                        }
                    }
                    else if (name == colNPV)
                    {
                        r[1] = "0";
                        r[2] = "";
                        r[3] = "";
                        r[4] = "";
                        r[5] = "";
                    }
                    else
                    {
                        // Fallback for labels with no branch of their own: a random number at four
                        // places, with the other cells empty.
                        r[1] = toFormat(rd.NextDouble(), 4);
                        r[2] = "";
                        r[3] = "";
                        r[4] = "";
                        r[5] = "";
                    }

                    // Index 6 is the group column that the grid groups and draws by; k is the
                    // position of the current dicNames key.
                    r[6] = k;
                    dt.Rows.Add(r);
                }

                k++;
            }

            // Values the new table before binding it, so the valuation reads the rows just built.
            // No UIChangeEvent is raised here; the callers that need one raise it themselves.
            CalValuationResult(getCashFlowPo());
            GridControl.DataSource = dt;
            GridControl.RefreshDataSource();
            BandedGridView.ExpandAllGroups();
        }

        /// <summary>
        /// Fills both tenor editors with the same DdlnNm names, replacing their items. When called
        /// off the UI thread it re-enters itself through Invoke.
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
                foreach (var dtbl in list)
                {
                    ricobTenor.Items.Add(dtbl.DdlnNm);
                    ricobTenor2.Items.Add(dtbl.DdlnNm);
                }
            }
        }

        /// <summary>
        /// Replaces ricobCube's items with the VolcubeShortname of each entry, marshalled to the UI
        /// thread when needed.
        /// </summary>
        private void setComboxIrvolcube(List<Irvolcube> list)
        {
            if (InvokeRequired)
                Invoke(new ComboxIrvolcube(setComboxIrvolcube), list);
            else
            {
                ricobCube.Items.Clear();
                foreach (var dtbl in list) ricobCube.Items.Add(dtbl.VolcubeShortname);
            }
        }

        /// <summary>
        /// Replaces the given editor's items with the CurvesShortname of each curve; getCurves and
        /// getCurvesfw call it for every known currency lookup.
        /// </summary>
        private void setComboxCurves(RepositoryItemComboBox combox, List<Curves> list)
        {
            if (InvokeRequired)
                Invoke(new ComboxCurves(setComboxCurves), combox, list);
            else
            {
                combox.Items.Clear();
                foreach (var dtbl in list) combox.Items.Add(dtbl.CurvesShortname);
            }
        }

        private delegate void DelComboxs(RepositoryItemComboBox combox, List<string> ls);

        private delegate void setCurrencyList(Dictionary<string, List<Curves>> Currency);

        private delegate void setList(List<FxoPair> pairs);

        /// <summary>
        /// Replaces a combo's items with the given list, marshalled through Invoke when called from
        /// another thread.
        /// </summary>
        private void setComboxItem(RepositoryItemComboBox combox, List<string> ls)
        {
            if (InvokeRequired)
            {
                var d = new DelComboxs(setComboxItem);
                Invoke(d, combox, ls);
            }
            else
            {
                combox.Items.Clear();
                combox.Items.AddRange(ls);
            }
        }

        /// <summary>
        /// Clears ricobPair's items, adds each curve-dictionary key to ricobCurrency, and sets
        /// SelectPair to "USD" when that key exists. loadUI later replaces SelectPair with
        /// "USD/CNY".
        /// </summary>
        private void setComboxCurrency(Dictionary<string, List<Curves>> Currency)
        {
            if (InvokeRequired)
                Invoke(new setCurrencyList(setComboxCurrency), Currency);
            else
            {
                ricobPair.Items.Clear();
                foreach (var v in Currency.Keys)
                {
                    if (v == "USD") SelectPair = v;
                    ricobCurrency.Items.Add(v);
                }
            }
        }

        /// <summary>
        /// SelectPair becomes the first pair, or USD/CNY when that pair is listed, and "" when the
        /// list is empty. OpType 2 also offers USD and CNY as currency choices. With pairs EUR/USD
        /// and USD/CNY, SelectPair ends as USD/CNY.
        /// </summary>
        private void setComboxPair(List<FxoPair> pairs)
        {
            if (InvokeRequired)
                Invoke(new setList(setComboxPair), pairs);
            else
            {
                ricobPair.Properties.Items.Clear();
                SelectPair = pairs.Count > 0 ? pairs[0].Pair : "";
                foreach (var v in pairs)
                {
                    if (v.Pair == "USD/CNY")
                    {
                        SelectPair = v.Pair;
                    }

                    ricobPair.Properties.Items.Add(v.Pair);
                }
                if (OpType == 2)
                {
                    ricobCurrency.Properties.Items.AddRange(new string[] { "USD", "CNY" });
                }
            }
        }

        /// <summary>
        /// Returns the first curve short name for a currency and reloads ricobCurve with all curves
        /// for it. An unknown key returns "" and leaves the editor as it was. A known key must map
        /// to a non-empty list, or indexing the first curve throws.
        /// </summary>
        private string getCurves(string pair)
        {
            if (dicVolsurface.ContainsKey(pair))
            {
                setComboxCurves(ricobCurve, dicVolsurface[pair]);
                return dicVolsurface[pair][0].CurvesShortname;
            }

            return "";
        }

        /// <summary>
        /// Same lookup as getCurves, but it reloads ricobFWCurve. The forward and leg-2 curve cells
        /// use it.
        /// </summary>
        private string getCurvesfw(string pair)
        {
            if (dicVolsurface.ContainsKey(pair))
            {
                setComboxCurves(ricobFWCurve, dicVolsurface[pair]);
                return dicVolsurface[pair][0].CurvesShortname;
            }

            return "";
        }

        /// <summary>
        /// Builds a new CashFlowPo on each call by walking every row and dispatching on Name3, used
        /// only for the forward-curve row, and on Name0. Lower-case column names such as "name0"
        /// resolve because DataTable column lookup falls back to a case-insensitive match. Date
        /// cells lose '/' and '-', so a yyyy/MM/dd cell becomes yyyyMMdd.
        /// </summary>
        public override CashFlowPo getCashFlowPo()
        {
            var irspo = new CashFlowPo();
            // Starts from the base currency field. The Currency row replaces it with leg 1's
            // currency in OpType 1, and the Pair row replaces it with the pair in OpType 2.
            irspo.currency = currency;
            irspo.tradeDate = DateTime.Now.ToString("yyyyMMdd");
            foreach (DataRow dr in dt.Rows)
            {
                var name0 = dr["name0"]?.ToString() ?? "";
                var name3 = dr["name3"]?.ToString() ?? "";
                // The forward-curve row has an empty Name0, so it can only be matched here. Its
                // direction is taken from the side cell in Name4.
                switch (name3)
                {
                    case colFwdCurve:
                        irspo.FloatFwdCurve = dr["name5"]?.ToString() ?? "";
                        irspo.FloatFwdCurveDir = GetDealDiretion(dr["name4"]?.ToString() ?? "");
                        break;
                }

                switch (name0)
                {
                    case colPricingDate:
                        // The trade date starts as today and is replaced by the pricing date once
                        // that row is read, so both end as the same yyyyMMdd text.
                        irspo.pricingDate = (dr["name1"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        irspo.tradeDate = irspo.pricingDate;
                        break;
                    case colCurrency:
                        irspo.ccy = dr["name1"]?.ToString() ?? "";
                        irspo.FloatCcy = dr["name4"]?.ToString() ?? "";
                        if (OpType == 1) irspo.currency = irspo.ccy;
                        break;
                    case colEffective:
                        // Each leg's date is taken from its own cell, so the Effective and
                        // Maturity handlers must keep Name2 and Name5 in step.
                        irspo.effective = (dr["name2"]?.ToString() ?? "").Replace("/", "")
                            .Replace("-", "");
                        irspo.tenor1 = dr["name1"]?.ToString() ?? "";
                        irspo.FloatTenor1 = dr["name4"]?.ToString() ?? "";
                        irspo.FloatEffective = dr["name5"].ToString().Replace("/", "").Replace("-", "");
                        break;
                    case colMaturity:
                        irspo.maturity = (dr["name2"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        irspo.tenor2 = dr["name1"]?.ToString() ?? "";
                        irspo.FloatTenor2 = dr["name4"]?.ToString() ?? "";
                        irspo.FloatMaturity = (dr["name5"]?.ToString() ?? "").Replace("/", "")
                            .Replace("-", "");
                        break;
                    case colNotional:
                        // double.Parse throws on empty or non-numeric text, so both Notional cells
                        // must always hold a number.
                        irspo.notional = double.Parse(dr["name1"].ToString());
                        irspo.FloatNotional = double.Parse(dr["name4"].ToString());
                        break;
                    case colLeg1:
                        irspo.fixedRp = dr["name1"]?.ToString() ?? "";
                        irspo.floatRp = dr["name4"]?.ToString() ?? "";
                        break;
                    case colCoupon:
                        // Scans for the LegType row to find the fixed side. In OpType 1
                        // fixedCoupon is parsed from that side's cell and floatIndex is taken from
                        // the other cell of this Coupon row. Other modes leave both unset here.
                        var list7 = new List<string>();
                        for (var i = 0; i < dt.Rows.Count; i++)
                        {
                            list7.Add(dt.Rows[i][0].ToString());
                            if (list7[i] == collegtype1)
                                if (OpType == 1)
                                {
                                    if (dt.Rows[i]["name1"] == colFixed)
                                    {
                                        irspo.fixedCoupon = double.Parse(dr["name1"].ToString());
                                        irspo.floatIndex = dr["name4"]?.ToString() ?? "";
                                    }
                                    else
                                    {
                                        irspo.fixedCoupon = double.Parse(dr["name4"].ToString());
                                        irspo.floatIndex = dr["name1"]?.ToString() ?? "";
                                    }
                                }
                        }

                        break;
                    case colPayFreq:
                        var type = dr["name1"]?.ToString() ?? "";
                        // Both legs' labels go through getResetFreqIndex: Yearly gives 1,
                        // Half-Yearly 2, Quarterly 4, Monthly 12, and any other text -1.
                        irspo.fixedPayFreq = getResetFreqIndex(dr["name1"]?.ToString() ?? "");
                        irspo.floatPayFreq = getResetFreqIndex(dr["name4"]?.ToString() ?? "");
                        break;
                    case " ":
                        var type1 = dr["name4"]?.ToString() ?? "";
                        irspo.floatPayFreq = payFreqIndexs[payFreqs.IndexOf(type1)];
                        break;
                    case colDayCount:
                        irspo.fixedDayCount = dr["name1"]?.ToString() ?? "";
                        irspo.floatDayCount = dr["name4"]?.ToString() ?? "";
                        break;
                    case "  ":
                        irspo.floatDayCount = dr["name4"]?.ToString() ?? "";
                        break;
                    case colCalcBasis:
                        // Any other basis text leaves fixedCalcBasis at its default.
                        if (dr["name1"].ToString().Equals("Bond Eqv"))
                            irspo.fixedCalcBasis = "1";
                        else if (dr["name1"].ToString().Contains("SemiAnnual")) irspo.fixedCalcBasis = "2";
                        break;
                    case colResetFreq:
                        // floatResetFreq is taken from the non-fixed side in OpType 1 only,
                        // through the same frequency mapping as the pay frequency.
                        var list1 = new List<string>();
                        for (var i = 0; i < dt.Rows.Count; i++)
                        {
                            list1.Add(dt.Rows[i][0].ToString());
                            if (list1[i] == collegtype1)
                                if (OpType == 1)
                                {
                                    if (dt.Rows[i]["name1"] == colFixed)
                                        irspo.floatResetFreq = getResetFreqIndex(dr["name4"]?.ToString() ?? "");
                                    else
                                        irspo.floatResetFreq = getResetFreqIndex(dr["name1"]?.ToString() ?? "");
                                }
                        }

                        break;
                    case colDFCurve:
                        irspo.dfcurve = dr["name2"]?.ToString() ?? "";
                        // Each leg's DF curve direction is derived from the side text stored
                        // beside its curve name.
                        irspo.dfcurveDir = GetDealDiretion(dr["name1"]?.ToString() ?? "");
                        irspo.FloatDfCurve = dr["name5"]?.ToString() ?? "";
                        irspo.FloatDfCurveDir = GetDealDiretion(dr["name4"]?.ToString() ?? "");
                        break;
                    case colStyle:
                        double.TryParse(dr["name4"]?.ToString() ?? "", out irspo.floatSpread);
                        break;
                    case colValueDate:
                        irspo.floatIndex = dr["name4"]?.ToString() ?? "";
                        irspo.valueDate = (dr["name1"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        break;
                    case colType:
                        irspo.type = dr["name1"]?.ToString() ?? "";
                        break;
                    case colPair:
                        irspo.Pair = dr["name1"]?.ToString() ?? "";
                        // Spot comes from the Pair row's mid price text, which must parse, or
                        // double.Parse throws.
                        irspo.Spot = double.Parse(dr["name4"]?.ToString() ?? "");
                        irspo.currency = irspo.Pair;
                        break;
                    case colNPV:
                        // TryParse writes 0 when Name1 does not parse, so a non-numeric NPV cell
                        // gives npv 0.
                        double.TryParse(dr["name1"]?.ToString() ?? "", out irspo.npv);
                        break;
                    case colLeverage:
                        // floatLeverage is read from the leg-2 cell when leg 1 reads as Fixed and
                        // from the leg-1 cell otherwise. An empty cell parses to 0 through
                        // TryParse.
                        var list2 = new List<string>();
                        for (var i = 0; i < dt.Rows.Count; i++)
                        {
                            list2.Add(dt.Rows[i][0].ToString());
                            if (list2[i] == collegtype1)
                            {
                                if (dt.Rows[i]["Name1"] == colFixed)
                                    double.TryParse(dr["name4"]?.ToString() ?? "", out irspo.floatLeverage);
                                else
                                    double.TryParse(dr["name1"]?.ToString() ?? "", out irspo.floatLeverage);
                            }
                        }

                        break;
                }
            }

            return irspo;
        }

        /// <summary>
        /// Maps a frequency label to periods per year by exact match. For example, "Quarterly"
        /// gives 4, and "quarterly" or "" gives -1.
        /// </summary>
        private int getResetFreqIndex(string ResetFreq)
        {
            var res = -1;
            if (ResetFreq == "Yearly")
                res = 1;
            else if (ResetFreq == "Half-Yearly")
                res = 2;
            else if (ResetFreq == "Quarterly")
                res = 4;
            else if (ResetFreq == "Monthly") res = 12;

            return res;
        }
        #endregion

        /// <summary>
        /// Disposes the container only on an explicit Dispose, then lets the base release the rest.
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
        /// Creates the component container and sets font scaling and the caption; the editors are
        /// created separately by InitControl.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "IRSUI";
        }
    }
}
