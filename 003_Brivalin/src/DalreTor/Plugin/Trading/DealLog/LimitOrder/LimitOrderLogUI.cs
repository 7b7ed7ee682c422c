/*
 * Lists limit orders in a grid with five fixed columns. On Load, Init adds every order that
 * ILimitOrderBLLService returns for an empty Condition, binds the list, and subscribes to
 * DealLogLimitOrderHandler. Orders pushed by the handler are inserted at the top on the UI thread,
 * and the subscription is removed on Dispose.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Ats.Foundation.Condition;
using Brivalin.DalreTor.Plugin.Trading.Order;
using Brivalin.DalreTor.Plugin.Trading.Order.LimitOrder;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.LimitOrder
{
    /// <summary>
    /// 限价单查询: the limit orders ILimitOrderBLLService lists, the ones DealLogLimitOrderHandler hands on put on top.
    /// </summary>
    public class LimitOrderLogUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        public ILimitOrderBLLService ILimitOrderBLLService { get; set; }
        public DealLogLimitOrderHandler DealLogLimitOrderHandler { get; set; }

        private GridControl gridControl1 = new GridControl();
        private GridView gridView1 = new GridView();
        private BindingList<ILimitOrder> orders = new BindingList<ILimitOrder>();

        public LimitOrderLogUI()
        {
            gridControl1.MainView = gridView1;
            gridControl1.Dock = DockStyle.Fill;
            gridView1.OptionsBehavior.Editable = false;
            // Each pair is a bound field name and its caption; the visible order follows the
            // array.
            string[][] columns = { new[] { "OrderId", "订单号" }, new[] { "Symbol", "货币对" }, new[] { "MDGroup", "报价组" }, new[] { "Action", "状态" }, new[] { "Flag", "有效" } };
            for (int i = 0; i < columns.Length; i++)
            {
                gridView1.Columns.Add(new GridColumn { FieldName = columns[i][0], Caption = columns[i][1], Visible = true, VisibleIndex = i });
            }
            Controls.Add(gridControl1);
            Load += (s, e) => Init();
            Disposed += (s, e) => { if (DealLogLimitOrderHandler != null) DealLogLimitOrderHandler.OnOrderDel -= OnOrder; };
        }

        private void Init()
        {
            if (ILimitOrderBLLService != null)
            {
                // An empty Condition adds no filter here, so the grid shows whatever the service
                // returns for it.
                foreach (ILimitOrder order in ILimitOrderBLLService.GetLimitOrder(new Condition()))
                {
                    orders.Add(order);
                }
            }
            // The binding and subscription happen even without the service, so pushed orders still
            // appear.
            gridControl1.DataSource = orders;
            if (DealLogLimitOrderHandler != null) DealLogLimitOrderHandler.OnOrderDel += OnOrder;
        }

        private void OnOrder(IOrder order)
        {
            if (InvokeRequired) { BeginInvoke(new OnOrderDel(OnOrder), order); return; }
            // The pushed order must be an ILimitOrder, because the cast throws otherwise; new
            // orders go above the loaded ones.
            orders.Insert(0, (ILimitOrder)order);
        }
    }
}
