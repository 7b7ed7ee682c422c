using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.Order.Handler;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Maker
{
    /// <summary>
    /// 响应窗口: one tab per inquiry order (by Gid), holding a MakerPanel around the maker panel whose
    /// SecurityType is the order's, registered with InquiryOrderHandler so its buttons reach the server and
    /// the server's answers reach it. Closing unregisters the tabs and hides the window so it can be reused.
    /// </summary>
    public partial class MakerForm : DevExpress.XtraEditors.XtraForm
    {
        private Dictionary<string, DevExpress.XtraTab.XtraTabPage> dic = new Dictionary<string, DevExpress.XtraTab.XtraTabPage>();
        private DevExpress.XtraTab.XtraTabControl xtcMakerPanel = new DevExpress.XtraTab.XtraTabControl();

        public InquiryOrderHandler InquiryOrderHandler { get; set; }

        public MakerForm()
        {
            xtcMakerPanel.Dock = DockStyle.Fill;
            this.Controls.Add(xtcMakerPanel);
            this.Text = "响应";
            this.Size = new System.Drawing.Size(900, 560);
            this.FormClosing += (s, e) => { e.Cancel = true; Close(); };
        }

        /// <summary>Unregisters every tab's maker, clears the tabs and hides the window.</summary>
        public new void Close()
        {
            foreach (DevExpress.XtraTab.XtraTabPage page in dic.Values)
            {
                InquiryOrderHandler.UnRegisterMaker(page.Controls[0] as IInquiryMaker);
            }
            dic.Clear();
            xtcMakerPanel.TabPages.Clear();
            this.Hide();
        }

        public void AddMakerPanel(IInquiryOrder inquiryOrder)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Action<IInquiryOrder>(AddMakerPanel), inquiryOrder);
                return;
            }
            DevExpress.XtraTab.XtraTabPage page;
            if (!dic.TryGetValue(inquiryOrder.Gid, out page))
            {
                IList<IMakerPanel> panels = SpringHelper.GetObjectsOfType<IMakerPanel>();
                IMakerPanel panel = panels.FirstOrDefault(p => p.SecurityType == inquiryOrder.SecurityType);
                foreach (IMakerPanel p in panels)
                {
                    if (p != panel) ((Control)p).Dispose();
                }
                if (panel == null)
                {
                    MessageBox.Show(this, "没有 " + inquiryOrder.SecurityType + " 的响应页面", "提示");
                    return;
                }
                page = new DevExpress.XtraTab.XtraTabPage();
                page.Text = inquiryOrder.Gid;
                MakerPanel maker = new MakerPanel(panel);
                page.Controls.Add(maker);
                maker.ChangeTitle += str => { if (this.InvokeRequired) this.BeginInvoke(new MethodInvoker(() => page.Text = str)); else page.Text = str; };
                xtcMakerPanel.TabPages.Add(page);
                dic[inquiryOrder.Gid] = page;
            }
            MakerPanel inquiryMaker = (MakerPanel)page.Controls[0];
            inquiryMaker.InquiryOrder = inquiryOrder;
            InquiryOrderHandler.RegisterMaker(inquiryMaker);
            inquiryMaker.OnPickup(inquiryOrder);
            xtcMakerPanel.SelectedTabPage = page;
            this.Show();
            this.Activate();
        }
    }
}
