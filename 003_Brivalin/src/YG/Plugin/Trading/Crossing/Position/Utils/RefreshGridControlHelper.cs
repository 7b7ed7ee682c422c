/*
 * Runs DevExpress grid updates on the grid's UI thread. Each method first skips a grid that is
 * disposed or has no window handle yet. Called from another thread, it queues a call to itself
 * with the same arguments through BeginInvoke and returns at once; on the UI thread it does the
 * work directly. Because BeginInvoke is asynchronous, a cross-thread caller cannot assume the grid
 * has changed when the method returns, and queued calls run in the order they were posted.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.Trading.Crossing.Position.Utils
{
    public class RefreshGridControlHelper
    {
        /// <summary>
        /// delegateBestFit is reused by every single-grid method, not only setBestFit; each
        /// delegate's signature matches the method that re-queues itself through it.
        /// </summary>
        delegate void delegateBestFit(GridControl gc);
        delegate void delegateGridControl(object obj, GridControl gc);
        delegate void delegateRefreshCell(int rowHandler, GridControl gc, IList<GridColumn> columns);
        delegate void delegateRefreshRow(int rowHandler, GridControl gc);
        delegate void delegateRefreshSummary(GridControl gc);
        /// <summary>
        /// MainView is cast to GridView, so a grid whose main view is another kind throws
        /// InvalidCastException here.
        /// </summary>
        public static void refreshGridViewData(GridControl gc)
        {
            // A grid whose handle is not yet created simply ignores the call; nothing is queued
            // for later.
            if (!(gc.IsDisposed) && gc.IsHandleCreated)
            {
                if (gc.InvokeRequired)
                    gc.BeginInvoke(new delegateBestFit(refreshGridViewData), new object[] { gc });
                else
                    ((GridView)gc.MainView).RefreshData();
            }
        }
        public static void refreshGridControlData(GridControl gc)
        {
            if (!(gc.IsDisposed) && gc.IsHandleCreated)
            {
                if (gc.InvokeRequired)
                    gc.BeginInvoke(new delegateBestFit(refreshGridControlData), new object[] { gc });
                else
                    gc.RefreshDataSource();
            }
        }
        public static void setBestFit(GridControl gc)
        {
            if (!(gc.IsDisposed) && gc.IsHandleCreated)
            {
                if (gc.InvokeRequired)
                    gc.BeginInvoke(new delegateBestFit(setBestFit), new object[] { gc });
                else
                    ((GridView)gc.MainView).BestFitColumns();
            }
        }
        /// <summary>
        /// Replaces the bound object and then asks the grid to re-read it, both in one step on the
        /// UI thread.
        /// </summary>
        public static void setDataSource(object obj, GridControl gridControl)
        {
            if (!(gridControl.IsDisposed) && gridControl.IsHandleCreated)
            {
                if (gridControl.InvokeRequired)
                {
                    gridControl.BeginInvoke(new delegateGridControl(setDataSource), new object[] { obj, gridControl });
                }
                else
                {
                    gridControl.DataSource = obj;
                    gridControl.RefreshDataSource();
                }
            }
        }
        /// <summary>
        /// rowHandler is a grid row handle; each listed column of that row is redrawn, and an empty
        /// list does nothing.
        /// </summary>
        public static void refreshRowCell(int rowHandler, GridControl gridControl, IList<GridColumn> columns)
        {
            if (!gridControl.IsDisposed && gridControl.IsHandleCreated)
            {
                if (gridControl.InvokeRequired)
                {
                    gridControl.BeginInvoke(new delegateRefreshCell(refreshRowCell), new object[] { rowHandler, gridControl, columns });
                }
                else
                {
                    foreach (GridColumn column in columns)
                    {
                        ((GridView)gridControl.MainView).RefreshRowCell(rowHandler, column);
                    }
                }
            }
        }
        /// <summary>
        /// Redraws the whole row rather than chosen cells; the as-cast yields null for a
        /// non-GridView main view, which then fails with NullReferenceException.
        /// </summary>
        public static void refreshRow(int rowHandler, GridControl gridControl)
        {
            if (!gridControl.IsDisposed && gridControl.IsHandleCreated)
            {
                if (gridControl.InvokeRequired)
                {
                    gridControl.BeginInvoke(new delegateRefreshRow(refreshRow), new object[] { rowHandler, gridControl });
                }
                else
                {
                    (gridControl.MainView as GridView).RefreshRow(rowHandler);
                }
            }
        }

        /// <summary>
        /// 更新Summary
        /// </summary>
        /// <param name="gridControl"></param>
        public static void refreshSummary(GridControl gridControl)
        {
            // Recomputes the view's summary values on the UI thread, under the same disposed and
            // handle checks as the other methods.
            if (!gridControl.IsDisposed && gridControl.IsHandleCreated)
            {
                if (gridControl.InvokeRequired)
                {
                    gridControl.BeginInvoke(new delegateRefreshSummary(refreshSummary), new object[] { gridControl });
                }
                else
                {
                    (gridControl.MainView as GridView).UpdateSummary();
                }
            }
        }
    }
}
