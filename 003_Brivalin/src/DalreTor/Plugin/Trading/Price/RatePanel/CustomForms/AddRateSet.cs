 /*
  * Dialog that asks for one rate set name. OK runs CheckData and, only if it passes, stores the
  * typed text in EditValue and closes. Cancel stores an empty string and closes. The caller reads
  * EditValue once the form has closed.
  */
 using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.CustomForms
{
    public partial class AddRateSet : XtraForm
    {
        #region -- 共用属性定义 --
        private string editValue;
        public string EditValue
        {
            get { return editValue; }
            set { editValue = value; }
        }
        #endregion

        #region -- 内部使用定义 --
        ValidateHelper validateHelper = null;
        List<string> ltSource = new List<string>();
        LanguageObject loText = new LanguageObject("Add Rate Set", "增加价格类型");
        #endregion
        #region -- 构造函数 --
        //增加字段名称对应的值列表
        public AddRateSet(List<string> lt)
        {
            InitializeComponent();
            Text = loText.DisplayCaption;

            validateHelper = new ValidateHelper(dxErrorProvider1);

            // A null list keeps the empty default, so CheckIsInValues always receives a list.
            if (lt != null) ltSource = lt;
        }
        #endregion

        #region -- 事件定义 --

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (CheckData())
            {
                EditValue = teRateset.Text;
                Close();
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing from the title bar sets nothing, so EditValue then stays null rather than
            // this empty string.
            EditValue = "";
            Close();
        }
        #endregion

        #region -- 数据验证相关 --
        public Boolean CheckData()
        {
            Boolean result = false;
            // Clearing first stops errors from an earlier failed click from keeping HasErrors true
            // on this attempt.
            dxErrorProvider1.ClearErrors();

            validateHelper.CheckNotEmpty(teRateset.Text, teRateset);
            validateHelper.CheckIsInValues(teRateset.Text, teRateset, ltSource);
            validateHelper.checkMaxLength(teRateset.Text, 256, teRateset);

            // The three checks report through the helper built on dxErrorProvider1, so a true
            // result means none of them set an error.
            result = !dxErrorProvider1.HasErrors;
            return result;
        }
        #endregion

    }
}
