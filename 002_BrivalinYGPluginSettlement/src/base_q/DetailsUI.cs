/*
 * A window filled by one read-only multi-line text box. The caller supplies the text through
 * setDetail.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.YG.Plugin.Settlement.base_q
{
    /// <summary>
    /// 结算任务详细信息窗口
    /// </summary>
    public class DetailsUI : XtraForm
    {
        private MemoEdit moDetail = new MemoEdit();

        public DetailsUI()
        {
            this.Text = "详细";
            this.ClientSize = new Size(520, 320);
            this.StartPosition = FormStartPosition.CenterScreen;
            moDetail.Name = "moDetail";
            moDetail.Dock = DockStyle.Fill;
            // Read-only, so the text can be viewed but not edited.
            moDetail.Properties.ReadOnly = true;
            this.Controls.Add(moDetail);
        }

        /// <summary>
        /// 显示任务的详细信息
        /// </summary>
        public void setDetail(string detail)
        {
            // A null detail shows an empty box.
            moDetail.Text = detail ?? "";
        }
    }
}
