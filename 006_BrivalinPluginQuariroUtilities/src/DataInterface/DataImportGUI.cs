/*
 * Trade import screen. The product type picks which registered import plug-in ImportHandler uses,
 * and Read loads the Excel file into the grid. Check and Import pass only the type, so they work
 * on whatever the handler holds for that type. Import checks the data again before writing to the
 * database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraEditors;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    /// <summary>
    /// 交易导入界面：选择产品类型和Excel文件，读取、校验后导入（ImportHandler及其注册的导入插件）
    /// </summary>
    public class DataImportGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        private ComboBoxEdit m_cbDataType = new ComboBoxEdit();
        private TextEdit m_edtPath = new TextEdit();
        private SimpleButton m_btBrowse = new SimpleButton();
        private SimpleButton m_btRead = new SimpleButton();
        private SimpleButton m_btCheck = new SimpleButton();
        private SimpleButton m_btImport = new SimpleButton();
        private DataGridView m_gridData = new DataGridView();
        private ImportHandler handler;

        public DataImportGUI()
        {
            InitializeComponent();
            // 各导入插件在构造时向ImportHandler注册
            handler = (ImportHandler)ImportHandler.Instance();
            // One shared handler whose registered plug-ins supply the type list; the first type is
            // preselected when any exist.
            handler.InitPlugin();
            foreach (string type in handler.GetDataType())
            {
                m_cbDataType.Properties.Items.Add(type);
            }
            if (m_cbDataType.Properties.Items.Count > 0)
            {
                m_cbDataType.SelectedIndex = 0;
            }
        }

        private string DataType
        {
            // The trimmed combo text is the key every handler call uses.
            get { return m_cbDataType.Text.Trim(); }
        }

        private void m_btBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel(*.xls;*.xlsx)|*.xls;*.xlsx";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                m_edtPath.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// 读取Excel，显示可导入的列
        /// </summary>
        private void m_btRead_Click(object sender, EventArgs e)
        {
            try
            {
                object data = handler.GetExcelData(DataType, m_edtPath.Text.Trim());
                // The handler may return a DataSet, whose first table is shown, or a DataTable.
                // Anything else, or a DataSet without tables, leaves the grid empty.
                DataTable table = data is DataSet && ((DataSet)data).Tables.Count > 0 ? ((DataSet)data).Tables[0] : data as DataTable;
                m_gridData.DataSource = table;
                if (table != null)
                {
                    // Columns the handler lists as unavailable for this type are hidden, not
                    // removed.
                    foreach (string column in handler.GetUnavailableColumns(DataType))
                    {
                        if (m_gridData.Columns.Contains(column)) m_gridData.Columns[column].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                MsgBox.ErrorMsgBox("9001", ex);
            }
        }

        private void m_btCheck_Click(object sender, EventArgs e)
        {
            // Only a passing check shows a message here.
            if (handler.CheckData(DataType))
            {
                MsgBox.InfoMsgBox("Info", "Check passed!", "校验通过！");
            }
        }

        private void m_btImport_Click(object sender, EventArgs e)
        {
            // Import runs only after a fresh check passes, because && stops at the first false.
            if (handler.CheckData(DataType) && handler.ImportDB(DataType))
            {
                MsgBox.InfoMsgBox("Info", "Import succeeded!", "导入成功！");
            }
        }

        /// <summary>
        /// The type box allows no typing, so the type is always one the handler listed. The bar is
        /// added after the grid, so it is docked first and the grid fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = DockStyle.Top;
            bar.Height = 34;
            m_cbDataType.Width = 140;
            m_cbDataType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            m_edtPath.Width = 360;
            m_btBrowse.Text = "浏览...";
            m_btRead.Text = "读取";
            m_btCheck.Text = "校验";
            m_btImport.Text = "导入";
            m_btBrowse.Click += new EventHandler(m_btBrowse_Click);
            m_btRead.Click += new EventHandler(m_btRead_Click);
            m_btCheck.Click += new EventHandler(m_btCheck_Click);
            m_btImport.Click += new EventHandler(m_btImport_Click);
            bar.Controls.AddRange(new Control[] { m_cbDataType, m_edtPath, m_btBrowse, m_btRead, m_btCheck, m_btImport });
            m_gridData.Dock = DockStyle.Fill;
            m_gridData.ReadOnly = true;
            m_gridData.AllowUserToAddRows = false;
            this.Controls.Add(m_gridData);
            this.Controls.Add(bar);
            this.Name = "DataImportGUI";
            this.Size = new System.Drawing.Size(900, 600);
        }
    }
}
