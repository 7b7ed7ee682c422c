/*
 * Shows one tile per rate set in a grid of at most three columns, with each tile a SpotRatePanel.
 * RegisterRateTables clears the old tiles, builds new ones and lays them out. The layout is done
 * by InitRowColumNumber, which picks the grid shape, and then InitRateTable, which sizes and
 * places each tile. Resizing the control repeats those two steps. The Account, RateSet and
 * OneClick setters push their value to the current tiles, and new tiles copy the values when they
 * are built. Clear ends and disposes all tiles, and it also runs when the group itself is
 * disposed.
 */
using Brivalin.Model;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.ControlParts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.UserControls
{
    /// <summary>
    /// Spot汇率视图控件
    /// </summary>
    public partial class SpotRatePanelGroup : DevExpress.XtraEditors.XtraUserControl
    {

        private String rateType = "";//即期 or 现汇
        /// <summary>
        /// Null after Clear or before the first registration, and SpotRatePanelGroup_SizeChanged
        /// checks this to skip layout.
        /// </summary>
        private BlenderRateset[] pairValues = null;//当前控制器需要显示的数据


        /// <summary>
        /// Kept in the same order as pairValues, because InitRateTable reads tile i for position i.
        /// </summary>
        private List<SpotRatePanel> ratePanels = null;

        private String account;
        /// <summary>
        /// 是否一键交易
        /// </summary>
        public Boolean OneClick
        {
            // The new value is pushed to every tile that currently exists. Tiles created later get
            // it when they are built.
            set
            {
                oneClick = value;
                foreach (var rateitem in ratePanels)
                {
                    rateitem.OneClick=value;
                }
            }
            get { return oneClick; }
        }
        /// <summary>
        /// 用户切换监听
        /// </summary>
        public String Account
        {
            // Like OneClick, this reaches only the tiles that exist now, and tiles built later
            // copy it in RegisterRateTables.
            set
            {
                account = value;
                foreach (var rateitem in ratePanels)
                {
                    rateitem.Account = value;
                }

            }
            get
            {
                return account;
            }
        }

        private String rateSet;
        /// <summary>
        /// Rate Type 监听
        /// </summary>
        public String RateSet
        {
            set
            {
                rateSet = value;
                foreach (var rateitem in ratePanels)
                {
                    rateitem.RateSet = value;
                }
            }
            get
            {
                return rateSet;
            }
        }

        /// <summary>
        /// Passed as the source tag on the Info log lines.
        /// </summary>
        private String moduleName = "SpotRatePannelGroup";



        /// <summary>
        /// 行的长度
        /// </summary>
        private Int32 tableRowNumber = 0;
        /// <summary>
        /// Overwritten by InitRowColumNumber on every layout and reset to 0 by Clear.
        /// </summary>
        public Int32 TableRowNumber
        {
            get { return tableRowNumber; }
            set { tableRowNumber = value; }
        }
        /// <summary>
        /// 列的长度
        /// </summary>
        private Int32 tableColumMumber = 0;
        public Int32 TableColumMumber
        {
            get { return tableColumMumber; }
            set { tableColumMumber = value; }
        }
        /// <summary>
        /// 需要判断是否是1键交易账号(是否支持多次下单)
        /// </summary>
        private Boolean oneClick = false;

        #region Constructors

        /// <summary>
        /// 即期对应的构造函数
        /// </summary>
        public SpotRatePanelGroup()
            : base()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;
            // Created here so the property setters can loop over it before any tiles exist.
            ratePanels = new List<SpotRatePanel>();
            this.SizeChanged += SpotRatePanelGroup_SizeChanged;
            this.Disposed += SpotRatePanelGroup_Disposed;
        }

        /// <summary>
        /// Ends and disposes the tiles together with the group.
        /// </summary>
        void SpotRatePanelGroup_Disposed(object sender, EventArgs e)
        {
            Clear();
        }
        /// <summary>
        /// 监听本控件大小发生变化的事件，重新计算每个汇率控件应该摆放的位置 & 大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SpotRatePanelGroup_SizeChanged(object sender, EventArgs e)
        {
            // Nothing is laid out until a non-empty set has been registered.
            if (pairValues != null && pairValues.Length > 0)
            {
               
              
                InitRowColumNumber(pairValues.Length);
                InitRateTable(pairValues.Length);
            }
        }

        /// <summary>
        /// 计算并分配展示币种对汇率的区域大小
        /// </summary>
        /// <param name="number">当前页签下面需要显示即期汇率的总数量</param>
        private void InitRateTable(int number)
        {
            try
            {

                // Each column gets an equal share of the width less 2 px, and height keeps the
                // MinHeight:MinWidth ratio (multiplied before dividing in integers). For example,
                // Width 600 with 3 columns gives a width of 198.
                int width = (this.Width / (tableColumMumber)) - 2;
                int height = width * (RateEnvDef.SpotRatePanel_MinHeight) / (RateEnvDef.SpotRatePanel_MinWidth);
                width = width < RateEnvDef.SpotRatePanel_MinWidth ? RateEnvDef.SpotRatePanel_MinWidth + 2 : width;
                height = height < RateEnvDef.SpotRatePanel_MinHeight ? RateEnvDef.SpotRatePanel_MinHeight + 2 : height;  // 高度也不允许小于最小高度

                // The cap can push height below the minimum set just above, so the whole grid fits
                // vertically.
                if (height * tableRowNumber > this.Height)//  表格高度不能超过容器高度;
                {
                    height = this.Height / tableRowNumber;
                }
                height--;

                int row = 0;//用于保存当前是第几行
                int column = 0;//保存当前是第几列
                for (int i = 0; i < number; i++)
                {
                    // Fills row by row: with 5 tiles in 3 columns, tiles 0–2 go in row 0 and tiles
                    // 3–4 in row 1.
                    if (column == tableColumMumber)
                    {
                        column = 0;
                        row++;
                    }
                    SpotRatePanel currentPanel = ratePanels[i];
                    currentPanel.Position = new Position(column, row, width, height);
                    // The 1 px offset and the size cut of 2 leave a 1 px gap around each tile
                    // inside its cell.
                    currentPanel.Location = new Point(column * width + 1, row * height + 1);
                    currentPanel.Size = new Size(width - 2, height - 2);
                    currentPanel.Visible = true;
                    column++;

                }

            }
            catch (Exception ex)
            {
                DalretorLogHelper.Error(ex);
            }
        }
        /// <summary>
        /// 屏幕上一页最多显示 3列
        /// </summary>
        /// <param name="sizeLength"></param>
        private void InitRowColumNumber(int sizeLength)
        {
          
            // Counts how many minimum-width tiles fit across, and any count of 4 or more is capped
            // to 3.
            int tempCoulm = this.Width / RateEnvDef.SpotRatePanel_MinWidth;
            if (tempCoulm >= 4)
            {
                tempCoulm = 3;
            }
            tempCoulm = sizeLength > tempCoulm ? tempCoulm : sizeLength;
            // Reaches zero when the control is narrower than MinWidth or there are no items, and
            // is forced to at least 1 so the division below cannot fail.
            tempCoulm = tempCoulm == 0 ? 1 : tempCoulm;
            // Ceiling division: 7 items in 3 columns gives 7/3 = 2, plus 1 for the remainder, so 3
            // rows.
            int tempRow = sizeLength / tempCoulm + (sizeLength % tempCoulm > 0 ? 1 : 0);
            tableRowNumber = tempRow;
            tableColumMumber = tempCoulm;

            // Four items would lay out as 3 + 1, so the grid becomes 2×2 instead, and the row
            // count stays 2.
            if (sizeLength==4)
            {
                if (tableColumMumber == 3 && tableRowNumber == 2)
                {
                    tableColumMumber = 2;
                }
            }
        }


        #endregion
        /// <summary>
        /// 注册页签点击监听事件 首先进来 
        /// </summary>
        /// <param name="type"></param>
        /// <param name="values"></param>
        public void RegisterRateTables(String type, BlenderRateset[] values)
        {
            try
            {
                DalretorLogHelper.Info(string.Format("初始化 {0}\"Spot Rate Panel\" Begin", type), moduleName);
                // An empty array returns before Clear, so the earlier tiles stay shown. A null
                // array throws, and the catch below logs it.
                if (values.Length <= 0)
                {
                    return;
                }
                // Disposes the previous tiles and resets pairValues and the grid size before the
                // new set is stored.
                this.Clear();

                //参数保存
                this.rateType = type;
                this.pairValues = values;


                //遍历所有need show的产品
                foreach (var item in values)
                {
                    // Each tile gets the symbol and the group id found in
                    // RatePanelStaticData.instrGrpNmDic under the item's OfrGrpgId, with a zero
                    // position until layout.
                    SpotRatePanel SpotRatePanel = new SpotRatePanel(item.Symbol, RatePanelStaticData.instrGrpNmDic[item.OfrGrpgId].OfrGrpgId, new Position(0, 0, 0, 0));
                    // The current RateSet, Account and OneClick are copied into each new tile.
                    SpotRatePanel.RateSet = this.RateSet;
                    SpotRatePanel.Account = this.Account;
                    SpotRatePanel.OneClick = this.OneClick;
                    SpotRatePanel.Dock = DockStyle.None;
                    // The tile is in Controls and in ratePanels before initData runs.
                    AddPannel(SpotRatePanel);
                    ratePanels.Add(SpotRatePanel);
                    SpotRatePanel.initData();
                }

                //重新计算模块大小和位置
                DalretorLogHelper.Info(string.Format("计算并分配{0}\"Spot Rate Panel\"位置 Begin", type), moduleName);

                // The grid shape must be set before InitRateTable, which divides by the column and
                // row counts.
                InitRowColumNumber(pairValues.Length);
                InitRateTable(pairValues.Length);

                DalretorLogHelper.Info(string.Format("计算并分配{0}\"Spot Rate Panel\"位置 End", type), moduleName);
                DalretorLogHelper.Info(string.Format("初始化{0}\"Spot Rate Panel\" End", type), moduleName);
            }
            catch (Exception ex)
            {
                DalretorLogHelper.Error(ex);
            }
        }
        /// <summary>
        /// 添加到界面里面
        /// </summary>
        /// <param name="rt"></param>
        private void AddPannel(Control rt)
        {
            // Off the UI thread, Invoke runs this method again on the UI thread and waits. That
            // second call takes the else branch.
            if (this.InvokeRequired)
            {
                Action<Control> op = AddPannel;
                this.Invoke(op, rt);
            }
            else
            {
                this.Controls.Add(rt);
            }
        }
        /// <summary>
        /// 清除当前页签下面的Rate Table
        /// </summary>
        public void Clear()
        {
            try
            {
                foreach (var item in ratePanels)
                {
                    // Each tile is ended before it is disposed.
                    item.End();
                    item.Dispose();
                }
                ratePanels.Clear();
                // Removes every child control, not only the tiles in ratePanels.
                Controls.Clear();

                rateType = "";
                // With pairValues null, resizing no longer lays anything out until the next
                // RegisterRateTables.
                pairValues = null;
                this.TableColumMumber = 0;
                this.TableRowNumber = 0;
            }
            catch (Exception ex)
            {
                DalretorLogHelper.Error(ex);
            }
        }

    }
}
