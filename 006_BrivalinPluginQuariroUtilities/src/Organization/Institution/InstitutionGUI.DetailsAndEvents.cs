/*
 * Loads a counterparty's details, its parent links and its child links from the customer server by
 * short name, and shows them in the form's editors and two trees. The toolbar buttons and the
 * short-name, quick-input and tab events are handled here too. Lookups start when the Enter key is
 * pressed, when the short-name editor loses focus, when a quick-input value is picked or left, or
 * when a tab is switched to. The init flags let each tab load only once. The owned-part
 * dictionaries filled during loading are read later by the tree selection handlers. Each submit
 * handler maps the returned code to a message and to button states.
 */
#region Using Directives
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Brivalin.Frame;
using Brivalin.Common;
using Brivalin.Quariro.Utils;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.UI;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using Ats.DAL;
using Ats.Foundation;
using Ats.Foundation.Utils;
using Ats.Message;
#endregion

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Institution
{
    public partial class InstitutionGUI : DevExpress.XtraEditors.XtraUserControl, IEdtJoinComListener
    {
        #region 得到明细数据
        /// <summary>
        /// Fills the properties editors from the record with this short name and returns the
        /// server's result code, where "0000" means the record was found and shown. Before the
        /// lookup it calls ClearParent and ClearChildren and empties the BIC box. Editors whose
        /// fields are missing from the reply keep whatever they held before.
        /// </summary>
        private string SelectCounterpartyByShortName(string shortName)
        {
            string code = "";
            // 判断是否是创建控件的线程访问的它。
            if (this.InvokeRequired)
            {
                // When called from another thread, the method runs itself again on the control's
                // thread through Invoke and passes that call's code back. The editors below may
                // only be touched on the thread that created them.
                code = (string)this.Invoke(new deStr2(SelectCounterpartyByShortName), new object[] { shortName });
                return code;
            }
            ClearParent();
            ClearChildren();
            m_BICText.Text = "";
            ATSFeedMessage feedMessge = null;
            try
            {
                feedMessge = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.SelectByShortName(shortName);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // A server exception is written to the console and becomes the code "2024". The
                // failure therefore reaches callers as a code, and every editor is left as the
                // clearing steps above left it.
                code = "2024";
                return code;
            }
            // The reply header's "Code" field carries the result that the checks below compare
            // with "0000" and "3101".
            code = feedMessge.GetHeaderField("Code").GetFieldValue();
            // 3101: 未找到该交易对手，可新增
            m_propertiesToolBar.m_barInsert.Enabled = code.Equals("3101");
            if (code.Equals("0000"))
            {
                IField field = null;
                MessageComponent component;
                // Only components named "CUSTOMER" have their fields read. Fields are matched by
                // name, so their order in the reply does not matter, and unknown names are
                // ignored.
                while ((component = feedMessge.NextComponent()) != null)
                {
                    // 对帐户明细数据的处理
                    if (component.GetComponentName() == "CUSTOMER")
                    {
                        while ((field = feedMessge.Next()) != null)
                        {
                            if (field.GetFieldName() == "SHORTNAME")
                            {
                                m_shortNameText.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "NAME")
                            {
                                m_nameText.Text = field.GetFieldValue();
                                // NAME goes both to the name editor and to the head quick input's
                                // full name, so the header shows the loaded name.
                                m_headQuickInput.FullName = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "CUSTOMERLEVEL")
                            {
                                string customerlevel = field.GetFieldValue();
                                // CUSTOMERLEVEL holds two levels joined by ';'. For "A;B" the
                                // first combo gets "A" and the second gets "B". The value must
                                // contain a ';' because element 1 of the split is read.
                                m_ElevelComboBox.EditValue = customerlevel.Split(';')[0];
                                m_IlevleComboBox.EditValue = customerlevel.Split(';')[1];
                            }
                            if (field.GetFieldName() == "FULLNAME")
                            {
                                m_fullNameText.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "CONTACTNAME")
                            {
                                m_contactText.Text = field.GetFieldValue();
                                // A non-empty contact name locks the contact editor. An empty one
                                // leaves its enabled state as it was.
                                if (!string.IsNullOrEmpty(m_contactText.Text))
                                {
                                    m_contactText.Enabled = false;
                                }
                            }
                            if (field.GetFieldName() == "DEPARTMENT")
                            {
                                m_departmentText.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "CITY")
                            {
                                m_cityText.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "EMAIL")
                            {
                                m_emailText.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "COUNTRY")
                            {
                                m_countryText.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "ZIPCODE")
                            {
                                m_posatCodeText.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "PHONENUMBER")
                            {
                                m_phoneText.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "FAXNO")
                            {
                                m_faxText.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "CUSTOMERATTENTIONCN")
                            {
                                // The CN attention value goes to txtAddressee2, and the EN value
                                // at the next field goes to txtAddressee1.
                                txtAddressee2.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "CUSTOMERATTENTIONEN")
                            {
                                txtAddressee1.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "TELEXNUMBER")
                            {
                                m_telexText.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "TELEXANSWERBACK")
                            {
                                m_answerBackText.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "ADLINE1")
                            {
                                m_address1Text.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "ADLINE2")
                            {
                                m_address2Text.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "ADLINE3")
                            {
                                m_address3Text.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "ADLINE4")
                            {
                                m_address4Text.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "ADLINE5")
                            {
                                m_address5Text.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "COMMENT1")
                            {
                                m_comments1Text.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "COMMENT2")
                            {
                                m_comments2Text.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "AUDITVERSION")
                            {
                                m_version.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "SWIFTBIC")
                            {
                                m_BICText.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "IDTYPE")
                            {
                                // 针对idtype字段进行赋值
                                string custType = field.GetFieldValue();
                                cbeIDType.SelectedItem = -1;
                                // An empty IDTYPE skips the search. Otherwise the first item whose
                                // ComboBoxData Value equals the field is selected by its index.
                                if (!string.IsNullOrEmpty(custType))
                                {
                                    for (int i = 0; i < cbeIDType.Properties.Items.Count; i++)
                                    {
                                        // The cast expects every item in the combo to be a
                                        // ComboBoxData.
                                        ComboBoxData data = (cbeIDType.Properties.Items[i] as ComboBoxData);
                                        if (data.Value == custType)
                                        {
                                            cbeIDType.SelectedIndex = i;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (field.GetFieldName() == "IDNUMBER")
                            {
                                teIDNumber.Text = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "CUSTOMERSTATUS")
                            {
                                string status = field.GetFieldValue();
                                // The radio item whose string Value equals CUSTOMERSTATUS is
                                // selected. An empty status skips the search and keeps the current
                                // selection.
                                if (!string.IsNullOrEmpty(status))
                                {
                                    for (int i = 0; i < rgStatus.Properties.Items.Count; i++)
                                    {
                                        DevExpress.XtraEditors.Controls.RadioGroupItem data = rgStatus.Properties.Items[i];
                                        if (((string)data.Value) == status)
                                        {
                                            rgStatus.SelectedIndex = i;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (field.GetFieldName() == "ISBLACKLIST")
                            {
                                string status = field.GetFieldValue();
                                // Unlike the status field there is no empty check here. An empty
                                // value is selected only if some radio item has an empty Value.
                                for (int i = 0; i < rgIsBlackList.Properties.Items.Count; i++)
                                {
                                    DevExpress.XtraEditors.Controls.RadioGroupItem data = rgIsBlackList.Properties.Items[i];
                                    if (((string)data.Value) == status)
                                    {
                                        rgIsBlackList.SelectedIndex = i;
                                        break;
                                    }
                                }
                            }
                            if (field.GetFieldName() == "LGD")
                            {
                                uiLGD.Text = field.GetFieldValue();
                            }
                        }
                    }
                }
                // After loading, the short-name editor stays editable only when the loaded short
                // name is blank. A loaded short name makes it read-only.
                if (m_shortNameText.Text.Trim().Length == 0)
                {
                    m_shortNameText.Properties.ReadOnly = false;
                }
                else
                {
                    m_shortNameText.Properties.ReadOnly = true;
                }
            }
            return code;
        }

        /// <summary>
        /// Looks up a short name typed into the children quick input and copies only SHORTNAME and
        /// NAME into that input, returning the server code. Unlike SelectCounterpartyByShortName it
        /// clears nothing, and it reads the fields of every component whatever its name.
        /// </summary>
        private string ChildrenQuickInputSelect(string shortName)
        {
            string code = "";
            if (this.InvokeRequired)
            {
                // Off the UI thread the call is re-run on the control's thread, because the quick
                // input is a control.
                code = (string)this.Invoke(new deStr2(ChildrenQuickInputSelect), new object[] { shortName });
                return code;
            }
            ATSFeedMessage feedMessge = null;
            try
            {
                feedMessge = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.SelectByShortName(shortName);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // A server exception becomes the code "2024", which EdtJoinCom_ShortNameLeave
                // turns into a resource message on the children quick input.
                code = "2024";
                return code;
            }
            code = feedMessge.GetHeaderField("Code").GetFieldValue();
            // Any other code leaves the quick input's short and full names unchanged here. The
            // caller handles that case by blanking the full name.
            if (code.Equals("0000"))
            {
                IField field = null;
                MessageComponent component;
                while ((component = feedMessge.NextComponent()) != null)
                {
                        while ((field = feedMessge.Next()) != null)
                        {
                            if (field.GetFieldName() == "SHORTNAME")
                            {
                                m_childrenQuickInput.ShortName = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "NAME")
                            {
                                m_childrenQuickInput.FullName = field.GetFieldValue();
                            }
                        }
                }
            }
            return code;
        }

        /// <summary>
        /// 根据短名，选择父客户。
        /// </summary>
        /// <param name="shortName"></param>
        private string SelectParentByShortName(string shortName)
        {
            // Rebuilds the parent tree for a short name and records each parent's owned part, then
            // returns the server code. Properties, parent and children are all cleared first, so a
            // failed lookup leaves the form empty.
            string code = "";
            // 判断是否是创建控件的线程访问的它。
            if (this.InvokeRequired)
            {
                code = (string)this.Invoke(new deStr2(SelectParentByShortName), new object[] { shortName });
                return code;
            }
            this.ClearProperties();
            this.ClearParent();
            this.ClearChildren();

            ATSFeedMessage feedMessge = null;
            try
            {
                // SelectParent returns one component per parent link of the given customer.
                feedMessge = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.SelectParent(shortName);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                code = "2024";
                return code;
            }
            code = feedMessge.GetHeaderField("Code").GetFieldValue();
            if (code.Equals("0000"))
            {
                MessageComponent component;
                while ((component = feedMessge.NextComponent()) != null)
                {
                    // The name and the part are reset for each component. A component without a
                    // CUSTOMERSHORTNAMEPARENT field therefore adds nothing to the tree.
                    string parentShortName = "";
                    string ownedPart = "";
                    IField field = null;
                    while ((field = feedMessge.Next()) != null)
                    {
                        if (field.GetFieldName() == "CUSTOMERSHORTNAMEPARENT")
                        {
                            parentShortName = field.GetFieldValue();
                        }
                        if (field.GetFieldName() == "OWNEDPART")
                        {
                            ownedPart = field.GetFieldValue();
                        }
                    }
                    if (!string.IsNullOrEmpty(parentShortName))
                    {
                        // Each parent becomes its own root whose single child is the queried
                        // customer. Querying "C1" with parents "P1" and "P2" gives the two roots
                        // P1→C1 and P2→C1.
                        TreeNode childNode = new TreeNode(shortName);
                        TreeNode parentNode = new TreeNode(parentShortName, new TreeNode[] { childNode });
                        m_parentTree.Nodes.Add(parentNode);
                        // The owned part is stored under the parent's short name, and a repeated
                        // parent overwrites the earlier value. OWNEDPART must parse as a decimal,
                        // because Decimal.Parse throws on text it cannot read.
                        if (m_parentOwnedPart.ContainsKey(parentShortName))
                        {
                            m_parentOwnedPart[parentShortName] = Decimal.Parse(ownedPart);
                        }
                        else
                        {
                            m_parentOwnedPart.Add(parentShortName, Decimal.Parse(ownedPart));
                        }
                    }
                }
            }
            return code;
        }

        /// <summary>
        /// 根据短名，选择子客户。
        /// </summary>
        /// <param name="shortName"></param>
        private string SelectChildrenByShortName(string shortName)
        {
            // Builds the child tree for a short name, with one root for the queried customer and
            // one node per child, and records each child's owned part. It returns the server code.
            // Properties, parent and children are cleared first.
            string code = "";
            // 判断是否是创建控件的线程访问的它。
            if (this.InvokeRequired)
            {
                code = (string)this.Invoke(new deStr2(SelectChildrenByShortName), new object[] { shortName });
                return code;
            }
            this.ClearProperties();
            this.ClearParent();
            this.ClearChildren();

            ATSFeedMessage feedMessge = null;
            try
            {
                // SelectChildren returns one component per child link of the given customer.
                feedMessge = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.SelectChildren(shortName);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                code = "2024";
                return code;
            }
            code = feedMessge.GetHeaderField("Code").GetFieldValue();
            if (code.Equals("0000"))
            {
                MessageComponent component;
                // The two variables are declared outside the component loop. A component missing
                // one of the fields therefore reuses the value from the previous component.
                string childrenShortName = "";
                string ownedPart = "";
                while ((component = feedMessge.NextComponent()) != null)
                {
                    IField field = null;
                    while ((field = feedMessge.Next()) != null)
                    {
                        if (field.GetFieldName() == "CUSTOMERSHORTNAMECHILD")
                        {
                            childrenShortName = field.GetFieldValue();
                        }
                        else if (field.GetFieldName() == "OWNEDPART")
                        {
                            ownedPart = field.GetFieldValue();
                        }
                    }
                  
                        // The root is created together with the first child. Later children are
                        // added under it. If m_childrenRootNode is already set when this runs,
                        // children are appended to that existing root.
                        if (m_childrenRootNode == null)
                        {
                            m_childrenRootNode = new TreeNode(shortName,
                                new TreeNode[] { new TreeNode(childrenShortName) });
                            m_childrenTree.Nodes.Add(m_childrenRootNode);
                        }
                        else
                        {
                            m_childrenRootNode.Nodes.Add(new TreeNode(childrenShortName));
                        }
                        // Owned parts are keyed by child short name, and a repeated child
                        // overwrites the earlier value. ChildrenTree_AfterSelect reads this
                        // dictionary to show the percentage. OWNEDPART must parse as a decimal.
                        if (m_childrenOwnedPart.ContainsKey(childrenShortName))
                        {
                            m_childrenOwnedPart[childrenShortName] = Decimal.Parse(ownedPart);
                        }
                        else
                        {
                            m_childrenOwnedPart.Add(childrenShortName, Decimal.Parse(ownedPart));
                        }
                }
            }
            return code;
        }
        #endregion

        #region 提交数据
        /// <summary>
        /// “添加”按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropertiesToolBarInsertButton_Click(object sender, EventArgs e)
        {
            // Focus moves to the toolbar and away from the editors before InsertCounterparty reads
            // them.
            m_propertiesToolBar.Focus();
            string result = InsertCounterparty();
            // Codes "7018" and "7017" show an error and enable Update. "0000" clears any leftover
            // head quick-input error. "0001" shows a bilingual warning about special characters.
            // Any other code shows its resource text as an error.
            if (result.Equals("7018"))
            {
                MsgBox.ErrorMsgBox(result);
                m_propertiesToolBar.m_barUpdate.Enabled = true;
            }
            else if (result.Equals("7017"))
            {
                MessageBox.Show(ResourceUtil.GetValue(result), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_propertiesToolBar.m_barUpdate.Enabled = true;
            }
            else if (result.Equals("0000"))
            {
                if (m_headQuickInput.HasError())
                {
                    m_headQuickInput.ClearError();
                }
            }
            else if (result.Equals("0001"))
            {
                MsgBox.WarnMsgBox("WARN", new string[] { "Please check about the string format!", "请检查数据是否含有特殊字符!" });
            }
            else
            {
                MessageBox.Show(ResourceUtil.GetValue(result), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// “更新”按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropertiesToolBarUpdateButton_Click(object sender, EventArgs e)
        {
            m_propertiesToolBar.Focus();
            // Update stays disabled while UpdateCounterparty runs. Every branch below turns it
            // back on, whether the result is a success or an error.
            m_propertiesToolBar.m_barUpdate.Enabled = false;
            string result = UpdateCounterparty();
            if (result.Equals("7018"))
            {
                MsgBox.ErrorMsgBox(result);
                m_propertiesToolBar.m_barUpdate.Enabled = true;
            }
            else if (result.Equals("7006"))
            {
                MessageBox.Show(ResourceUtil.GetValue(result), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_propertiesToolBar.m_barUpdate.Enabled = true;
            }
            else if (result.Equals("7019"))
            {
                MessageBox.Show(ResourceUtil.GetValue(result), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_propertiesToolBar.m_barUpdate.Enabled = true;
            }
            else if (!result.Equals("0000") && !result.Equals("7006"))
            {
                MessageBox.Show(ResourceUtil.GetValue(result), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_propertiesToolBar.m_barUpdate.Enabled = true;
            }
            else if (result.Equals("0000"))
            {
                m_propertiesToolBar.m_barUpdate.Enabled = true;
            }
        }

        /// <summary>
        /// “删除”按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PropertiesToolBarDeleteButton_Click(object sender, EventArgs e)
        {
            // Delete is disabled before the call and is not re-enabled here for either outcome. A
            // non-success code shows its resource text.
            m_propertiesToolBar.m_barDelete.Enabled = false;
            string result = DeleteCounterparty();
            if (!result.Equals("0000"))
            {
                MessageBox.Show(ResourceUtil.GetValue(result), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// “添加子节点”按钮事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChildrenToolBarInsertButton_Click(object sender, EventArgs e)
        {
            // Insert-child is disabled during the call and re-enabled only on failure. After a
            // success it stays off until the children quick-input handlers enable it again for a
            // newly chosen child.
            m_childrenToolBar.m_barInsert.Enabled = false;
            string result = InsertChildren();
            if (!result.Equals("0000"))
            {
                MessageBox.Show(ResourceUtil.GetValue(result), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_childrenToolBar.m_barInsert.Enabled = true;
            }
        }

        /// <summary>
        /// “更新子节点”按钮事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChildrenToolBarUpdateButton_Click(object sender, EventArgs e)
        {
            // Update-child is off only while UpdateChildren runs. It is turned back on after both
            // success and failure.
            this.m_childrenToolBar.m_barUpdate.Enabled = false;
            string result = UpdateChildren();
            if (!result.Equals("0000"))
            {
                MessageBox.Show(ResourceUtil.GetValue(result), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            m_childrenToolBar.m_barUpdate.Enabled = true;
        }

        /// <summary>
        /// “删除子节点”按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChildrenToolBarDeleteButton_Click(object sender, EventArgs e)
        {
            // Delete-child is disabled before the call. It stays disabled on both success and
            // failure.
            m_childrenToolBar.m_barDelete.Enabled = false;
            string result = DeleteChildren();
            if (!result.Equals("0000"))
            {
                MessageBox.Show(ResourceUtil.GetValue(result), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_childrenToolBar.m_barDelete.Enabled = false;
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Enter ('\r') starts a lookup only if the text changed since the last lookup. The dirty
        /// flag is cleared first, so the Leave handler that follows does not repeat the same
        /// lookups.
        /// </summary>
        private void m_shortNameText_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && m_shortNameChanged)
            {
                m_shortNameChanged = false;
                string shortName = m_shortNameText.Text;
                // The head quick input receives the typed text even when it is blank, before the
                // blank check returns.
                m_headQuickInput.ShortName = m_shortNameText.Text;
                // Whitespace-only text is trimmed to empty here and skips the lookups.
                if (shortName == null || shortName.Trim().Equals(""))
                {
                    return;
                }
                // The three lookups run in order and their codes are not checked here. Each lookup
                // shows its own result in the form.
                string selectResult = SelectCounterpartyByShortName(shortName);
                string selectCustextappResult = SelectCustextappByShortName(shortName);
                string selectCustRoleResult = SelectCustRoleByShorName(shortName);
            }
        }

        private void ShortNameText_Leave(object sender, EventArgs e)
        {
            if (!m_shortNameChanged)
            {
                return;
            }
            m_shortNameChanged = false;
            string shortName = m_shortNameText.Text;
            m_headQuickInput.ShortName = m_shortNameText.Text;
            // Unlike the Enter path, this check does not trim, so whitespace-only text goes on to
            // the lookups.
            if (shortName == null || shortName.Equals(""))
            {
                return;
            }
            string selectResult = SelectCounterpartyByShortName(shortName);
            string isOldCustomer = SelectCustextappByShortName(shortName);
            string custRoleResult = SelectCustRoleByShorName(shortName);
        }

        private void ShortNameText_TextChanged(object sender, EventArgs e)
        {
            // Any edit marks the short name as dirty, so the next Enter or Leave performs a
            // lookup.
            m_shortNameChanged = true;
        }

        /// <summary>
        /// Loads a tab's data the first time it is shown, but only when the head quick input holds
        /// both a short name and a full name. Each tab has its own init flag, which the quick-input
        /// handlers also set after they load that tab.
        /// </summary>
        private void PageTab_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            string shortName = m_headQuickInput.m_ShortName.Text;
            string fullName = m_headQuickInput.m_FullName.Text;
            if (shortName == null || shortName.Equals(""))
            {
                return;
            }
            if (fullName == null || fullName.Equals(""))
            {
                return;
            }
            if (e.Page.Name.Equals("m_properties"))
            {
                if (!m_propertiesInit)
                {
                    string selectResult = SelectCounterpartyByShortName(shortName);
                    //检查用户类型是否是老的用户
                    string selectCustextappResult = SelectCustextappByShortName(shortName);
                    //检查用户角色是否是老的用户
                    string selectCustRoleResult = SelectCustRoleByShorName(shortName);

                    // The flag is set whatever the lookups return. Later tab switches do not retry
                    // while the flag stays set.
                    m_propertiesInit = true;
                    // If any of the three lookups succeeds, Delete is turned off and Update is
                    // turned on.
                    if (selectCustextappResult.Equals("0000") || selectResult.Equals("0000") || selectCustRoleResult.Equals("0000"))
                    {
                        m_propertiesToolBar.m_barDelete.Enabled = false;
                        m_propertiesToolBar.m_barUpdate.Enabled = true;
                    }
                }
            }
            if (e.Page.Name.Equals("m_parent"))
            {
                if (!m_parentInit)
                {
                    // The returned code is ignored here. A failed lookup leaves the parent tree
                    // empty, because the tree is cleared first.
                    SelectParentByShortName(shortName);
                    m_parentInit = true;
                }
            }
            if (e.Page.Name.Equals("m_children"))
            {
                if (!m_childrenInit)
                {
                    SelectChildrenByShortName(shortName);
                    m_childrenInit = true;
                }
            }
        }

        private void ChildrenTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root is the queried customer itself and has no owned part of its own. For that
            // reason both buttons are turned off and the part box is emptied.
            if (e.Node.Equals(m_childrenRootNode))
            {
                m_childrenToolBar.m_barDelete.Enabled = false;
                m_childrenToolBar.m_barUpdate.Enabled = false;
                m_childrenOwnedPartText.Text = "";
            }
            else
            {
                // Selecting a child enables only Update. Delete stays off in both branches.
                m_childrenToolBar.m_barDelete.Enabled = false;
                m_childrenToolBar.m_barUpdate.Enabled = true;
                // The node text is trimmed so that it matches the dictionary key. A child with no
                // stored part leaves the box showing its previous text.
                if (m_childrenOwnedPart.ContainsKey(e.Node.Text.Trim()))
                {
                    m_childrenOwnedPartText.Text =
                        m_childrenOwnedPart[e.Node.Text.Trim()].ToString(m_numFormat);
                }
            }
        }

        private void ParentTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // In this tree the roots are parents and the leaves are the queried customer. Only a
            // leaf therefore has a parent whose owned part can be shown. For example, selecting C1
            // under P1 shows m_parentOwnedPart["P1"] formatted with m_numFormat.
            TreeNode parentNode = e.Node.Parent;
            if (parentNode == null)
            {
                m_parentOwnedPartText.Text = "";
                return;
            }
            string shortName = parentNode.Text.Trim();
            if (m_parentOwnedPart.ContainsKey(shortName))
            {
                m_parentOwnedPartText.Text =
                    m_parentOwnedPart[shortName].ToString(m_numFormat);
            }
        }

        /// <summary>
        /// Fills the quick input's dropdown table with one ShortName/Name row per customer. The
        /// table must have columns named "ShortName" and "Name". The list is loaded only when the
        /// requesting input's short name is blank, and an unknown control id also counts as blank.
        /// With a name typed, the method only clears the properties and the child part box.
        /// </summary>
        public void EdtJoinCom_GetDataSource(DataTable table, string UserControlId)
        {
            ClearProperties();
            m_childrenOwnedPartText.Text = "";
            string name = "";
            if ("HeadQuickInput".Equals(UserControlId))
            {
                name = m_headQuickInput.ShortName;
            }
            if ("ChildrenQuickInput".Equals(UserControlId))
            {
                name = m_childrenQuickInput.ShortName;
            }
            if (name == null || name.Equals(""))
            {
                ATSFeedMessage feedMessge = null;
                try
                {
                    // Select() with no argument asks the server for the full customer list.
                    feedMessge = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.Select();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    return;
                }
                if (feedMessge != null)
                {
                    string returnCode = feedMessge.GetHeaderField("Code").GetFieldValue();
                    if (!returnCode.Equals("0000"))
                    {
                        // A non-success code puts the reply's Comment on the head quick input and
                        // blanks its full name. This happens even when the request came from the
                        // children quick input.
                        m_headQuickInput.SetError(feedMessge.GetHeaderField("Comment").GetFieldValue());
                        m_headQuickInput.FullName = "";
                        return;
                    }
                    if (m_headQuickInput.HasError())
                    {
                        m_headQuickInput.ClearError();
                    }
                    IField field = null;
                    // Each component becomes one row. A component lacking SHORTNAME or NAME leaves
                    // that column at the row's default value.
                    while ((feedMessge.NextComponent()) != null)
                    {
                        DataRow row = table.NewRow();
                        while ((field = feedMessge.Next()) != null)
                        {
                            if (field.GetFieldName() == "SHORTNAME")
                            {
                                row["ShortName"] = field.GetFieldValue();
                            }
                            else if (field.GetFieldName() == "NAME")
                            {
                                row["Name"] = field.GetFieldValue();
                            }
                        }
                        table.Rows.Add(row);
                    }
                }
            }
        }

        /// <summary>
        /// When a quick input's short-name editor is left, the form is refreshed according to which
        /// input it was and which tab is open.
        /// </summary>
        public void EdtJoinCom_ShortNameLeave(string UserControlId)
        {
            if ("HeadQuickInput".Equals(UserControlId))
            {
                if (m_headQuickInput.HasError())
                {
                    m_headQuickInput.ClearError();
                }
                string tempShortName = m_headQuickInput.m_ShortName.Text;
                // A blank head short name clears all three panes and loads nothing.
                if (tempShortName == null || tempShortName.Equals(""))
                {
                    this.ClearProperties();
                    this.ClearParent();
                    this.ClearChildren();
                    return;
                }

                if (m_pageTab.SelectedTabPage.Name.Equals("m_properties"))
                {
                    // SelectCounterParty runs all three property lookups and sets the properties
                    // init flag only when one of them succeeds.
                    SelectCounterParty(tempShortName);
                }
                if (m_pageTab.SelectedTabPage.Name.Equals("m_parent"))
                {
                    // On the parent and children tabs the property editors are refreshed first,
                    // and then the tree is loaded. The tree lookup clears properties again before
                    // it fills the tree.
                    SelectCounterpartyByShortName(tempShortName);
                    string result = SelectParentByShortName(tempShortName);
                    if (result.Equals("0000"))
                    {
                        if (m_headQuickInput.HasError())
                        {
                            m_headQuickInput.ClearError();
                        }
                        m_parentInit = true;
                    }
                    else
                    {
                        // A failed tree lookup shows the resource text for its code on the head
                        // quick input, and the tab's init flag is not set.
                        m_headQuickInput.SetError(ResourceUtil.GetValue(result));
                    }
                }
                if (m_pageTab.SelectedTabPage.Name.Equals("m_children"))
                {
                    SelectCounterpartyByShortName(tempShortName);
                    string result = SelectChildrenByShortName(tempShortName);
                    if (result.Equals("0000"))
                    {
                        if (m_headQuickInput.HasError())
                        {
                            m_headQuickInput.ClearError();
                        }
                        m_childrenInit = true;
                    }
                    else
                    {
                        m_headQuickInput.SetError(ResourceUtil.GetValue(result));
                    }
                }
            }
            else if ("ChildrenQuickInput".Equals(UserControlId))
            {
                string tempShortName = m_childrenQuickInput.ShortName;
                if (tempShortName == null || tempShortName.Equals(""))
                {
                    return;
                }
                // The child lookup only fills the children quick input, and the trees are not
                // touched.
                string result = ChildrenQuickInputSelect(tempShortName);
                if (result.Equals("0000"))
                {
                    if (m_childrenQuickInput.HasError())
                    {
                        m_childrenQuickInput.ClearError();
                    }
                    // Insert-child is enabled only when the child was found and the head quick
                    // input holds a short name with no error.
                    if (m_headQuickInput.ShortName != null && !m_headQuickInput.ShortName.Equals("")
                        && !m_headQuickInput.HasError())
                    {
                        m_childrenToolBar.m_barInsert.Enabled = true;
                    }
                }
                else
                {
                    // When the child is not found, the error is shown, the full name is blanked
                    // and insert-child is disabled, so an unknown child cannot be linked.
                    m_childrenQuickInput.SetError(ResourceUtil.GetValue(result));
                    m_childrenQuickInput.FullName = "";
                    m_childrenToolBar.m_barInsert.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Runs the three property lookups on the control's thread. Through Invoke, calls from
        /// other threads are routed back here with the SimpleStr delegate.
        /// </summary>
        public void SelectCounterParty(string shortName)
        {
            if (this.InvokeRequired)
            {
                // 在空间拥有者的线程中执行代码。
                this.Invoke(new SimpleStr(SelectCounterParty), new object[] { shortName });
            }
            else
            {
                string selectResult = SelectCounterpartyByShortName(shortName);
                //检查用户类型是否是老的用户
                string selectCustextappResult = SelectCustextappByShortName(shortName);
                //检查用户角色是否是老的用户
                string selectCustRoleResult = SelectCustRoleByShorName(shortName);
                // If any lookup succeeds, the head error is cleared and the properties tab is
                // marked loaded. If all fail, the flag is left as it was and the error stays.
                if (selectCustextappResult.Equals("0000") || selectResult.Equals("0000") || selectCustRoleResult.Equals("0000"))
                {
                    if (m_headQuickInput.HasError())
                    {
                        m_headQuickInput.ClearError();
                    }

                    m_propertiesInit = true;
                }
            }
        }

        /// <summary>
        /// Handles a value picked from a quick input's dropdown. It works like the Leave handler,
        /// but for the head input it sets the tab's init flag without checking the lookup codes and
        /// reports no errors.
        /// </summary>
        public void EdtJoinCom_SelectValue(string UserControlId)
        {
            if ("HeadQuickInput".Equals(UserControlId))
            {
                if (m_headQuickInput.HasError())
                {
                    m_headQuickInput.ClearError();
                }
                string tempShortName = m_headQuickInput.m_ShortName.Text;
                if (tempShortName == null || tempShortName.Equals(""))
                {
                    this.ClearProperties();
                    this.ClearParent();
                    this.ClearChildren();
                    return;
                }

                if (m_pageTab.SelectedTabPage.Name.Equals("m_properties"))
                {
                    string selectResult = SelectCounterpartyByShortName(tempShortName);
                    //检查用户类型是否是老的用户
                    string selectCustextappResult = SelectCustextappByShortName(tempShortName);
                    //检查用户角色是否是老的用户
                    string selectCustRoleResult = SelectCustRoleByShorName(tempShortName);

                    // The flag is set even if every lookup failed, so switching back to this tab
                    // does not reload it.
                    m_propertiesInit = true;
                }
                if (m_pageTab.SelectedTabPage.Name.Equals("m_parent"))
                {
                    SelectParentByShortName(tempShortName);
                    m_parentInit = true;
                }
                if (m_pageTab.SelectedTabPage.Name.Equals("m_children"))
                {
                    SelectChildrenByShortName(tempShortName);
                    m_childrenInit = true;
                }
            }
            else if ("ChildrenQuickInput".Equals(UserControlId))
            {
                // A pick clears any earlier error on the children quick input before the checks.
                if (m_childrenQuickInput.HasError())
                {
                    m_childrenQuickInput.ClearError();
                }
                string tempShortName = m_childrenQuickInput.ShortName;
                if (tempShortName != null && !tempShortName.Equals(""))
                {
                    // Insert-child is enabled only when both the child and the head short names
                    // are present and the head input has no error. A blank child disables it.
                    if (m_headQuickInput.ShortName != null
                        && !m_headQuickInput.ShortName.Equals("")
                        && !m_headQuickInput.HasError())
                    {
                        m_childrenToolBar.m_barInsert.Enabled = true;
                    }
                }
                else
                {
                    m_childrenToolBar.m_barInsert.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Lets through only the digits 0 to 9 and backspace (char 8). Any other key, including a
        /// decimal point, is marked handled, so the owned part box takes whole numbers typed digit
        /// by digit.
        /// </summary>
        private void m_childrenOwnedPartText_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Validate Key
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != (char)8))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        #endregion

        /// <summary>
        /// Pressing Delete in the extra-application grid removes the focused record from the bound
        /// GridIBindingListRecords list.
        /// </summary>
        private void m_gridControlExApp_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Negative row handles do not refer to a data row, so they are skipped.
                if (m_gridView_ExApp.FocusedRowHandle >= 0)
                {
                    GridIBindingListRecord record = (GridIBindingListRecord)m_gridView_ExApp.GetRow(m_gridView_ExApp.FocusedRowHandle);
                    GridIBindingListRecords records = (GridIBindingListRecords)m_gridView_ExApp.DataSource;
                    int index = records.IndexOf(record);
                    // IndexOf returns -1 when the record is not in the bound list, and in that
                    // case nothing is removed.
                    if (index != -1)
                    {
                        records.RemoveAt(index);
                    }
                }
            }
        }
    }
}
