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
    /// SecurityType is the order's (the first defined; for a hedge of a held deal the dealer may pick a forced hedge),
    /// registered with InquiryOrderHandler so its buttons reach the server and the server's answers reach it. Closing unregisters the tabs and hides the window so it can be reused.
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
            bool isNew = !dic.TryGetValue(inquiryOrder.Gid, out page);
            if (isNew)
            {
                // only the panels that answer the order are made: a made panel stays in the theme's static events for good
                List<string> ids = SpringHelper.GetObjectNamesForType<IMakerPanel>().Where(id => Answers(SpringHelper.GetObjectType(id), inquiryOrder)).ToList();
                // a new request goes to the first panel defined for it; a hedge of a held deal may be forced: the dealer picks
                if (string.IsNullOrEmpty(inquiryOrder.FatherExecId)) ids = ids.Take(1).ToList();
                List<IMakerPanel> choices = ids.Select(id => SpringHelper.GetObject<IMakerPanel>(id)).ToList();
                if (choices.Count == 0)
                {
                    MessageBox.Show(this, "没有 " + inquiryOrder.SecurityType + " 的响应页面", "提示");
                    return;
                }
                page = new DevExpress.XtraTab.XtraTabPage();
                page.Text = inquiryOrder.Gid;
                page.Controls.Add(NewMaker(page, choices[0]));
                if (choices.Count > 1) page.Controls.Add(Chooser(page, choices));
            }
            // the order as picked up, for the panel the dealer may pick instead
            if (page.Controls.Count > 1) page.Tag = BaseInquiryOrder.DeepCopy(inquiryOrder);
            ShowOrder((MakerPanel)page.Controls[0], inquiryOrder);
            // a new page is shown once its panel holds the order (the panel's Load reads it)
            if (isNew)
            {
                xtcMakerPanel.TabPages.Add(page);
                dic[inquiryOrder.Gid] = page;
            }
            xtcMakerPanel.SelectedTabPage = page;
            this.Show();
            this.Activate();
        }

        /// <summary>
        /// A panel answers the orders of its SecurityType, but the forced spot/forward hedge panels read a held deal
        /// (FatherExecId): they answer the hedge of a held forward (FXFWDHedge, traded as FXSPOT/FXFWD, their SecurityType),
        /// not a new spot/forward request.
        /// Told from the panel's class before any panel is made: its SecurityType is fixed for the class, read from an instance
        /// whose constructor has not run (no controls made, no events joined).
        /// </summary>
        private static bool Answers(System.Type panelType, IInquiryOrder order)
        {
            if (typeof(Brivalin.YG.Plugin.Trading.FX.Force.ForceSpotHedgeUI).IsAssignableFrom(panelType) || typeof(Brivalin.YG.Plugin.Trading.FX.Force.ForceSpotHedgeUI1).IsAssignableFrom(panelType))
                return order.SecurityType == FX.FXType.FwdHedge && !string.IsNullOrEmpty(order.FatherExecId);
            IMakerPanel unmade = (IMakerPanel)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(panelType);
            // never finalized: a control's Dispose would read what its constructor sets
            System.GC.SuppressFinalize(unmade);
            return unmade.SecurityType == order.SecurityType;
        }

        private MakerPanel NewMaker(DevExpress.XtraTab.XtraTabPage page, IMakerPanel panel)
        {
            MakerPanel maker = new MakerPanel(panel);
            maker.ChangeTitle += str => { if (this.InvokeRequired) this.BeginInvoke(new MethodInvoker(() => page.Text = str)); else page.Text = str; };
            return maker;
        }

        private void ShowOrder(MakerPanel inquiryMaker, IInquiryOrder inquiryOrder)
        {
            inquiryMaker.InquiryOrder = inquiryOrder;
            InquiryOrderHandler.RegisterMaker(inquiryMaker);
            inquiryMaker.OnPickup(inquiryOrder);
        }

        /// <summary>
        /// An order more than one panel answers (a hedge of a held deal: the dealer's price, or the forced hedge that deals it
        /// at once): the dealer picks the panel; the tab then holds it, given the order as it was picked up (the page's Tag).
        /// </summary>
        private Control Chooser(DevExpress.XtraTab.XtraTabPage page, IList<IMakerPanel> choices)
        {
            ComboBox box = new ComboBox();
            box.Dock = DockStyle.Top;
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (IMakerPanel p in choices) box.Items.Add(p.GetType().Name);
            box.SelectedIndex = 0;
            box.SelectedIndexChanged += delegate
            {
                MakerPanel old = (MakerPanel)page.Controls[0];
                if (old.Ended)
                {
                    // the request ended on the panel shown: it stays
                    box.Enabled = false;
                    box.SelectedIndex = choices.IndexOf(old.Panel);
                    return;
                }
                InquiryOrderHandler.UnRegisterMaker(old);
                page.Controls.Remove(old);
                MakerPanel maker = NewMaker(page, choices[box.SelectedIndex]);
                page.Controls.Add(maker);
                page.Controls.SetChildIndex(maker, 0);
                ShowOrder(maker, BaseInquiryOrder.DeepCopy((IInquiryOrder)page.Tag));
            };
            return box;
        }
    }
}
