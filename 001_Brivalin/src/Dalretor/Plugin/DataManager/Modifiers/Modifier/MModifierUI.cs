/*
 * Edits the ordered modifier rows of one modifier group in a grid, as one of two kinds chosen by
 * MType: interest rows when it is I, price rows otherwise. Rows of either kind are copied into
 * ModifierPo objects that hold their numbers as text, edited in the grid, then turned back into
 * typed entities and saved as one list for the group. loadChoices runs once, from the first
 * ModifiersChangeTabPage, to pick the columns and fill the drop-downs, so MType and
 * IModifiersBLLService must be set before that call. Add, copy, delete and move change the row
 * list and renumber Order, and isEdit marks unsaved changes until a reload or a successful save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ats.Model.Common;
using Ats.Model.YG;
using Brivalin.Dalretor.Plugin.DataManager.Modifiers.Model;
using Brivalin.Quariro.Utils.Constants;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.UI.PTabControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.Dalretor.Plugin.DataManager.Modifiers.Modifier
{
    /// <summary>
    /// 点差设置：按顺序匹配的点差行，价格点差（B）按交易方式、产品组、产品、字段给买卖点差，
    /// 利率点差（I）按币种、期限给基点；在表格中编辑后整组保存
    /// </summary>
    public class MModifierUI : UserControl, IPTabUI
    {
        private string location = LocalParams.LOCATION_PARAM;
        /// <summary>
        /// Bound to the grid; ModifiersChangeTabPage replaces it with a new list and rebinds it.
        /// </summary>
        private List<ModifierPo> rows = new List<ModifierPo>();
        /// <summary>
        /// Kept from the last ModifiersChangeTabPage call and passed back again on reload.
        /// </summary>
        private YgModifiersgroup group;
        /// <summary>
        /// Set by the first loadChoices so columns and choices are built only once; changing MType
        /// afterwards does not change them.
        /// </summary>
        private bool loaded;

        private PTabVo pTabVo;

        /// <summary>
        /// 当前的组；未单独设定时为导航列表中选中的组
        /// </summary>
        public PTabVo PTabVo
        {
            // A value set explicitly wins; otherwise the navigation list's selection is read on
            // each access, and with neither the group is null.
            get { return pTabVo ?? (PTabControl == null ? null : PTabControl.SelectedPTabVo); }
            set { pTabVo = value; }
        }

        public PTabControl PTabControl { get; set; }

        public IModifiersBLLService IModifiersBLLService { get; set; }

        /// <summary>
        /// 点差类型：B 价格点差，I 利率点差
        /// </summary>
        public string MType { get; set; }

        /// <summary>
        /// 有未保存的修改
        /// </summary>
        public bool isEdit { get; set; }

        public MModifierUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按类型显示列并填充下拉选项
        /// </summary>
        private void loadChoices()
        {
            if (loaded)
            {
                return;
            }
            loaded = true;
            // Any MType other than I, null included, is treated as price.
            bool price = MType != "I";
            foreach (GridColumn col in gridView1.Columns)
            {
                col.Visible = price ? col.Tag as string != "I" : col.Tag as string != "B";
            }
            int index = 0;
            // Visible columns are renumbered in declaration order: price gives Order 0, trading
            // style 1 through ask modifier 6, filter set 7 and Whatnext 8; interest gives Order 0,
            // currency 1, term 2, bps 3, filter set 4 and Whatnext 5.
            foreach (GridColumn col in gridView1.Columns)
            {
                if (col.Visible)
                {
                    col.VisibleIndex = index++;
                }
            }
            // Trading styles come from the YG_TRADING_STYLE values; symbol groups, symbols,
            // currencies, terms and filter groups come from their own service calls.
            foreach (Adbchoicesvalues value in IModifiersBLLService.GetValues("YG_TRADING_STYLE"))
            {
                riTradingStyle.Items.Add(value.Internalvalue);
            }
            foreach (YgSymbolGroup symbolGroup in IModifiersBLLService.GetSymbolGroup())
            {
                riInstrumentgroup.Items.Add(symbolGroup.SymbolGroupCn);
            }
            foreach (YgSymbol symbol in IModifiersBLLService.GetSymbol())
            {
                riPair.Items.Add(symbol.Symbol);
            }
            foreach (YgCurrency ccy in IModifiersBLLService.GetCurrency())
            {
                riCcy.Items.Add(ccy.Shortname);
            }
            foreach (YgTerm term in IModifiersBLLService.SelectYgTerm())
            {
                riTerm.Items.Add(term.Shortname);
            }
            foreach (YgPfiltersgroup filters in IModifiersBLLService.SelectYgPfiltersgroup())
            {
                riFilterset.Items.Add(filters.Shortname);
            }
        }

        /// <summary>
        /// 切换到点差页时读取该组的点差
        /// </summary>
        public void ModifiersChangeTabPage(string shortName, YgModifiersgroup po)
        {
            loadChoices();
            group = po;
            // A fresh list is always made, so a null or empty short name leaves the grid empty.
            rows = new List<ModifierPo>();
            if (!string.IsNullOrEmpty(shortName))
            {
                if (MType == "I")
                {
                    foreach (YgModifiersInterest item in IModifiersBLLService.SelectYgModifiersInterest(shortName))
                    {
                        ModifierPo row = new ModifierPo();
                        row.Location = item.Location;
                        row.Order = item.Order;
                        row.Ccy = item.Ccy;
                        // The term is held in Field, the property the interest term column edits.
                        row.Field = item.Term;
                        // Numbers become text for editing, and a missing number stays null.
                        row.Bps = item.Bps == null ? null : item.Bps.Value.ToString();
                        row.Filterset = item.Filterset;
                        row.Whatnext = item.Whatnext;
                        row.Type = "I";
                        rows.Add(row);
                    }
                }
                else
                {
                    foreach (YgModifiers item in IModifiersBLLService.SelectModifier(shortName))
                    {
                        ModifierPo row = new ModifierPo();
                        row.Location = item.Location;
                        row.Order = item.Order;
                        row.TradingStyle = item.TradingStyle;
                        row.Instrumentgroup = item.Instrumentgroup;
                        row.Pair = item.Pair;
                        // The price type is held in Field as well, so both kinds share that
                        // property under different columns.
                        row.Field = item.Type;
                        row.Bidmodifier = item.Bidmodifier == null ? null : item.Bidmodifier.Value.ToString();
                        row.Askmodifier = item.Askmodifier == null ? null : item.Askmodifier.Value.ToString();
                        row.Filterset = item.Filterset;
                        row.Whatnext = item.Whatnext;
                        row.Type = "B";
                        rows.Add(row);
                    }
                }
            }
            // Sorted with ModifierPo's own comparison before binding.
            rows.Sort();
            gridControl1.DataSource = rows;
            gridControl1.RefreshDataSource();
            isEdit = false;
        }

        public void ReloadData()
        {
            // Reloads using the current short name and keeps the stored group object.
            ModifiersChangeTabPage(PTabVo == null ? null : PTabVo.ShortName, group);
        }

        private void renumber()
        {
            for (int i = 0; i < rows.Count; i++)
            {
                // After any structural change Order runs 1..n and matches list position.
                rows[i].Order = i + 1;
            }
            gridControl1.RefreshDataSource();
            isEdit = true;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            if (PTabVo == null || string.IsNullOrEmpty(PTabVo.ShortName))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Please select a group first!", "请先选择点差组！" });
                return;
            }
            ModifierPo row = new ModifierPo();
            row.Location = location;
            row.Type = MType;
            // New rows get this location, the page's kind and N for Whatnext; the rest is filled
            // in through the grid.
            row.Whatnext = "N";
            rows.Add(row);
            renumber();
            gridView1.FocusedRowHandle = rows.Count - 1;
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            int index = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            if (index >= 0 && index < rows.Count)
            {
                rows.RemoveAt(index);
                renumber();
            }
        }

        private void btCopy_Click(object sender, EventArgs e)
        {
            int index = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            if (index >= 0 && index < rows.Count)
            {
                // The clone goes right after its source and takes the focus; renumber then shifts
                // the later rows, so copying row 2 of 3 gives orders 1, 2, 3, 4 with the copy at
                // 3.
                rows.Insert(index + 1, (ModifierPo)rows[index].Clone());
                renumber();
                gridView1.FocusedRowHandle = index + 1;
            }
        }

        private void move(int step)
        {
            int index = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);
            int target = index + step;
            // Both ends must lie inside the list, so the first row cannot move up and the last row
            // cannot move down.
            if (index >= 0 && index < rows.Count && target >= 0 && target < rows.Count)
            {
                ModifierPo row = rows[index];
                rows[index] = rows[target];
                rows[target] = row;
                renumber();
                gridView1.FocusedRowHandle = target;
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

        private void btSave_Click(object sender, EventArgs e)
        {
            if (PTabVo == null || string.IsNullOrEmpty(PTabVo.ShortName))
            {
                return;
            }
            // Commits a cell still being edited before the rows are read.
            gridView1.CloseEditor();
            string shortName = PTabVo.ShortName;
            bool flag;
            if (MType == "I")
            {
                List<YgModifiersInterest> list = new List<YgModifiersInterest>();
                foreach (ModifierPo row in rows)
                {
                    YgModifiersInterest item = new YgModifiersInterest();
                    // Each entity takes this location and the group short name, not values held on
                    // the row.
                    item.Location = location;
                    item.ModifiersgroupShortname = shortName;
                    item.Order = row.Order;
                    item.Ccy = row.Ccy;
                    // Field carries the term back.
                    item.Term = row.Field;
                    // Text is parsed back, and an empty or non-numeric value is saved as null.
                    item.Bps = number(row.Bps);
                    item.Filterset = row.Filterset;
                    item.Whatnext = row.Whatnext;
                    list.Add(item);
                }
                // The complete interest list is handed to the service together with the group
                // short name.
                flag = IModifiersBLLService.Update_YgModifiersInterest(list, shortName);
            }
            else
            {
                List<YgModifiers> list = new List<YgModifiers>();
                foreach (ModifierPo row in rows)
                {
                    YgModifiers item = new YgModifiers();
                    item.Location = location;
                    item.ModifiersgroupShortname = shortName;
                    item.Order = row.Order;
                    item.TradingStyle = row.TradingStyle;
                    item.Instrumentgroup = row.Instrumentgroup;
                    item.Pair = row.Pair;
                    // Field carries the price type back.
                    item.Type = row.Field;
                    item.Bidmodifier = number(row.Bidmodifier);
                    item.Askmodifier = number(row.Askmodifier);
                    item.Filterset = row.Filterset;
                    item.Whatnext = row.Whatnext;
                    list.Add(item);
                }
                flag = IModifiersBLLService.Update_DalreTorModifiers(list, shortName);
            }
            // On failure isEdit stays set, so the changes remain marked unsaved.
            if (flag)
            {
                isEdit = false;
                MsgBox.InfoMsgBox("Info", new string[] { "Save Successful!", "保存成功！" });
            }
            else
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Save Failed!", "保存失败！" });
            }
        }

        private static decimal? number(string text)
        {
            decimal value;
            // TryParse uses the current culture and never throws: "1.5" gives 1.5, while null, ""
            // or "abc" give null.
            return decimal.TryParse(text, out value) ? value : (decimal?)null;
        }

        private void btRevoke_Click(object sender, EventArgs e)
        {
            ReloadData();
        }

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            isEdit = true;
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
        /// Tag：B 只用于价格点差，I 只用于利率点差，null 两者都用
        /// </summary>
        private GridColumn column(string field, string caption, RepositoryItem edit, string type)
        {
            GridColumn col = new GridColumn();
            col.FieldName = field;
            col.Caption = caption;
            // The type suffix gives the two Field columns distinct names, colFieldB and colFieldI.
            col.Name = "col" + field + type;
            col.Visible = true;
            col.ColumnEdit = edit;
            col.Tag = type;
            return col;
        }

        private RepositoryItemComboBox combo(string name)
        {
            RepositoryItemComboBox ri = new RepositoryItemComboBox();
            ri.Name = name;
            // With the text editor disabled, a cell takes only a value from its list.
            ri.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            return ri;
        }

        /// <summary>
        /// Builds the button bar and the grid. The Field and Whatnext choices are fixed here, while
        /// loadChoices fills the others. Field is declared twice, once per kind, each with its own
        /// drop-down, and Order is read-only because renumber owns it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelButtons = new FlowLayoutPanel();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.riTradingStyle = combo("riTradingStyle");
            this.riInstrumentgroup = combo("riInstrumentgroup");
            this.riPair = combo("riPair");
            this.riField = combo("riField");
            this.riCcy = combo("riCcy");
            this.riTerm = combo("riTerm");
            this.riFilterset = combo("riFilterset");
            this.riWhatnext = combo("riWhatnext");
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            this.panelButtons.Controls.Add(button("新增", this.btAdd_Click));
            this.panelButtons.Controls.Add(button("复制", this.btCopy_Click));
            this.panelButtons.Controls.Add(button("删除", this.btDelete_Click));
            this.panelButtons.Controls.Add(button("上移", this.btUp_Click));
            this.panelButtons.Controls.Add(button("下移", this.btDown_Click));
            this.panelButtons.Controls.Add(button("保存", this.btSave_Click));
            this.panelButtons.Controls.Add(button("撤销", this.btRevoke_Click));
            this.panelButtons.Dock = DockStyle.Top;
            this.panelButtons.Height = 34;
            this.panelButtons.Name = "panelButtons";
            this.riField.Items.AddRange(new object[] { "Spot", "Fwd", "Scoup", "Spread" });
            this.riWhatnext.Items.AddRange(new object[] { "Y", "N" });
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
                this.riTradingStyle, this.riInstrumentgroup, this.riPair, this.riField, this.riCcy, this.riTerm, this.riFilterset, this.riWhatnext});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.Columns.AddRange(new GridColumn[] {
                column("Order", "序号", null, null),
                column("TradingStyle", "交易方式", this.riTradingStyle, "B"),
                column("Instrumentgroup", "产品组", this.riInstrumentgroup, "B"),
                column("Pair", "货币对", this.riPair, "B"),
                column("Field", "类型", this.riField, "B"),
                column("Bidmodifier", "买价点差", null, "B"),
                column("Askmodifier", "卖价点差", null, "B"),
                column("Ccy", "币种", this.riCcy, "I"),
                column("Field", "期限", this.riTerm, "I"),
                column("Bps", "点差(基点)", null, "I"),
                column("Filterset", "过滤组", this.riFilterset, null),
                column("Whatnext", "继续匹配", this.riWhatnext, null)});
            this.gridView1.Columns[0].OptionsColumn.AllowEdit = false;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelButtons);
            this.Name = "MModifierUI";
            this.Size = new Size(700, 400);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private FlowLayoutPanel panelButtons;
        private GridControl gridControl1;
        private GridView gridView1;
        private RepositoryItemComboBox riTradingStyle;
        private RepositoryItemComboBox riInstrumentgroup;
        private RepositoryItemComboBox riPair;
        private RepositoryItemComboBox riField;
        private RepositoryItemComboBox riCcy;
        private RepositoryItemComboBox riTerm;
        private RepositoryItemComboBox riFilterset;
        private RepositoryItemComboBox riWhatnext;
    }
}
