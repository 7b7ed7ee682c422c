/*
 * Sends the institution edited on this control to the customer server and keeps the control in
 * step with the server's answer. It covers updating or deleting the institution, adding, changing
 * or removing parent-child ownership links, and loading the institution's roles and
 * external-application rows. Each method that runs off the UI thread re-runs itself on the
 * control's thread through Invoke. There it validates the inputs, builds an XML string, calls the
 * server and reads the header field "Code" as its result. Only the code "0000" leads to local
 * changes. The methods share the role list, the external-app grid, the children tree and
 * m_childrenOwnedPart. SelectCustextappByShortName sets m_headQuickInput, which the link methods
 * then read as the parent.
 */
namespace Brivalin.Plugin.Quariro.Utilities.Organization.Institution
{
    using StaticData = Ats.Pingo.DataManager.StaticData;
    using Brivalin.Common;
    using Brivalin.Quariro.Utils.UI.Dailog;
    using Brivalin.Quariro.Utils.UI.Dialog;
    using Brivalin.Quariro.Utils.UI.Inputbox;
    using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
    using Ats.Message;
    using Ats.Pingo.DataManager;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using System;
    using System.Windows.Forms;
    /// <summary>
    /// 总行机构管理界面
    /// </summary>
    public partial class InstitutionGUI : DevExpress.XtraEditors.XtraUserControl, IEdtJoinComListener
    {
        /// <summary>
        /// 更新机构
        /// </summary>
        string UpdateCounterparty()
        {
            // The empty default is replaced either by the marshalled call's result or by the
            // server code, so callers get the same kind of string from any thread.
            string returnCode = "";
            if (this.InvokeRequired)
            {
                // Invoke runs this same method synchronously on the thread that owns the controls
                // and returns its object result, which is cast back to string; all control reads
                // below happen on that thread.
                returnCode = (string)this.Invoke(new deStr(this.UpdateCounterparty));
            }
            else
            {
                // The checks run in a fixed order and the first failure wins: short name, then
                // name, then exactly one role, then BIC format. For example, a form with both
                // short name and name empty returns 7005, not 7006.
                String shortName = this.m_shortNameText.Text;
                if (shortName == null || shortName.Equals(""))
                {
                    return "7005";
                }
                String name = this.m_nameText.Text;
                if (name == null || name.Equals(""))
                {
                    return "7006";
                }
                // A name made only of spaces passes the empty test above but is caught here with
                // the same code. The short name has no such whitespace check.
                if (name.Trim().Length == 0)
                {
                    return "7006";
                }
                // Exactly one role must be checked, so zero checked items and two checked items
                // both return 7018. As a result, the role-link loop further down always handles a
                // single item.
                if (this.m_checkedListBox.CheckedItems.Count != 1)
                {
                    return "7018";
                }
                // The BIC is optional. Only a non-empty value is tested, and it is trimmed before
                // IsNumberOrChar sees it.
                if (!string.IsNullOrEmpty(this.m_BICText.Text) && !this.IsNumberOrChar(this.m_BICText.Text.Trim()))
                {
                    return "7019";
                }
                // An unselected radio group (index -1) sends an empty string. Otherwise the
                // selected item's Value is read with "as string", so a non-string value becomes
                // null before it reaches XmlNodeReplace.
                string STATUS = "";
                if (this.rgStatus.SelectedIndex > -1)
                {
                    STATUS = this.rgStatus.Properties.Items[this.rgStatus.SelectedIndex].Value as string;
                }
                string ISBLACKLIST = "";
                if (this.rgIsBlackList.SelectedIndex > -1)
                {
                    ISBLACKLIST = this.rgIsBlackList.Properties.Items[this.rgIsBlackList.SelectedIndex].Value as string;
                }
                // The ID type sent is the Value of the selected ComboBoxData entry, not its
                // display text; with no selection it is empty.
                string idType = "";
                if (this.cbeIDType.SelectedIndex > -1)
                {
                    idType = (this.cbeIDType.SelectedItem as ComboBoxData).Value;
                }

                // 构建XML
                string xml = "<BODY>" +
                 "<CUSTOMER type=\"T\">" +
                 "<SHORTNAME type=\"S\">" + XmlNodeReplace(shortName) + "</SHORTNAME>" +
                 "<NAME type=\"S\">" + XmlNodeReplace(name) + "</NAME>" +
                 "<CUSTOMERLEVEL type=\"S\">" + XmlNodeReplace(this.m_ElevelComboBox.EditValue as string) + ";" + XmlNodeReplace(this.m_IlevleComboBox.EditValue as string) + "</CUSTOMERLEVEL>" +
                 "<FULLNAME type=\"S\">" + XmlNodeReplace(this.m_fullNameText.EditValue as string) + "</FULLNAME>" +
                 "<CONTACTNAME type=\"S\">" + XmlNodeReplace(this.m_contactText.EditValue as string) + "</CONTACTNAME>" +
                  "<CITY type=\"S\">" + XmlNodeReplace(this.m_cityText.EditValue as string) + "</CITY>" +
                 "<DEPARTMENT type=\"S\">" + XmlNodeReplace(this.m_departmentText.EditValue as string) + "</DEPARTMENT>" +
                 "<EMAIL type=\"S\">" + XmlNodeReplace(this.m_emailText.EditValue as string) + "</EMAIL>" +
                 "<COUNTRY type=\"S\">" + XmlNodeReplace(this.m_countryText.EditValue as string) + "</COUNTRY>" +
                 "<ZIPCODE type=\"S\">" + XmlNodeReplace(this.m_posatCodeText.EditValue as string) + "</ZIPCODE>" +
                 "<PHONENUMBER type=\"S\">" + XmlNodeReplace(this.m_phoneText.EditValue as string) + "</PHONENUMBER>" +
                 "<FAXNO type=\"S\">" + XmlNodeReplace(this.m_faxText.EditValue as string) + "</FAXNO>" +
                 "<CUSTOMERATTENTIONCN type=\"S\">" + XmlNodeReplace(this.txtAddressee2.EditValue as string) + "</CUSTOMERATTENTIONCN>" +
                 "<CUSTOMERATTENTIONEN type=\"S\">" + XmlNodeReplace(this.txtAddressee1.EditValue as string) + "</CUSTOMERATTENTIONEN>" +
                 "<TELEXNUMBER type=\"S\">" + XmlNodeReplace(this.m_telexText.EditValue as string) + "</TELEXNUMBER>" +
                 "<TELEXANSWERBACK type=\"S\">" + XmlNodeReplace(this.m_answerBackText.EditValue as string) + "</TELEXANSWERBACK>" +
                 "<ADLINE1 type=\"S\">" + XmlNodeReplace(this.m_address1Text.EditValue as string) + "</ADLINE1>" +
                 "<ADLINE2 type=\"S\">" + XmlNodeReplace(this.m_address2Text.EditValue as string) + "</ADLINE2>" +
                 "<ADLINE3 type=\"S\">" + XmlNodeReplace(this.m_address3Text.EditValue as string) + "</ADLINE3>" +
                 "<ADLINE4 type=\"S\">" + XmlNodeReplace(this.m_address4Text.EditValue as string) + "</ADLINE4>" +
                 "<ADLINE5 type=\"S\">" + XmlNodeReplace(this.m_address5Text.EditValue as string) + "</ADLINE5>" +
                "<BRANCHNAME type=\"S\">" + XmlNodeReplace(BranchName) + "</BRANCHNAME>" +
                 "<COMMENT1 type=\"S\">" + XmlNodeReplace(this.m_comments1Text.EditValue as string) + "</COMMENT1>" +
                 "<COMMENT2 type=\"S\">" + XmlNodeReplace(this.m_comments2Text.EditValue as string) + "</COMMENT2>" +
                 "<SWIFTBIC type=\"S\">" + XmlNodeReplace(this.m_BICText.EditValue as string) + "</SWIFTBIC>" +
                "<ISBLACKLIST type=\"S\">" + XmlNodeReplace(ISBLACKLIST) + "</ISBLACKLIST>" +
                "<CUSTOMERSTATUS type=\"S\">" + XmlNodeReplace(STATUS) + "</CUSTOMERSTATUS>" +
                "<IDTYPE type=\"S\">" + XmlNodeReplace(idType) + "</IDTYPE>" +
                "<IDNUMBER type=\"S\">" + XmlNodeReplace(this.teIDNumber.Text) + "</IDNUMBER>" +
                "<COUNTRYCCY type=\"S\">" + XmlNodeReplace(this.cbCountry.Text) + "</COUNTRYCCY>" +
                "<LGD type=\"S\">" + XmlNodeReplace(this.uiLGD.Text) + "</LGD>" +
                 "</CUSTOMER>";

                // Adds one CUSTEXTAPP element per row in m_ExternalAppUserDB, each tied to the
                // current short name. The grid is filled by SelectCustextappByShortName, and an
                // empty grid adds no elements.
                foreach (GridIBindingListRecord record in m_ExternalAppUserDB)
                {
                    xml += "<CUSTEXTAPP typr=\"T\">" +
                    "<CUST type=\"S\">" + XmlNodeReplace(shortName) + "</CUST>" +
                    "<VALUE type=\"I\">" + XmlNodeReplace(record.Value) + "</VALUE>" +
                    "<EXTAPP type=\"S\">" + XmlNodeReplace(record.AppName) + "</EXTAPP>" +
                    "<CUSTROLE type=\"S\">" + XmlNodeReplace(record.Role) + "</CUSTROLE>" +
                    "</CUSTEXTAPP>";
                }

                // Each checked item's text is looked up in _ValueDics, and the entry's Name is
                // sent as the role. A checked item without a dictionary entry adds no
                // CUSTROLELINK.
                foreach (Object item in this.m_checkedListBox.CheckedItems)
                {
                    String key = item.ToString() ?? "";
                    if (_ValueDics.ContainsKey(key))
                    {
                        xml += "<CUSTROLELINK type=\"T\">" +
                        "<CUST type=\"S\">" + XmlNodeReplace(shortName) + "</CUST>" +
                         "<CUSTROLE type=\"S\">" + XmlNodeReplace(_ValueDics[key].Name) + "</CUSTROLE>" +
                         "</CUSTROLELINK>";
                    }
                }
                // The body is sent as one CUSTOMER element, then the external-app elements, then
                // the role links, all inside BODY.
                xml += "</BODY>";
                ATSFeedMessage message = null;
                try
                {
                    // Update receives a two-element array: the XML and ATSLocation. Any exception
                    // is printed and returns 2024 before the reply is read, and the form is left
                    // unchanged.
                    message = StaticData.Customer.CustomerServer.Update(new String[] { xml, this.ATSLocation });
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return "2024";
                }

                // Whatever code the header carries becomes the method's return value; only "0000"
                // triggers the refresh below.
                returnCode = message.GetHeaderField("Code").GetFieldValue();

                if (returnCode.Equals("0000"))
                {
                    // The version box is cleared first, so it stays empty when the reply has no
                    // AUDITVERSION field. This prevents it from showing the version from before
                    // the update.
                    this.m_version.Text = "";
                    // Every field of every component in the reply is scanned. If several
                    // AUDITVERSION fields appear, the last one read is shown.
                    while (message.NextComponent() != null)
                    {

                        IField field = null;
                        while ((field = message.Next()) != null)
                        {
                            if (field.GetFieldName() == "AUDITVERSION")
                            {
                                this.m_version.Text = field.GetFieldValue();
                            }
                        }
                    }

                    // The head quick input takes the saved name, so the child-link methods that
                    // read m_headQuickInput see the current name.
                    this.m_headQuickInput.FullName = name;

                    // Account info is refreshed only after the server returned "0000".
                    this.UpdateAcctInfo();

                }
            }

            return returnCode;
        }
        /// <summary>
        /// 删除机构
        /// </summary>
        public string DeleteCounterparty()
        {
            // On the thread that owns the controls, the method checks only that short name and
            // name are non-empty. There is no whitespace, role-count or BIC check.
            string returnCode = "";
            if (this.InvokeRequired)
            {
                returnCode = (string)this.Invoke(new deStr(this.DeleteCounterparty));
            }
            else
            {
                // The delete body has the same structure as the update body, but it leaves out
                // BRANCHNAME, ISBLACKLIST, CUSTOMERSTATUS, IDTYPE and IDNUMBER.
                String shortName = this.m_shortNameText.Text;
                if (shortName == null || shortName.Equals(""))
                {
                    return "7005";
                }
                String name = this.m_nameText.Text;
                if (name == null || name.Equals(""))
                {
                    return "7006";
                }

                // 构建XML
                string xml = "<BODY>" +
                 "<CUSTOMER type=\"T\">" +
                 "<SHORTNAME type=\"S\">" + XmlNodeReplace(shortName) + "</SHORTNAME>" +
                 "<NAME type=\"S\">" + XmlNodeReplace(name) + "</NAME>" +
                 "<CUSTOMERLEVEL type=\"S\">" + XmlNodeReplace(this.m_ElevelComboBox.EditValue as string) + ";" + XmlNodeReplace(this.m_IlevleComboBox.EditValue as string) + "</CUSTOMERLEVEL>" +
                 "<FULLNAME type=\"S\">" + XmlNodeReplace(this.m_fullNameText.EditValue as string) + "</FULLNAME>" +
                 "<CONTACTNAME type=\"S\">" + XmlNodeReplace(this.m_contactText.EditValue as string) + "</CONTACTNAME>" +

                  "<CITY type=\"S\">" + XmlNodeReplace(this.m_cityText.EditValue as string) + "</CITY>" +
                 "<DEPARTMENT type=\"S\">" + XmlNodeReplace(this.m_departmentText.EditValue as string) + "</DEPARTMENT>" +
                 "<EMAIL type=\"S\">" + XmlNodeReplace(this.m_emailText.EditValue as string) + "</EMAIL>" +

                 "<COUNTRY type=\"S\">" + XmlNodeReplace(this.m_countryText.EditValue as string) + "</COUNTRY>" +
                 "<ZIPCODE type=\"S\">" + XmlNodeReplace(this.m_posatCodeText.EditValue as string) + "</ZIPCODE>" +
                 "<PHONENUMBER type=\"S\">" + XmlNodeReplace(this.m_phoneText.EditValue as string) + "</PHONENUMBER>" +
                 "<FAXNO type=\"S\">" + XmlNodeReplace(this.m_faxText.EditValue as string) + "</FAXNO>" +

                 "<CUSTOMERATTENTIONCN type=\"S\">" + XmlNodeReplace(this.txtAddressee2.EditValue as string) + "</CUSTOMERATTENTIONCN>" +
                 "<CUSTOMERATTENTIONEN type=\"S\">" + XmlNodeReplace(this.txtAddressee1.EditValue as string) + "</CUSTOMERATTENTIONEN>" +

                 "<TELEXNUMBER type=\"S\">" + XmlNodeReplace(this.m_telexText.EditValue as string) + "</TELEXNUMBER>" +
                 "<TELEXANSWERBACK type=\"S\">" + XmlNodeReplace(this.m_answerBackText.EditValue as string) + "</TELEXANSWERBACK>" +

                 "<ADLINE1 type=\"S\">" + XmlNodeReplace(this.m_address1Text.EditValue as string) + "</ADLINE1>" +
                 "<ADLINE2 type=\"S\">" + XmlNodeReplace(this.m_address2Text.EditValue as string) + "</ADLINE2>" +
                 "<ADLINE3 type=\"S\">" + XmlNodeReplace(this.m_address3Text.EditValue as string) + "</ADLINE3>" +
                 "<ADLINE4 type=\"S\">" + XmlNodeReplace(this.m_address4Text.EditValue as string) + "</ADLINE4>" +
                 "<ADLINE5 type=\"S\">" + XmlNodeReplace(this.m_address5Text.EditValue as string) + "</ADLINE5>" +
                 "<COMMENT1 type=\"S\">" + XmlNodeReplace(this.m_comments1Text.EditValue as string) + "</COMMENT1>" +
                 "<COMMENT2 type=\"S\">" + XmlNodeReplace(this.m_comments2Text.EditValue as string) + "</COMMENT2>" +
                 "<SWIFTBIC type=\"S\">" + XmlNodeReplace(this.m_BICText.EditValue as string) + "</SWIFTBIC>" +
                 "<COUNTRYCCY type=\"S\">" + XmlNodeReplace(this.cbCountry.Text) + "</COUNTRYCCY>" +
                "<LGD type=\"S\">" + XmlNodeReplace(this.uiLGD.Text) + "</LGD>" +
                 "</CUSTOMER>";

                // The same external-app rows and role links as in the update are appended, each
                // tied to the short name.
                foreach (GridIBindingListRecord record in m_ExternalAppUserDB)
                {
                    xml += "<CUSTEXTAPP typr=\"T\">" +
                    "<CUST type=\"S\">" + XmlNodeReplace(shortName) + "</CUST>" +
                    "<VALUE type=\"I\">" + XmlNodeReplace(record.Value) + "</VALUE>" +
                    "<EXTAPP type=\"S\">" + XmlNodeReplace(record.AppName) + "</EXTAPP>" +
                    "<CUSTROLE type=\"S\">" + XmlNodeReplace(record.Role) + "</CUSTROLE>" +
                    "</CUSTEXTAPP>";
                }

                // Checked items without an entry in _ValueDics add no element. Since the role
                // count is not checked here, several checked roles give several CUSTROLELINK
                // elements.
                foreach (Object item in this.m_checkedListBox.CheckedItems)
                {
                    String key = item.ToString() ?? "";
                    if (_ValueDics.ContainsKey(key))
                    {
                        xml += "<CUSTROLELINK type=\"T\">" +
                        "<CUST type=\"S\">" + XmlNodeReplace(shortName) + "</CUST>" +
                         "<CUSTROLE type=\"S\">" + XmlNodeReplace(_ValueDics[key].Name) + "</CUSTROLE>" +
                         "</CUSTROLELINK>";
                    }
                }

                xml += "</BODY>";

                ATSFeedMessage message = null;
                try
                {
                    // Delete gets only the XML, with no location element. The reply is written to
                    // the console as XML before its code is read.
                    message = StaticData.Customer.CustomerServer.Delete(new String[] { xml });

                    Console.WriteLine(message.ToXML());
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    // A thrown call returns 2024, leaving the form filled so the delete can be
                    // tried again.
                    return "2024";
                }

                returnCode = message.GetHeaderField("Code").GetFieldValue();

                // The version is read from the reply in the same way as in the update.
                if (returnCode.Equals("0000"))
                {
                    this.m_version.Text = "";
                    while (message.NextComponent() != null)
                    {

                        IField field = null;
                        while ((field = message.Next()) != null)
                        {
                            if (field.GetFieldName() == "AUDITVERSION")
                            {
                                this.m_version.Text = field.GetFieldValue();
                            }
                        }
                    }

                    // The four Clear calls run only on "0000", so a rejected delete keeps every
                    // field on the form.
                    this.ClearUserQuickInput();
                    this.ClearProperties();
                    this.ClearParent();
                    this.ClearChildren();



                }
            }
            return returnCode;
        }

