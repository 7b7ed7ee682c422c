/*
 * Highlights grid cells whose price has just moved. A caller registers a cell with addChangeCell,
 * which stores it in a keyed dictionary and refreshes it, so the RowCellStyle handler paints it in
 * the up or down color. A background thread, started by the constructor, wakes when cells are
 * added. On each pass, about a second apart, it removes entries older than FlashInterval and
 * refreshes those cells again, so the handler paints them back in the alternating row color.
 * Additions, removals and lookups on the shared dictionary take lockDic. Cell refreshes are
 * marshaled to the grid's UI thread, and Dispose ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models;
using Brivalin.Common;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing;
using System.Threading;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Helper
{
    public class FlashCellColorHelper
    {
        /// <summary>
        /// 闪烁颜色设置
        /// </summary>
        public CellFlashColor CellFlashColor
        {
            get { return cellFlashColor; }
            set { cellFlashColor = value; }
        }

        /// <summary>
        /// Checked once per loop pass; Dispose sets it to let the background thread exit.
        /// </summary>
        bool isStop = false;
        CellFlashColor cellFlashColor = new CellFlashColor();//颜色闪烁设置
        private object lockDic = new object();
        /// <summary>
        /// Keyed by getKey as "rowHandle_column", so at most one pending flash exists per cell.
        /// </summary>
        Dictionary<string, ChangeCellObject> dic = new Dictionary<string, ChangeCellObject>();//要改变颜色的单元格的集合
        GridControl gridControl = null;
        GridView gridView = null;//表格控件
        /// <summary>
        /// Auto-reset signal that the background thread waits on while nothing is pending;
        /// addChangeCell and Dispose set it.
        /// </summary>
        AutoResetEvent are = new AutoResetEvent(false);

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="gridControl"></param>
        /// <param name="gridView">表格控件</param>
        public FlashCellColorHelper(GridControl gridControl, GridView gridView)
        {
            this.gridControl = gridControl;
            this.gridView = gridView;
            // Defaults are red for rising prices, green for falling ones, a 10 ms expiry, and
            // flashing switched on.
            cellFlashColor.DownColor = Color.Green;
            cellFlashColor.UpColor = Color.Red;
            cellFlashColor.FlashInterval = 10;
            cellFlashColor.UseFlashColor = true;

            // Every repaint of a cell goes through this handler, which is how a pending entry
            // turns into a colored background.
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(gridView_RowCellStyle);//绑定颜色改变封装
            init();
        }


        /// <summary>
        /// 启动线程
        /// </summary>
        private void init()
        {
            Thread th = new Thread(new ThreadStart(ColorChangeThread));
            // A background thread does not keep the process alive when the application exits.
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// 处理颜色改变线程任务
        /// </summary>
        private void ColorChangeThread()
        {
            while (!isStop)
            {
                // Blocks only when nothing is pending; otherwise passes repeat, each one ending in
                // a one-second sleep.
                if (dic == null || dic.Count == 0)
                {
                    are.WaitOne();
                }
                dealColorChange();

            }
        }

        /// <summary>
        /// 处理颜色改变
        /// </summary>
        private void dealColorChange()
        {
            List<ChangeCellObject> list = new List<ChangeCellObject>();
            lock (lockDic)
            {
                // The snapshot is taken under the lock so the loop below can iterate while other
                // threads add cells.
                list = dic.Values.ToList();
            }

            foreach (ChangeCellObject co in list)
            {
                // A cell added while the thread sleeps is removed on the next pass once 10 ms have
                // passed, so with the defaults the highlight lasts up to about a second rather
                // than 10 ms.
                if ((DateTime.Now - co.Now).TotalMilliseconds >= cellFlashColor.FlashInterval)//从集合中移出该Key
                {
                    lock (lockDic)
                    {
                        // The entry is removed before the refresh, so RowCellStyle no longer finds
                        // it and paints the normal row color.
                        dic.Remove(getKey(co));
                    }
                    ChangeColor(co);

                }
            }
            Thread.Sleep(1000);
        }

        /// <summary>
        /// 改变颜色
        /// </summary>
        /// <param name="co"></param>
        private void ChangeColor(ChangeCellObject co)
        {
            try
            {
                // Off the UI thread the method re-enters itself through Invoke. If the grid has no
                // handle yet or is disposed, the call is skipped and the cell is not repainted.
                if (gridControl.InvokeRequired)
                {
                    Action<ChangeCellObject> act = new Action<ChangeCellObject>(ChangeColor);
                    if (gridControl.IsHandleCreated && !gridControl.IsDisposed)
                    {
                        gridControl.Invoke(act, new object[] { co });
                    }
                }
                else
                {
                    // co.column indexes Columns directly, so it must equal the absolute index that
                    // RowCellStyle looks up; columns out of range are ignored.
                    if (gridView != null && gridView.Columns != null && gridView.Columns.Count > co.column)
                        gridView.RefreshRowCell(co.rowHandle, gridView.Columns[co.column]);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 获得Key值
        /// </summary>
        /// <param name="co"></param>
        /// <returns></returns>
        private string getKey(ChangeCellObject co)
        {
            return getKey(co.rowHandle, co.column);
        }

        /// <summary>
        /// 获得Key值
        /// </summary>
        /// <param name="rowHandle">行索引</param>
        /// <param name="column">列索引</param>
        /// <returns></returns>
        private string getKey(int rowHandle, int column)
        {
            return string.Format("{0}_{1}", rowHandle, column);
        }


        /// <summary>
        /// 外部调用添加控制闪烁的单元格
        /// </summary>
        /// <param name="co">要闪烁的单元格</param>
        public void addChangeCell(ChangeCellObject co)
        {
            // With UseFlashColor off, calls do nothing and no cell is stored.
            if (cellFlashColor.UseFlashColor)
            {
                string key = getKey(co);
                bool added;
                lock (lockDic)
                {
                    // A cell that is already flashing is not re-added, so its first timestamp and
                    // direction stay until it expires.
                    added = !dic.ContainsKey(key);
                    if (added)
                    {
                        dic.Add(key, co);
                    }
                }
                if (added)
                {
                    // The thread is signaled first so it can start timing the entry, then the cell
                    // is refreshed so it shows its flash color at once.
                    are.Set();//数据添加完成 ，通知线程开始
                    ChangeColor(co);
                }
            }
        }

        /// <summary>
        /// 颜色改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                PriceChangeType pt = PriceChangeType.None;
                // Looked up by row handle and absolute column index, the cell's key.
                lock (lockDic)
                {
                    ChangeCellObject co;
                    if (dic.TryGetValue(getKey(e.RowHandle, e.Column.AbsoluteIndex), out co))
                    {
                        pt = co.PriceChangeType;
                    }
                }
                if (pt == PriceChangeType.Up)
                {
                    e.Appearance.BackColor = cellFlashColor.UpColor;
                }
                else if (pt == PriceChangeType.Down)
                {
                    e.Appearance.BackColor = cellFlashColor.DownColor;
                }
                else if (pt == PriceChangeType.None)
                {
                    // Even row handles take the OddRow back color and odd ones the EvenRow color;
                    // for example, row handle 0 gets OddRow.
                    if (e.RowHandle % 2 == 0)
                    {
                        e.Appearance.BackColor = gridView.Appearance.OddRow.BackColor;
                    }
                    else
                    {
                        e.Appearance.BackColor = gridView.Appearance.EvenRow.BackColor;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are caught and written to the console so they do not escape the
                // grid's painting.
                System.Console.WriteLine(string.Format("{0}:{1}", "Color Change Exception", ex.Message));
            }
        }

        /// <summary>
        /// 清除内部对象
        /// </summary>
        public void Clear()
        {
            lock (lockDic)
            {
                // No refresh is requested here, so cleared cells return to normal colors on their
                // next redraw.
                dic.Clear();
            }
        }

        public void Dispose()
        {
            // The flag is set before the signal, so a thread blocked in WaitOne wakes, finishes
            // its pass and exits the loop.
            isStop = true;
            if (are != null)
            {
                are.Set();
                are.Close();
            }
        }
    }

    /// <summary>
    /// 改变颜色的对象
    /// </summary>
    public class ChangeCellObject
    {

        /// <summary>
        /// Captured when the object is constructed; the expiry check measures from this moment
        /// unless Now is reassigned.
        /// </summary>
        private DateTime now = DateTime.Now;

        /// <summary>
        /// Arguments come in the order column, then row.
        /// </summary>
        public ChangeCellObject(int col, int row, PriceChangeType pcType)
        {
            column = col;
            rowHandle = row;
            PriceChangeType = pcType;
        }

        /// <summary>
        /// 改变颜色的时间
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime Now
        {
            get { return now; }
            set { now = value; }
        }

        /// <summary>
        /// 改变颜色的列
        /// </summary>
        public int column;

        /// <summary>
        /// 改变颜色行
        /// </summary>
        public int rowHandle;

        /// <summary>
        /// 价格变换类型
        /// </summary>
        public PriceChangeType PriceChangeType = PriceChangeType.None;
    }

    /// <summary>
    /// 闪烁颜色设置
    /// </summary>
    public class CellFlashColor
    {
        /// <summary>
        /// 价格向下的颜色
        /// </summary>
        public Color DownColor { get; set; }

        /// <summary>
        /// 价格向上的颜色
        /// </summary>
        public Color UpColor { get; set; }

        /// <summary>
        /// 刷新速度（毫秒）
        /// </summary>
        public uint FlashInterval { get; set; }

        /// <summary>
        /// 是否使用闪烁
        /// </summary>
        public bool UseFlashColor { get; set; }
    }


}
