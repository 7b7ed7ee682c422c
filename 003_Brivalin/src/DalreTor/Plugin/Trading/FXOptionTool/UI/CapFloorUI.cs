/*
 * Shows cap/floor pricing inputs, results and risk figures as a grouped, banded grid built on one
 * DataTable, and turns that table into a CashFlowPo for valuation. Each table row has a label in
 * Name0, values and secondary labels in Name1 to Name5, and a group index in the seventh column.
 * The grid groups rows by that index and picks an editor for each cell from the row label and
 * column. The constructor creates the editors before Load runs. Load wires the grid events, fills
 * the drop-down lists, builds the table under LoadStatus and only then attaches the editor
 * handlers. After an edit, the handlers update dependent rows, record the changed cell for
 * highlighting, then call getCashFlowPo to feed UIChangeEvent subscribers and CalValuationResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ats.DAL.Interface.FXOption;
using Ats.Model.DataManager.StaticData;
using Ats.Model.DX;
using Ats.Model.DalreTor;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System.Data;
using System.Linq;
using DevExpress.XtraPrinting;
using Ats.Foundation.Common.FxOptionPricing.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI {
    public partial class CapFloorUI : BaseSwaptionUI {
        /// <summary>
        /// Number of value columns, Name0 to Name5. setDataTable adds the group column after them
        /// as index 6, which is why rows write their group number to row[6].
        /// </summary>
        private const int columnCount = 6;
        /// <summary>
        /// Per-cell editors. InitControl creates them and registers them with the grid, and
        /// bandedGridView1_CustomRowCellEdit assigns them to cells. Some get their item lists in
        /// InitControl and others during Load or when a currency is chosen.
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
        private RepositoryItemComboBox ricobBidAsk ;
        private RepositoryItemComboBox ricobCurve;
        private RepositoryItemComboBox ricobTenor;
        private RepositoryItemComboBox ricobTenor2;
        private RepositoryItemTextEdit riteNotional;
        private RepositoryItemComboBox ricobCube;
        private RepositoryItemCheckEdit ricobCheckEdit;
        private RepositoryItemComboBox ricobInclusive;
        private RepositoryItemComboBox ricobPair;

        /// <summary>
        /// Maps each group label to its ordered row labels. setDataTable rebuilds it, and the group
        /// number written to each row counts up in the order these keys are enumerated.
        /// </summary>
        private Dictionary<string, List<string>> dicNames = null;
        private List<string> editName1 = null;
        private List<string> editName2 = null;
        /// <summary>
        /// Spot date in yyyy/MM/dd form, set by setDataTable through calValueDate. Both tenor
        /// handlers advance from it, so the table must be built before a tenor is edited.
        /// </summary>
        private string SpotDate_Pair = "";
        /// <summary>
        /// Whether the Digital Payoff row should exist. loadUI passes it to setDataTable, and the
        /// check editor's handler updates it.
        /// </summary>
        private bool show = false;
        private int rowHandle = -1;
        /// <summary>
        /// InitControl has to run before Load, because the Load handler fills the item lists of the
        /// editors it creates and loadUI assigns them to cells.
        /// </summary>
        public CapFloorUI() {
            InitializeComponent();
            InitControl();
            this.Load += new EventHandler(IrsSwaptionUI_Load);
        }
        /// <summary>
        /// Forwards to the backing field. setDataTable and the tenor handlers call the service
        /// through it, so it must be assigned before the control's Load event fires.
        /// </summary>
        public override IFxoPricingToolBLLService IFxoPricingToolBLLService {
            get {
                return this.iFxoPricingToolBLLService;
            }
            set {
                this.iFxoPricingToolBLLService = value;
            }
        }
        public override Ats.Foundation.Common.FxOptionPricing.Model.OptionType UIOptionType
        {
            get
            {
                return base.UIOptionType;
            }
            set
            {
                base.UIOptionType = value;
            }
        }
        /// <summary>
        /// Pass-through to the base. setComboxCurrency can set it to "USD", and loadUI then sets it
        /// to "USD/CNY". setDataTable splits the value on '/', so the later assignment is the one
        /// that counts.
        /// </summary>
        public override string SelectPair
        {
            get
            {
                return base.SelectPair;
            }
            set
            {
                base.SelectPair = value;
            }
        }
        /// <summary>
        /// The order matters. Grid events are wired first, then the drop-down lists are filled,
        /// then loadUI builds and binds the table. The painter and the editor handlers come last,
        /// after dt exists, because both read it.
        /// </summary>
        private void IrsSwaptionUI_Load(object sender, EventArgs e) {
            BandedGridView.CustomRowCellEdit += new CustomRowCellEditEventHandler(bandedGridView1_CustomRowCellEdit);
            GridControl.Paint += new PaintEventHandler(gridControl1_Paint);
            BandedGridView.Click += new EventHandler(bandedGridView1_Click);
            BandedGridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(bandedGridView1_FocusedColumnChanged);
            BandedGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(bandedGridView1_FocusedRowChanged);
            BandedGridView.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(bandedGridView1_CustomDrawGroupRow);
            BandedGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(bandedGridView1_CellValueChanged);
            BandedGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(bandedGridView1_CustomDrawCell);
            BandedGridView.ValidatingEditor += new BaseContainerValidateEditorEventHandler(bandedGridView1_ValidatingEditor);
            // Reset frequency and pay frequency offer the same payFreq list. getCashFlowPo maps
            // either choice through payFreqIndex.
            setComboxItem(ricobDayCount, dayCount);
            setComboxItem(ricobPayFreq, payFreq);
            setComboxItem(ricobRestFreq, payFreq);
            setComboxItem(ricobCaclBasis, calcBasis);
            setComboxTenors(TenorsList);
            // Can set SelectPair to "USD" when that key is present, but loadUI runs next and
            // replaces it.
            setComboxCurrency(dicVolsurface);
            loadUI();
            // Until this assignment, gridControl1_Paint returns at once, so no merged cells are
            // drawn while the table is first bound.
            myGridPainter = new Utils.MyGridPainter(BandedGridView);
            BindEvent();
        }
        /// <summary>
        /// Attaches the value-changed handlers of the editors. These fire during user edits and
        /// rewrite rows of dt directly, outside the grid's CellValueChanged path.
        /// </summary>
        private void BindEvent() {
            ricobPosition.EditValueChanged += new EventHandler(ricobPosition_EditValueChanged);
            ricobFixed.EditValueChanged += new EventHandler(ricobFixed_EditValueChanged);
            ricobFloat.EditValueChanged += new EventHandler(ricobFloat_EditValueChanged);
            ricobCheckEdit.CheckedChanged += new EventHandler(ricobCheckEdit_CheckedChanged);
            ricobTenor.EditValueChanged += new EventHandler(ricobTenor_EditValueChanged);
            ricobTenor2.EditValueChanged += new EventHandler(ricobTenor2_EditValueChanged);
            ricobPair.EditValueChanged += new EventHandler(ricobPair_EditValueChanged);

        }

        /// <summary>
        /// Handles the currency drop-down. It writes the chosen text to the Currency row and resets
        /// the curve and cube names from lookups keyed by that text. getCurves and getIrsVolCube
        /// also refill the curve and cube lists. The handler then publishes and revalues, just as a
        /// normal cell edit does.
        /// </summary>
        void ricobPair_EditValueChanged(object sender, EventArgs e) {
            string s = (sender as ComboBoxEdit).Text;

            DataRow[] row = dt.Select("Name0='Currency'");
            row[0]["Name1"] = s;

            row = dt.Select("Name0='DF Curve'");
            // getCurves reloads the ricobCurve items as a side effect. The second call for Fwd
            // Curve returns the same first curve name, so both curve rows start equal.
            row[0]["Name2"] = getCurves(s);

            row = dt.Select("Name0='Fwd Curve'");
            row[0]["Name2"] = getCurves(s);

            row = dt.Select("Name0='Vol Cube'");
            row[0]["Name2"] = getIrsVolCube(s);

            GridControl.RefreshDataSource();
            // Subscribers get one CashFlowPo and CalValuationResult gets another one built from
            // the same table state.
            if (UIChangeEvent != null) {
                UIChangeEvent(getCashFlowPo());
            }
            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }

        /// <summary>
        /// Changing the start tenor moves both dates. Effective is the spot date advanced by the
        /// new tenor, and Maturity is the spot date advanced by the end tenor still held in the
        /// Type row's Name2, as in setDataTable and the end-tenor handler. With start 1Y and end
        /// 5Y, Effective lands one year after spot and Maturity five years after spot.
        /// </summary>
        void ricobTenor_EditValueChanged(object sender, EventArgs e) {
            string s = (sender as ComboBoxEdit).Text;

            // The spot date is passed as an integer through timeToInt. The result is formatted
            // yyyy/MM/dd like every other date row, so getCashFlowPo's stripping of '/' turns it
            // into yyyyMMdd.
            string advanceDate = iFxoPricingToolBLLService.AdvanceDateSimple(SelectPair, timeToInt(SpotDate_Pair), s).ToString("yyyy/MM/dd");

            DataRow[] row = dt.Select("Name0='Effective'");
            if(row == null || row.Length==0) return ;
            row[0]["Name1"] = advanceDate;

            row = dt.Select("Name0='Maturity'");
            DataRow[] row2 = dt.Select("Name0='Type'");
            // Reads the end tenor from the Type row's Name2 and uses an empty string when it is
            // null.
            string maturity = iFxoPricingToolBLLService.AdvanceDateSimple(SelectPair, timeToInt(SpotDate_Pair), row2[0]["Name2"]?.ToString()??"").ToString("yyyy/MM/dd");
            row[0]["Name1"] = maturity;
        }
        /// <summary>
        /// Changing the end tenor moves only Maturity, to the spot date advanced by the new tenor.
        /// For example, picking 10Y puts Maturity ten years after spot and leaves Effective
        /// unchanged.
        /// </summary>
        void ricobTenor2_EditValueChanged(object sender, EventArgs e) {
            string s = (sender as ComboBoxEdit).Text;
            string advanceDate = iFxoPricingToolBLLService.AdvanceDateSimple(SelectPair, timeToInt(SpotDate_Pair), s).ToString("yyyy/MM/dd");
            DataRow[] row = dt.Select("Name0='Maturity'");
            if (row == null || row.Length == 0) return;
            row[0]["Name1"] = advanceDate;
        }

        /// <summary>
        /// Adds or removes the Digital Payoff row to match the checkbox. The new row is appended at
        /// the end of dt, but group index 0 places it in the first group. The handler does not
        /// publish or revalue; it only refreshes the grid.
        /// </summary>
        void ricobCheckEdit_CheckedChanged(object sender, EventArgs e) {
            CheckEdit edit = sender as CheckEdit;
            show = edit.Checked;
            if (show) {
                DataRow[] rs = dt.Select("Name0='Digital Payoff(%)'");
                // Skips the add when exactly one matching row already exists, so repeated checks
                // do not stack duplicates.
                if (rs != null && rs.Length == 1) {
                    return;
                }

                DataRow row = dt.NewRow();
                // The duplicate check and the removal find the row by the literal label 'Digital
                // Payoff(%)'. They only find it if colDigitalPayoff holds that same text.
                row[0] = colDigitalPayoff;
                row[3] = colInclusive;
                row[6] = 0;
                dt.Rows.Add(row);
            } else {
                DataRow[] found = dt.Select("Name0='Digital Payoff(%)'");
                if (found == null || found.Length == 0) return;
                dt.Rows.Remove(found[0]);
            }
            GridControl.RefreshDataSource();
        }

        /// <summary>
        /// Inverts the float leg's choice before passing it on. Index 0 becomes 1, and any other
        /// index, including -1 for no selection, becomes 0. The call uses b = false, so the Fixed
        /// row's Name1 is written.
        /// </summary>
        private void ricobFloat_EditValueChanged(object sender, EventArgs e) {
            int index = (sender as ComboBoxEdit).SelectedIndex;
            int a = 0;
            if (index == 0) {
                a = 1;
            }
            fixedFloatChange(a,false);
        }

        /// <summary>
        /// The fixed leg's index is passed unchanged, with b = true, so the Fixed row's Name4 is
        /// written.
        /// </summary>
        private void ricobFixed_EditValueChanged(object sender, EventArgs e) {
            int index = (sender as ComboBoxEdit).SelectedIndex;
            fixedFloatChange( index ,true);
        }

        /// <summary>
        /// Keeps the Position row and fee label in step with a leg choice. Index 0 moves the
        /// position to entry 0 or 2 of position and selects colFeePay. Any other index moves it to
        /// entry 1 or 3 and selects colFeeR. The choice between the pair depends on whether the
        /// current position is in the first two entries. Each lookup returns early when its row is
        /// absent, which leaves the rows after it unchanged.
        /// </summary>
        private void fixedFloatChange(int index, bool b) {
            int j = 0;
            DataRow[] rows = dt.Select("Name0='Position'");
            if (rows == null || rows.Length == 0) return;
            string positionValue = rows[0]["Name1"]?.ToString()??"";
            string value = colFeePay;
            // IndexOf gives -1 when the text is not in position, and -1 counts as "less than 2".
            // For example, an unknown position with index 0 becomes position[0]. A current
            // position at index 3 with index 1 becomes position[3].
            int receiveLeft = position.IndexOf(positionValue);
            if (index == 0) {
                j = 1;
                if (receiveLeft < 2) {
                    receiveLeft = 0;
                } else {
                    receiveLeft = 2;
                }
            } else {
                value = colFeeR;
                j = 0;
                if (receiveLeft < 2) {
                    receiveLeft = 1;
                } else {
                    receiveLeft = 3;
                }
            }
            rows[0]["Name1"] = position[receiveLeft];
            rows = dt.Select("Name0='Fixed'");
            if (rows == null || rows.Length == 0) return;
            // With b set, the fixed leg writes the opposite side to Name4: j is 1 for index 0 and
            // 0 otherwise. The float path writes payReceive[index] to Name1, and index there is
            // already the inverted value.
            if (b) {
                rows[0]["Name4"] = payReceive[j];
            } else {
                rows[0]["Name1"] = payReceive[index];
            }
            rows = dt.Select("Name0='Swap End'");
            if (rows == null || rows.Length == 0) return;
            rows[0]["Name3"] = value;
            GridControl.RefreshDataSource();
        }

        /// <summary>
        /// Sets both sides of the Fixed row from the position choice. Indexes 0 and 3 give Name1 =
        /// payReceive[0] and Name4 = payReceive[1]. Every other index, including -1, gives the
        /// reverse.
        /// </summary>
        private void ricobPosition_EditValueChanged(object sender, EventArgs e) {
            int index = (sender as ComboBoxEdit).SelectedIndex;
            int j = 0;
            int k =0;
            if (index == 0 || index == 3) { j=0; k=1; }else{ j=1; k=0; }
            DataRow[] rows = dt.Select("Name0='Fixed'");
            if (rows == null || rows.Length == 0) return ;
            rows[0]["Name1"] = payReceive[j];
            rows[0]["Name4"] = payReceive[k];
            GridControl.RefreshDataSource();
        }
        /// <summary>
        /// Picks an editor from the row label and the column. Group rows have negative handles and
        /// are skipped. The handle is turned into a data-source index because grouping reorders
        /// visible rows. Labels and columns not listed keep the column's default editor, as
        /// Position's Name1 does.
        /// </summary>
        private void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
            if (e.RowHandle < 0) return;
            int rowIndex = BandedGridView.GetDataSourceRowIndex(e.RowHandle);
            string mc = dt.Rows[rowIndex]["Name0"].ToString();
            if (e.Column.FieldName.Equals("Name1")) {
                switch (mc) {
                    case colType: e.RepositoryItem = ricobTenor; break;
                    case colEffective:
                    case colMaturity: e.RepositoryItem = ricobDate; break;
                    case colPosition: break;
                    case colDFCurve:
                    case colFwdCurve:
                    case colVolCube: e.RepositoryItem = ricobBidAsk; break;
                    case colNotional: e.RepositoryItem = riteNotional; break;
                    case colCurrency: e.RepositoryItem = ricobPair; break;
                    default: break;
                }
            } else if (e.Column.FieldName == "Name2") {
                switch (mc) {
                    case colType: e.RepositoryItem = ricobTenor2; break;
                    case colDFCurve:
                    case colFwdCurve: e.RepositoryItem = ricobCurve; break;
                    case colVolCube: e.RepositoryItem = ricobCube; break;
                    default: break;
                }
            } else if (e.Column.FieldName.Equals("Name4")) {
                switch (mc) {
                    case colCap:
                    case colFloor: e.RepositoryItem = ricobCheckEdit; break;
                    case colDigitalPayoff: e.RepositoryItem = ricobInclusive; break;
                    case colMaturity: e.RepositoryItem = ricobDate; break;
                    case colPosition: e.RepositoryItem = ricobRestFreq; break;
                    case colCurrency: e.RepositoryItem = ricobDayCount; break;
                    case colNotional: e.RepositoryItem = ricobPayFreq; break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// For every row and every band, draws Name1–Name2 and Name4–Name5 as single merged cells.
        /// Rows that hold two separate values are left out. Pricing Date holds a date and a time,
        /// Value Date holds an index tenor and code in Name4/Name5, Type holds two tenors, Position
        /// holds two values, and the curve and cube rows hold a side and a name. Each band is
        /// assumed to have at least six columns.
        /// </summary>
        private void gridControl1_Paint(object sender, PaintEventArgs e) {
            if (myGridPainter == null) return;
            if (BandedGridView.Bands == null || BandedGridView.Bands.Count == 0) return;
            int rowIndex = 0;
            foreach (DataRow row in dt.Rows) {
                string name1 = row["Name0"].ToString();
                // rowIndex follows dt's row order, and GetRowHandle converts it to the grid
                // handle, so the merge lands on the right row under grouping.
                int rowHandle = BandedGridView.GetRowHandle(rowIndex);
                int count = BandedGridView.Bands.Count;
                for (int i = 0; i < count; i++) {
                    if (!colPricingDate.Equals(name1) && !colValueDate.Equals(name1) && !colType.Equals(name1)
                        && !colPosition.Equals(name1)
                        && !colDFCurve.Equals(name1) && !colFwdCurve.Equals(name1) && !colVolCube.Equals(name1)) {
                        MyMergedCell mergecell =
                            new MyMergedCell(rowHandle, BandedGridView.Bands[i].Columns[1], BandedGridView.Bands[i].Columns[2]);
                        myGridPainter.DrawMergedCell(mergecell, e);
                    }

                    if (!colValueDate.Equals(name1) && !colDFCurve.Equals(name1) && !colFwdCurve.Equals(name1) && !colVolCube.Equals(name1)) {
                        MyMergedCell mergecell =
                            new MyMergedCell(rowHandle, BandedGridView.Bands[i].Columns[4], BandedGridView.Bands[i].Columns[5]);
                        myGridPainter.DrawMergedCell(mergecell, e);
                    }
                }
                rowIndex++;
            }
        }
        private void bandedGridView1_Click(object sender, EventArgs e) {
            BeginEditing();
        }
        /// <summary>
        /// The group column holds the numbers "0" to "3" that setDataTable assigned in group order.
        /// This maps them back to the group labels for display, and any other value keeps the
        /// default text.
        /// </summary>
        private void bandedGridView1_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e) {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (info != null) {
                string s = info.EditValue.ToString();
                switch (s) {
                    case "0": info.GroupText = colCommonBasis; break;
                    case "1": info.GroupText = colMarket; break;
                    case "2": info.GroupText = colResult; break;
                    case "3": info.GroupText = colRisk; break;
                    default: break;
                }
            }
        }
        private void bandedGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {

        }
        private void bandedGridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e) {

        }
        /// <summary>
        /// Handles edits made through the grid. Nothing runs while LoadStatus is set by loadUI,
        /// when no row is selected, or when formatStatus is false. The edited row comes from the
        /// first selected row, not from e.RowHandle. The handler records the label and column for
        /// highlighting, normalizes date text, then publishes and revalues inside
        /// setUIStatus(false)/(true).
        /// </summary>
        private void bandedGridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
            if (BandedGridView.GetSelectedRows().Count() <= 0) return;
            if (LoadStatus) return;
            if (!formatStatus) return;
            setUIStatus(false);
            int dtRow = BandedGridView.GetSelectedRows()[0];
            dtRow = BandedGridView.GetDataSourceRowIndex(dtRow);
            DataRow row = dt.Rows[dtRow];
            string fieldName = row["Name0"]?.ToString() ?? "";
            List<string> fieldValue = null;
            // Records changes as row label → list of edited column names, with no duplicates.
            // Editing a row's Name1 twice and then its Name4 leaves the list as Name1, Name4.
            // bandedGridView1_CustomDrawCell reads this to highlight cells.
            if (!dicCellChanged.ContainsKey(fieldName)) {
                fieldValue = new List<string>();
                fieldValue.Add(e.Column.FieldName);
                dicCellChanged.Add(fieldName, fieldValue);
            } else {
                fieldValue = dicCellChanged[fieldName];
                if (!fieldValue.Contains(e.Column.FieldName))
                    fieldValue.Add(e.Column.FieldName);
            }
            switch (fieldName) {
                case colCap:
                case colFloor:
                    if (e.Column.FieldName == "Name4") {
                        bool c = Convert.ToBoolean(e.Value);
                    }
                    break;
                case colEffective:
                case colMaturity:
                    {
                        // Parses the new Effective or Maturity text with DateTime.TryParse under
                        // the current culture and writes it back as yyyy/MM/dd. A null value
                        // becomes "" and fails to parse, and unparseable text stays as typed.
                        if (e.Column.FieldName == "Name1") {
                            DateTime time = DateTime.Now;
                            object f = e.Value;
                            string s = f != null ? f.ToString() : null;
                            if (s == null) {
                                s = "";
                            }
                            if (DateTime.TryParse(s, out time)) {
                                row["Name1"] = time.ToString("yyyy/MM/dd");
                            }
                        }
                        break;
                    }
                default: break;
            }

            if (UIChangeEvent != null) {
                UIChangeEvent(getCashFlowPo());
            }

            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }
        /// <summary>
        /// Highlights every cell whose row label and column were recorded in dicCellChanged.
        /// setDataTable replaces the dictionary, so rebuilding the table clears all highlights.
        /// </summary>
        private void bandedGridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
            if (e.RowHandle < 0) return;
            int rowIndex = BandedGridView.GetDataSourceRowIndex(e.RowHandle);
            // Lower-case "name0" still finds the Name0 column, because DataTable column lookup by
            // name falls back to a case-insensitive match.
            string mc = dt.Rows[rowIndex]["name0"]?.ToString()??"";
            if (dicCellChanged != null && dicCellChanged.Count > 0) {
                if (dicCellChanged.ContainsKey(mc)) {
                    foreach (string item in dicCellChanged[mc]) {
                        if (e.Column.FieldName == item) {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }
            }
        }

        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e) {
        }

        private void BeginEditing() {
            if (BandedGridView.GetSelectedRows().Count() <= 0) return;
            if (BandedGridView.Bands == null || BandedGridView.Bands.Count < 1) return;
        }

        /// <summary>
        /// LoadStatus stays set while the table is built and bound, so CellValueChanged ignores the
        /// rows written during the build. The pair is fixed to USD/CNY before setDataTable splits
        /// it.
        /// </summary>
        private void loadUI() {
            LoadStatus = true;
            SelectPair = "USD/CNY";
            int[] ww = { 140, 80, 80, 120, 40, 80, };
            setBandedGridColumn(ww);
            setDataTable(show);
            LoadStatus = false;
        }

        private void setDefaultEditColumn() {
        }
        /// <summary>
        /// Rebuilds the whole table. It resets the change tracking, creates the columns, lists the
        /// row labels per group and fills each row with its initial values. It then revalues, binds
        /// the table and expands all groups. Effective starts at spot plus 1Y and Maturity at spot
        /// plus 5Y, matching the Type row's initial tenors of 1Y and 5Y.
        /// </summary>
        private void setDataTable(bool flag) {
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicEditInt = new Dictionary<string, List<string>>();
            setDefaultEditColumn();
            for (int i = 0; i < columnCount; i++) {
                dt.Columns.Add(_name + i.ToString(), typeof(string));
            }
            dt.Columns.Add( groupName,typeof(string));
            dicNames = new Dictionary<string, List<string>>();
            List<string> commonBasis = new List<string> {colPricingDate,colValueDate,colStyle,colType,colPosition,colNotional,
                colCurrency,colEffective,colMaturity,"Cap".Equals(OptionType)?colCap:colFloor };
            if (flag) { commonBasis.Add(colDigitalPayoff); }
            dicNames.Add(colCommonBasis, commonBasis);

            List<string> market = new List<string> { colDFCurve, colFwdCurve, colVolCube };
            dicNames.Add(colMarket, market);

            List<string> result = new List<string> { colATMStrike,colYieldValue ,colNPVWithoutFee,colNPV };
            dicNames.Add(colResult, result);

            List<string> risk = new List<string> { colDvo1 ,colGamma,colVega, colTheta };
            dicNames.Add(colRisk, risk);
            // Must run before the row loop, because the Style row reads askSpreadModifier.
            initSpreadModifier(SelectPair);
            // SelectPair must contain '/', or the second split index throws. The spot date and the
            // curve and cube lookups use the first currency.
            string curr = SelectPair.Split('/')[0];
            string curr2 = SelectPair.Split('/')[1];
            SpotDate_Pair = calValueDate("SPOT", curr);
            string maturity0 = iFxoPricingToolBLLService.AdvanceDateSimple(SelectPair, timeToInt(SpotDate_Pair), "1Y").ToString("yyyy/MM/dd");
            string maturity1 = iFxoPricingToolBLLService.AdvanceDateSimple(SelectPair, timeToInt(SpotDate_Pair), "5Y").ToString("yyyy/MM/dd");
            dps = iFxoPricingToolBLLService.getDps(SelectPair);
            // Uses 4 decimal places when the service returns 0.
            dps = dps == 0 ? (4) : dps;
            double d = Math.Pow(10, dps);
            int ind = 0;
            // Only rows that match no branch below use the random values. The four risk rows are
            // such rows, so each gets a value in [0, 1) formatted to four places.
            Random random = new Random();
            foreach (string k in dicNames.Keys) {
                foreach (string m in dicNames[k]) {
                    DataRow row = dt.NewRow();
                    row[0] = m;
                    // Row layout: Name1 and Name2 hold the main values, Name3 holds a secondary
                    // label, and Name4 holds that label's value. getCashFlowPo reads from these
                    // same positions.
                    if (m == colPricingDate) {
                        row[1] = DateTime.Now.ToString("yyyy/MM/dd");
                        row[2] = DateTime.Now.ToString("HH:mm");
                        row[3] = "";
                        row[4] = "";
                        row[5] = "";
                    } else if (m == colValueDate) {
                        row[1] = SpotDate_Pair;
                        row[2] = "";
                        row[3] = colIndex;
                        row[4] = "3M";
                        row[5] = "US0003M";
                    } else if (m == colStyle) {
                        row[1] = "Cap";
                        row[2] = "";
                        row[3] = colSpreed;
                        row[4] = this.askSpreadModifier.ToString("N2");
                        row[5] = "";
                    } else if (m == colType) {
                        row[1] = "1Y";
                        row[2] = "5Y";
                        row[3] = colLeverage;
                        row[4] = toFormat(1, 2);
                        row[5] = "";
                    } else if (m == colPosition) {
                        row[1] = "Long";
                        row[2] = "1";
                        row[3] = colResetFreq;
                        // Position's Name4 is the reset frequency and Notional's Name4 is the pay
                        // frequency. getCashFlowPo finds each of them in payFreq.
                        row[4] = payFreq[0];
                        row[5] = "";
                    } else if (m == colNotional) {
                        row[1] = toFormat(1000000,2);
                        row[2] = "";
                        row[3] = colPayFreq;
                        row[4] =  payFreq[0];
                        row[5] = "";
                    } else if (m == colCurrency) {
                        row[1] = "USD";
                        row[2] = "";
                        row[3] = colDayCount;
                        row[4] =  dayCount[0];
                        row[5] = "";
                    } else if (m == colEffective) {
                        row[1] = maturity0;
                        row[2] = "";
                        row[3] = colFeePay; 
                        row[4] = "0.000";
                        row[5] = "";
                    } else if (m == colMaturity) {
                        row[1] = maturity1;
                        row[2] = "";
                        row[3] = colFeeDate;
                        row[4] = DateTime.Now.ToString("yyyy/MM/dd") ;
                        row[5] = "";
                    } else if (m == colCap || m == colFloor) {
                        // The strike is stored as a percent. getCashFlowPo divides it by 100, so
                        // "0.91" reaches the pricer as 0.0091.
                        row[1] = "0.91";
                        row[2] = "";
                        row[3] = colDigital;
                        row[4] =   "";
                        row[5] = "";
                    } else if (m == colDigitalPayoff ) {
                        row[1] = "";
                        row[2] = "";
                        row[3] = colInclusive;
                        row[4] = "";
                        row[5] = "";
                    } else if (m == colDFCurve ) {
                        // The curve and cube rows start on the third bidAsk entry, and
                        // getCashFlowPo passes it through GetDealDiretion as the direction.
                        row[1] = bidAsk[2];
                        row[2] = getCurves(curr);
                        row[3] = "";
                        row[4] = "";
                        row[5] = "";
                    } else if (m == colFwdCurve ) {
                        row[1] = bidAsk[2];
                        row[2] = getCurves(curr);
                        row[3] = "";
                        row[4] = "";
                        row[5] = "";
                    } else if (m == colVolCube) {
                        row[1] = bidAsk[2];
                        row[2] = getIrsVolCube(curr);
                        row[3] = "";
                        row[4] = "";
                        row[5] = "";
                    } else if (m == colATMStrike) {
                        row[1] = "0.9081";
                        row[2] = "";
                        row[3] = colImpliedVol;
                        row[4] = "44.19";
                        row[5] = "";
                    } else if (m == colYieldValue) {
                        row[1] = "8.66";
                        row[2] = "";
                        row[3] = colUnderlyingPrem; 
                        row[4] = "0.02";  
                        row[5] = "";
                    } else if (m == colNPVWithoutFee) {
                        row[1] = toFormat(2202.63,2);
                        row[2] = "";
                        row[3] = colForwardPrem;  
                        row[4] = toFormat(2.21, 2);
                        row[5] = "";
                    } else if (m == colNPV) {
                        row[1] = toFormat(2202.63, 2);
                        row[2] = "";
                        row[3] = colPremium;
                        row[4] = toFormat(2.21, 2);
                        row[5] = "";
                    } else {
                        row[1] = toFormat(random.NextDouble(), 4);
                        row[2] = "";
                        row[3] = "";
                        row[4] = "";
                        row[5] = "";
                    }
                    // Group number for the current list: 0 for the first group, then 1, 2 and 3,
                    // in the order bandedGridView1_CustomDrawGroupRow maps to labels.
                    row[6] = ind;
                    dt.Rows.Add(row);
                }
                ind++;
            }

            // The valuation runs on the new table before the grid is bound, since getCashFlowPo
            // reads dt directly.
            CalValuationResult(getCashFlowPo());
            GridControl.DataSource = dt;
            GridControl.RefreshDataSource();
            BandedGridView.ExpandAllGroups();
        }

        /// <summary>
        /// Creates every per-cell editor and fills the fixed item lists of the position, delivery,
        /// notify-day, fixed, float and bid/ask editors. The other lists are filled during Load or
        /// on currency lookups. Every editor is added to GridControl.RepositoryItems so it can be
        /// assigned to cells, and then EndInit is called on each.
        /// </summary>
        private void InitControl(){
            ricobPosition = CreateReposComboBox("ricobPosition");
            ricobPosition.Items.AddRange(position);

            ricobDelivery = CreateReposComboBox("ricobDelivery");
            ricobDelivery.Items.AddRange(delivery);

            ricobDate = CreateReposDateEdit("ricobDate");

            ricobNotifyDay = CreateReposComboBox("ricobNotifyDay");
            ricobNotifyDay.Items.AddRange(notifyDay);

            ricobFixed = CreateReposComboBox("ricobFixed");
            ricobFixed.Items.AddRange(payReceive);

            ricobFloat = CreateReposComboBox("ricobFloat");
            ricobFloat.Items.AddRange(payReceive);

            ricobPayFreq = CreateReposComboBox("ricobPayFreq");

            riTime = CreateReposTimeEdit("riTime");

            ricobDayCount = CreateReposComboBox("ricobDay");

            ricobCaclBasis = CreateReposComboBox("ricobCaclBasis");

            ricobRestFreq = CreateReposComboBox("ricobRestFreq");

            ricobBidAsk = CreateReposComboBox("ricobBidAsk");
            ricobBidAsk.Items.AddRange(bidAsk);

            ricobCurve = CreateReposComboBox("ricobCurve");

            ricobTenor = CreateReposComboBox("ricobTenor");

            ricobTenor2 = CreateReposComboBox("ricobTenor2");

            riteNotional = CreateReposTextEidt("riteNotional");

            ricobInclusive = CreateReposComboBox("ricobInclusive");

            ricobCheckEdit = CreateReposCheckEdit("ricobCheckEdit");

            ricobCube = CreateReposComboBox("ricobCube");

            ricobPair = CreateReposComboBox("ricobPair");

            GridControl.RepositoryItems.AddRange(new RepositoryItem[] { 
                ricobPosition ,ricobDelivery,ricobDate,ricobNotifyDay,ricobCheckEdit,
                ricobFixed, ricobFloat, ricobPayFreq,riTime,
                ricobDayCount, ricobInclusive, ricobCaclBasis, ricobRestFreq,ricobBidAsk,
                ricobCurve,ricobTenor,ricobTenor2,ricobCube,ricobPair,riteNotional});
            ((System.ComponentModel.ISupportInitialize)(this.ricobPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ricobDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobNotifyDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobFloat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobPayFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDayCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCaclBasis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobRestFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobBidAsk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobInclusive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobTenor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobTenor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCube)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobPair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteNotional)).EndInit();
            this.ResumeLayout(false);
        }
       
        #region===========对外公开委托=========

        /// <summary>
        /// Raised with a freshly built CashFlowPo after a grid edit or a currency change, before
        /// CalValuationResult runs.
        /// </summary>
        public override event DelUIChange UIChangeEvent;
        #endregion

        #region 默认下拉组件数据绑定
        #region====utils=====
        /// <summary>
        /// Fills a combo with curve short names. When called off the UI thread it re-invokes itself
        /// through Invoke, the same pattern every setter below uses.
        /// </summary>
        private delegate void ComboxCurves(RepositoryItemComboBox combox, List<Curves> list);
        private void setComboxCurves(RepositoryItemComboBox combox, List<Curves> list) {
            if (InvokeRequired) {
                this.Invoke(new ComboxCurves(setComboxCurves), new object[] { combox, list });
            } else {
                combox.Items.Clear();
                foreach (Curves c in list)
                    combox.Items.Add(c.CurvesShortname);
            }
        }
        private delegate void ComboxTenors(List<DdlnDefTbl> list);
        /// <summary>
        /// The start-tenor list skips the first four entries and the end-tenor list skips the first
        /// nine. For example, 12 entries give 8 start choices and 3 end choices.
        /// </summary>
        private void setComboxTenors(List<DdlnDefTbl> list) {
            if (InvokeRequired) {
                this.Invoke(new ComboxTenors(setComboxTenors), new object[] { list });
            } else {
                int i = 0;
                ricobTenor.Items.Clear();
                foreach (DdlnDefTbl dtt in list) {
                    if (i < 4) { i++; continue; } else ricobTenor.Items.Add(dtt.DdlnNm);
                }
                ricobTenor2.Items.Clear();
                i = 0;
                foreach (DdlnDefTbl dtt in list) {
                    if (i < 9) { i++; continue; } else ricobTenor2.Items.Add(dtt.DdlnNm);
                }
            }
        }
        private delegate void ComboxIrvolcube(List<Irvolcube> list);
        /// <summary>
        /// Replaces the vol cube choices. An empty list clears them.
        /// </summary>
        private void setComboxIrvolcube(List<Irvolcube> list) {
            if (InvokeRequired) {
                this.Invoke(new ComboxIrvolcube(setComboxIrvolcube), new object[] { list });
            } else {
                ricobCube.Items.Clear();
                foreach (Irvolcube c in list)
                    ricobCube.Items.Add(c.VolcubeShortname);
            }
        }
        private delegate void DelComboxs(RepositoryItemComboBox combox, List<string> ls);
        private void setComboxItem(RepositoryItemComboBox combox, List<string> ls) {
            if (InvokeRequired) {
                DelComboxs a = new DelComboxs(setComboxItem);
                this.Invoke(a, new object[] { combox, ls });
            } else {
                combox.Items.Clear();
                combox.Items.AddRange(ls);
            }
        }
        private delegate void setCurrencyList(Dictionary<string, List<Curves>> Currency);
        /// <summary>
        /// Offers every currency key in the pair drop-down and sets SelectPair to "USD" when that
        /// key is present.
        /// </summary>
        private void setComboxCurrency(Dictionary<string, List<Curves>> Currency) {
            if (InvokeRequired) {
                this.Invoke(new setCurrencyList(setComboxCurrency), new object[] { Currency });
            } else {
                ricobPair.Properties.Items.Clear();
                foreach (string s in Currency.Keys) {
                    if (s == "USD") SelectPair = s;
                    ricobPair.Properties.Items.Add(s);
                }
            }
        }

        /// <summary>
        /// For a known currency it refills ricobCurve with all of that currency's curves and
        /// returns the first curve's name, which assumes the list is non-empty. An unknown key
        /// returns "" and leaves the curve list as it was.
        /// </summary>
        private string getCurves(string pair) {
            if (dicVolsurface.ContainsKey(pair)) {
                setComboxCurves(ricobCurve, dicVolsurface[pair]);
                return dicVolsurface[pair][0].CurvesShortname;
            } else return "";
        }
        /// <summary>
        /// Same as getCurves for vol cubes, except that an unknown key also clears the cube list.
        /// </summary>
        private string getIrsVolCube(string pair) {
            if (dicVolCube.ContainsKey(pair)) {
                setComboxIrvolcube(dicVolCube[pair]);
                return dicVolCube[pair][0].VolcubeShortname;
            } else {
                List<Irvolcube> ls = new List<Irvolcube>();
                setComboxIrvolcube(ls);
                return "";
            }
        }
        #endregion
        /// <summary>
        /// 获取界面计算参数
        /// </summary>
        public override Model.CashFlowPo getCashFlowPo() {
            // Walks every row and copies values into the CashFlowPo by label, and rows with other
            // labels are ignored. Date text loses '/' and '-', so a yyyy/MM/dd value becomes
            // yyyyMMdd. A failed double.TryParse leaves its field at 0.
            CashFlowPo po = new CashFlowPo();
            po.type = OptionType;
            po.tradeDate = DateTime.Now.ToString("yyyyMMdd") ;
            foreach (DataRow item in dt.Rows) {
                string ss = item["name0"]?.ToString()??"";
                switch (ss) {
                    case colPricingDate: po.pricingDate = (item["name1"]?.ToString()??"").Replace("/","").Replace("-",""); break;
                    case colDFCurve: po.dfcurve = item["name2"]?.ToString()??""; po.dfcurveDir = GetDealDiretion(item["name1"]?.ToString()??""); break;
                    // The Style row's Name4 holds the spread written from askSpreadModifier, and
                    // it becomes floatSpread.
                    case colStyle: double.TryParse(item["name4"]?.ToString()??"", out po.floatSpread); break;
                    case colMaturity: po.maturity = (item["name1"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        po.feedate = (item["name4"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        break;
                    case colCap:
                    case colFloor: double.TryParse(item["name1"]?.ToString()??"",out po.strike); po.strike = po.strike / 100; break;
                    case colValueDate:  po.floatIndex = item["name4"]?.ToString()??"";
                        po.valueDate = (item["name1"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        break;
                    case colPosition:
                        string val2 = item["name4"]?.ToString()??"";
                        // payFreq.IndexOf feeds straight into payFreqIndex, so Name4 must hold one
                        // of the payFreq entries.
                        po.fixedResetFreq = payFreqIndex[payFreq.IndexOf(val2)];
                        break;
                    case colNotional: double.TryParse(item["name1"]?.ToString()??"", out po.notional);
                        string val3 = item["name4"]?.ToString()??"";
                        po.fixedPayFreq = payFreqIndex[payFreq.IndexOf(val3)]; break;
                    case colCurrency: po.fixedDayCount = item["name4"]?.ToString()??""; po.ccy = item["name1"]?.ToString()??"";
                        // Also stores the currency in the currency field, which is copied to
                        // po.currency at the end. If no Currency row exists, po.currency keeps the
                        // field's previous value.
                        currency = po.ccy;
                        break;
                    case colEffective: po.effective = (item["name1"]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        double.TryParse(item["name4"]?.ToString() ?? "", out po.fee);break;
                    case colFwdCurve: po.fwdCurve = item["name2"]?.ToString()??""; po.fwdCurveDir = GetDealDiretion(item["name1"]?.ToString()??""); break;
                    case colVolCube: po.volCube = item["name2"]?.ToString()??""; string val = item["name1"]?.ToString() ?? ""; po.volCubeDir = GetDealDiretion(val); break;
                    // The Type row supplies both tenors and, from Name4, the float leverage.
                    case colType: po.tenor1 = item["name1"]?.ToString() ?? ""; po.tenor2 = item["name2"]?.ToString() ?? ""; double.TryParse(item["name4"]?.ToString()??"", out po.floatLeverage); break;
                    case colNPV: double.TryParse(item["name1"]?.ToString()??"", out po.npv);break;
                }
            }
            po.currency = currency;
            return po; 
        }
        #endregion
    }

}