        /// <summary>
        /// 插入子交易对手机构
        /// </summary>
        string InsertChildren()
        {
            // Adds a link from the head institution to the child chosen in m_childrenQuickInput.
            // On "0000" it mirrors the link into the tree and m_childrenOwnedPart.
            string returnCode = "";
            if (this.InvokeRequired)
            {
                returnCode = (string)this.Invoke(new deStr(this.InsertChildren));
            }
            else
            {
                // 父机构代码
                String parentShortName = this.m_headQuickInput.ShortName;
                // The parent comes from the head quick input. An empty short name or empty full
                // name returns 7008, and so does a child equal to the parent, which blocks
                // self-links.
                String fullName = this.m_headQuickInput.FullName;
                if (parentShortName == null || parentShortName.Equals(""))
                {
                    return "7008";
                }
                if (fullName == null || fullName.Equals(""))
                {
                    return "7008";
                }
                // 子机构代码
                String childShortName = this.m_childrenQuickInput.ShortName;
                // An empty child short name returns 7009, which is checked before the self-link
                // test.
                if (childShortName == null || childShortName.Equals(""))
                {
                    return "7009";
                }
                if (parentShortName.Equals(childShortName))
                {
                    return "7008";
                }
                // An empty owned-part box sends "0". Any other text is sent exactly as typed, with
                // no numeric check before the server call.
                String ownPart = this.m_childrenOwnedPartText.Text.ToString() == "" ? "0" : this.m_childrenOwnedPartText.Text.ToString();

                ATSFeedMessage message = null;

                try
                {

                    // 构建XML
                    if (this.m_childrenOwnedPart.ContainsKey(childShortName))
                    {
                        // A child that is already in m_childrenOwnedPart stops here with a warning
                        // and returns "0000" without contacting the server. The caller therefore
                        // gets the same code as when a link is added.
                        MsgBox.WarnMsgBox("WARN", new string[] { "Please select again because of existing!", "已经存在，请重新选择！" });
                        return "0000";
                    }

                    // The link XML has the parent and child short names and the owned part. Unlike
                    // the customer body, OWNEDPART has no type attribute.
                    string xml = "<CUSTOMERLINK type=\"T\">" +
                    "<CUSTOMERSHORTNAMEPARENT type=\"S\">" + parentShortName + "</CUSTOMERSHORTNAMEPARENT>" +
                    "<CUSTOMERSHORTNAMECHILD type=\"S\">" + childShortName + "</CUSTOMERSHORTNAMECHILD>" +
                    "<OWNEDPART>" + ownPart + "</OWNEDPART>" +
                    "</CUSTOMERLINK>";
                    // InsertChildren receives a one-element array holding the link XML.
                    message = StaticData.Customer.CustomerServer.InsertChildren(new String[] { xml });
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return "2024";
                }
                // Non-"0000" codes are returned with the tree and dictionary unchanged.
                returnCode = message.GetHeaderField("Code").GetFieldValue();
                if (returnCode.Equals("0000"))
                {
                    // The first child creates the root node, labelled with the parent short name,
                    // and adds it to the tree. Later children are appended under that same root.
                    TreeNode childrenNode = new TreeNode(childShortName);
                    // 增加父节点
                    if (this.m_childrenRootNode == null)
                    {
                        this.m_childrenRootNode = new TreeNode(parentShortName, new TreeNode[] { childrenNode });
                        this.m_childrenTree.Nodes.Add(this.m_childrenRootNode);
                    }
                    else
                    {
                        this.m_childrenRootNode.Nodes.Add(childrenNode);
                    }

                    if (this.m_childrenOwnedPart.ContainsKey(childShortName))
                    {
                        MsgBox.WarnMsgBox("WARN", new string[] { "Please select again because of existing!", "已经存在，请重新选择！" });
                        return "0000";
                    }

                    // The stored share parses the same text that was sent, with empty treated as
                    // "0". decimal.Parse uses the current culture, so for example "25.5" stores
                    // 25.5m and "" stores 0m.
                    this.m_childrenOwnedPart.Add(childShortName, decimal.Parse(this.m_childrenOwnedPartText.Text.ToString() == "" ? "0" : this.m_childrenOwnedPartText.Text.ToString()));
                    // The box is rewritten from the stored decimal, formatted with m_numFormat.
                    this.m_childrenOwnedPartText.Text = this.m_childrenOwnedPart[childShortName].ToString(this.m_numFormat);

                    // The child picker is cleared for the next entry. The new node is then
                    // selected and the tree focused.
                    this.m_childrenQuickInput.ShortName = "";
                    this.m_childrenQuickInput.FullName = "";

                    this.m_childrenTree.SelectedNode = childrenNode;
                    this.m_childrenTree.Focus();
                }
            }
            return returnCode;
        }
        /// <summary>
        /// 更新子交易对手机构
        /// </summary>
        string UpdateChildren()
        {
            // Changes the owned share of the child selected in the tree; the parent is the head
            // quick input's short name.
            string returnCode = "";
            if (this.InvokeRequired)
            {
                returnCode = (string)this.Invoke(new deStr(this.UpdateChildren));
            }
            else
            {
                // 父机构代码
                String parentShortName = this.m_headQuickInput.ShortName;
                // An empty parent returns 7010.
                if (parentShortName == null || parentShortName.Equals(""))
                {
                    return "7010";
                }
                // 子机构代码
                TreeNode childrenSelectedNode = this.m_childrenTree.SelectedNode;
                // The selected node must exist and have text, otherwise the method returns 7011.
                // The root node is labelled with the parent short name, so selecting it returns
                // 7010 through the check below.
                if (childrenSelectedNode == null || childrenSelectedNode.Text.Equals(""))
                {
                    return "7011";
                }
                // The child name is trimmed, but the parent comparison below uses the untrimmed
                // node text.
                String childShortName = childrenSelectedNode.Text.Trim();
                if (childrenSelectedNode.Text.Equals(parentShortName))
                {
                    return "7010";
                }
                // An empty owned-part box returns 7014. Unlike in InsertChildren, empty is not
                // turned into "0".
                String ownPart = m_childrenOwnedPartText.Text;
                if (ownPart == null || ownPart.Equals(""))
                {
                    return "7014";
                }

                ATSFeedMessage message = null;
                try
                {
                    // 构建XML
                    string xml = "<CUSTOMERLINK type=\"T\">" +
                    "<CUSTOMERSHORTNAMEPARENT type=\"S\">" + parentShortName + "</CUSTOMERSHORTNAMEPARENT>" +
                    "<CUSTOMERSHORTNAMECHILD type=\"S\">" + childShortName + "</CUSTOMERSHORTNAMECHILD>" +
                    "<OWNEDPART>" + ownPart + "</OWNEDPART>" +
                    "</CUSTOMERLINK>";
                    // Same link XML as for insertion, built from the selected node's name and the
                    // typed share.
                    message = StaticData.Customer.CustomerServer.UpdateChildren(new String[] { xml });
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return "2024";
                }
                returnCode = message.GetHeaderField("Code").GetFieldValue();
                // The local share changes only when the server returned "0000" and the child is
                // already tracked. Untracked children are updated on the server only.
                if (returnCode.Equals("0000") && this.m_childrenOwnedPart.ContainsKey(childShortName))
                {
                    this.m_childrenOwnedPart[childShortName] = decimal.Parse(ownPart);
                }
            }
            return returnCode;
        }
        /// <summary>
        /// 删除子交易对手机构
        /// </summary>
        string DeleteChildren()
        {
            // Removes the link between the head institution and the child selected in the tree. On
            // "0000" it drops the node, its dictionary entry and, when it was the last child, the
            // root node.
            string returnCode = "";
            if (this.InvokeRequired)
            {
                returnCode = (string)this.Invoke(new deStr(this.DeleteChildren));
            }
            else
            {
                // 父机构代码
                String parentShortName = this.m_headQuickInput.ShortName;
                // Same parent and selection checks as UpdateChildren, returning 7010 or 7011.
                if (parentShortName == null || parentShortName.Equals(""))
                {
                    return "7010";
                }
                // 子机构代码
                TreeNode childrenSelectedNode = this.m_childrenTree.SelectedNode;
                if (childrenSelectedNode == null || childrenSelectedNode.Text.Equals(""))
                {
                    return "7011";
                }
                String childShortName = childrenSelectedNode.Text.Trim();
                // Here the trimmed child name is compared with the parent, so selecting the root
                // returns 7010.
                if (childShortName.Equals(parentShortName))
                {
                    return "7010";
                }

                ATSFeedMessage message = null;
                try
                {
                    // 构建XML
                    string xml = "<CUSTOMERLINK type=\"T\">" +
                    "<CUSTOMERSHORTNAMEPARENT type=\"S\">" + parentShortName + "</CUSTOMERSHORTNAMEPARENT>" +
                    "<CUSTOMERSHORTNAMECHILD type=\"S\">" + childShortName + "</CUSTOMERSHORTNAMECHILD>" +
                    "</CUSTOMERLINK>";
                    // The delete XML carries only the two short names, without OWNEDPART.
                    message = StaticData.Customer.CustomerServer.DeleteChildren(new String[] { xml });
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return "2024";
                }
                returnCode = message.GetHeaderField("Code").GetFieldValue();
                if (returnCode.Equals("0000"))
                {
                    // 删除节点
                    childrenSelectedNode.Remove();

                    // GetNodeCount(true) counts all descendants. When the removed node was the
                    // last child it returns 0. The root is then removed and the field nulled, so
                    // the next InsertChildren builds a new root.
                    if (this.m_childrenRootNode.GetNodeCount(true) <= 0)
                    {
                        this.m_childrenRootNode.Remove();
                        this.m_childrenRootNode = null;
                    }

                    // The share box and the dictionary entry are cleared for the removed child.
                    // Delete and update are disabled, since no child node is selected any more.
                    this.m_childrenOwnedPartText.Text = "";
                    this.m_childrenOwnedPart.Remove(childShortName);

                    this.m_childrenToolBar.m_barDelete.Enabled = false;
                    this.m_childrenToolBar.m_barUpdate.Enabled = false;
                }
            }
            return returnCode;
        }
        /// <summary>
        /// 转换为数据库键
        /// </summary>
        String ConvertToChar(String str)
        {
            // Maps "1" to "Y"; any other text, such as "0" or "", maps to "N".
            string returnCode = "";
            if (this.InvokeRequired)
            {
                // deStr2 carries the string argument, which is passed through the object array to
                // the call made on the UI thread.
                returnCode = (string)this.Invoke(new deStr2(this.ConvertToChar), new object[] { str });
            }
            else
            {
                if (str.Equals("1"))
                {
                    returnCode = "Y";
                }
                else
                {
                    returnCode = "N";
                }
            }
            return returnCode;
        }
        /// <summary>
        /// Loads the institution's roles and checks the matching entries in m_checkedListBox.
        /// Entries that are already checked are left checked.
        /// </summary>
        private string SelectCustRoleByShorName(String shortName)
        {
            string returnCode = "";
            if (this.InvokeRequired)
            {
                returnCode = (string)this.Invoke(new deStr2(this.SelectCustRoleByShorName), new object[] { shortName });
            }
            else
            {
                ATSFeedMessage message = null;
                try
                {
                    // A thrown call returns 2024 without touching the list.
                    message = StaticData.Customer.CustomerServer.SelectCustroleByShorName(new String[] { shortName });
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return "2024";
                }

                returnCode = message.GetHeaderField("Code").GetFieldValue();
                if (returnCode.Equals("0000"))
                {
                    IField field = null;
                    while (message.NextComponent() != null)
                    {
                        while ((field = message.Next()) != null)
                        {
                            if (field.GetFieldName() == "CUSTROLE")
                            {
                                // Each CUSTROLE value is trimmed and mapped through _KeyDics to a
                                // list value, which must also be a key of _ValueDics. For example,
                                // a value " R1 " is looked up as "R1".
                                string body = field.GetFieldValue().ToString().Trim();
                                if (_KeyDics.ContainsKey(body))
                                {
                                    string customRoleValue = _KeyDics[body];
                                    if (_ValueDics.ContainsKey(customRoleValue))
                                    {
                                        // Every list item whose value equals the mapped role is
                                        // checked, so duplicate items are all checked.
                                        for (int i = 0; i < this.m_checkedListBox.Items.Count; i++)
                                        {
                                            string item = this.m_checkedListBox.GetItemValue(i).ToString();
                                            if (item.Equals(customRoleValue))
                                            {
                                                this.m_checkedListBox.SetItemChecked(i, true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return returnCode;
        }
        /// <summary>
        /// Reloads m_ExternalAppUserDB from the server for the short name, then points the head
        /// quick input at that institution.
        /// </summary>
        private string SelectCustextappByShortName(String shortName)
        {
            string returnCode = "";
            if (this.InvokeRequired)
            {
                returnCode = (string)this.Invoke(new deStr2(this.SelectCustextappByShortName), new object[] { shortName });
            }
            else
            {
                ATSFeedMessage message = null;
                // The grid is emptied before the query, so a thrown call leaves it empty and
                // returns 2024.
                this.m_ExternalAppUserDB.Clear();
                try
                {
                    message = StaticData.Customer.CustomerServer.SelectCustextappByShortname(new String[] { shortName });
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return "2024";
                }

                returnCode = message.GetHeaderField("Code").GetFieldValue();
                if (returnCode.Equals("0000"))
                {
                    IField field = null;
                    // Each reply component becomes one grid row.
                    while (message.NextComponent() != null)
                    {
                        // The row values are reset for each component, so a component without
                        // VALUE, EXTAPP or CUSTROLE gives an empty string rather than the previous
                        // row's value.
                        string value = "";
                        string appName = "";
                        string role = "";

                        while ((field = message.Next()) != null)
                        {
                            if (field.GetFieldName() == "VALUE")
                            {
                                value = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "EXTAPP")
                            {
                                appName = field.GetFieldValue();
                            }
                            if (field.GetFieldName() == "CUSTROLE")
                            {
                                role = field.GetFieldValue();
                            }
                        }

                        // The new record is built with its owning list, the app name, the value
                        // and the role.
                        this.m_ExternalAppUserDB.Add(new GridIBindingListRecord(m_ExternalAppUserDB, appName, value, role));
                    }
                    // The grid is redrawn from the refilled list, and the cursor is set back to
                    // the default.
                    this.m_gridControlExApp.RefreshDataSource();
                    this.Cursor = Cursors.Default;

                    // The loaded short name and the current name text become the parent that
                    // InsertChildren, UpdateChildren and DeleteChildren read.
                    this.m_headQuickInput.ShortName = shortName;
                    this.m_headQuickInput.FullName = this.m_nameText.Text;


                }
            }
            return returnCode;

        }

    }
}
