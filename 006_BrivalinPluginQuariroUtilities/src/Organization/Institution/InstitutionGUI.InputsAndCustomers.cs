/*
 * Event handlers and helpers for the institution control: the checked list box is kept to one
 * checked item, m_BICText accepts only certain keys, the rgStatus choice toggles m_contactText,
 * and IsNumberOrChar matches a code pattern. selectCustomer runs on the UI thread and passes the
 * list through formatData, which rewrites product ids in place, and then refreshCustomerGrid,
 * which binds it to the grid.
 */
using Ats.Foundation.Utils;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Ats.Model.YG;
using Brivalin.Common;
using System.Text.RegularExpressions;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Institution
{
    /// <summary>
    /// Defines the <see cref="InstitutionGUI" />
    /// </summary>
    public partial class InstitutionGUI : DevExpress.XtraEditors.XtraUserControl, Brivalin.Quariro.Utils.UI.Inputbox.Impl.IEdtJoinComListener
    {
        /// <summary>
        /// The m_checkedListBox_ItemCheck
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="DevExpress.XtraEditors.Controls.ItemCheckEventArgs"/></param>
        private void m_checkedListBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // The handler is detached while items change so the SetItemChecked calls cannot
            // re-enter it, then reattached at the end.
            this.m_checkedListBox.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.m_checkedListBox_ItemCheck);
            for (int i = 0; i < this.m_checkedListBox.Items.Count; i++)
            {
                m_checkedListBox.SetItemChecked(i, false);
            }
            // The clicked item always ends up checked, even when the user was unchecking it, so
            // one item stays checked.
            this.m_checkedListBox.SetItemChecked(e.Index, true);
            this.m_checkedListBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.m_checkedListBox_ItemCheck);
        }

        private bool IsNumberOrChar(string str)
        {
            bool result = false;
            string pattern = @"^[A-Z]{6}[0-9A-Z]{0,5}$";// ^[A-Z]{6}[0-9A-Z]{0,5}
            // Strings under six characters return false without running the regex; the pattern
            // needs six upper-case letters, then up to five upper-case letters or digits, so
            // ABCDEF12 matches and ABCDE1 does not.
            if (str.Length < 6)
            {
                return result;
            }
            result = Regex.IsMatch(str, pattern);
            return result;
        }
        /// <summary>
        /// The m_BICText_KeyPress
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="KeyPressEventArgs"/></param>
        private void m_BICText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only '0'-'9' (48-57), 'A'-'Z' (65-90) and Backspace (8) get through; lowercase
            // letters and every other key are swallowed.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && (e.KeyChar < 65 || e.KeyChar > 90) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The rgStatus_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void rgStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.rgStatus.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, so no item is read.
            if (index > -1)
            {
                string rgtmsg = this.rgStatus.Properties.Items[this.rgStatus.SelectedIndex].Value as string;

                // Only "C" enables m_contactText; any other value disables it only when it already
                // holds text, so an empty field keeps its current state.
                if ("C" == rgtmsg)
                {
                    m_contactText.Enabled = true;
                }
                else
                {
                    if (!string.IsNullOrEmpty(m_contactText.Text))
                    {
                        m_contactText.Enabled = false;
                    }
                }
            }
        }

        private List<YgClientAccount> selectYgClientAccount() {
            List<YgClientAccount> list = null;
            return list;
        }

        private void formatData(List<YgClientAccount> list)
        {
            // A null or empty list is skipped, so refreshCustomerGrid may still receive null.
            if (list != null && list.Count > 0)
            {
                foreach(YgClientAccount item in list)
                {
                    // 1000 or 2000 become MSO, 1050 or 2050 become SFC; any other id is logged and
                    // left unchanged.
                    if ("1000".Equals(item.ProductId) || "2000".Equals(item.ProductId))
                    {
                        item.ProductId = "MSO";
                    }
                    else if ("1050".Equals(item.ProductId) || "2050".Equals(item.ProductId))
                    {
                        item.ProductId = "SFC";
                    }
                    else
                    {
                        LogHelper.Warn("The ProductId is not exist");
                    }
                }
            }
        }

        private void refreshCustomerGrid(List<YgClientAccount> list) {
            this.grid_customer.DataSource = list;
            this.grid_customer.RefreshDataSource();
            this.gc_cusomer.BestFitColumns();
        }

        private void selectCustomer() {
            // WinForms controls must be touched on their own thread, so calls from other threads
            // re-enter this method through Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(selectCustomer));
            }
            else
            {
                //绑定grid_customer
                List<YgClientAccount> list = selectYgClientAccount();
                formatData(list);
                refreshCustomerGrid(list);
            }
        }

        /// <summary>
        /// 处理资源释放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
