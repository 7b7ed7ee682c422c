/*
 * Makes rows or cells of a DevExpress banded grid flash in a highlight colour when their data
 * changes, then go back to the view's normal row colours after FlashInterval seconds. Callers
 * report each change through ChangedData. It records a ChangeRow in a synchronized hashtable and
 * asks the grid to repaint, and the RowStyle and CustomDrawCell handlers read that table to choose
 * colours. A background thread started by the constructor wakes when the table gets a new entry.
 * About once a second it removes expired entries and repaints them. Repaints requested from other
 * threads are marshalled to the grid's UI thread, and Dispose stops the worker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Threading;
using Brivalin.Common;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;

namespace Brivalin.DalreTor.Plugin.Trading.Price.OptRatePanel
{
    public class FlashColorHelper2 : IDisposable
    {
        /// <summary>
        /// The DefaultValue attribute only informs designers, so the constructor assigns 2 itself;
        /// the value is compared with the age of each entry's Now timestamp in seconds.
        /// </summary>
        [DefaultValue(2)]
        public uint FlashInterval { get; set; }
        /// <summary>
        /// IsFlashRow and IsFlashCell may both be on; when both are off, ChangedData records
        /// nothing.
        /// </summary>
        [DefaultValue(false)]
        public bool IsFlashRow { get; set; }

        [DefaultValue(false)]
        public bool IsFlashCell { get; set; }
        /// <summary>
        /// These choose which appearance property receives the flash colour; both may be set at
        /// once.
        /// </summary>
        public bool ForeColorChange { get; set; }
        public bool BackColorChange { get; set; }

        void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                if (IsFlashRow)
                {
                    // Int32.GetHashCode returns the value itself, so the lookup key here is the
                    // row handle.
                    int key = e.RowHandle.GetHashCode();
                    if (changeRowList.ContainsKey(key))
                    {
                        if (BackColorChange)
                            e.Appearance.BackColor = ((ChangeRow)changeRowList[key]).FlashColor;
                        if (ForeColorChange)
                            e.Appearance.ForeColor = ((ChangeRow)changeRowList[key]).FlashColor;
                    }
                    else
                    {
                        // Rows without an entry get the view's normal row colours, which is how a
                        // row returns to normal once the worker has removed its entry.
                        if (BackColorChange)
                            e.Appearance.BackColor = gridView.Appearance.Row.BackColor;
                        if (ForeColorChange)
                            e.Appearance.ForeColor = gridView.Appearance.Row.ForeColor;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Set by Dispose and read by the worker loop on each pass.
        /// </summary>
        private bool isStop = false;
        /// <summary>
        /// Shared by the grid's paint handlers on the UI thread, callers of ChangedData and the
        /// worker thread; keys are hash codes and values are ChangeRow objects.
        /// </summary>
        private System.Collections.Hashtable changeRowList = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
        private BandedGridView gridView = null;
        private GridControl gc = null;
        /// <summary>
        /// Signalled when ChangedData adds a new key and by Dispose; the worker blocks on it only
        /// while the table is empty.
        /// </summary>
        private AutoResetEvent are = new AutoResetEvent(false);// Create the event object

        /// <summary>
        /// Hooks both paint handlers and starts the worker thread immediately, so the helper is
        /// active as soon as it is constructed.
        /// </summary>
        public FlashColorHelper2(GridControl gc, BandedGridView gv)
        {
            this.gridView = gv;
            this.gc = gc;
            this.FlashInterval = 2;
            this.gridView.RowStyle += new RowStyleEventHandler(gridView_RowStyle);
            this.gridView.CustomDrawCell += new RowCellCustomDrawEventHandler(gridView_CustomDrawCell);

            initColorChange();
        }

        void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (IsFlashCell)
            {
                int rowHandle = e.RowHandle;
                GridColumn column = e.Column;
                // For the int row handle this adds the row handle to the column's hash; for
                // example, row 3 with a column hash of 100 gives key 103.
                int n2 = rowHandle.GetHashCode() + column.GetHashCode();
                try
                {
                    if (changeRowList.ContainsKey(n2))
                    {
                        if (BackColorChange)
                        {
                            e.Appearance.BackColor = ((ChangeRow)changeRowList[n2]).FlashColor;
                            // A highlighted background gets white text so it stays readable.
                            if (e.Appearance.BackColor != gridView.Appearance.Row.BackColor)
                            {
                                e.Appearance.ForeColor = Color.White;
                            }
                        }
                        // Runs after the white-text step, so with both flags set the text ends in
                        // the flash colour rather than white.
                        if (ForeColorChange)
                            e.Appearance.ForeColor = ((ChangeRow)changeRowList[n2]).FlashColor;
                    }
                    else
                    {
                        //////////////临时数据为Strike（历史）不需要改变默认颜色
                        if (!(OptConst.Strike.Equals(e.Column.FieldName)))
                        {
                            if (BackColorChange)
                                e.Appearance.BackColor = gridView.Appearance.Row.BackColor;
                            if (ForeColorChange)
                                e.Appearance.ForeColor = gridView.Appearance.Row.ForeColor;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Records or refreshes a change and repaints the affected row or cell at once; the flash
        /// then lasts until the worker finds the entry older than FlashInterval.
        /// </summary>
        public void ChangedData(ChangeRow cr)
        {
            lock (changeRowList)
            {
                if (IsFlashRow || IsFlashCell)
                {
                    // Negative handles, which DevExpress uses for group and special rows, are
                    // ignored.
                    if (cr.RowHandle < 0)
                        return;
                    // A repeated change only refreshes the stored timestamp and colour, extending
                    // the flash; it neither adds a duplicate nor signals the worker again.
                    if (changeRowList.ContainsKey(cr.GetHashCode()))
                    {
                        ChangeRow crtmp = (ChangeRow)changeRowList[cr.GetHashCode()];
                        crtmp.Now = cr.Now;
                        crtmp.FlashColor = cr.FlashColor;
                    }
                    else
                    {
                        changeRowList.Add(cr.GetHashCode(), cr);
                        are.Set();
                    }
                    if (IsFlashRow)
                        ColorChange(cr.RowHandle);
                    if (IsFlashCell)
                        ColorChange2(cr.RowHandle, cr.Column);
                }
            }
        }

        /// <summary>
        /// Used to re-enter ColorChange and ColorChange2 on the grid's UI thread.
        /// </summary>
        public delegate void ColorChangeDel(int ci);
        public delegate void ColorChangeDel2(int ci, GridColumn column);
        void ColorChange(int rowHandle)
        {
            try
            {
                // Does nothing if the grid is disposed or has no window handle yet.
                if (!gc.IsDisposed && gc.IsHandleCreated)
                {
                    // Invoke blocks until the UI thread has refreshed; when reached from
                    // ChangedData the table lock is held during that wait.
                    if (gc.InvokeRequired)
                    {
                        ColorChangeDel del = new ColorChangeDel(ColorChange);
                        gc.Invoke(del, new object[] { rowHandle });
                    }
                    else
                    {
                        gridView.RefreshRow(rowHandle);
                    }
                }
            }
            catch { }
        }

        void ColorChange2(int rowHandle, GridColumn column)
        {
            try
            {
                if (!gc.IsDisposed && gc.IsHandleCreated)
                {
                    if (gc.InvokeRequired)
                    {
                        ColorChangeDel2 del = new ColorChangeDel2(ColorChange2);
                        gc.Invoke(del, new object[] { rowHandle,column });
                    }
                    else
                    {
                        // Skips handles at or past RowCount, such as rows removed since the change
                        // was reported.
                        if (rowHandle < gridView.RowCount)
                            gridView.RefreshRowCell(rowHandle, column);
                    }
                }
            }
            catch { }
        }

        void initColorChange()
        {
            // A background thread does not keep the process alive on exit.
            Thread OEthread = new Thread(new ThreadStart(colorChangeThread));
            OEthread.IsBackground = true;
            OEthread.Start();
        }
        void colorChangeThread()
        {
            while (!isStop)
            {
                // While entries remain, the loop does not wait; the one-second sleep in
                // dealColorChange paces it instead.
                if (changeRowList.Count.Equals(0))
                {
                    try
                    {
                        are.WaitOne();
                    }
                    catch (ObjectDisposedException)
                    {
                        // Dispose closes the event, so a wait that starts after that throws here
                        // and ends the thread.
                        return;
                    }
                }
                dealColorChange();
            }

        }
        void dealColorChange()
        {
            try
            {
                // Works on a copy of the keys so entries can be removed inside the loop.
                ArrayList lst = new ArrayList(changeRowList.Keys);

                for (int i = 0; i < lst.Count; i++)
                {
                    ChangeRow cr = (ChangeRow)(changeRowList[lst[i]]);
                    // With FlashInterval 2, an entry stamped at second 10 expires on the first
                    // pass at second 12 or later; with one pass per second, a flash lasts about 2
                    // to 3 seconds.
                    if ((DateTime.Now - cr.Now).TotalSeconds >= FlashInterval)
                    {
                        // The entry is removed before the cell is redrawn, so the last paint uses
                        // the normal colours.
                        cr.FlashColor = gridView.Appearance.Row.BackColor;
                        changeRowList.Remove(lst[i]);
                        if (IsFlashRow)
                            ColorChange(cr.RowHandle);
                        if (IsFlashCell)
                            ColorChange2(cr.RowHandle, cr.Column);
                    }
                }
                // Sets how often expiry is checked.
                Thread.Sleep(1000);
            }
            catch { }
        }

        public void Dispose()
        {
            try
            {
                isStop = true;
                if (are != null)
                {
                    // Set comes before Close so a worker blocked in WaitOne wakes, finishes its
                    // pass and sees isStop.
                    are.Set();
                    are.Close();
                }
            }
            catch { }
        }
    }
}
