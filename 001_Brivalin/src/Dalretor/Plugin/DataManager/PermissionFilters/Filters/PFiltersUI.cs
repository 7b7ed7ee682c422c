/*
 * Edits the ordered price filters of one filter group. The upper grid shows one FilterRow per
 * YgPfilters record, and the lower grid shows the conditions of the focused row. Initdata parses
 * each record's XML into a PFilterContentPo and rebuilds each condition's editor value from its
 * Rule text. Later edits change only the in-memory rows and set isEdit. Save writes instrument,
 * description, sequence and new XML back onto every record and sends the whole set in one call,
 * while Revoke reloads it. The Load handler has to run first, because it fills the instrument map
 * and the field, operator and value lists the editors use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Ats.Model.Common;
using Ats.Model.YG;
using Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters.CustomRepositoryItem;
using Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters.CustomRepositoryItem.CustomCombox;
using Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Model;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.PTabControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters
{
    /// <summary>
    /// 价格过滤条件：每条过滤有产品类型、描述和若干条件（字段 操作符 值），
    /// 内容以 pfiltercontent XML 存在 YgPfilters.Content 中，整组保存
    /// </summary>
    public class PFiltersUI : UserControl, IPTabUI
    {
        /// <summary>
        /// Stamped onto new records in btAdd_Click, and passed with the group short name when
        /// ReloadData queries the service.
        /// </summary>
        private string location = LocalParams.LOCATION_PARAM;
        /// <summary>
        /// Replaced only by Initdata and by a successful save, so deletions and reorders in rows do
        /// not reach it until then.
        /// </summary>
        private List<YgPfilters> list = new List<YgPfilters>();
        /// <summary>
        /// Working copy bound to the upper grid. Its order is the save order, and refreshRows
        /// numbers Seq from it.
        /// </summary>
        private List<FilterRow> rows = new List<FilterRow>();
        /// <summary>
        /// Maps instrument type id to name and is filled in the Load handler. Names are shown in
        /// the grid and mapped back to ids on save.
        /// </summary>
        private Dictionary<decimal, string> instrMap = new Dictionary<decimal, string>();
        /// <summary>
        /// Built once and shared by all instances, both for reading and for writing
        /// PFilterContentPo XML.
        /// </summary>
        private static XmlSerializer serializer = new XmlSerializer(typeof(PFilterContentPo));

        private PTabVo pTabVo;

        /// <summary>
        /// 当前的组；未单独设定时为导航列表中选中的组
        /// </summary>
        public PTabVo PTabVo
        {
            // An explicitly assigned group wins. Otherwise the tab control's selection is read on
            // each access, and null comes back when neither exists.
            get { return pTabVo ?? (PTabControl == null ? null : PTabControl.SelectedPTabVo); }
            set { pTabVo = value; }
        }

        public PTabControl PTabControl { get; set; }

        public IPermissionFiltersBLLService IPermissionFiltersBLLService { get; set; }

        /// <summary>
        /// 有未保存的修改
        /// </summary>
        public bool isEdit { get; set; }

        /// <summary>
        /// 当前组的过滤
        /// </summary>
        public List<YgPfilters> List
        {
            get { return list; }
            // A null assignment becomes an empty list, so this property never returns null.
            set { list = value ?? new List<YgPfilters>(); }
        }

        public PFiltersUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表格中的一条过滤
        /// </summary>
        public class FilterRow
        {
            /// <summary>
            /// Po is the record that gets saved and Content is its parsed XML. Instrument and
            /// Description are grid-editable copies that btSave_Click writes back into Content.
            /// </summary>
            public YgPfilters Po { get; set; }
            public PFilterContentPo Content { get; set; }
            /// <summary>
            /// Seq and Conditions are recomputed by refreshRows and shown in read-only columns.
            /// </summary>
            public int Seq { get; set; }
            public string Instrument { get; set; }
            public string Description { get; set; }
            public string Conditions { get; set; }
        }

        /// <summary>
        /// 切换深色/浅色皮肤时条件文字的颜色
        /// </summary>
        public void colorChange(string color)
        {
            // "black" gives white condition text, anything else black. The field is static, so it
            // affects every CustomValue cell drawn afterwards.
            CustomValue.FontColor = color == "black" ? Color.White : Color.Black;
        }

        private void PFiltersUI_Load(object sender, EventArgs e)
        {
            foreach (YgTypeofinstr instr in IPermissionFiltersBLLService.GetTypeOfInstr())
            {
                // A repeated Id is skipped, so each id appears once in the map and once in the
                // instrument dropdown.
                if (!instrMap.ContainsKey(instr.Id))
                {
                    instrMap.Add(instr.Id, instr.Name);
                    riInstrument.Items.Add(instr.Name);
                }
            }
            // 每个过滤字段的候选值和操作符
            ComBoxLayoutControl.comBoxDic = new Dictionary<string, List<string>>();
            // Both dictionaries are static on ComBoxLayoutControl and rebuilt here, so the most
            // recently loaded PFiltersUI sets the lists that every condition editor uses.
            ComBoxLayoutControl.optDic = new Dictionary<string, List<string>>();
            foreach (YgFilterkey key in IPermissionFiltersBLLService.GetFilterKet())
            {
                List<string> values = new List<string>();
                // key.Source chooses where a field's candidate values come from. Any source other
                // than the five listed is fetched as a code list through GetValues.
                switch (key.Source)
                {
                    case "CCY":
                        foreach (YgCurrency ccy in IPermissionFiltersBLLService.GetCurrency()) values.Add(ccy.Shortname);
                        break;
                    case "PAIR":
                        foreach (YgPair pair in IPermissionFiltersBLLService.GetPairs()) values.Add(pair.Shortname);
                        break;
                    case "TERM":
                        foreach (YgTerm term in IPermissionFiltersBLLService.GetTerms()) values.Add(term.Shortname);
                        break;
                    case "SYMBOL":
                        foreach (YgSymbol symbol in IPermissionFiltersBLLService.GetSymbol()) values.Add(symbol.Symbol);
                        break;
                    case "SYMBOLGROUP":
                        foreach (YgSymbolGroup group in IPermissionFiltersBLLService.GetSymbolGroup()) values.Add(group.SymbolGroupCn);
                        break;
                    default:
                        foreach (Adbchoicesvalues value in IPermissionFiltersBLLService.GetValues(key.Source)) values.Add(value.Internalvalue);
                        break;
                }
                ComBoxLayoutControl.comBoxDic[key.Name] = values;
                // Every field offers only "=" and "!=". A repeated key name overwrites the lists
                // stored for it earlier.
                ComBoxLayoutControl.optDic[key.Name] = new List<string> { "=", "!=" };
                cbField.Properties.Items.Add(key.Name);
            }
        }

        /// <summary>
        /// 显示过滤
        /// </summary>
        public void Initdata(List<YgPfilters> data)
        {
            list = data ?? new List<YgPfilters>();
            // Rows are shown in Seq order, with a missing Seq sorted as 0. The passed-in list
            // itself is reordered, because list refers to it.
            list.Sort((a, b) => (a.Seq ?? 0).CompareTo(b.Seq ?? 0));
            rows = new List<FilterRow>();
            foreach (YgPfilters po in list)
            {
                FilterRow row = new FilterRow();
                row.Po = po;
                row.Content = read(po.Content);
                // An instrument id not found in instrMap, including when Load has not yet run,
                // shows as an empty name.
                row.Instrument = instrMap.ContainsKey(row.Content.instrument) ? instrMap[row.Content.instrument] : "";
                row.Description = row.Content.description;
                rows.Add(row);
            }
            refreshRows();
            // Loading counts as a clean state, so isEdit is cleared only after the grids are
            // refreshed.
            isEdit = false;
        }

        public void ReloadData()
        {
            // With no group chosen, the screen is cleared instead of queried.
            if (PTabVo == null || string.IsNullOrEmpty(PTabVo.ShortName))
            {
                Initdata(new List<YgPfilters>());
                return;
            }
            Initdata(IPermissionFiltersBLLService.SelectPFilters(PTabVo.ShortName, location));
        }

        private PFilterContentPo read(string xml)
        {
            PFilterContentPo content = null;
            // Null or empty XML, or XML that fails to deserialize, yields a new empty
            // PFilterContentPo rather than an exception.
            if (!string.IsNullOrEmpty(xml))
            {
                try
                {
                    content = (PFilterContentPo)serializer.Deserialize(new StringReader(xml));
                }
                catch (Exception)
                {
                    content = null;
                }
            }
            content = content ?? new PFilterContentPo();
            // 条件的操作符和值保存在 Rule 中（"= USD"），编辑值由它重建
            foreach (RuleCondition con in content.cons)
            {
                string rule = con.Rule ?? "";
                con.Field = con.Field;
                // Rule is split at its first space only. "!= EUR USD" gives Opt "!=" and Value
                // "EUR USD", and a Rule with no space such as "=" gives that Opt and an empty
                // Value.
                int space = rule.IndexOf(' ');
                con.ControlValue.Opt = space < 0 ? rule : rule.Substring(0, space);
                con.ControlValue.Value = space < 0 ? "" : rule.Substring(space + 1);
            }
            return content;
        }

        private string write(PFilterContentPo content)
        {
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, content);
            return writer.ToString();
        }

        private void refreshRows()
        {
            for (int i = 0; i < rows.Count; i++)
            {
                // Seq always runs 1..n in list order; after deleting the second of three rows, the
                // remaining two become 1 and 2.
                rows[i].Seq = i + 1;
                List<string> texts = new List<string>();
                foreach (RuleCondition con in rows[i].Content.cons)
                {
                    texts.Add(con.Field + " " + con.Rule);
                }
                // Each condition is shown as "Field Rule", joined by " 且 ", e.g. "A = x 且 B != y".
                // A row with no conditions shows an empty string.
                rows[i].Conditions = string.Join(" 且 ", texts.ToArray());
            }
            // Rebinding and refreshing makes the grid pick up added, removed and swapped rows.
            // showConditions then follows whichever row now has focus.
            gridFilters.DataSource = rows;
            gridFilters.RefreshDataSource();
            showConditions();
        }

        private FilterRow focusedRow()
        {
            // The focused handle is mapped to a data-source index, so a sorted view still finds
            // the right row. No focus, or an out-of-range index, gives null.
            int index = viewFilters.GetDataSourceRowIndex(viewFilters.FocusedRowHandle);
            return index >= 0 && index < rows.Count ? rows[index] : null;
        }

        private void showConditions()
        {
            FilterRow row = focusedRow();
            // The lower grid is bound to the row's own cons list, so adding or removing a
            // condition changes that row directly.
            gridConditions.DataSource = row == null ? new List<RuleCondition>() : row.Content.cons;
            gridConditions.RefreshDataSource();
        }

        private void viewFilters_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            showConditions();
        }

        private void viewFilters_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only cell edits in the upper grid arrive here. The lower grid is not editable, and
            // its changes come from the buttons.
            isEdit = true;
        }

        private void viewConditions_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            RuleCondition con = viewConditions.GetFocusedRow() as RuleCondition;
            if (con != null)
            {
                cbField.Text = con.Field;
                // The field is loaded first, because a changed cbField text triggers
                // cbField_EditValueChanged, which resets the editor. The condition's own operator
                // and value are then set last.
                conditionEditor.EditValue = con.ControlValue;
            }
        }

        private void cbField_EditValueChanged(object sender, EventArgs e)
        {
            // Choosing another field starts a blank condition for it, with operator "=" and no
            // value.
            conditionEditor.EditValue = new CustomValue(cbField.Text, "=", "");
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // New filters are saved under a group short name, so adding is refused until a group
            // is selected.
            if (PTabVo == null || string.IsNullOrEmpty(PTabVo.ShortName))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Please select a group first!", "请先选择过滤组！" });
                return;
            }
            FilterRow row = new FilterRow();
            row.Po = new YgPfilters();
            // Location and group are stamped now. Seq is assigned by refreshRows, and the Content
            // XML is written only at save.
            row.Po.Location = location;
            row.Po.PfiltersgroupShortname = PTabVo.ShortName;
            row.Content = new PFilterContentPo();
            rows.Add(row);
            isEdit = true;
            refreshRows();
            // The new row is last in rows, so focusing rows.Count - 1 selects it and shows its
            // empty condition list.
            viewFilters.FocusedRowHandle = rows.Count - 1;
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            FilterRow row = focusedRow();
            if (row != null)
            {
                // The row leaves only the working list. Nothing reaches the service until Save.
                rows.Remove(row);
                isEdit = true;
                refreshRows();
            }
        }

        private void move(int step)
        {
            FilterRow row = focusedRow();
            // index is -1 when nothing is focused, and the row null check below stops that case.
            // With three rows, moving the first up gives target -1 and moving the last down gives
            // target 3, and both are ignored.
            int index = rows.IndexOf(row);
            int target = index + step;
            if (row != null && target >= 0 && target < rows.Count)
            {
                // After the swap, renumbering gives the moved row its neighbour's Seq, and focus
                // follows it to target.
                rows[index] = rows[target];
                rows[target] = row;
                isEdit = true;
                refreshRows();
                viewFilters.FocusedRowHandle = target;
            }
        }

        private void btUp_Click(object sender, EventArgs e)
        {
            move(-1);
        }

        private void btDown_Click(object sender, EventArgs e)
        {
            move(1);
        }

        private void btAddCondition_Click(object sender, EventArgs e)
        {
            FilterRow row = focusedRow();
            CustomValue value = conditionEditor.EditValue as CustomValue;
            // A condition needs a focused filter, a field and a non-empty value. The operator is
            // not checked.
            if (row == null || value == null || string.IsNullOrEmpty(value.Field) || string.IsNullOrEmpty(value.Value))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Choose a filter, a field and a value!", "请选择过滤、字段和值！" });
                return;
            }
            RuleCondition con = new RuleCondition();
            con.Field = value.Field;
            // The editor's CustomValue becomes ControlValue, and Rule stores its display text,
            // e.g. "= USD", which read later splits back into operator and value.
            con.ControlValue = value;
            con.Rule = value.DisplayText;
            row.Content.cons.Add(con);
            isEdit = true;
            refreshRows();
        }

        private void btDeleteCondition_Click(object sender, EventArgs e)
        {
            FilterRow row = focusedRow();
            RuleCondition con = viewConditions.GetFocusedRow() as RuleCondition;
            if (row != null && con != null)
            {
                row.Content.cons.Remove(con);
                isEdit = true;
                refreshRows();
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            if (PTabVo == null || string.IsNullOrEmpty(PTabVo.ShortName))
            {
                return;
            }
            // Commits any cell still being edited in the upper grid, so its text reaches the
            // FilterRow before it is read.
            viewFilters.CloseEditor();
            List<YgPfilters> save = new List<YgPfilters>();
            foreach (FilterRow row in rows)
            {
                // The instrument id is found by name. When no name matches, Content keeps the id
                // it already had, and when names repeat the last match wins.
                foreach (KeyValuePair<decimal, string> instr in instrMap)
                {
                    if (instr.Value == row.Instrument)
                    {
                        row.Content.instrument = instr.Key;
                    }
                }
                row.Content.description = row.Description;
                // Seq comes from the current row order, which is how moves are stored.
                row.Po.Seq = row.Seq;
                row.Po.Content = write(row.Content);
                save.Add(row.Po);
            }
            // The whole list is sent in one call with the group short name. Only on success does
            // it become list and isEdit get cleared; on failure the rows keep their edits and
            // isEdit stays set.
            if (IPermissionFiltersBLLService.Update_DalreTorPFilters(save, PTabVo.ShortName))
            {
                list = save;
                isEdit = false;
                MsgBox.InfoMsgBox("Info", new string[] { "Save Successful!", "保存成功！" });
            }
            else
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Save Failed!", "保存失败！" });
            }
        }

        private void btRevoke_Click(object sender, EventArgs e)
        {
            // Discards unsaved edits by reloading the group's filters from the service.
            ReloadData();
        }

        private SimpleButton button(string text, EventHandler click)
        {
            SimpleButton bt = new SimpleButton();
            bt.Size = new Size(80, 26);
            bt.Text = text;
            bt.Click += click;
            return bt;
        }

        /// <summary>
        /// Columns are named "col" plus the field name. allowEdit is false for computed columns
        /// such as Seq and Conditions.
        /// </summary>
        private GridColumn column(string field, string caption, int index, RepositoryItem edit, bool allowEdit)
        {
            GridColumn col = new GridColumn();
            col.FieldName = field;
            col.Caption = caption;
            col.Name = "col" + field;
            col.Visible = true;
            col.VisibleIndex = index;
            col.ColumnEdit = edit;
            col.OptionsColumn.AllowEdit = allowEdit;
            return col;
        }

        /// <summary>
        /// Builds the button bar at the top, and below it a split between the filter grid and the
        /// condition panel with its grid. The instrument combo accepts only dropdown choices.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelButtons = new FlowLayoutPanel();
            this.splitContainer1 = new SplitContainer();
            this.gridFilters = new GridControl();
            this.viewFilters = new GridView();
            this.riInstrument = new RepositoryItemComboBox();
            this.gridConditions = new GridControl();
            this.viewConditions = new GridView();
            this.panelCondition = new FlowLayoutPanel();
            this.cbField = new ComboBoxEdit();
            this.conditionEditor = new ComBoxLayoutControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridConditions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewConditions)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(button("新增", this.btAdd_Click));
            this.panelButtons.Controls.Add(button("删除", this.btDelete_Click));
            this.panelButtons.Controls.Add(button("上移", this.btUp_Click));
            this.panelButtons.Controls.Add(button("下移", this.btDown_Click));
            this.panelButtons.Controls.Add(button("保存", this.btSave_Click));
            this.panelButtons.Controls.Add(button("撤销", this.btRevoke_Click));
            this.panelButtons.Dock = DockStyle.Top;
            this.panelButtons.Height = 34;
            this.panelButtons.Name = "panelButtons";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.gridFilters);
            this.splitContainer1.Panel2.Controls.Add(this.gridConditions);
            this.splitContainer1.Panel2.Controls.Add(this.panelCondition);
            this.splitContainer1.Size = new Size(600, 400);
            this.splitContainer1.SplitterDistance = 200;
            // 
            // gridFilters
            // 
            this.riInstrument.Name = "riInstrument";
            this.riInstrument.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.gridFilters.Dock = DockStyle.Fill;
            this.gridFilters.MainView = this.viewFilters;
            this.gridFilters.Name = "gridFilters";
            this.gridFilters.RepositoryItems.AddRange(new RepositoryItem[] { this.riInstrument });
            this.gridFilters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.viewFilters });
            this.viewFilters.Columns.AddRange(new GridColumn[] {
                column("Seq", "序号", 0, null, false),
                column("Instrument", "产品类型", 1, this.riInstrument, true),
                column("Description", "描述", 2, null, true),
                column("Conditions", "条件", 3, null, false)});
            this.viewFilters.GridControl = this.gridFilters;
            this.viewFilters.Name = "viewFilters";
            this.viewFilters.OptionsView.ShowGroupPanel = false;
            this.viewFilters.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewFilters_FocusedRowChanged);
            this.viewFilters.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewFilters_CellValueChanged);
            // 
            // gridConditions
            // 
            this.gridConditions.Dock = DockStyle.Fill;
            this.gridConditions.MainView = this.viewConditions;
            this.gridConditions.Name = "gridConditions";
            this.gridConditions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.viewConditions });
            this.viewConditions.Columns.AddRange(new GridColumn[] {
                column("Field", "字段", 0, null, false),
                column("Rule", "条件", 1, null, false)});
            this.viewConditions.GridControl = this.gridConditions;
            this.viewConditions.Name = "viewConditions";
            this.viewConditions.OptionsBehavior.Editable = false;
            this.viewConditions.OptionsView.ShowGroupPanel = false;
            this.viewConditions.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.viewConditions_FocusedRowChanged);
            // 
            // panelCondition
            // 
            this.cbField.Name = "cbField";
            this.cbField.Size = new Size(120, 20);
            this.cbField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbField.EditValueChanged += new EventHandler(this.cbField_EditValueChanged);
            this.conditionEditor.Name = "conditionEditor";
            this.panelCondition.Controls.Add(this.cbField);
            this.panelCondition.Controls.Add(this.conditionEditor);
            this.panelCondition.Controls.Add(button("添加条件", this.btAddCondition_Click));
            this.panelCondition.Controls.Add(button("删除条件", this.btDeleteCondition_Click));
            this.panelCondition.Dock = DockStyle.Top;
            this.panelCondition.Height = 34;
            this.panelCondition.Name = "panelCondition";
            // 
            // PFiltersUI
            // 
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelButtons);
            this.Name = "PFiltersUI";
            this.Size = new Size(600, 434);
            this.Load += new EventHandler(this.PFiltersUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridConditions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewConditions)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private FlowLayoutPanel panelButtons;
        private SplitContainer splitContainer1;
        private GridControl gridFilters;
        private GridView viewFilters;
        private RepositoryItemComboBox riInstrument;
        private GridControl gridConditions;
        private GridView viewConditions;
        private FlowLayoutPanel panelCondition;
        private ComboBoxEdit cbField;
        /// <summary>
        /// Field, operator and value picker whose lists come from the static dictionaries filled in
        /// PFiltersUI_Load.
        /// </summary>
        private ComBoxLayoutControl conditionEditor;
    }
}
