/*
 * Holds the in-place editors, grid accessors, solve-target state and bar items for a banded
 * pricing grid used in option combination calculation, as one part of a partial class over
 * BasePricingUI. The grid control and banded view are not stored here but read through to the base
 * class. Setting CustomerType updates the direction combo first. Only when the table dt exists and
 * has rows does it refresh direction, column editors, price and premium, then redraw the grid and
 * pass getPayoffPo() to any UIValueChanged subscriber.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using Ats.Foundation;
using Ats.Model;
using Brivalin.Plugin;
using DevExpress.Utils;
using DevExpress.XtraLayout;

using DevExpress.XtraBars;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// 自定义现汇UI(用于期权组合计算)
    /// </summary>
    public partial class CombinedUI : BasePricingUI
    {
        #region 错误消息字段
        /// <summary>
        /// 错误消息
        /// </summary>
        private Dictionary<string, List<string>> dicNames;
        #endregion
        #region
        /// <summary>
        /// Repository editors that grid columns can use for in-place editing: ricobData is a date
        /// editor, riTime a time editor, riBtnRefresh a button editor and riteNotional a text
        /// editor, and all the rest are combo boxes.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobSide;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobCallPut;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobType;
        DevExpress.XtraEditors.Repository.RepositoryItemDateEdit ricobData;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobPair;
        DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riBtnRefresh;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobCurrency;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobPrice;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobPremium;
        DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit riTime;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobFullMid;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobTenors;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobDirect;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobEuropean;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobVolSurface;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobStrikeType;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteNotional;
        DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricobDeltaType;


        /// <summary>
        /// Read-only alias for the base class grid, so code here can use this name while the
        /// control itself stays owned by BasePricingUI.
        /// </summary>
        DevExpress.XtraGrid.GridControl gridControl1
        {
            get
            {
                return base.GridCongrol;
            }
        }
        /// <summary>
        /// Both accessors go straight to the base class, so assigning a view here replaces the
        /// base's BandedGridView.
        /// </summary>
        public DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1
        {
            get
            {
                return base.BandedGridView;
            }
            set
            {
                base.BandedGridView = value;
            }
        }

        /// <summary>
        /// Backing field for SolveTarge; writing it directly skips the grid refresh that the
        /// property setter performs.
        /// </summary>
        private string solveTarge;
        /// <summary>
        /// 客户盘口类型
        /// </summary>
        public override string CustomerType
        {
            get
            {
                return customerType;
            }
            set
            {
                customerType = value;
                // The direction combo is updated before the empty-data check, so it follows the
                // customer type even when the grid has no rows yet.
                setComboxDirection(customerType);
                // With no table, or an empty one, the setter returns here without recomputing rows
                // or raising UIValueChanged.
                if (dt == null)
                    return;
                else if (dt.Rows.Count == 0)
                    return;
                setDirection();
                ChanagedColumnEdit();
                setPrice("");
                setPremium("");
                // Redraws the grid after the row values above change, then notifies subscribers;
                // the null check avoids invoking an event that has no handlers.
                gridControl1.RefreshDataSource();
                if (UIValueChanged != null)
                    UIValueChanged(getPayoffPo());
            }
        }
        /// <summary>
        /// 求解目标
        /// </summary>
        private string SolveTarge
        {
            get { return solveTarge; }
            // Each assignment refreshes the grid data source, even when the value is unchanged.
            set { solveTarge = value; gridControl1.RefreshDataSource(); }
        }

        DevExpress.XtraEditors.ComboBoxEdit cobSolveTarget { get { return base.SolveTarget; } }

        /// <summary>
        /// Context menu and bar items; the four dock controls are the bar manager's edge
        /// containers.
        /// </summary>
        DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarManager barManager1;
        private BarButtonItem btnadd;
        private BarButtonItem btndel;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private GridBand selectGridBand;
        #endregion
    }
}
