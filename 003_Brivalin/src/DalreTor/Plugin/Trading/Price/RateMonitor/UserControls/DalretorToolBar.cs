/*
 * Gives the rate monitor a one-row toolbar with a read-only combo of price categories and three
 * buttons for start all, stop all and cancel all. PriceCategroyDataSource fills the combo in list
 * order, so a selected index maps straight back to a PriceCategroy. Button clicks are passed on as
 * DevExpress ItemClickEventArgs built around matching BarButtonItems, so handlers written for bar
 * items can take them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.UserControls
{
    /// <summary>
    /// 汇率监控工具栏：价格类别选择，全部启动/全部停止/全部取消。
    /// Picking a category raises PriceCategroyChanged with its id (ShortName) and name.
    /// </summary>
    public class DalretorToolBar : XtraUserControl
    {
        public delegate void PriceCategroyChangedDel(string priceCategroyId, string priceCategroyName);
        public event PriceCategroyChangedDel PriceCategroyChanged;

        public event ItemClickEventHandler Start_ItemClick;
        public event ItemClickEventHandler Stop_ItemClick;
        public event ItemClickEventHandler Cancel_ItemClick;

        private LabelControl lbcPriceCategroy = new LabelControl();
        private ComboBoxEdit cbePriceCategroy = new ComboBoxEdit();
        private SimpleButton btnStartAll = new SimpleButton();
        private SimpleButton btnStopAll = new SimpleButton();
        private SimpleButton btnCancelAll = new SimpleButton();
        /// <summary>
        /// These bar items are never put on a bar; they only give each button's click event an item
        /// whose caption matches the button text.
        /// </summary>
        private BarButtonItem bbiStartAll = new BarButtonItem();
        private BarButtonItem bbiStopAll = new BarButtonItem();
        private BarButtonItem bbiCancelAll = new BarButtonItem();
        private IList<PriceCategroy> priceCategroys = new List<PriceCategroy>();

        public DalretorToolBar()
        {
            lbcPriceCategroy.Text = "价格类别";
            lbcPriceCategroy.SetBounds(6, 8, 60, 14);
            cbePriceCategroy.SetBounds(70, 4, 160, 20);
            // Text editing is off, so the value can only be one of the list items, and the
            // selected index stays aligned with priceCategroys.
            cbePriceCategroy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            btnStartAll.Text = bbiStartAll.Caption = "全部启动";
            btnStopAll.Text = bbiStopAll.Caption = "全部停止";
            btnCancelAll.Text = bbiCancelAll.Caption = "全部取消";
            btnStartAll.SetBounds(240, 3, 80, 23);
            btnStopAll.SetBounds(326, 3, 80, 23);
            btnCancelAll.SetBounds(412, 3, 80, 23);
            Controls.AddRange(new Control[] { lbcPriceCategroy, cbePriceCategroy, btnStartAll, btnStopAll, btnCancelAll });
            Height = 30;

            cbePriceCategroy.SelectedIndexChanged += (s, e) =>
            {
                int i = cbePriceCategroy.SelectedIndex;
                // Skips the -1 index the combo reports when nothing is selected, an index past the
                // end of the list, and the case of no subscriber.
                if (i < 0 || i >= priceCategroys.Count || PriceCategroyChanged == null) return;
                PriceCategroyChanged(priceCategroys[i].ShortName, priceCategroys[i].Name);
            };
            btnStartAll.Click += (s, e) => Raise(Start_ItemClick, bbiStartAll);
            btnStopAll.Click += (s, e) => Raise(Stop_ItemClick, bbiStopAll);
            btnCancelAll.Click += (s, e) => Raise(Cancel_ItemClick, bbiCancelAll);
        }

        private void Raise(ItemClickEventHandler handler, BarItem item)
        {
            // With no subscriber the click is dropped.
            if (handler != null) handler(this, new ItemClickEventArgs(item, null));
        }

        /// <summary>
        /// 价格类别列表；the first one is picked when the list is set.
        /// </summary>
        public IList<PriceCategroy> PriceCategroyDataSource
        {
            get { return priceCategroys; }
            set
            {
                // A null list becomes an empty one, so the count checks here and in the selection
                // handler never meet null. The field is replaced before the items are rebuilt, so
                // selection events raised during the rebuild already index the new list.
                priceCategroys = value ?? new List<PriceCategroy>();
                cbePriceCategroy.Properties.Items.Clear();
                foreach (PriceCategroy pc in priceCategroys)
                    cbePriceCategroy.Properties.Items.Add(pc.Name);
                // Picking the first item goes through SelectedIndexChanged, so subscribers hear of
                // the first category when the index changes; an empty list raises no
                // PriceCategroyChanged.
                if (priceCategroys.Count > 0) cbePriceCategroy.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// These six properties only forward to each button's Enabled or Visible and keep no state
        /// of their own.
        /// </summary>
        public bool EnableStartAll { get { return btnStartAll.Enabled; } set { btnStartAll.Enabled = value; } }
        public bool EnableStopAll { get { return btnStopAll.Enabled; } set { btnStopAll.Enabled = value; } }
        public bool EnableCancelAll { get { return btnCancelAll.Enabled; } set { btnCancelAll.Enabled = value; } }
        public bool VisableStartAll { get { return btnStartAll.Visible; } set { btnStartAll.Visible = value; } }
        public bool VisableStopAll { get { return btnStopAll.Visible; } set { btnStopAll.Visible = value; } }
        public bool VisableCancelAll { get { return btnCancelAll.Visible; } set { btnCancelAll.Visible = value; } }
    }
}
