/*
 * Shows a location picker above a grid of tables and lets the user mark those tables for update or
 * for replace. The picker calls back through the listener methods. Its data-source request is
 * filled from the location service, and choosing or leaving a location reloads the grid from the
 * table service by a type code. The grid is bound once to a single list of StaticDataPo, so every
 * change edits or clears that same list and then refreshes the grid. The header check boxes and
 * the grid cells keep Update and Replace apart by disabling the other column, and
 * GetTableNameFromUI reads the outcome back as a mode word plus a semicolon-joined list of table
 * names.
 */
using Ats.Foundation.Utils;
using Ats.Message;
using Ats.Pingo.DataManager.StaticData.ADBTables;
using Ats.Pingo.Utilites.UserManagement;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dailog;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    /// <summary>
    /// 名 称：静态数据略缩图
    /// </summary>
    public class StaticDataGUI : UserControl, IEdtJoinComListener
    {
        #region >>字段
        /// <summary>
        /// Static, so every instance shares one bilingual caption, and Title reads it in the
        /// current display language.
        /// </summary>
        private static LanguageObject staticDataTitle = new LanguageObject("Static Data", "静态数据");

        /// <summary>
        /// Short name of the current location, set through Location1, and left out of the picker's
        /// list in EdtJoinCom_GetDataSource.
        /// </summary>
        private string location = "";
        /// <summary>
        /// The grid binds to this very instance in StaticDataGUI_Load, so it is always cleared or
        /// edited in place and never reassigned. List&lt;T&gt; raises no change notifications, so
        /// each change must be followed by RefreshDataSource.
        /// </summary>
        private List<StaticDataPo> m_StaticDataSource = new List<StaticDataPo>();
        private StaticDataPo m_staticDats = new StaticDataPo();
        /// <summary>
        /// Raised by m_checkUpdate_Click and lowered at the end of m_checkUpdate_CheckStateChanged,
        /// so the handler can tell a user click from the CheckState assignments this class makes
        /// itself.
        /// </summary>
        private bool m_IsClickUpdate = false;
        /// <summary>
        /// Same role as m_IsClickUpdate, but for the Replace header box.
        /// </summary>
        private bool m_IsClickReplace = false;
        #endregion >>字段

        #region >> Constructor
        public StaticDataGUI()
        {
            InitializeComponent();
            // The id "LOCATION" is what the switch statements in the listener methods match on, so
            // it must agree with those case labels.
            m_locationEdtcom.UserControlId = "LOCATION";
            m_locationEdtcom.Title = "Location";
            // Registers this control as the picker's listener, which routes its data-source,
            // select and leave callbacks to the EdtJoinCom_ methods below.
            m_locationEdtcom.AddEdtJoinComListener(this);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Clearing WS_CLIPCHILDREN lets this control paint over the areas its child
                // controls cover instead of excluding them.
                const int WS_CLIPCHILDREN = 0x02000000;
                cp.Style &= ~(WS_CLIPCHILDREN);
                return cp;
            }
        }
        #endregion >>Constructor
        #region >>属性

        public string Title
        {
            get
            {
                string sTitle = staticDataTitle.DisplayCaption;
                return sTitle;
            }
        }

        public string Location1
        {
            get
            {
                return location;
            }
            set
            {
                // Null, empty and unchanged values are ignored. A new value clears the picker and
                // empties the grid, so no tables from the old location remain on screen.
                if (!string.IsNullOrEmpty(value) && !value.Equals(location))
                {
                    location = value;
                    m_locationEdtcom.Clear();
                    m_StaticDataSource.Clear();
                    m_staticDataGridCtrl.RefreshDataSource();
                }
            }
        }
        #endregion

        #region >>Event

        #region >> UserInputBox
        // 代理方法
        private delegate void del1(DataTable table, string UserControlId);

        /// <summary>获取要显示的数据集</summary>
        public void EdtJoinCom_GetDataSource(DataTable table, string UserControlId)
        {
            if (this.InvokeRequired)
            {
                // Listener callbacks may arrive off the UI thread, so the call is re-run through
                // Invoke on the UI thread and the original call returns. Every public method here
                // follows the same pattern.
                this.Invoke(new del1(EdtJoinCom_GetDataSource), new object[] { table, UserControlId });
                return;
            }

            ATSFeedMessage atsFeedMessage = new ATSFeedMessage();

            switch (UserControlId)
            {
                // Fills the caller's table with one row per location component. The table must
                // already have "Shortname" and "Name" columns, because the field values are
                // written into those columns by name.
                case "LOCATION":
                    atsFeedMessage = LocationServer.Select();
                    // A header Code of "0000" takes the row-filling branch; any other code is
                    // shown as it stands in a warning box and the table is left unchanged.
                    if (atsFeedMessage.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                    {
                        while (atsFeedMessage.NextComponent() != null)
                        {
                            IField field = null;
                            DataRow row = table.NewRow();
                            while ((field = (IField)atsFeedMessage.Next()) != null)
                            {
                                switch (field.GetFieldName())
                                {
                                    case "SHORTNAME":
                                        row["Shortname"] = field.GetFieldValue();
                                        break;
                                    case "NAME":
                                        row["Name"] = field.GetFieldValue();
                                        break;
                                }
                            }
                            // The location already held in the location field is skipped. For
                            // example, with location "A" and results A, B and C, only B and C are
                            // added.
                            if (!row["Shortname"].Equals(location))
                            {
                                table.Rows.Add(row);
                            }
                        }
                    }
                    else
                    {
                        MsgBox.WarnMsgBox(atsFeedMessage.GetHeaderField("Code").GetFieldValue());
                    }
                    break;
            }
        }
        // 代理方法
        private delegate void del2(string column, bool flag);

        /// <summary>设置列是否可选</summary>
        public void SetColumnEnable(string column, bool flag)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new del2(SetColumnEnable), new object[] { column, flag });
                return;
            }
            // Any column name other than m_checkUpdate's switches the Replace pair, so callers
            // must pass one of the two check box names.
            if (column.Equals(m_checkUpdate.Name))
            {
                m_checkUpdate.Enabled = flag;
                colUpdate.OptionsColumn.AllowEdit = flag;
                // ReadOnly is always set to the opposite of AllowEdit, so a disabled column can
                // neither be edited nor show an editor.
                colUpdate.OptionsColumn.ReadOnly = flag ? false : true;
            }
            else
            {
                m_checkReplace.Enabled = flag;
                colReplace.OptionsColumn.AllowEdit = flag;
                colReplace.OptionsColumn.ReadOnly = flag ? false : true;
            }
        }
        /// <summary>获得更新表或者替换表S</summary>
        /// <returns> return[0]：（UPDATE或者REPLACE）；return[1]：老划线的（加表名）</returns>
        private delegate string[] del3();
        /// <summary>
        /// Returns two elements: the mode word, then every flagged short name followed by ";". With
        /// an empty list both elements stay null. String += treats null as empty. Example: Update
        /// header checked with rows A (flagged) and B (not) gives {"UPDATE", "A;"}. If no row is
        /// flagged, element 1 stays null.
        /// </summary>
        public string[] GetTableNameFromUI()
        {
            string[] resultStrs = new string[2];
            if (this.InvokeRequired)
            {
                resultStrs = (string[])this.Invoke(new del3(GetTableNameFromUI));
                return resultStrs;
            }
            if (m_StaticDataSource.Count > 0)
            {

                // Checked and Indeterminate both count as update mode. Only Unchecked takes the
                // else branch, which then reports REPLACE even if the Replace box is also
                // unchecked.
                if (m_checkUpdate.CheckState != CheckState.Unchecked)
                {
                    resultStrs[0] = "UPDATE";
                    foreach (StaticDataPo dt in m_StaticDataSource)
                    {
                        if (dt.Update)
                        {
                            resultStrs[1] += dt.ShortName + ";";
                        }
                    }
                }
                else
                {
                    foreach (StaticDataPo dt in m_StaticDataSource)
                    {
                        resultStrs[0] = "REPLACE";
                        if (dt.Replace)
                        {
                            resultStrs[1] += dt.ShortName + ";";
                        }
                    }
                }
            }
            return resultStrs;
        }

        /// <summary>选择某行的事件</summary>
        public void EdtJoinCom_SelectValue(string UserControlId)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(EdtJoinCom_SelectValue), new object[] { UserControlId });
                return;
            }
            switch (UserControlId)
            {
                case "LOCATION":
                    // Choosing a location reloads the grid with type "S" tables. The list is
                    // cleared first because GetADBTableByTableType appends to it.
                    m_StaticDataSource.Clear();
                    m_staticDataGridCtrl.RefreshDataSource();
                    if (!string.IsNullOrEmpty(m_locationEdtcom.ShortName))
                    {
                        GetADBTableByTableType("S");
                    }
                    break;
            }
        }
        /// <summary>ShortName失去焦点的时候触发的事件</summary>
        public void EdtJoinCom_ShortNameLeave(string UserControlId)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(EdtJoinCom_ShortNameLeave), new object[] { UserControlId });
                return;
            }
            switch (UserControlId)
            {
                case "LOCATION":
                    // Leaving the short-name box reloads with type "D" tables, again after
                    // clearing, since the load appends rather than replaces.
                    m_StaticDataSource.Clear();
                    m_staticDataGridCtrl.RefreshDataSource();
                    if (!string.IsNullOrEmpty(m_locationEdtcom.ShortName))
                    {
                        GetADBTableByTableType("D");
                    }
                    break;
            }
        }
        #endregion

        #region >> method
        /// <summary>已知Shortname查询对应的位置信息</summary>
        public void GetLocationByShortname(string shortName)
        {
            // 代理方法
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(GetLocationByShortname), new object[] { shortName });
                return;
            }
            // An empty short name makes no server call and leaves the full name unchanged.
            if (string.IsNullOrEmpty(shortName))
            {
                return;
            }
            ATSFeedMessage atsFeedMessage = LocationServer.SelectByShortName(new string[] { shortName });
            if (atsFeedMessage.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                while (atsFeedMessage.NextComponent() != null)
                {
                    IField field2 = null;
                    while ((field2 = (IField)atsFeedMessage.Next()) != null)
                    {
                        switch (field2.GetFieldName())
                        {
                            case "NAME":
                                // Only the NAME field is used. If several components come back,
                                // the last one's name is what remains in the picker.
                                m_locationEdtcom.FullName = field2.GetFieldValue();
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>根据指定的表类型查询数据</summary>
        public void GetADBTableByTableType(string tableType)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(GetADBTableByTableType), new object[] { tableType });
                return;
            }
            // Both header boxes are reset and both columns re-enabled before the type check, so an
            // empty type still resets them. These assignments do not run the header logic, because
            // the click flags are false.
            m_checkUpdate.Checked = false;
            m_checkReplace.Checked = false;
            SetColumnEnable(m_checkUpdate.Name, true);
            SetColumnEnable(m_checkReplace.Name, true);
            if (string.IsNullOrEmpty(tableType))
            {
                return;
            }
            // New rows are appended to m_StaticDataSource without clearing it; the callers in this
            // class clear it beforehand.
            ATSFeedMessage atsFeedMessage = ADBTableServer.SelectByType(new string[] { tableType });
            if (atsFeedMessage.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                while (atsFeedMessage.NextComponent() != null)
                {
                    StaticDataPo dtList = new StaticDataPo();
                    // Every loaded row starts with both flags off, matching the header boxes that
                    // were just unchecked.
                    dtList.Update = false;
                    dtList.Replace = false;
                    IField field2 = null;
                    while ((field2 = (IField)atsFeedMessage.Next()) != null)
                    {
                        switch (field2.GetFieldName())
                        {
                            case "ADBTABLESNAME":
                                dtList.ShortName = field2.GetFieldValue();
                                break;
                            case "ADBTABLESDISPLAYNAME":
                                dtList.Name = field2.GetFieldValue();
                                break;
                        }
                    }
                    m_StaticDataSource.Add(dtList);
                }
                // The grid is refreshed only on a "0000" code. On any other code the method
                // returns silently with nothing added.
                m_staticDataGridCtrl.RefreshDataSource();
            }
        }
        #endregion

        #region >>control
        // 方法回调
        private void m_checkUpdate_CheckStateChanged(object sender, EventArgs e)
        {
            // Skips state changes this class makes itself, such as Checked = false in
            // GetADBTableByTableType or the CheckState writes in the cell handler.
            if (!m_IsClickUpdate)
            {
                return;
            }
            // AllowGrayed lets a click cycle into the grayed state, and this turns it into
            // unchecked, so a user click ends on either checked or unchecked.
            if (m_checkUpdate.CheckState == CheckState.Indeterminate)
            {
                m_checkUpdate.Checked = false;
            }
            if (m_checkUpdate.CheckState == CheckState.Checked)
            {
                // Checking Update marks every row for update and none for replace, then disables
                // the Replace column and header so both cannot be active at once.
                foreach (StaticDataPo po in m_StaticDataSource)
                {
                    po.Update = true;
                    po.Replace = false;
                }
                m_checkReplace.Checked = false;
                SetColumnEnable(m_checkReplace.Name, false);
            }
            if (m_checkUpdate.CheckState == CheckState.Unchecked)
            {
                // Unchecking Update clears only the Update flags. Replace flags are already false
                // from the checked branch, and the Replace column is enabled again.
                foreach (StaticDataPo po in m_StaticDataSource)
                {
                    po.Update = false;
                }
                m_checkReplace.Checked = false;
                SetColumnEnable(m_checkReplace.Name, true);
            }
            m_staticDataGridCtrl.RefreshDataSource();
            // Lowering the flag makes the next programmatic state change fall through the guard at
            // the top.
            m_IsClickUpdate = false;
        }

        private void m_checkUpdate_Click(object sender, EventArgs e)
        {
            m_IsClickUpdate = true;
        }
        // 方法回调
        private void m_checkReplace_CheckStateChanged(object sender, EventArgs e)
        {
            // Mirror of the Update header handler, with the roles of the two columns swapped.
            if (!m_IsClickReplace)
            {
                return;
            }
            if (m_checkReplace.CheckState == CheckState.Indeterminate)
            {
                m_checkReplace.Checked = false;
            }
            if (m_checkReplace.CheckState == CheckState.Checked)
            {
                // Checking Replace marks every row for replace and clears Update, then locks the
                // Update column.
                foreach (StaticDataPo po in m_StaticDataSource)
                {
                    po.Update = false;
                    po.Replace = true;
                }
                m_checkUpdate.Checked = false;
                SetColumnEnable(m_checkUpdate.Name, false);
            }
            if (m_checkReplace.CheckState == CheckState.Unchecked)
            {
                foreach (StaticDataPo po in m_StaticDataSource)
                {
                    po.Replace = false;
                }
                m_checkUpdate.Checked = false;
                SetColumnEnable(m_checkUpdate.Name, true);
            }
            m_staticDataGridCtrl.RefreshDataSource();
            m_IsClickReplace = false;
        }
        private void m_checkReplace_Click(object sender, EventArgs e)
        {
            m_IsClickReplace = true;
        }
        /// <summary>
        /// Handles a cell edit before it is committed, so e.Value is the new value while the list
        /// still holds the old one. The row is taken from the first selected grid row, mapped to
        /// its list index.
        /// </summary>
        private void m_staticDataGridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            int rowIndex = m_staticDataGridView.GetDataSourceRowIndex(m_staticDataGridView.GetSelectedRows()[0]);
            if (rowIndex < 0)
            {
                return;
            }
            // 值是Update列，而且选中
            if (e.RowHandle >= 0 && e.Column.FieldName.Equals("Update"))
            {
                // Turning a row's Update on checks the header and locks Replace. The header then
                // drops to Indeterminate if any row is still off: with three rows and two flagged
                // it is Indeterminate, and with all three flagged it stays Checked.
                if ((bool)e.Value)
                {
                    m_StaticDataSource[rowIndex].Update = true;
                    m_checkUpdate.CheckState = CheckState.Checked;
                    //如果有1行被选中，则行Replace这列不允许有任何动作
                    m_checkReplace.CheckState = CheckState.Unchecked;
                    SetColumnEnable(m_checkReplace.Name, false);
                    //Update表头复选框是否处于未定义状态
                    foreach (StaticDataPo po in m_StaticDataSource)
                    {
                        if (po.Update == false)
                        {
                            // These header writes happen while m_IsClickUpdate is false, so the
                            // header handler ignores them and the row flags are not overwritten.
                            m_checkUpdate.CheckState = CheckState.Indeterminate;
                            break;
                        }
                    }
                }
                else
                {
                    m_StaticDataSource[rowIndex].Update = false;
                    // 表头复选框的状态
                    m_checkUpdate.CheckState = CheckState.Unchecked;
                    m_checkReplace.CheckState = CheckState.Unchecked;
                    SetColumnEnable(m_checkReplace.Name, true);
                    foreach (StaticDataPo po in m_StaticDataSource)
                    {
                        if (po.Update)
                        {
                            m_checkUpdate.CheckState = CheckState.Indeterminate;
                            SetColumnEnable(m_checkReplace.Name, false);
                            break;
                        }
                    }
                }
            }

            // 值是Replac列，而e.Value为true时
            if (e.RowHandle >= 0 && e.Column.FieldName.Equals("Replace"))
            {
                // Same logic as the Update branch, but for the Replace column: the header is
                // Checked only when every row is flagged, and the Update column stays locked while
                // any row is.
                if ((bool)e.Value)
                {
                    m_StaticDataSource[rowIndex].Replace = true;
                    m_checkReplace.CheckState = CheckState.Checked;
                    m_checkUpdate.CheckState = CheckState.Unchecked;
                    SetColumnEnable(m_checkUpdate.Name, false);
                    foreach (StaticDataPo po in m_StaticDataSource)
                    {
                        if (po.Replace == false)
                        {
                            m_checkReplace.CheckState = CheckState.Indeterminate;
                            break;
                        }
                    }
                }
                else
                {
                    m_StaticDataSource[rowIndex].Replace = false;
                    m_checkReplace.CheckState = CheckState.Unchecked;
                    m_checkUpdate.CheckState = CheckState.Unchecked;
                    SetColumnEnable(m_checkUpdate.Name, true);
                    foreach (StaticDataPo po in m_StaticDataSource)
                    {
                        if (po.Replace)
                        {
                            m_checkReplace.CheckState = CheckState.Indeterminate;
                            SetColumnEnable(m_checkUpdate.Name, false);
                            break;
                        }
                    }
                }
            }
            // The list was changed directly, so the grid must be refreshed to show the new flags
            // and header-driven changes.
            m_staticDataGridCtrl.RefreshDataSource();
        }
        private void StaticDataGUI_Load(object sender, EventArgs e)
        {
            // Binding happens once, at load. Later code keeps this same list object alive and
            // refreshes the grid rather than rebinding it.
            m_staticDataGridCtrl.DataSource = m_StaticDataSource;
        }
        #endregion
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Owned components released in Dispose.
        /// </summary>
        private IContainer components = null;

        private TableLayoutPanel tableLayoutPanel4;
        private LabelControl labelControl10;
        private XtraEdtJoinCom m_locationEdtcom;
        private GroupControl groupControl1;
        private CheckEdit m_checkReplace;
        private CheckEdit m_checkUpdate;
        private GridControl m_staticDataGridCtrl;
        private GridView m_staticDataGridView;
        private GridColumn colShortName;
        private GridColumn colName;
        private GridColumn colUpdate;
        private GridColumn colReplace;
        private XtraUserToolBar xtraUserToolBar2;

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: label, location picker, toolbar and a group holding the two header
        /// boxes and the grid. Both header boxes allow the grayed state that the handlers rely on.
        /// ShortName and Name are read-only, while Update and Replace are editable and bound by the
        /// FieldName values that StaticDataPo's property names must match. The picker's "Folder"
        /// title and empty id set here are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StaticDataGUI));
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.labelControl10 = new LabelControl();
            this.m_locationEdtcom = new XtraEdtJoinCom();
            this.groupControl1 = new GroupControl();
            this.m_checkReplace = new CheckEdit();
            this.m_checkUpdate = new CheckEdit();
            this.m_staticDataGridCtrl = new GridControl();
            this.m_staticDataGridView = new GridView();
            this.colShortName = new GridColumn();
            this.colName = new GridColumn();
            this.colUpdate = new GridColumn();
            this.colReplace = new GridColumn();
            this.xtraUserToolBar2 = new XtraUserToolBar();
            this.tableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.m_checkReplace.Properties)).BeginInit();
            ((ISupportInitialize)(this.m_checkUpdate.Properties)).BeginInit();
            ((ISupportInitialize)(this.m_staticDataGridCtrl)).BeginInit();
            ((ISupportInitialize)(this.m_staticDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AccessibleDescription = null;
            this.tableLayoutPanel4.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackgroundImage = null;
            this.tableLayoutPanel4.Controls.Add(this.labelControl10, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.m_locationEdtcom, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.groupControl1, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.xtraUserToolBar2, 0, 3);
            this.tableLayoutPanel4.Font = null;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelControl10
            // 
            this.labelControl10.AccessibleDescription = null;
            this.labelControl10.AccessibleName = null;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // m_locationEdtcom
            // 
            this.m_locationEdtcom.AccessibleDescription = null;
            this.m_locationEdtcom.AccessibleName = null;
            resources.ApplyResources(this.m_locationEdtcom, "m_locationEdtcom");
            this.m_locationEdtcom.Appearance.BackColor = Color.Transparent;
            this.m_locationEdtcom.Appearance.Options.UseBackColor = true;
            this.m_locationEdtcom.BackgroundImage = null;
            this.m_locationEdtcom.FullName = "";
            this.m_locationEdtcom.Name = "m_locationEdtcom";
            this.m_locationEdtcom.ShortName = "";
            this.m_locationEdtcom.Title = "Folder";
            this.m_locationEdtcom.UserControlId = "";
            // 
            // groupControl1
            // 
            this.groupControl1.AccessibleDescription = null;
            this.groupControl1.AccessibleName = null;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.m_checkReplace);
            this.groupControl1.Controls.Add(this.m_checkUpdate);
            this.groupControl1.Controls.Add(this.m_staticDataGridCtrl);
            this.groupControl1.Name = "groupControl1";
            // 
            // m_checkReplace
            // 
            resources.ApplyResources(this.m_checkReplace, "m_checkReplace");
            this.m_checkReplace.BackgroundImage = null;
            this.m_checkReplace.Name = "m_checkReplace";
            this.m_checkReplace.Properties.AccessibleDescription = null;
            this.m_checkReplace.Properties.AccessibleName = null;
            this.m_checkReplace.Properties.AllowGrayed = true;
            this.m_checkReplace.Properties.AutoHeight = ((bool)(resources.GetObject("m_checkReplace.Properties.AutoHeight")));
            this.m_checkReplace.Properties.Caption = resources.GetString("m_checkReplace.Properties.Caption");
            this.m_checkReplace.Properties.FullFocusRect = true;
            this.m_checkReplace.CheckStateChanged += new EventHandler(this.m_checkReplace_CheckStateChanged);
            this.m_checkReplace.Click += new EventHandler(this.m_checkReplace_Click);
            // 
            // m_checkUpdate
            // 
            resources.ApplyResources(this.m_checkUpdate, "m_checkUpdate");
            this.m_checkUpdate.BackgroundImage = null;
            this.m_checkUpdate.Name = "m_checkUpdate";
            this.m_checkUpdate.Properties.AccessibleDescription = null;
            this.m_checkUpdate.Properties.AccessibleName = null;
            this.m_checkUpdate.Properties.AllowGrayed = true;
            this.m_checkUpdate.Properties.AutoHeight = ((bool)(resources.GetObject("m_checkUpdate.Properties.AutoHeight")));
            this.m_checkUpdate.Properties.Caption = resources.GetString("m_checkUpdate.Properties.Caption");
            this.m_checkUpdate.Properties.FullFocusRect = true;
            this.m_checkUpdate.CheckStateChanged += new EventHandler(this.m_checkUpdate_CheckStateChanged);
            this.m_checkUpdate.Click += new EventHandler(this.m_checkUpdate_Click);
            // 
            // m_staticDataGridCtrl
            // 
            this.m_staticDataGridCtrl.AccessibleDescription = null;
            this.m_staticDataGridCtrl.AccessibleName = null;
            resources.ApplyResources(this.m_staticDataGridCtrl, "m_staticDataGridCtrl");
            this.m_staticDataGridCtrl.BackgroundImage = null;
            this.m_staticDataGridCtrl.EmbeddedNavigator.AccessibleDescription = null;
            this.m_staticDataGridCtrl.EmbeddedNavigator.AccessibleName = null;
            this.m_staticDataGridCtrl.EmbeddedNavigator.Anchor = ((AnchorStyles)(resources.GetObject("m_staticDataGridCtrl.EmbeddedNavigator.Anchor")));
            this.m_staticDataGridCtrl.EmbeddedNavigator.BackgroundImage = null;
            this.m_staticDataGridCtrl.EmbeddedNavigator.BackgroundImageLayout = ((ImageLayout)(resources.GetObject("m_staticDataGridCtrl.EmbeddedNavigator.BackgroundImageLayout")));
            this.m_staticDataGridCtrl.EmbeddedNavigator.ImeMode = ((ImeMode)(resources.GetObject("m_staticDataGridCtrl.EmbeddedNavigator.ImeMode")));
            this.m_staticDataGridCtrl.EmbeddedNavigator.Name = "";
            this.m_staticDataGridCtrl.EmbeddedNavigator.TextLocation = ((NavigatorButtonsTextLocation)(resources.GetObject("m_staticDataGridCtrl.EmbeddedNavigator.TextLocation")));
            this.m_staticDataGridCtrl.EmbeddedNavigator.ToolTip = resources.GetString("m_staticDataGridCtrl.EmbeddedNavigator.ToolTip");
            this.m_staticDataGridCtrl.EmbeddedNavigator.ToolTipIconType = ((ToolTipIconType)(resources.GetObject("m_staticDataGridCtrl.EmbeddedNavigator.ToolTipIconType")));
            this.m_staticDataGridCtrl.EmbeddedNavigator.ToolTipTitle = resources.GetString("m_staticDataGridCtrl.EmbeddedNavigator.ToolTipTitle");
            this.m_staticDataGridCtrl.Font = null;
            this.m_staticDataGridCtrl.FormsUseDefaultLookAndFeel = false;
            this.m_staticDataGridCtrl.MainView = this.m_staticDataGridView;
            this.m_staticDataGridCtrl.Name = "m_staticDataGridCtrl";
            this.m_staticDataGridCtrl.ViewCollection.AddRange(new BaseView[] { this.m_staticDataGridView });
            // 
            // m_staticDataGridView
            // 
            resources.ApplyResources(this.m_staticDataGridView, "m_staticDataGridView");
            this.m_staticDataGridView.Columns.AddRange(new GridColumn[] {
                this.colShortName,
                this.colName,
                this.colUpdate,
                this.colReplace});
            this.m_staticDataGridView.GridControl = this.m_staticDataGridCtrl;
            this.m_staticDataGridView.Name = "m_staticDataGridView";
            this.m_staticDataGridView.OptionsView.ShowGroupPanel = false;
            this.m_staticDataGridView.CellValueChanging += new CellValueChangedEventHandler(this.m_staticDataGridView_CellValueChanging);
            // 
            // colShortName
            // 
            this.colShortName.AppearanceHeader.Options.UseTextOptions = true;
            this.colShortName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.colShortName, "colShortName");
            this.colShortName.FieldName = "ShortName";
            this.colShortName.Name = "colShortName";
            this.colShortName.OptionsColumn.AllowEdit = false;
            this.colShortName.OptionsColumn.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ReadOnly = true;
            // 
            // colUpdate
            // 
            this.colUpdate.AppearanceHeader.Options.UseTextOptions = true;
            this.colUpdate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.colUpdate, "colUpdate");
            this.colUpdate.FieldName = "Update";
            this.colUpdate.Name = "colUpdate";
            // 
            // colReplace
            // 
            this.colReplace.AppearanceHeader.Options.UseTextOptions = true;
            this.colReplace.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            resources.ApplyResources(this.colReplace, "colReplace");
            this.colReplace.FieldName = "Replace";
            this.colReplace.Name = "colReplace";
            // 
            // xtraUserToolBar2
            // 
            this.xtraUserToolBar2.AccessibleDescription = null;
            this.xtraUserToolBar2.AccessibleName = null;
            resources.ApplyResources(this.xtraUserToolBar2, "xtraUserToolBar2");
            this.xtraUserToolBar2.BackgroundImage = null;
            this.xtraUserToolBar2.EnableItemValue = "11110";
            this.xtraUserToolBar2.Name = "xtraUserToolBar2";
            this.xtraUserToolBar2.ShowItemValue = "11100";
            // 
            // StaticDataGUI
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel4);
            this.Font = null;
            this.Name = "StaticDataGUI";
            this.Load += new EventHandler(this.StaticDataGUI_Load);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.m_checkReplace.Properties)).EndInit();
            ((ISupportInitialize)(this.m_checkUpdate.Properties)).EndInit();
            ((ISupportInitialize)(this.m_staticDataGridCtrl)).EndInit();
            ((ISupportInitialize)(this.m_staticDataGridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }

    #region 辅助PO类
    /// <summary>
    /// One grid row. Its property names ShortName, Name, Update and Replace are the FieldName
    /// values of the grid columns, so renaming a property breaks the binding. Update and Replace
    /// are the flags that GetTableNameFromUI reads back.
    /// </summary>
    public class StaticDataPo
    {
        private string _ShortName;
        /// <summary>表名</summary>
        public string ShortName
        {
            get { return _ShortName; }
            set { _ShortName = value; }
        }

        private string _Name;
        /// <summary>表委托类型</summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private bool _Update;
        /// <summary>Update</summary>
        public bool Update
        {
            get { return _Update; }
            set { _Update = value; }
        }

        private bool _Replace;
        /// <summary>Replace</summary>
        public bool Replace
        {
            get { return _Replace; }
            set { _Replace = value; }
        }

        /// <summary>Constructor of <see cref="StaticDataPo"/>class</summary>
        public StaticDataPo() { }

        /// <summary>将所有的数据恢复到初始状态</summary>
        public void Clear()
        {
            // Clear resets to empty strings rather than null, so short names concatenated after a
            // Clear add nothing but the separator.
            ShortName = "";
            Name = "";
            Update = false;
            Replace = false;
        }
    }
    #endregion
}
