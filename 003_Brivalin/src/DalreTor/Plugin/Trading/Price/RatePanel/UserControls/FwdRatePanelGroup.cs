/*
 * Lays out one FwdRatePanel per BlenderRateset entry in a grid that fills the control.
 * RegisterRateTables replaces the current panels, InitRowColumNumber picks the grid size from the
 * control width and panel count, and RefreshGroup then sets each panel's size and position. A
 * resize, or an expand change on any panel, repeats the last two steps. Expanding one panel
 * collapses the rest, and the row holding it gets a height fitted to its display rows while the
 * other rows share what is left. Account and RateSet are kept here and pushed to every panel.
 */
using System;
using Brivalin.Model;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.ControlParts;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.UserControls
{
    /// <summary>
    /// 显示控件容器
    /// </summary>
    public partial class FwdRatePanelGroup : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 账户
        /// </summary>
        private string account;
        /// <summary>
        /// Setting these grid counts directly does not re-lay out the panels, and
        /// InitRowColumNumber overwrites them on the next registration, resize or expand change.
        /// </summary>
        public int TableRowNumber
        {
            get { return tableRowNumber; }
            set { tableRowNumber = value; }
        }

        public int TableColumMumber
        {
            get { return tableColumMumber; }
            set { tableColumMumber = value; }
        }
        /// <summary>
        /// 账户
        /// </summary>
        public string Account
        {
            get
            {
                return account;
            }
            set
            {
                account = value;
                // Pushes the value to panels already registered; panels created later get it when
                // they are built.
                foreach (FwdRatePanel uc in ratePanels)
                {
                    uc.Account = value;
                }
            }
        }
        /// <summary>
        /// Like Account, a value set before RegisterRateTables is handed to each panel when it is
        /// created.
        /// </summary>
        private string rateSet;
        /// <summary>
        /// 直盘预设
        /// </summary>
        public string RateSet
        {
            get
            {
                return rateSet;
            }
            set
            {
                rateSet = value;
                foreach (FwdRatePanel uc in ratePanels)
                {
                    uc.RateSet = value;
                }
            }
        }
        /// <summary>
        /// 主容器中的所有价格面板
        /// </summary>
        private List<FwdRatePanel> ratePanels = new List<FwdRatePanel>();
        /// <summary>
        /// 是否有被展开的面板
        /// </summary>
        private bool isContainExpandPanel = false;
        /// <summary>
        /// 被展开的面板
        /// </summary>
        private FwdRatePanel expandPanel = null;
        /// <summary>
        /// 面板高度
        /// </summary>
        private int panelHeight = 0;
        private int tableRowNumber = 0;
        private int tableColumMumber = 0;
        /// <summary>
        /// Docking to Fill makes the control follow its parent's size, and each size change re-runs
        /// the grid calculation and the layout.
        /// </summary>
        public FwdRatePanelGroup()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.SizeChanged += FwdRatePanelGroup_SizeChanged;
        }

        private void FwdRatePanelGroup_SizeChanged(object sender, EventArgs e)
        {
            if (ratePanels == null || ratePanels.Count == 0)
                return;
            InitRowColumNumber(ratePanels.Count);
            RefreshGroup();
        }

        /// <summary>
        /// 注册价格表
        /// </summary>
        /// <param name="type"></param>
        /// <param name="values"></param>
        public void RegisterRateTables(string type, Brivalin.Model.BlenderRateset[] values)
        {
            try
            {
                // An empty array returns before Clear, so the existing panels stay. A null array
                // throws NullReferenceException, which the catch below only writes to the console.
                if (values.Length == 0)
                {
                    return;
                }
                Clear();
                foreach (Brivalin.Model.BlenderRateset en in values)
                {
                    FwdRatePanel rp = new FwdRatePanel(en.Symbol, en.Tenors, en.OfrGrpgId);
                    // The handler and the stored Account and RateSet are attached before the panel
                    // is added and its data initialised. A panel that starts expanded becomes the
                    // tracked expanded panel; if several do, the last one wins.
                    rp.ExpandChanged += rp_ExpandChanged;
                    if (account != null)
                        rp.Account = account;
                    if (rateSet != null)
                        rp.RateSet = rateSet;
                    if (rp.IsExpand)
                    {
                        expandPanel = rp;
                        isContainExpandPanel = true;
                    }
                    AddPannel(rp);
                    ratePanels.Add(rp);
                    rp.initData();
                }
                InitRowColumNumber(ratePanels.Count);
                RefreshGroup();
            }
            catch (Exception ex)
            {
                // Any exception is written to the console and swallowed; panels added before it
                // stay registered but are not laid out.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 面板展开状态更改
        /// </summary>
        /// <param name="obj"></param>
        private void rp_ExpandChanged(System.Windows.Forms.Control obj)
        {
            // Events from anything other than a FwdRatePanel are ignored.
            FwdRatePanel ctr = obj as FwdRatePanel;
            if (ctr == null) return;
            if (ctr.IsExpand)
            {
                isContainExpandPanel = true;
                expandPanel = ctr;
            }
            else
            {
                // On collapse only the flag is cleared; expandPanel keeps its old reference, which
                // RefreshGroup reads only while the flag is true.
                isContainExpandPanel = false;
            }
            foreach (FwdRatePanel fwd in ratePanels)
            {
                // Every other panel is forced collapsed and refreshed, so at most one stays
                // expanded.
                if (!ctr.Equals(fwd))
                {
                    fwd.IsExpand = false;
                    fwd.RefreshDatasource(true);
                }
            }
            InitRowColumNumber(ratePanels.Count);
            RefreshGroup();
        }

        /// <summary>
        /// 调整面板位置和大小
        /// </summary>
        private void RefreshGroup()
        {
            if (ratePanels == null || ratePanels.Count == 0)
                return;
            // Column width is the control width split evenly. Below
            // RateEnvDef.FwdRatePanel_MinWidth it becomes that minimum plus 2, and it is never
            // wider than the control itself.
            int width = this.Width / tableColumMumber;
            width = width < RateEnvDef.FwdRatePanel_MinWidth ? RateEnvDef.FwdRatePanel_MinWidth + 2 : width;
            width = width > this.Width ? this.Width : width;
            int subHeight = RateEnvDef.FwdRatePanel_StaticHeight;
            // With an expanded panel and more than one row, the expanded row is
            // FwdRatePanel_StaticHeight plus 20 per ltDisplay item minus 1, and the other rows
            // split the remaining height. E.g. Height 373 and 3 rows: each other row is (373 -
            // subHeight) / 2 - 1; if subHeight comes out smaller than that, all rows fall back to
            // 373 / 3 - 1 = 123.
            if (isContainExpandPanel && tableRowNumber > 1)
            {
                subHeight += expandPanel.ltDisplay.Count * 20 - 1;
                panelHeight = (this.Height - subHeight) / (tableRowNumber - 1) - 1;
                if (subHeight < panelHeight)
                {
                    subHeight = panelHeight = this.Height / tableRowNumber - 1;
                }
            }
            else
            {
                // With no expanded panel, or with a single row, every row gets an equal share of
                // the height.
                panelHeight = this.Height / tableRowNumber - 1;
                subHeight = panelHeight;
            }

            // The first pass walks the panels in row-major order to find the row of the first
            // expanded panel; expRow stays -1 when none is expanded.
            int tmpCount = 0, rowColumCount = 0, expRow = -1, expColum = -1;
            //记录被展开的面板的参数
            foreach (FwdRatePanel value in ratePanels)
            {
                if (rowColumCount == tableColumMumber)
                {
                    tmpCount++;
                    rowColumCount = 0;
                }
                if (value.IsExpand)
                {
                    expRow = tmpCount;
                    expColum = rowColumCount;
                    break;
                }
                rowColumCount++;
            }
            tmpCount = rowColumCount = 0;
            foreach (FwdRatePanel value in ratePanels)
            {
                //每行排满后换行
                if (rowColumCount == tableColumMumber)
                {
                    tmpCount++;
                    rowColumCount = 0;
                }
                // Every panel in the expanded panel's row takes subHeight, not just the expanded
                // one.
                if (expRow != -1 && expRow == tmpCount)
                {
                    value.Size = new Size(width, subHeight);
                }
                else
                {
                    value.Size = new Size(width, panelHeight);
                }
                //如果当前展开的面板不为空
                if (expRow != -1 && tmpCount > expRow)
                {
                    // Rows below the expanded row are shifted by subHeight instead of panelHeight.
                    // E.g. 5 panels in 3 columns with panel 1 expanded: row 0 is subHeight tall,
                    // so panels 3 and 4 start at y = subHeight + 1.
                    value.Location = new Point(rowColumCount * width + 1, (tmpCount - 1) * panelHeight + subHeight + 1);
                }
                else
                {
                    value.Location = new Point(rowColumCount * width + 1, tmpCount * panelHeight + 1);
                }
                rowColumCount++;
            }
        }
        /// <summary>
        /// 根据价格面板数量初始化行和列
        /// </summary>
        /// <param name="sizeLength"></param>
        private void InitRowColumNumber(int sizeLength)
        {
            // Columns are the number of minimum-width panels that fit, reduced to 3 when 4 or more
            // would fit, then limited to the panel count and raised to at least 1, so later
            // divisions never divide by zero. Rows are the ceiling of count / columns, e.g. 7
            // panels in 3 columns: 7 / 3 = 2, plus 1 for the remainder, gives 3 rows.
            int panelNum = this.Width / RateEnvDef.FwdRatePanel_MinWidth;
            if (panelNum >= 4)
                panelNum = 3;
            panelNum = sizeLength > panelNum ? panelNum : sizeLength;
            panelNum = panelNum == 0 ? 1 : panelNum;
            int num = sizeLength / panelNum + (sizeLength % panelNum > 0 ? 1 : 0);
            tableRowNumber = num;
            tableColumMumber = panelNum;
            // Four panels that would form rows of 3 and 1 are rearranged as 2 by 2; the row count
            // stays 2.
            if (sizeLength == 4)
            {
                if (tableColumMumber == 3 && tableRowNumber == 2)
                {
                    tableColumMumber = 2;
                }
            }
        }

        public void Clear()
        {
            // Removes the panels from view, detaches their ExpandChanged handlers, unsubscribes
            // their prices and disposes them.
            this.Controls.Clear();
            foreach (FwdRatePanel uc in ratePanels)
            {
                uc.ExpandChanged -= rp_ExpandChanged;
                uc.End();
                uc.Dispose();
            }
            // The expanded-panel flag and reference are not reset here; RegisterRateTables sets
            // them again only when a new panel starts expanded.
            ratePanels.Clear();
        }

        private void AddPannel(Control rt)
        {
            // When called off the UI thread, the add is marshalled to it with a blocking Invoke of
            // this same method; otherwise the panel is added directly.
            if (this.InvokeRequired)
            {
                Action<Control> doAction = AddPannel;
                this.Invoke(doAction, rt);
            }
            else
            {
                this.Controls.Add(rt);
            }
        }



    }
}
