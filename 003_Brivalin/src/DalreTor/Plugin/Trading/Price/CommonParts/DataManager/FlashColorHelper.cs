/*
 * Tints the font of DevExpress grid rows whose data items changed and restores the normal color
 * after FlashColor.FlashInterval seconds. ChangedData turns an item's position in the data source
 * into a row handle, stores a timestamped ChangeRow for it in changeRowList, wakes the background
 * thread and repaints the row. The RowStyle handler colors rows whose handle is in changeRowList.
 * The background thread started by the constructor waits while the list is empty, otherwise checks
 * it about once a second, drops expired entries and repaints their rows on the UI thread until
 * Dispose stops it.
 */
using Brivalin.Common.Format.Table;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using Ats.Foundation.Utils;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager
{
    /// <summary>
    /// 用于表格值更新时自动显示闪动颜色
    /// </summary>
    public class FlashColorHelper<T> : IDisposable
    {
        #region 变量申明

        /// <summary>
        /// 闪动颜色值
        /// 闪动间隔
        /// 判断是否使用
        /// </summary>
        private FlashColor flashColor = new FlashColor();
        /// <summary>
        /// Replacing the instance discards the interval of 10 and the enabled flag set by the
        /// constructor; the field is read on each use, so a new instance applies from the next
        /// paint or check.
        /// </summary>
        public FlashColor FlashColor
        {
            get { return flashColor; }
            set { flashColor = value; }
        }

        private bool isStop = false;
        /// <summary>
        /// 数据源
        /// </summary>
        private IList<T> dataSource = new List<T>();
        /// <summary>
        /// 闪动行列表
        /// </summary>
        private BidirectionalMapping<int, ChangeRow> changeRowList = new BidirectionalMapping<int, ChangeRow>();
        /// <summary>
        /// 表格
        /// </summary>
        private GridView gridView = null;
        /// <summary>
        /// 表格容器
        /// </summary>
        private GridControl gc = null;
        /// <summary>
        /// 用于唤醒颜色处理线程的信号
        /// </summary>
        private AutoResetEvent are = new System.Threading.AutoResetEvent(false);


        #endregion 变量申明

        #region Func

        /// <summary>
        /// GridView 单元格添加显示颜色时间
        /// </summary>
        private void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                // Runs on every row paint, so RefreshRow is what makes an added or removed handle
                // show its new color; the else branch restores the normal color once a flash
                // expires.
                if (changeRowList.ContainsT1(e.RowHandle))
                {
                    e.Appearance.ForeColor = flashColor.Color;
                }
                else
                {
                    e.Appearance.ForeColor = gridView.Appearance.Row.ForeColor;
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 改变颜色，异步改变方式
        /// </summary>
        public void ChangedData(T o)
        {
            if (flashColor.UseFlashColor)
            {
                // The list's indices must match the view's data source, since IndexOf gives the
                // item's position (-1 if absent) and GetRowHandle maps it to a handle; a negative
                // handle leaves the row unflashed.
                int index = dataSource.IndexOf(o);
                int rowHandle = gridView.GetRowHandle(index);
                if (rowHandle < 0)
                {
                    return;
                }
                var c = new ChangeRow();
                c.RowHandle = rowHandle;
                changeRowList.Add(rowHandle, c);
                // isStop is checked under the lock Dispose holds while closing the event, so Set
                // is skipped once Dispose has run.
                lock (are)
                {
                    if (!isStop)
                    {
                        are.Set();
                    }
                }
                ColorChange(rowHandle);
            }
        }

        //单元格颜色改变通知的代理
        public delegate void ColorChangeDel(int ci);
        //单元格颜色改变的内容方法
        private void ColorChange(int rowHandle)
        {
            // dealColorChange calls this from the background thread, so the call goes through the
            // control's synchronous Invoke to repaint on the UI thread.
            if (gc.InvokeRequired == true)
            {
                ColorChangeDel ccd = new ColorChangeDel(ColorChange);
                gc.Invoke(ccd, new object[] { rowHandle });
            }
            else
            {
                gridView.RefreshRow(rowHandle);
            }
        }

        //初始化线程
        private void initColorChange()
        {
            Thread dealColor = new System.Threading.Thread(new ThreadStart(colorChangeThread));
            dealColor.IsBackground = true;
            dealColor.Start();
        }

        //线程执行方法
        private void colorChangeThread()
        {
            while (!isStop)
            {
                // Blocks only while nothing is flashing; otherwise dealColorChange keeps running,
                // paced by its one-second sleep.
                if (changeRowList.Count.Equals(0))
                {
                    try
                    {
                        are.WaitOne();
                    }
                    catch (ObjectDisposedException)
                    {
                        // WaitOne on the event Dispose has closed throws this, which ends the
                        // loop.
                        break;
                    }
                }
                dealColorChange();
            }
        }

        //处理颜色去除，判断列表中的元素是否是指定时间内的
        private void dealColorChange()
        {
            List<ChangeRow> list = changeRowList.GetAllT2();
            foreach (ChangeRow key in list)
            {
                // Expiry is seen only on each pass, so with an interval of 10 a row changed at 0.5
                // s clears at the first check at or after 10.5 s, up to a second late.
                if ((DateTime.Now - key.Now).TotalSeconds >= flashColor.FlashInterval)
                {
                    changeRowList.RemoveByT2(key);
                    ColorChange(key.RowHandle);
                }
            }
            Thread.Sleep(1000);
        }

        #endregion Func

        /// <summary>
        /// 构造
        /// </summary>
        public FlashColorHelper(GridControl gc, GridView gv, IList<T> dataSource)
        {
            gridView = gv;
            this.dataSource = dataSource;
            this.gc = gc;
            flashColor.FlashInterval = 10;
            flashColor.UseFlashColor = true;
            gridView.RowStyle += new RowStyleEventHandler(gridView_RowStyle);
            initColorChange();

        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // isStop is set before waking the thread so it leaves the loop instead of waiting
            // again; Close afterwards makes a later WaitOne throw the exception the thread
            // catches.
            isStop = true;
            if (are != null)
            {
                lock (are)
                {
                    are.Set();
                    are.Close();
                }
            }
        }
    }
    /// <summary>
    /// 用于保存改变的行数据
    /// </summary>
    class ChangeRow
    {
        private int rowHandle;

        public int RowHandle
        {
            get { return rowHandle; }
            set { rowHandle = value; }
        }

        DateTime now = DateTime.Now;
        /// <summary>
        /// 改变数据时间
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.DateTime Now
        {
            get { return now; }
            set { now = value; }
        }

        /// <summary>
        /// Equality and hash use RowHandle only, so two entries for the same row compare equal
        /// whatever their timestamps.
        /// </summary>
        public override bool Equals(object obj)
        {
            var a = obj as ChangeRow;
            if (a == null)
            {
                return false;
            }
            return this.RowHandle.Equals(a.RowHandle);
        }

        public override int GetHashCode()
        {
            return rowHandle.GetHashCode();
        }
    }

}
