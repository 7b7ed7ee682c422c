/*
 * Runs a dialog that collects a new group's short name, its type and, for the GROUPTYPE_B type, an
 * ID, and writes them into the ATSGroup exposed by GroupBO. The caller first fills the type
 * choices through BindGroupType, which also sets RadioGroupInited. From then on, type changes
 * enable or disable the ID editor. Pressing Enter in either text box and clicking OK run the same
 * checks. On success they set DialogResult.OK and close the dialog, while Cancel closes it with
 * DialogResult.Cancel.
 */
using Ats.Pingo;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.NewFrame
{
    /// <summary>
    /// 新建班组
    /// </summary>
    public partial class NewBGroup : DevExpress.XtraEditors.XtraForm
    {
        private ATSGroup group;
        /// <summary>
        /// Returns the instance made in the constructor; its fields are written only just before
        /// the dialog closes with OK.
        /// </summary>
        public ATSGroup GroupBO
        {
            get
            {
                return group;
            }
        }

        /// <summary>
        /// 初始化RadioGroup
        /// </summary>
        private delegate void DelInitGroupType(List<Brivalin.Common.ComboBoxData> list, int defaultIndex);

        /// <summary>
        /// 判断是否已经完成RadioGroup初始化，是，就执行
        /// </summary>
        private bool RadioGroupInited = false;

        public NewBGroup()
        {
            InitializeComponent();
            group = new ATSGroup();
        }

        /// <summary>
        /// Can be called from any thread: off the UI thread it re-runs itself through the blocking
        /// Invoke. Items are appended to the existing ones, so a second call adds them again.
        /// RadioGroupInited becomes true even for a null or empty list.
        /// </summary>
        public void BindGroupType(List<Brivalin.Common.ComboBoxData> list, int defaultIndex)
        {            
            if (this.InvokeRequired)
            {
                DelInitGroupType del = new DelInitGroupType(BindGroupType);
                this.Invoke(del, new object[] { list, defaultIndex });
            }
            else
            {
                if (list != null && list.Count > 0)
                {
                    //绑定数据源
                    foreach (var l in list)
                    {
                        DevExpress.XtraEditors.Controls.RadioGroupItem item = new DevExpress.XtraEditors.Controls.RadioGroupItem(l.Value, l.Text);
                        this.radioGroupType.Properties.Items.Add(item);
                    }
                    // An out-of-range default, such as -1, or 3 with three items, leaves nothing
                    // selected, so OK and Enter do nothing until a type is picked.
                    if (defaultIndex >= 0 && defaultIndex < this.radioGroupType.Properties.Items.Count)
                    {
                        //默认选择项
                        this.radioGroupType.SelectedIndex = defaultIndex;

                        DevExpress.XtraEditors.Controls.RadioGroupItem item = (DevExpress.XtraEditors.Controls.RadioGroupItem)this.radioGroupType.Properties.Items[defaultIndex];
                        // The selection above fires SelectedIndexChanged while RadioGroupInited is
                        // still false, so the handler skips it and the ID editor must be enabled
                        // here.
                        if (ATSGroup.GROUPTYPE_B == item.Value as string)
                        {
                            this.labelControl1.Enabled = true;
                            this.teGroupId.Enabled = true;
                        }
                    }
                }
                // Set after the default is selected, so that the binding itself does not clear or
                // toggle the ID editor.
                RadioGroupInited = true;
            }
        }

        /// <summary>
        /// Wired to both text boxes; on Enter it repeats the checks and assignments of
        /// m_ckbOK_Click, so a change to one must be made in the other.
        /// </summary>
        private void m_edtShortName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // On a blank name or no chosen type it returns without a message and the dialog
                // stays open.
                if (string.IsNullOrEmpty(this.teGroupShortname.Text.Trim()) || this.radioGroupType.SelectedIndex < 0)
                {
                    return;
                }
                DevExpress.XtraEditors.Controls.RadioGroupItem item = (DevExpress.XtraEditors.Controls.RadioGroupItem)this.radioGroupType.Properties.Items[this.radioGroupType.SelectedIndex];
                if (ATSGroup.GROUPTYPE_B == item.Value as string)
                {
                    // The ID is required only for GROUPTYPE_B; for other types TAG0 is left as it
                    // was.
                    if (string.IsNullOrEmpty(this.teGroupId.Text.Trim()))
                    {
                        return;
                    }
                    group.TAG0 = this.teGroupId.Text.Trim();
                }

                group.SHORTNAME = this.teGroupShortname.Text.Trim();
                group.GROUPTYPE = (this.radioGroupType.Properties.Items[this.radioGroupType.SelectedIndex] as DevExpress.XtraEditors.Controls.RadioGroupItem).Value as string;

                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }

        }

        private void m_ckbOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.teGroupShortname.Text.Trim()) || this.radioGroupType.SelectedIndex < 0)
            {
                return;
            }
            DevExpress.XtraEditors.Controls.RadioGroupItem item = (DevExpress.XtraEditors.Controls.RadioGroupItem)this.radioGroupType.Properties.Items[this.radioGroupType.SelectedIndex];
            if (ATSGroup.GROUPTYPE_B == item.Value as string)
            {
                if (string.IsNullOrEmpty(this.teGroupId.Text.Trim()))
                {
                    return;
                }
                group.TAG0 = this.teGroupId.Text.Trim();
            }

            group.SHORTNAME = this.teGroupShortname.Text.Trim();
            group.GROUPTYPE = (this.radioGroupType.Properties.Items[this.radioGroupType.SelectedIndex] as DevExpress.XtraEditors.Controls.RadioGroupItem).Value as string;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void m_ckbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 选择班组类型
        /// </summary>
        private void radioGroupType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made while BindGroupType is still adding items and selecting the
            // default.
            if (!RadioGroupInited) return;
            int selectedIndex = this.radioGroupType.SelectedIndex;
            if (selectedIndex > -1)
            {
                // Any type change clears a typed ID, so switching away from GROUPTYPE_B and back
                // loses it.
                this.teGroupId.Text = "";
                DevExpress.XtraEditors.Controls.RadioGroupItem item = (DevExpress.XtraEditors.Controls.RadioGroupItem)this.radioGroupType.Properties.Items[selectedIndex];
                if (ATSGroup.GROUPTYPE_B == item.Value as string)
                {
                    this.labelControl1.Enabled = true;
                    this.teGroupId.Enabled = true;
                }
                else
                {
                    this.labelControl1.Enabled = false;
                    this.teGroupId.Enabled = false;
                    this.teGroupId.Text = "";
                }
            }
        }
    }
}
