using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// Members of the pricing sheet the combined sheet (CombinedUI) uses: its Publish button beside Save, and the short forms it
    /// calls the recalculations in (the other sheets pass the same defaults: no currency, amounts recalculated and summed, no value).
    /// </summary>
    public partial class BasePricingUI
    {
        private SimpleButton btnPublish;

        /// <summary>发布: hidden until a sheet shows it, next to Save As in the button row.</summary>
        public virtual SimpleButton Publish
        {
            get
            {
                if (btnPublish == null)
                {
                    btnPublish = new SimpleButton();
                    btnPublish.Name = "btnPublish";
                    btnPublish.Text = "Publish";
                    btnPublish.Dock = DockStyle.Fill;
                    btnPublish.Visible = false;
                    LayoutPanel.ColumnCount++;
                    LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
                    LayoutPanel.Controls.Add(btnPublish, LayoutPanel.ColumnCount - 1, 0);
                }
                return btnPublish;
            }
        }

        public void setPrice() { setPrice(""); }

        public void setPremium() { setPremium(""); }

        public void setAllDeltaAmountByDeltaAndNotional() { setAllDeltaAmountByDeltaAndNotional(true); }

        public void setDeltaAmountByDeltaAndNotional(int bandIndex) { setDeltaAmountByDeltaAndNotional(bandIndex, true); }

        public void setDeltaByDeltaAmountAndNotional(int bandIndex) { setDeltaByDeltaAmountAndNotional(bandIndex, true); }

        public void setStrike(int i) { setStrike(i, null); }
    }
}
