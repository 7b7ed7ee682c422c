/*
 * Edits cash deposit and withdraw settings in one user control, built on four model objects. The
 * host loads them through setCashControl, setCashStatus, setCashTime and setCashApprove, which
 * keep each object in a field and mirror its values into the controls. The matching get* methods
 * later write the current control state back into those same instances and return them, so each
 * set* call must come before its get* counterpart. Save and Refresh clicks are only forwarded to
 * the host through public events. Radio groups, enable rules and next-day checkboxes are kept in
 * step by the change handlers below.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Frame.Language;
using Brivalin.Frame.Utils;
using Brivalin.Common;
using Ats.Foundation.Utils;
using Ats.Model.YG;
using Ats.Model.YM;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using System.Globalization;

namespace Brivalin.YG.Plugin.DataManager.DiscrepancyGold
{
    public partial class DiscrepancyGoldUI : UserControl, ILanguage
    {
        #region 委托事件

        /// <summary>
        /// Handler type behind btnSave_ClickEvent and btnRefresh_ClickEvent, so the host gets the
        /// original button sender and arguments.
        /// </summary>
        public delegate void btnClick(object sender, EventArgs e);

        /// <summary>
        /// The four set* delegates let each setter re-invoke itself on the UI thread with the same
        /// argument.
        /// </summary>
        public delegate void setTime(YmBkCashTime po);

        public delegate void setStatus(YmBkCashStatus ymBk);

        public delegate void setControl(YmBkCashControl ym);

        public delegate void setApprove(YgBkCashApprove ygCashApprove);

        #endregion

        #region "变量定义"

        private List<YgCurrency> ygCurrencyList;//币别    

        /// <summary>
        /// The four model objects are stored by the set* methods and then modified in place and
        /// returned by the get* methods.
        /// </summary>
        private YgBkCashApprove ygApprove;

        private YmBkCashTime ymTime;

        private YmBkCashControl ymControl;

        private YmBkCashStatus ymStatus;

        #endregion

        public DiscrepancyGoldUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only "M" or "A" is written, according to which radio in group 1 is checked; if neither
        /// is checked, the loaded type is returned unchanged.
        /// </summary>
        public Ats.Model.YM.YmBkCashControl getCashControl()
        {
            if (ckManual.Checked)
            {
                this.ymControl.BkCashControlType = "M";
            }
            else if (ckCustom.Checked)
            {
                this.ymControl.BkCashControlType = "A";
            }
            return this.ymControl;
        }

        /// <summary>
        /// Indicators are overwritten only in manual mode; in the other mode the status comes back
        /// exactly as setCashStatus stored it.
        /// </summary>
        public Ats.Model.YM.YmBkCashStatus getCashStatus()
        {
            if (ckManual.Checked)
            {
                if (ckDepositY.Checked)
                {
                    // Within radio group 2 only one of Y or N can be checked; if neither is, the
                    // loaded indicator is kept.
                    this.ymStatus.DepositIndicator = "Y";
                }
                else if (ckDepositN.Checked)
                {
                    this.ymStatus.DepositIndicator = "N";
                }
                if (ckWithdrawY.Checked)
                {
                    this.ymStatus.WithdrawIndicator = "Y";
                }
                else if (ckWithdrawN.Checked)
                {
                    this.ymStatus.WithdrawIndicator = "N";
                }
            }
            return this.ymStatus;
        }

        public Ats.Model.YM.YmBkCashTime getCashTime()
        {
            // Times are copied from the editors only in custom mode, and only then are ClosedBy
            // and OperateTime stamped with the current user and a 14-digit local timestamp.
            if (ckCustom.Checked)
            {
                this.ymTime.DepositStartTime = teDepositStartTime.Text;
                this.ymTime.DepositEndTime = teDepositEndTime.Text;
                this.ymTime.WithdrawStartTime = teWithDrawStartTime.Text;
                this.ymTime.WithdrawEndTime = teWithDrawEndTime.Text;
                this.ymTime.ClosedBy = LocalEnv.UserInfo.UserName;
                this.ymTime.OperateTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            }
            return this.ymTime;
        }

        public Ats.Model.YG.YgBkCashApprove getCashApprove()
        {
            // Any state other than ckDeposit1 checked counts as "N", so an unset radio pair still
            // produces an explicit value.
            if (ckDeposit1.Checked)
            {
                this.ygApprove.DepositCheckIndicator = "Y";
            }
            else
            {
                this.ygApprove.DepositCheckIndicator = "N";
            }

            // The combo Text holds the checked currency short names as the editor shows them, and
            // it is read even while the combo is disabled.
            this.ygApprove.DepositCheckCcy = cbDepositCheckCCY.Text;
            this.ygApprove.WithdrawCheckCcy = cbWithdrawCheckCCY.Text;

            if (ckWithdraw1.Checked)
            {
                this.ygApprove.WithdrawCheckIndicator = "Y";
            }
            else
            {
                this.ygApprove.WithdrawCheckIndicator = "N";
            }

            return this.ygApprove;
        }

        /// <summary>
        /// Turns a parseable time string into six digits, for example "09:30:00" becomes "093000";
        /// empty or unparseable input is returned as given.
        /// </summary>
        private string getDateTime(string s1)
        {
            DateTime d;
            if (!String.IsNullOrEmpty(s1))
            {
                if (DateTime.TryParse(s1, out d))
                {
                    s1 = d.ToString("HHmmss");
                }
            }

            return s1;
        }

        /// <summary>
        /// Reverse of getDateTime: "093000" becomes "09:30:00". If parsing throws, the message is
        /// logged and the original string is returned.
        /// </summary>
        private string toDateTime(string s)
        {
            if (!String.IsNullOrEmpty(s))
            {
                try
                {
                    s = DateTime.ParseExact(s, "HHmmss", CultureInfo.CurrentCulture).ToString("HH:mm:ss");
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            return s;
        }

        public List<YgCurrency> YgCurrencyList
        {
            get { return ygCurrencyList; }
            // Setting the list also fills both currency combos.
            set { ygCurrencyList = value; BindYgCurrency(ygCurrencyList); }
        }

        /// <summary>
        /// Short names are appended without clearing first, so assigning the list a second time
        /// adds every name again. A null list leaves the combos untouched.
        /// </summary>
        private void BindYgCurrency(List<YgCurrency> ygCurrencyList)
        {
            if (ygCurrencyList != null)
            {
                foreach (YgCurrency ygCurrency in ygCurrencyList)
                {
                    cbDepositCheckCCY.Properties.Items.Add(ygCurrency.Shortname);
                    cbWithdrawCheckCCY.Properties.Items.Add(ygCurrency.Shortname);
                }
            }
        }

        public void setCashControl(YmBkCashControl ym)
        {
            // When called from a worker thread, the call is marshalled to the UI thread and
            // returns after the UI-thread run has finished.
            if (this.InvokeRequired)
            {
                this.Invoke(new setControl(setCashControl), ym);
            }
            else
            {
                this.ymControl = ym;
                // Checking one radio in group 1 unchecks the other and fires its CheckedChanged,
                // which switches which group box is editable. Any value other than "M" or "A"
                // leaves the radios as they were.
                if (ym.BkCashControlType == "M")
                {
                    ckManual.Checked = true;
                }
                else if (ym.BkCashControlType == "A")
                {
                    ckCustom.Checked = true;
                }
            }
        }

        public void setCashStatus(YmBkCashStatus ymBk)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setStatus(setCashStatus), ymBk);
            }
            else
            {
                this.ymStatus = ymBk;
                // Indicators other than "Y" or "N" leave the radio pair unchanged.
                if (ymBk.DepositIndicator == "Y")
                {
                    ckDepositY.Checked = true;
                }
                else if (ymBk.DepositIndicator == "N")
                {
                    ckDepositN.Checked = true;
                }
                if (ymBk.WithdrawIndicator == "Y")
                {
                    ckWithdrawY.Checked = true;
                }
                else if (ymBk.WithdrawIndicator == "N")
                {
                    ckWithdrawN.Checked = true;
                }
            }
        }

        public void setCashTime(YmBkCashTime po)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setTime(setCashTime), po);
            }
            else
            {
                this.ymTime = po;
                // Each assignment raises EditValueChanged, so the next-day checkboxes are
                // recalculated as the start and end values arrive.
                teDepositStartTime.EditValue = po.DepositStartTime;
                teDepositEndTime.EditValue = po.DepositEndTime;
                teWithDrawStartTime.EditValue = po.WithdrawStartTime;
                teWithDrawEndTime.EditValue = po.WithdrawEndTime;
            }
        }

        public void setCashApprove(YgBkCashApprove ygCashApprove)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setApprove(setCashApprove), ygCashApprove);
            }
            else
            {
                this.ygApprove = ygCashApprove;

                // Text is assigned before the radios so the stored currency selection is shown
                // whatever the enable state turns out to be.
                cbDepositCheckCCY.Text = ygCashApprove.DepositCheckCcy;
                cbWithdrawCheckCCY.Text = ygCashApprove.WithdrawCheckCcy;

                // Enable state is set here directly as well as in the radio handlers, because
                // CheckedChanged does not fire when the radio already holds that value.
                if (ygCashApprove.DepositCheckIndicator == "Y")
                {
                    ckDeposit1.Checked = true;
                    cbDepositCheckCCY.Enabled = false;
                }
                else
                {
                    ckDeposit2.Checked = true;
                    cbDepositCheckCCY.Enabled = true;

                }
                if (ygCashApprove.WithdrawCheckIndicator == "Y")
                {
                    ckWithdraw1.Checked = true;
                    cbWithdrawCheckCCY.Enabled = false;
                }
                else
                {
                    ckWithdraw2.Checked = true;
                    cbWithdrawCheckCCY.Enabled = true;
                }
            }
        }

        #region "窗口事件"
        /// <summary>
        /// 窗口加载事件
        /// </summary>        
        private void DiscrepancyGoldUI_Load(object sender, EventArgs e)
        {
            // The handler is subscribed and then called once with nulls, so the current theme
            // applies right away without waiting for a change.
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            ThemeAndMainColor_ThemeChanged(null, null);
            // Starts in the manual layout: status radios enabled, time editors disabled, even
            // before any control type is loaded.
            groupControl1_EnabledChanged(true);
            groupControl2_EnabledChanged(false);
        }

        private void ckManual_CheckedChanged(object sender, EventArgs e)
        {
            // Radios in one group raise CheckedChanged both when checked and when unchecked; only
            // the newly checked one acts.
            if (ckManual.Checked)
            {
                groupControl1_EnabledChanged(true);
                groupControl2_EnabledChanged(false);
            }
        }

        private void ckCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (ckCustom.Checked)
            {
                groupControl1_EnabledChanged(false);
                groupControl2_EnabledChanged(true);
            }
        }

        /// <summary>
        /// Toggles the controls inside the status group one by one rather than the group box
        /// itself.
        /// </summary>
        private void groupControl1_EnabledChanged(bool b)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleBool(groupControl1_EnabledChanged), b);
            }
            else
            {
                labelControl2.Enabled = b;
                labelControl3.Enabled = b;
                labelControl5.Enabled = b;
                ckDepositY.Enabled = b;
                ckWithdrawY.Enabled = b;
                ckDepositN.Enabled = b;
                ckWithdrawN.Enabled = b;
            }
        }

        private void groupControl2_EnabledChanged(bool b)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleBool(groupControl2_EnabledChanged), b);
            }
            else
            {
                labelControl7.Enabled = b;
                labelControl8.Enabled = b;
                teDepositStartTime.Enabled = b;
                labelControl11.Enabled = b;
                teDepositEndTime.Enabled = b;
                // When enabling, a next-day box is re-enabled only if it is checked, so an
                // unchecked one stays greyed. When disabling, both are greyed regardless.
                if (b)
                {
                    if (ckDepositEndTimeNext.Checked)
                    {
                        ckDepositEndTimeNext.Enabled = b;
                    }
                    if (ckWithDrawEndTimeNext.Checked)
                    {
                        ckWithDrawEndTimeNext.Enabled = b;
                    }
                }
                else
                {
                    ckDepositEndTimeNext.Enabled = b;
                    ckWithDrawEndTimeNext.Enabled = b;
                }
                labelControl12.Enabled = b;
                labelControl4.Enabled = b;
                labelControl9.Enabled = b;
                teWithDrawStartTime.Enabled = b;
                teWithDrawEndTime.Enabled = b;
                labelControl6.Enabled = b;
                // Labels 4 and 6 are forced to red on every call, whether enabling or disabling.
                labelControl4.ForeColor = System.Drawing.Color.Red;
                labelControl6.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// 主题变更事件
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            // Comparison ignores case, so "Black" and "BLACK" also match; any other theme name
            // leaves colours and button styles unchanged.
            switch (ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    labelControl10.BackColor = System.Drawing.Color.FromArgb(100, 100, 100);
                    btnRefresh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
                    btnSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
                    break;
                case "white":
                    labelControl10.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
                    btnRefresh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
                    btnSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 保存操作

        public event btnClick btnSave_ClickEvent;

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (btnSave_ClickEvent != null)
            {
                this.btnSave_ClickEvent(sender, e);
            }
        }

        #endregion

        #region 刷新操作

        public event btnClick btnRefresh_ClickEvent;

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (btnRefresh_ClickEvent != null)
            {
                this.btnRefresh_ClickEvent(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// All four time handlers use the same rule: after either editor of a pair changes, the
        /// pair is compared again and its next-day box is updated.
        /// </summary>
        private void teDepositStartTime_EditValueChanged(object sender, EventArgs e)
        {
            string dateEnd = teDepositEndTime.Text;
            string dateStart = teDepositStartTime.Text;
            if (SizeComparison(dateStart, dateEnd))
            {
                CheckDepositEnabledChanged(true);
            }
            else
            {
                CheckDepositEnabledChanged(false);
            }
        }

        private void teDepositEndTime_EditValueChanged(object sender, EventArgs e)
        {
            string dateEnd = teDepositEndTime.Text;
            string dateStart = teDepositStartTime.Text;
            if (SizeComparison(dateStart, dateEnd))
            {
                CheckDepositEnabledChanged(true);
            }
            else
            {
                CheckDepositEnabledChanged(false);
            }
        }

        private void teWithDrawStartTime_EditValueChanged(object sender, EventArgs e)
        {
            string dateEnd = teWithDrawEndTime.Text;
            string dateStart = teWithDrawStartTime.Text;
            if (SizeComparison(dateStart, dateEnd))
            {
                CkWithDrawEnabledChanged(true);
            }
            else
            {
                CkWithDrawEnabledChanged(false);
            }
        }

        private void teWithDrawEndTime_EditValueChanged(object sender, EventArgs e)
        {
            string dateEnd = teWithDrawEndTime.Text;
            string dateStart = teWithDrawStartTime.Text;
            if (SizeComparison(dateStart, dateEnd))
            {
                CkWithDrawEnabledChanged(true);
            }
            else
            {
                CkWithDrawEnabledChanged(false);
            }
        }

        /// <summary>
        /// The box is readonly, so its state is set only here. It ends checked and enabled when the
        /// end time falls before the start time, and unchecked and disabled otherwise.
        /// </summary>
        private void CheckDepositEnabledChanged(bool b)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleBool(CheckDepositEnabledChanged), b);
            }
            else
            {
                ckDepositEndTimeNext.Enabled = true;
                ckDepositEndTimeNext.Checked = b;
                ckDepositEndTimeNext.Enabled = b;
            }
        }

        private void CkWithDrawEnabledChanged(bool b)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleBool(CkWithDrawEnabledChanged), b);
            }
            else
            {
                ckWithDrawEndTimeNext.Enabled = true;
                ckWithDrawEndTimeNext.Checked = b;
                ckWithDrawEndTimeNext.Enabled = b;
            }
        }

        /// <summary>
        /// Returns true only when both strings parse and the first, the start time, is later than
        /// the second, the end time. Start "22:00:00" with end "02:00:00" gives true, marking the
        /// end as the next day. Equal times or any unparseable value give false.
        /// </summary>
        private bool SizeComparison(string s1, string s2)
        {
            DateTime DateS1;
            DateTime DateS2;
            bool b = false;
            // The variable names are swapped: DateS2 holds s1 and DateS1 holds s2. Time-only
            // strings parse to the same date, so only the time of day is compared.
            if (DateTime.TryParse(s1, out DateS2) && DateTime.TryParse(s2, out DateS1))
            {
                if (DateS2 > DateS1)
                {
                    b = true;
                }
            }
            return b;
        }

        /// <summary>
        /// Check-indicator "Y" locks the deposit currency combo; choosing the other radio unlocks
        /// it.
        /// </summary>
        private void ckDeposit1_CheckedChanged(object sender, EventArgs e)
        {
            if (ckDeposit1.Checked)
            {
                cbDepositCheckCCY.Enabled = false;
            }
        }

        private void ckDeposit2_CheckedChanged(object sender, EventArgs e)
        {
            if (ckDeposit2.Checked)
            {
                cbDepositCheckCCY.Enabled = true;
            }
        }

        private void ckWithdraw1_CheckedChanged(object sender, EventArgs e)
        {
            if (ckWithdraw1.Checked)
            {
                cbWithdrawCheckCCY.Enabled = false;
            }
        }

        private void ckWithdraw2_CheckedChanged(object sender, EventArgs e)
        {
            if (ckWithdraw2.Checked)
            {
                cbWithdrawCheckCCY.Enabled = true;
            }
        }

        #region 国际化翻译资料

        /// <summary>
        /// Always reports true to the language framework.
        /// </summary>
        public bool IsExist()
        {
            return true;
        }

        /// <summary>
        /// Goes by EnvDef.CurrentLanguageType rather than the argument, and only changes the
        /// deposit combo's select-all caption; other language types keep the current caption.
        /// </summary>
        public void Set(LanguageEnum language)
        {
            if (EnvDef.CurrentLanguageType == LanguageType.ENG)
            {
                cbDepositCheckCCY.Properties.SelectAllItemCaption = "(Select All)";                       
            }
            else if (EnvDef.CurrentLanguageType == LanguageType.CHS)
            {
                cbDepositCheckCCY.Properties.SelectAllItemCaption = "(全选)";                     
            }
        }

        /// <summary>
        /// Both currency combos share this handler. In Chinese mode the popup's OK and Cancel
        /// button texts are replaced each time it opens; the popup window is cast to the
        /// checked-list form without a type check.
        /// </summary>
        private void cbDepositCheckCCY_Popup(object sender, EventArgs e)
        {
            if(EnvDef.CurrentLanguageType == LanguageType.CHS)
            {            
                DevExpress.XtraEditors.Popup.CheckedPopupContainerForm form = (sender as DevExpress.Utils.Win.IPopupControl).PopupWindow as DevExpress.XtraEditors.Popup.CheckedPopupContainerForm;
                form.OkButton.Text = "确认";
                form.CloseButton.Text = "取消";
            }
        }
        #endregion
    }
}
