/*
 * Lays out one RateMonitorTable per currency pair in a grid and keeps the grid fitted to the
 * control's size. RegisterRateTables replaces any earlier tables and builds a SPOT key for each
 * pair. It adds each table hidden, then computes the row and column counts and places each table
 * in its cell. While pairs are registered, every resize repeats that count and placement. A click
 * on a table either fills the control with that table or restores the grid, and Stop, FeedClearUI
 * and Clear act on every registered table.
 */
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts;
using Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.Models;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.UserControls
{
    /// <summary>
    /// 单元格对象
    /// </summary>
    public class cellObject
    {
        /// <summary>
        /// 列字段
        /// </summary>
        public DevExpress.XtraGrid.Columns.GridColumn Column
        {
            get { return column; }
            set { column = value; }
        }
        /// <summary>
        /// 行索引
        /// </summary>
        public int RowHandle
        {
            get { return rowHandle; }
            set { rowHandle = value; }
        }
        /// <summary>
        /// 值
        /// </summary>
        public int Value
        {
            get { return value; }
            set { this.value = value; }
        }
        /// <summary>
        /// The backing fields start with no column and zero for both row handle and value until the
        /// properties set them.
        /// </summary>
        private GridColumn column = null;
        private int rowHandle = 0;
        private int value = 0;
    }
    /// <summary>
    /// 即期监控面板
    /// </summary>
    public class SpotMonitorPannel : UserControl
    {
        /// <summary>
        /// AddPannel uses this delegate to call itself again on the UI thread through Invoke.
        /// </summary>
        public delegate void DelegateAddPannel(Control layout);
        #region  成员定义
        /// <summary>
        /// This is the instrument type copied into every table's key; Clear resets it to empty.
        /// </summary>
        private string _Type = "";
        /// <summary>
        /// 监控产品
        /// </summary>
        private string[] _Values = null;
        /// <summary>
        /// 即期监控表列表
        /// </summary>
        private List<RateMonitorTable> _RateTables = null;
        private string moduleName = "SpotMonitorPannel";
        /// <summary>
        /// InitRowColumNumber sets these grid counts and InitRateTable divides by them, so the
        /// counts must be computed first; Clear sets both back to zero.
        /// </summary>
        private int _TableRowNumber = 0;
        private int _TableColumMumber = 0;
        private IContainer components = null;


        #endregion
        /// <summary>
        /// 即期汇率监控
        /// </summary>
        public SpotMonitorPannel()
        {
            InitializeComponent();
            _RateTables = new List<RateMonitorTable>();
            // Resizes redo the layout, and disposal ends and disposes the tables through Clear.
            this.SizeChanged += SpotMonitorPannel_SizeChanged;
            this.Disposed += SpotMonitorPannel_Disposed;
        }
        private void SpotMonitorPannel_SizeChanged(object sender, EventArgs e)
        {
            // Layout is skipped when nothing is registered, for example after Clear, when the row
            // and column counts are zero.
            if (_Values != null && _Values.Length != 0)
            {
                InitRowColumNumber(_Values.Length);
                InitRateTable(_Values.Length);
            }
        }
        private void SpotMonitorPannel_Disposed(object sender, EventArgs e)
        {
            Clear();
        }
        public void RegisterRateTables(string type, string[] values)
        {
            try
            {
                DalretorLogHelper.Info(string.Format(@"初始化{0}""即期监控控件"" Begin", type), moduleName);
                // An empty array returns before Clear, so earlier tables stay as they were; a null
                // array throws, and the catch below logs the error.
                if (values.Length == 0)
                {
                    return;
                }
                // Clearing first ends and disposes the earlier tables and removes every child
                // control, so a new registration replaces the old one instead of adding to it.
                Clear();
                this._Type = type;
                this._Values = values;
                int order = 0;
                foreach (string value in values)
                {
                    // Order is 1-based, so the first pair gets order 1.
                    order++;
                    RicKey key = new RicKey();
                    key.Tenors = new string[] { "SPOT" };
                    key.Pairs = new string[] { value };
                    key.Order = order;
                    key.Instrument = _Type;
                    key.SpreadTypes = new string[] { SpreadType.SPOT };
                    // The table starts at a zeroed position, hidden and stopped; InitRateTable
                    // later places it and shows it, but it stays stopped until Stop(false).
                    RateMonitorTable rt = new RateMonitorTable(key, new Position(0, 0, 0, 0));
                    rt.Visible = false;
                    rt.TableStop = true;
                    rt.Dock = DockStyle.None;
                    rt.TableMax = false;
                    AddPannel(rt);
                    // The list keeps the order of values, and InitRateTable relies on this when it
                    // reads _RateTables[i] for the i-th pair.
                    _RateTables.Add(rt);
                    //注册点击事件
                    rt.RateTableClick += Rt_RateTableClick;
                }
                DalretorLogHelper.Info(string.Format(@"计算并分配{0}""监控Table控件""位置 Begin", type), moduleName);
                // Layout runs only after all tables exist, because InitRateTable indexes the list
                // by the number of pairs.
                InitRowColumNumber(_Values.Length);
                InitRateTable(_Values.Length);
                DalretorLogHelper.Info(string.Format(@"计算并分配{0}""监控Table控件""位置 End", type), moduleName);


                DalretorLogHelper.Info(string.Format(@"初始化{0}""监控Table控件"" End", type), moduleName);
            }
            catch (Exception exc)
            {
                DalretorLogHelper.Error(exc);
            }
        }
        private void AddPannel(Control rt)
        {
            // On a non-UI thread the method calls itself synchronously through Invoke, so the
            // Controls.Add branch always runs on the UI thread.
            if (this.InvokeRequired)
            {
                DelegateAddPannel daddpannel = new DelegateAddPannel(AddPannel);
                this.Invoke(daddpannel, new object[] { rt });
            }
            else
            {
                this.Controls.Add(rt);
            }
        }
        #region 处理事件
        private void Rt_RateTableClick(object sender, EventArgs e)
        {
            RateMonitorTable tb = sender as RateMonitorTable;
            // When the clicked table reports TableMax, all other tables are hidden and this one
            // covers the whole control.
            if (tb.TableMax)
            {
                foreach (var rtb in _RateTables)
                {
                    rtb.Visible = false;
                }
                tb.Visible = true;
                tb.Location = new Point(0, 0);
                tb.Size = new Size(this.Width, this.Height);
            }
            else
            {
                // Restoring rebuilds the location from the stored cell index times the cell size;
                // for example, X=1 with W=200 gives left 200. It then shows every table and clears
                // TableMax on each one.
                tb.Location = new Point(tb.Position.X * tb.Position.W, tb.Position.Y * tb.Position.H);
                tb.Size = new Size(tb.Position.W, tb.Position.H);
                foreach (var rtb in _RateTables)
                {
                    rtb.Visible = true;
                    rtb.TableMax = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// Registration starts every table with TableStop set to true, so Stop(false) is needed to
        /// set it back to false.
        /// </summary>
        public void Stop(bool flag)
        {
            try
            {
                foreach (var rt in _RateTables)
                {
                    rt.TableStop = flag;
                }
            }
            catch (Exception exc)
            {
                DalretorLogHelper.Error(exc);
            }
        }
        /// <summary>
        /// This removes every child control, not only the tables, and zeroes the counts so the
        /// SizeChanged handler skips layout.
        /// </summary>
        public void Clear()
        {
            try
            {
                foreach (var rt in _RateTables)
                {
                    rt.End();
                    rt.Dispose();
                }
                _RateTables.Clear();
                base.Controls.Clear();
                this._Type = "";
                this._Values = null;
                this.TableColumMumber = 0;
                this.TableRowNumber = 0;
            }
            catch (Exception exc)
            {
                DalretorLogHelper.Error(exc);
            }
        }
        /// <summary>
        /// Feed is called on each table in registration order.
        /// </summary>
        public void FeedClearUI()
        {
            try
            {

                foreach (var rt in _RateTables)
                {
                    rt.Feed();
                }
            }
            catch (Exception exc)
            {
                DalretorLogHelper.Error(exc);
            }
        }
        /// <summary>
        /// 计算行列的数量
        /// </summary>
        /// <param name="sizeLength"></param>
        private void InitRowColumNumber(int sizeLength)
        {

            // The column count is the whole number of minimum widths that fit, capped at 3; for
            // example, 4 or more fitting widths give 3 columns.
            int colum = this.Width / RateEnvDef.RateModifyTable_MinWidth;
            if (colum >= 4)
            {
                colum = 3;
            }
            int row = this.Height / RateEnvDef.RateModifyTable_MinHeight;
            // The column count never exceeds the number of pairs, and it becomes 1 when the
            // control is narrower than one minimum width.
            colum = sizeLength > colum ? colum : sizeLength;
            colum = colum == 0 ? 1 : colum;

            // This is ceiling division, and the row count comes from the number of pairs rather
            // than the height; for example, 5 pairs on 3 columns gives 1 + 1 = 2 rows.
            int row2 = sizeLength / colum + ((sizeLength % colum) > 0 ? 1 : 0);
            row = row2;
            this.TableRowNumber = row;
            this.TableColumMumber = colum;
            // Four pairs on 3 columns would fill 3 plus 1 cells, so the layout switches to a 2 by
            // 2 grid.
            if (sizeLength == 4)
            {
                if (TableColumMumber == 3 && TableRowNumber == 2)
                {
                    TableColumMumber = 2;
                }
            }
        }
        /// <summary>
        /// 配置全屏头寸表
        /// </summary>
        /// <param name="number"></param>
        private void InitRateTable(int number)
        {
            try
            {
                // When a cell would be smaller than the minimum, it becomes the minimum plus 2, so
                // the grid can extend past the control's edges.
                int viewsWidth = this.Width / _TableColumMumber;
                int viewsHeight = this.Height / _TableRowNumber;
                viewsWidth = viewsWidth < RateEnvDef.RateModifyTable_MinWidth ? (RateEnvDef.RateModifyTable_MinWidth + 2) : viewsWidth;
                viewsHeight = viewsHeight < RateEnvDef.RateModifyTable_MinHeight ? (RateEnvDef.RateModifyTable_MinHeight + 2) : viewsHeight;
                int row = 0;
                int colum = 0;
                for (int i = 0; i < number; i++)
                {
                    // Cells fill row by row: after the last column, placement wraps to column 0 of
                    // the next row.
                    if (colum == _TableColumMumber)
                    {
                        colum = 0;
                        row++;
                    }
                    RateMonitorTable rt = _RateTables[i];
                    rt.Position = new Position(colum, row, viewsWidth, viewsHeight);
                    // The 1-pixel offset and the 2-pixel shrink leave a 1-pixel gap on each side;
                    // for example, with a cell width of 200, column 1 starts at X 201 and is 198
                    // wide.
                    rt.Location = new Point(colum * viewsWidth + 1, row * viewsHeight + 1);
                    rt.Size = new Size(viewsWidth - 2, viewsHeight - 2);
                    rt.Visible = true;
                    rt.TableMax = false;
                    colum++;
                }
            }
            catch (Exception exc)
            {
                DalretorLogHelper.Error(exc);
            }
        }
        #region 参数设置
        public int TableRowNumber
        {
            get { return _TableRowNumber; }
            set { _TableRowNumber = value; }
        }

        public int TableColumMumber
        {
            get { return _TableColumMumber; }
            set { _TableColumMumber = value; }
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Only the components container is disposed here; the tables are ended and disposed
        /// through the Disposed handler, which calls Clear.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SpotModifyPannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SpotModifyPannel";
            this.Size = new System.Drawing.Size(174, 58);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
