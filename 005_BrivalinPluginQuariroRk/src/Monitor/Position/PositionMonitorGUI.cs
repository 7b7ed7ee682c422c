/*
 * Shows live position rows in a grid and keeps them in step with server pushes. On grid load, the
 * initial list is fetched on a pool thread and swapped in on the UI thread, then the service
 * subscription starts and a one-shot 3-second timer is armed. Each push replaces the row with the
 * same id, or drops it when its action is "D". It also clears the IsNew flag on the other rows,
 * re-sorts by id and rebinds the grid. The timer clears all IsNew flags once pushes stop, and Stop
 * disposes the timer and unsubscribes.
 */
using Brivalin.Common;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Rk.Monitor.Position
{
    public partial class PositionMonitorGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        /// <summary>
        /// 持仓表格数据
        /// </summary>
        private List<Ats.Model.Position.PositionMonitorEntity> datas = new List<Ats.Model.Position.PositionMonitorEntity>();

        /// <summary>
        /// 服务端
        /// </summary>
        public IPositionMonitorBLLService IPositionMonitorBLLService { get; set; }

        /// <summary>
        /// 定时刷新显示数据
        /// </summary>
        System.Timers.Timer timer = new System.Timers.Timer(3000);

        public PositionMonitorGUI()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.IPositionMonitorBLLService = new PositionMonitorBLLService();
            this.IPositionMonitorBLLService.OnBLLData += OnBLLData;
            // Because the timer fires once per arming, timer_Elapsed runs only after 3 seconds
            // pass with no push. OnBLLData re-arms it; timer_Elapsed does not.
            timer.AutoReset = false;//false:只循环一次
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;//前ID聚焦带框体
            timer.Elapsed += timer_Elapsed;
            // Elapsed is marshalled onto this control's thread, so timer_Elapsed changes datas on
            // the UI thread just as the push handler does.
            timer.SynchronizingObject = this;
        }

        /// <summary>
        /// 定时循环取当前数据渲染
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Ends the red-text highlight of the most recently pushed rows.
            datas.ForEach(o => o.IsNew = false);

            RefreshDataSource(datas);
        }

        private void PositionMonitorGUI_Load(object sender, EventArgs e)
        {
            // Subscribing right after queuing the request means pushes can reach OnBLLData before
            // the initial list arrives.
            InitDataSource();
            SubscribeRealTimeData();
            timer.Enabled = true;
        }

        /// <summary>
        /// 发送订阅
        /// </summary>
        private void SubscribeRealTimeData()
        {
            this.IPositionMonitorBLLService.Subscribe();
        }

        /// <summary>
        /// BIP推来的订阅数据
        /// </summary>
        /// <param name="obj">订阅数据</param>
        public void OnBLLData(object obj)
        {
            // Pushes are applied on the UI thread so datas is only changed there. Invoke blocks
            // the pushing thread until the update finishes.
            if (InvokeRequired)
            {
                Invoke(new Action<object>(OnBLLData), new object[] { obj });
                return;
            }
            // Disabling the timer here and re-enabling it at the end restarts the 3-second
            // countdown from this push.
            timer.Enabled = false;
            // obj is expected to be a PositionMonitorEntity with a non-null id, because the lookup
            // dereferences both.
            Ats.Model.Position.PositionMonitorEntity entity = obj as Ats.Model.Position.PositionMonitorEntity;
            Ats.Model.Position.PositionMonitorEntity old = datas.Find(o => o.id.Equals(entity.id));
            if (old != null)
                datas.Remove(old);
            datas.ForEach(o => o.IsNew = false);
            // Any action other than "D" upserts: an update for id 7 removes the old row and
            // appends the new one, while "D" for id 7 only removes it.
            if (!"D".Equals(entity.action))
                datas.Add(entity);
            //刷新布局
            RefreshDataSource(datas);
            timer.Enabled = true;
        }

        /// <summary>
        /// 初始数据
        /// </summary>
        void InitDataSource()
        {
            // The request runs on a pool thread so the control can finish loading while the server
            // answers.
            ThreadPool.QueueUserWorkItem(o =>
                {
                    //从服务端取到最开始的数据
                    List<Ats.Model.Position.PositionMonitorEntity> initial = IPositionMonitorBLLService.RequestInitialData();
                    // The list is swapped in on the UI thread, where pushes change it.
                    Invoke(new Action(() =>
                    {
                        // Replaces the list object, so rows pushed before this runs are dropped
                        // from the grid.
                        datas = initial;
                        datas.ForEach(obj => obj.IsNew = false);
                        //刷新布局
                        RefreshDataSource(datas);
                    }));
                }
            );
        }




        /// <summary>
        /// 刷新表格
        /// </summary>
        /// <param name="ds">表格数据</param>
        private void RefreshDataSource(List<Ats.Model.Position.PositionMonitorEntity> ds)
        {
            // Pool callbacks arrive off the UI thread. Invoke reruns this method on the
            // UI thread and blocks until it returns.
            if (InvokeRequired)
            {
                Action<List<Ats.Model.Position.PositionMonitorEntity>> m = new Action<List<Ats.Model.Position.PositionMonitorEntity>>(RefreshDataSource);
                Invoke(m, new[] { ds });
            }
            else
            {
                // The list is sorted by id in place.
                ds.Sort(EntityCompare);
                this.gridControl1.DataSource = ds;
                CallCtrlWithThreadSafety.RefreshGridControlDataSource(this.gridControl1, this.gridControl1);
                CallCtrlWithThreadSafety.BestFitColumGridView(this.gridView1, this.gridControl1);
            }
        }

        private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {

            try
            {
                // A row handle with no data row throws into the empty catch, and the row keeps its
                // default colors.
                Ats.Model.Position.PositionMonitorEntity m = (Ats.Model.Position.PositionMonitorEntity)gridView1.GetRow(e.RowHandle);

                // Red background with black text when the absolute open position exceeds the
                // absolute threshold: -1,200,000 against 1,000,000 is highlighted, but 1,000,000
                // against 1,000,000 is not.
                if (Math.Abs(m.currentOpenPosition) > (decimal)Math.Abs(m.minDiffOpenPosition))
                {
                    e.Appearance.BackColor = System.Drawing.Color.Red;
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }

                // Applied after the limit colors, so a new row's red text replaces the black text
                // set above.
                if (m.IsNew)
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch (Exception )
            { 
            
            }
        }


        private int EntityCompare(Ats.Model.Position.PositionMonitorEntity o1, Ats.Model.Position.PositionMonitorEntity o2)
        {
            // Ascending by id, applied in place by RefreshDataSource before each rebind.
            return o1.id.CompareTo(o2.id);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public override void Stop()
        {
            //释放定时器
            timer.Dispose();
            //解绑
            this.IPositionMonitorBLLService.UnSubScribe();
        }
    }
}
