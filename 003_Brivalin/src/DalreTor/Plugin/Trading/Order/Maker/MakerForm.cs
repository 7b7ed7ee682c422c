using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Maker
{
    /// <summary>
    /// 响应窗口: one tab per inquiry order (by Gid), holding the maker panel whose SecurityType
    /// is the order's. Closing hides the window so it can be reused.
    /// </summary>
    public partial class MakerForm : DevExpress.XtraEditors.XtraForm
    {
        private Dictionary<string, DevExpress.XtraTab.XtraTabPage> dic = new Dictionary<string, DevExpress.XtraTab.XtraTabPage>();
        private DevExpress.XtraTab.XtraTabControl xtcMakerPanel = new DevExpress.XtraTab.XtraTabControl();

        public MakerForm()
        {
            xtcMakerPanel.Dock = DockStyle.Fill;
            this.Controls.Add(xtcMakerPanel);
            this.Text = "响应";
            this.FormClosing += (s, e) => { e.Cancel = true; this.Hide(); };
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
                Control control = (Control)panel;
                control.Dock = DockStyle.Fill;
                page.Controls.Add(control);
                panel.ChangeTitle += str => { if (this.InvokeRequired) this.BeginInvoke(new MethodInvoker(() => page.Text = str)); else page.Text = str; };
                xtcMakerPanel.TabPages.Add(page);
                dic[inquiryOrder.Gid] = page;
            }
            ((IMakerPanel)page.Controls[0]).InquiryOrder = inquiryOrder;
            xtcMakerPanel.SelectedTabPage = page;
            this.Show();
            this.Activate();
        }
    }
}
