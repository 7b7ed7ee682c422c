/*
 * Volume-entry dialog: OK checks the typed text and, only when it passes, stores the upper-cased
 * text for callers to read through EditValue and closes.
 */
using System;


namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.CustomForms
{
    /// <summary>
    /// 修改交易量窗口
    /// </summary>
    public partial class VolumeForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 构造
        /// </summary>
        public VolumeForm()
        {
            this.InitializeComponent();
            this.Text = new Brivalin.Quariro.Utils.Public.Objects.LanguageObject("Volume Setting", "交易量设置").DisplayCaption;
            // The helper is built on dxErrorProvider1, and CheckData reads the check's outcome
            // back from that provider.
            validateHelper = new CommonParts.DataManager.ValidateHelper(dxErrorProvider1);
            this.btnOK.Click += new EventHandler(btnOK_Click);
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            if (CheckData())
            {
                editValue = teVolume.Text.ToUpper();
                this.Close();
            }
        }

        /// <summary>
        /// 检查输入交易量
        /// </summary>
        bool CheckData()
        {
            // Clearing first keeps errors left by an earlier failed attempt from failing this one.
            dxErrorProvider1.ClearErrors();
            validateHelper.CheckDefaultVolume(teVolume.Text, teVolume);
            return !dxErrorProvider1.HasErrors;
        }
    }
}
