/*
 * Wraps the control that SpringHelper returns for the name "PostingAdjUI" in a fixed-size window
 * and lets it fill the whole client area.
 */
using System.Drawing;
using System.Windows.Forms;
using Brivalin.Common.Core;
using DevExpress.XtraEditors;

namespace Brivalin.YG.Plugin.Settlement.base_q
{
    /// <summary>
    /// 资金调整工具：在结算过程中打开资金调整界面（PostingAdjUI）
    /// </summary>
    public class PostingUI : XtraForm
    {
        public PostingUI()
        {
            this.Text = "资金调整工具";
            this.ClientSize = new Size(760, 500);
            this.StartPosition = FormStartPosition.CenterScreen;
            // The control is looked up when the window is constructed, so each window holds
            // whatever instance the container hands out for that name.
            Control postingAdjUI = SpringHelper.GetObject<Control>("PostingAdjUI");
            postingAdjUI.Dock = DockStyle.Fill;
            this.Controls.Add(postingAdjUI);
        }
    }
}
