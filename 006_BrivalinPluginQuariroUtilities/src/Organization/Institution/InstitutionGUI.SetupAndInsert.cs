/*
 * Fills the institution editor's pick lists from the customer static-data server, clears the form,
 * answers the plugin interface from stored fields, and inserts a new counterparty. Each loader and
 * clearer first checks InvokeRequired and re-runs itself on the UI thread, so the server reads and
 * control updates happen there. IntializeListComBox passes role names to SetRoleFormat, which
 * rebuilds the role list and clears _ValueDics. InsertCounterparty checks the form, builds one
 * escaped XML body and sends it. On result "0000" it stores the returned audit version and calls
 * UpdateAcctInfo, which copies accountMsg's accounts into the Yg account and balance tables under
 * the new short name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Globalization;
using System.Data;

using Ats.Message;
using Ats.Foundation.Message;
using Ats.Foundation.Utils;
using Ats.Foundation.Utils.Condition;

using Brivalin.Common;
using Brivalin.Common.UI;
using Brivalin.Frame;
using Brivalin.Plugin;
using Brivalin.UI;
using Brivalin.Plugin.Quariro.Utilities.Organization.Institution;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using System.Data.SqlClient;
using DevExpress.XtraEditors.Controls;
using Ats.Foundation.Condition;
using System.Linq;
using Ats.Model.DataManager.StaticData;
using Ats.Model.Organization;
using Ats.DAL.Interface.YG;
using Brivalin.Common.Core;
using Ats.Model.YG;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Ats.Model;

using Condition = Ats.Foundation.Condition.Condition;
using Brivalin.Plugin.Imp;
namespace Brivalin.Plugin.Quariro.Utilities.Organization.Institution
{
    public partial class InstitutionGUI : DevExpress.XtraEditors.XtraUserControl, IEdtJoinComListener
    {
        /// <summary>
        /// Adds each choice display name for the choice name "ILEVEL" to m_IlevleComboBox. Existing
        /// items are not cleared first. If the server call throws, the exception is written to the
        /// console and the combo is left as it was.
        /// </summary>
        private void InitIlevelComBox(Object state)
        {
            if (InvokeRequired)
            {
                // Posts itself with BeginInvoke, which does not wait, and returns. The retry runs
                // on the UI thread, where InvokeRequired is false.
                HaveArgNoReturn del = new HaveArgNoReturn(InitIlevelComBox);
                BeginInvoke(del, state);
                return;
            }
            ATSFeedMessage atsMsg = null;
            string strCode = "";
            try
            {
                atsMsg = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.SelectADBChoicesValuesByChoiceName(new String[1] { "ILEVEL" });
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp);
                return;
            }
            // The catch returns, so this is reached only when the call above did not throw.
            strCode = atsMsg.GetHeaderField("Code").GetFieldValue();
            // Only a "0000" header code leads to reading the components. Any other code adds
            // nothing and raises no error.
            if (strCode.Equals("0000"))
            {
                while (atsMsg.NextComponent() != null)
                {
                    IField objField = null;
                    string Itemshowname = "";
                    // Scans the fields of the current component until ITEMDISPLAYNAME is found.
                    // The break skips the component's remaining fields, so each component adds at
                    // most one item.
                    while ((objField = atsMsg.Next()) != null)
                    {
                            if (objField.GetFieldName() == "ITEMDISPLAYNAME")
                        {
                            Itemshowname = objField.GetFieldValue();
                            m_IlevleComboBox.Properties.Items.Add(Itemshowname);
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Rebuilds the role checklist from the server's customer roles, keyed by LONGNAME with
        /// COMMENTS as the description. It then passes the head quick-input's short name to
        /// SelectCustRoleByShorName.
        /// </summary>
        private void IntializeListComBox(Object state)
        {
            Dictionary<string, string> roles = new Dictionary<string, string>();

            if (InvokeRequired)
            {
                HaveArgNoReturn del = new HaveArgNoReturn(IntializeListComBox);
                BeginInvoke(del, state);
                return;
            }

            // The list is emptied before the server call. If the call throws, the method returns
            // and the list stays empty.
            m_checkedListBox.Items.Clear();


            ATSFeedMessage atsMsg = null;
            try
            {
                atsMsg = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.SelectCustrole();
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp);
                return;
            }
            // A null reply leaves roles empty. SetRoleFormat still runs, clears _ValueDics and
            // adds no items.
            if (atsMsg != null)
            {
                while (atsMsg.NextComponent() != null)
                {
                    IField field;
                    string roleName = "";
                    string roleDescribe = "";
                    // The fields may come in any order. A component with no LONGNAME field is
                    // stored under the empty-string key.
                    while ((field = atsMsg.Next()) != null)
                    {
                        if (field.GetFieldName() == "LONGNAME")
                        {
                            roleName = field.GetFieldValue();
                        }
                        if (field.GetFieldName() == "COMMENTS")
                        {
                            roleDescribe = field.GetFieldValue();
                        }
                    }
                    // If a role name appears more than once, only its first description is kept.
                    // Duplicate names would otherwise make Dictionary.Add throw.
                    if (!roles.ContainsKey(roleName))
                    {
                        roles.Add(roleName, roleDescribe);
                    }
                }
            }

            SetRoleFormat(roles);
            SelectCustRoleByShorName(m_headQuickInput.m_ShortName.Text);
        }

        /// <summary>
        /// Reloads cbCountry with country short names. The query asks for the Country table ordered
        /// by ShortName ascending, and the names are added in the order returned.
        /// </summary>
        private void InitCountryComBox(Object state)
        {
            if (InvokeRequired)
            {
                HaveArgNoReturn del = new HaveArgNoReturn(InitCountryComBox);
                BeginInvoke(del, state);
                return;
            }
            cbCountry.Properties.Items.Clear();
            
            Condition condition = new Condition();
            condition.TableName = "Country";
            OrderInfo orderinfo = new OrderInfo();
            orderinfo.FieldName = "ShortName";
            orderinfo.OrderType = OrderType.Ascending;
            condition.OrderInfos.Add(orderinfo);

            AtsMsg<List<Country>> msg = null;
            try
            {
                msg = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.SelectCountry(condition);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp);
                return;
            }

            // A reply with a null body leaves the combo empty, because the combo was cleared
            // above.
            if (msg.Body != null)
            {
                List<Country> list = new List<Country>();
                list = msg.Body;
                foreach (Country country in list)
                {
                    cbCountry.Properties.Items.Add(country.Shortname);
                }
            }
        }

        /// <param name="roles">角色组结构</param>
        private void SetRoleFormat(Dictionary<string, string> roles)
        {
            // Uses Invoke rather than BeginInvoke, so the caller waits until the list is rebuilt.
            // IntializeListComBox depends on this, because it calls SelectCustRoleByShorName right
            // afterwards.
            if (InvokeRequired)
            {
                Invoke(new de2(SetRoleFormat), roles);
                return;
            }

            
            //完善群角色显示格式，自动对齐
            //名称小于最长名称的角色均补空格达到最长名称的长度。
            #region 完善群角色显示格式，自动对齐
            string longStr = "";
            // Finds the key with the most characters. A tie keeps the first one met. Character
            // count is used here, not drawn width.
            foreach (KeyValuePair<string, string> entry in roles)
            {
                if (longStr.Length < entry.Key.Length)
                {
                    longStr = entry.Key;
                }
            }
            // The pixel widths come from this control's font and handle, so the space counts match
            // how the list draws its text.
            Graphics g = Graphics.FromHwnd(this.Handle);
            float strSize = g.MeasureString(longStr, this.Font).Width;
            float spaceSize = g.MeasureString(" ", this.Font).Width;
            strSize = strSize + 2 * spaceSize; //Add two space for the separate action
            _ValueDics.Clear();
            foreach (KeyValuePair<string, string> entry in roles)
            {
                string Kname = entry.Key;
                // Gives the number of spaces that pads a name to the longest width plus two
                // spaces, plus one more. For the longest name it is (2·space)/space + 1 = 3. For a
                // name four spaces narrower it is 6 + 1 = 7. The int cast truncates, so partial
                // spaces are dropped.
                int count = (int)((strSize - g.MeasureString(Kname, this.Font).Width) / spaceSize) + 1;
                m_checkedListBox.Items.Add(new ItemObject(Kname, entry.Value, Kname, count, _ValueDics, _KeyDics));
            }
            #endregion 完善群角色显示格式，自动对齐
        }

        /// <summary>
        /// Escapes the five XML special characters so a field value cannot break the hand-built
        /// message. Null becomes the empty string, so missing editor values turn into empty
        /// elements. The ampersand is replaced first. Otherwise the ampersands of the entities
        /// added later would be escaped again, turning "&lt;" into "&amp;amp;lt;" instead of
        /// "&amp;lt;".
        /// </summary>
        public static string XmlNodeReplace(string strValue)
        {
            if (strValue == null)
            {
                return "";
            }
            strValue = strValue.Replace("&", "&amp;");
            strValue = strValue.Replace("<", "&lt;");
            strValue = strValue.Replace(">", "&gt;");
            strValue = strValue.Replace("'", "&apos;");
            strValue = strValue.Replace("\"", "&quot;");
            return strValue;
        }

        /// <summary>
        /// Resets the whole form in four parts: head quick input, properties, parent tree and
        /// children tree. Each part marshals itself to the UI thread.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            ClearUserQuickInput();
            ClearProperties();
            ClearParent();
            ClearChildren();
        }

        private void ClearUserQuickInput()
        {
            if (InvokeRequired)
            {
                Invoke(new Simple(ClearUserQuickInput));
                return;
            }

            m_headQuickInput.ShortName = "";
            m_headQuickInput.FullName = "";
            // The error is cleared only when one is shown, after both names are blanked.
            if (m_headQuickInput.HasError())
            {
                m_headQuickInput.ClearError();
            }
        }

        private void ClearProperties()
        {
            if (InvokeRequired)
            {

                Invoke(new Simple(ClearProperties));
                return;
            }

            // Marks the properties section as not loaded, alongside the parent and children flags
            // reset below.
            m_propertiesInit = false;
            m_version.Text = "";
            m_shortNameText.Text = "";
            uiLGD.Text = "";
            // An index of -1 means nothing is selected. InsertCounterparty then sends an empty
            // status, blacklist flag or ID type.
            rgStatus.SelectedIndex = -1;
            rgIsBlackList.SelectedIndex = -1;
            cbeIDType.SelectedIndex = -1;
            teIDNumber.Text = "";
            // Makes the short name editable again, so a new counterparty can be keyed after a
            // reset.
            m_shortNameText.Properties.ReadOnly = false;
            m_nameText.Text = "";
            ClearAddress();
            ClearExternalApplication();
            ClearListBox();
            m_IlevleComboBox.EditValue = null;
            m_ElevelComboBox.EditValue = null;

            // Detaches m_checkedListBox_ItemCheck while every item is unchecked, so the handler
            // does not run for each change. It is attached again right after the loop.
            m_checkedListBox.ItemCheck -= m_checkedListBox_ItemCheck;
            for (int i = 0; i < m_checkedListBox.Items.Count; i++)
            {
                m_checkedListBox.SetItemChecked(i, false);
            }
            m_checkedListBox.ItemCheck += m_checkedListBox_ItemCheck;
        }

        private void ClearListBox()
        {
            if (InvokeRequired)
            {

                Invoke(new Simple(ClearListBox));
                return;
            }

            for (int i = 0; i < m_checkedListBox.Items.Count; i++)
            {
                m_checkedListBox.SetItemChecked(i, false);
            }
        }

        private void ClearAddress()
        {
            if (InvokeRequired)
            {
                Invoke(new Simple(ClearAddress));
                return;
            }

            m_fullNameText.Text = "";
            m_cityText.Text = "";
            m_contactText.Text = "";
            m_contactText.Enabled = true;
            m_comments1Text.Text = "";
            m_comments2Text.Text = "";
            m_countryText.Text = "";
            m_departmentText.Text = "";
            m_emailText.Text = "";
            m_faxText.Text = "";
            txtAddressee1.Text = "";
            txtAddressee2.Text = "";
            m_phoneText.Text = "";
            m_posatCodeText.Text = "";
            m_telexText.Text = "";
            m_answerBackText.Text = "";
            m_address1Text.Text = "";
            m_address2Text.Text = "";
            m_address3Text.Text = "";
            m_address4Text.Text = "";
            m_address5Text.Text = "";
        }

        private void ClearExternalApplication()
        {
            if (InvokeRequired)
            {

                Invoke(new Simple(ClearExternalApplication));
                return;
            }

            // Empties the external-application records, which InsertCounterparty turns into
            // CUSTEXTAPP elements. The grid is refreshed so it stops showing them.
            m_ExternalAppUserDB.Clear();
            m_gridControlExApp.RefreshDataSource();
        }


        private void ClearParent()
        {
            if (InvokeRequired)
            {

                Invoke(new Simple(ClearParent));
                return;
            }

            m_parentInit = false;
            m_parentTree.Nodes.Clear();
            m_parentOwnedPartText.Text = "";
            m_parentOwnedPart.Clear();
        }

        private void ClearChildren()
        {
            if (InvokeRequired)
            {

                Invoke(new Simple(ClearChildren));
                return;
            }

            m_childrenInit = false;
            // Clears the root node's children and drops the reference before clearing the tree, so
            // no stale root stays in the field.
            if (m_childrenRootNode != null)
            {
                m_childrenRootNode.Nodes.Clear();
                m_childrenRootNode = null;
            }
            m_childrenTree.Nodes.Clear();
            m_childrenQuickInput.ShortName = "";
            m_childrenQuickInput.FullName = "";
            if (m_childrenQuickInput.HasError())
            {
                m_childrenQuickInput.ClearError();
            }

            // With the children cleared, the insert, update and delete buttons are disabled.
            m_childrenToolBar.m_barInsert.Enabled = false;
            m_childrenToolBar.m_barUpdate.Enabled = false;
            m_childrenToolBar.m_barDelete.Enabled = false;
            m_childrenOwnedPartText.Text = "";
            m_childrenOwnedPart.Clear();

        }






        #region for IPlugin

        public void ChangeFontSize(float size)
        {
        }

        /// <summary>
        /// Copy, Cut and Paste do no clipboard work. They only report the stored flags.
        /// </summary>
        public bool Copy()
        {
            return m_bIsCopy;
        }

        public bool Cut()
        {
            return m_bisCut;
        }

        public void ExchangeMessage(object msg)
        {
        }

        public string GetAboutInfo()
        {
            return m_strAboutInfo;
        }

        /// <summary>
        /// Uses the runtime type, so a derived class reports its own full name.
        /// </summary>
        public string GetClassName()
        {
            return this.GetType().FullName;
        }

        public string GetParameter()
        {
            return m_strParameter;
        }

        public string GetUID()
        {
            return m_strUID;
        }

        public string GetVersion()
        {
            return m_strVersion;
        }


        public int IsEditAble()
        {
            return m_intIsEdit;
        }

        public int IsFormatAble()
        {
            return m_intIsFormat;
        }

        public bool IsStarted()
        {
            return m_bIsStart;
        }

        public void LinkedMessage(string msg)
        {
        }

        public bool Paste()
        {
            return m_bIsPaste;
        }

        public void Pause(bool bFlag)
        {
        }

        public void RefreshPlugin()
        {
        }

        public void SetFormat(FormateObject format)
        {
        }

        public void SetParameter(string strParameter)
        {
        }

        /// <summary>
        /// Only sets the started flag read by IsStarted. Stop clears it again.
        /// </summary>
        public void Start()
        {
            m_bIsStart = true;
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN")
            {
            }
            else
            {
            }
        }

        public void Stop()
        {
            m_bIsStart = false;
        }

        #endregion






        /// <summary>
        /// Validates the form, sends one XML insert message and returns a result code string. An
        /// empty string is returned only if the server's code field is empty. Checks run in a fixed
        /// order, and the first failure returns its code: empty short name, a short name with &amp;
        /// ' &lt; &gt; or ", an empty name, the same characters in the name, a role count other
        /// than exactly one, then a non-empty BIC that fails IsNumberOrChar after trimming.
        /// </summary>
        private string InsertCounterparty()
        {
            string resultCode = "";

            if (InvokeRequired)
            {
                // Calls itself on the UI thread with Invoke and waits, so a background caller
                // still gets the real result code.
                resultCode = (string)Invoke(new deStr(InsertCounterparty));
                return resultCode;
            }
            //检查shortname
            string shortname = m_shortNameText.Text;
            if (shortname == null || shortname.Equals(""))
            {
                return "7005";
            }
            //String对象中是否含有单引号（即 ‘ ） 或 双引号('") 或 大于（ > ）或小于符号（ < ） 等；如果含有，将为您展示提示信息；
            if (shortname.IndexOf("&") >= 0 || shortname.IndexOf("'") >= 0 || shortname.IndexOf("<") >= 0 || shortname.IndexOf(">") >= 0 || shortname.IndexOf("\"") >= 0)
            {
                return "0001";
            }

            //检查name
            string name = m_nameText.Text;
            if (name == null || name.Equals(""))
            {
                return "7006";
            }
            if (name.Length == 0)
            {
                return "7006";
            }
            //String对象中是否含有单引号（即 ‘ ） 或 双引号('") 或 大于（ > ）或小于符号（ < ） 等；如果含有，将为您展示提示信息；
            if (name.IndexOf("&") >= 0 || name.IndexOf("'") >= 0 || name.IndexOf("<") >= 0 || name.IndexOf(">") >= 0 || name.IndexOf("\"") >= 0)
            {
                return "0001";
            }
            //检查角色
            //没有被选中的情况
            if (!(m_checkedListBox.CheckedItems.Count == 1))
            {
                return "7018";
            }
            //check BIC
            if (!string.IsNullOrEmpty(m_BICText.Text)&&!IsNumberOrChar(m_BICText.Text.Trim()))
            {
                return "7019";
            }

            string strISBLACKLIST = "";
            string strCUSTOMERSTATUS = "";
            string strIDTYPE = "";
            // Each of these three choices is optional. With no selection its XML element is sent
            // empty.
            if (rgStatus.SelectedIndex > -1)
            {
                strCUSTOMERSTATUS = rgStatus.Properties.Items[rgStatus.SelectedIndex].Value as string;
            }
            if (rgIsBlackList.SelectedIndex > -1)
            {
                strISBLACKLIST = rgIsBlackList.Properties.Items[rgIsBlackList.SelectedIndex].Value as string;
            }
            if (cbeIDType.SelectedIndex > -1)
            {
                // Takes the Value of the selected ComboBoxData, not its display text.
                strIDTYPE = (this.cbeIDType.SelectedItem as Brivalin.Common.ComboBoxData).Value;
            }
            //生成插入的xml
            string xmlStr =
                  "<BODY><CUSTOMER type=\"T\"><SHORTNAME type=\"S\">"
                + XmlNodeReplace(shortname)
                + "</SHORTNAME><NAME type=\"S\">" + XmlNodeReplace(name)
                + "</NAME><CUSTOMERLEVEL type=\"S\">" + XmlNodeReplace(m_ElevelComboBox.EditValue as string) + ";" + XmlNodeReplace(m_IlevleComboBox.EditValue as string)
                + "</CUSTOMERLEVEL><FULLNAME type=\"S\">" + XmlNodeReplace(m_fullNameText.EditValue as string)
                + "</FULLNAME><CONTACTNAME type=\"S\">" + XmlNodeReplace(m_contactText.EditValue as string)
                + "</CONTACTNAME><CITY type=\"S\">" + XmlNodeReplace(m_cityText.EditValue as string)
                + "</CITY><DEPARTMENT type=\"S\">" + XmlNodeReplace(m_departmentText.EditValue as string)
                + "</DEPARTMENT><EMAIL type=\"S\">" + XmlNodeReplace(m_emailText.EditValue as string)
                + "</EMAIL><COUNTRY type=\"S\">" + XmlNodeReplace(m_countryText.EditValue as string)
                + "</COUNTRY><ZIPCODE type=\"S\">" + XmlNodeReplace(m_posatCodeText.EditValue as string)
                + "</ZIPCODE><PHONENUMBER type=\"S\">" + XmlNodeReplace(m_phoneText.EditValue as string)
                + "</PHONENUMBER><FAXNO type=\"S\">" + XmlNodeReplace(m_faxText.EditValue as string)
                + "</FAXNO><CUSTOMERATTENTIONCN type=\"S\">" + XmlNodeReplace(txtAddressee2.EditValue as string)
                + "</CUSTOMERATTENTIONCN><CUSTOMERATTENTIONEN type=\"S\">" + XmlNodeReplace(txtAddressee1.EditValue as string)
                + "</CUSTOMERATTENTIONEN><TELEXNUMBER type=\"S\">" + XmlNodeReplace(m_telexText.EditValue as string)


                + "</TELEXNUMBER><TELEXANSWERBACK type=\"S\">" + XmlNodeReplace(m_answerBackText.EditValue as string)
                + "</TELEXANSWERBACK><ADLINE1 type=\"S\">" + XmlNodeReplace(m_address1Text.EditValue as string)
                + "</ADLINE1><ADLINE2 type=\"S\">" + XmlNodeReplace(m_address2Text.EditValue as string)
                + "</ADLINE2><ADLINE3 type=\"S\">" + XmlNodeReplace(m_address3Text.EditValue as string)
                + "</ADLINE3><ADLINE4 type=\"S\">" + XmlNodeReplace(m_address4Text.EditValue as string)
                + "</ADLINE4><ADLINE5 type=\"S\">" + XmlNodeReplace(m_address5Text.EditValue as string)
                + "</ADLINE5><BRANCHNAME type=\"S\">" + XmlNodeReplace(BranchName)
                + "</BRANCHNAME><COMMENT1 type=\"S\">" + XmlNodeReplace(m_comments1Text.EditValue as string)
                + "</COMMENT1><COMMENT2 type=\"S\">" + XmlNodeReplace(m_comments2Text.EditValue as string)
                + "</COMMENT2><SWIFTBIC type=\"S\">" + XmlNodeReplace(m_BICText.EditValue as string)
                + "</SWIFTBIC><ISBLACKLIST type=\"S\">" + XmlNodeReplace(strISBLACKLIST)
                + "</ISBLACKLIST><CUSTOMERSTATUS type=\"S\">" + XmlNodeReplace(strCUSTOMERSTATUS)
                + "</CUSTOMERSTATUS><IDTYPE type=\"S\">" + XmlNodeReplace(strIDTYPE)
                + "</IDTYPE><IDNUMBER type=\"S\">" + XmlNodeReplace(teIDNumber.Text)
                + "</IDNUMBER>"
                + "<COUNTRYCCY type=\"S\">" + XmlNodeReplace(cbCountry.Text)
                + "</COUNTRYCCY>"
                + "<LGD type=\"S\">" + XmlNodeReplace(uiLGD.Text)
                + "</LGD></CUSTOMER>";
            // Adds one element per external-application record, each tied to the new short name
            // with its value, application name and role.
            foreach (GridIBindingListRecord objExternalAppUser in m_ExternalAppUserDB)
            {
                xmlStr += "<CUSTEXTAPP typr=\"T\"><CUST type=\"S\">"
                    + XmlNodeReplace(shortname)
                    + "</CUST><VALUE type=\"I\">" + XmlNodeReplace(objExternalAppUser.Value)
                    + "</VALUE><EXTAPP type=\"S\">" + XmlNodeReplace(objExternalAppUser.AppName)
                    + "</EXTAPP><CUSTROLE type=\"S\">" + XmlNodeReplace(objExternalAppUser.Role)
                    + "</CUSTROLE></CUSTEXTAPP>";
            }


            //Insert CustRoleLink message
            //角色的显示方式采用PART结构，真正的value存储在字典中，而显示的是相应的名称
            foreach (object obj in m_checkedListBox.CheckedItems)
            {
                // The ?? only guards a ToString override that returns null.
                string value = obj.ToString() ?? "";
                if (_ValueDics.ContainsKey(value))
                {
                    xmlStr += "<CUSTROLELINK type=\"T\"><CUST type=\"S\">"
                            + XmlNodeReplace(shortname)
                            + "</CUST><CUSTROLE type=\"S\">" + XmlNodeReplace(_ValueDics[value].Name)
                            + "</CUSTROLE></CUSTROLELINK>";
                }
            }
            xmlStr += "</BODY>";

            ATSFeedMessage atsMsg = null;
            try
            {
                // The whole body goes to the server as a single string, so the customer,
                // external-app and role-link elements are inserted in one call.
                atsMsg = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.Insert(new String[1] { xmlStr });
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp);
                // A thrown call is reported as "2024". The form is left unchanged.
                return "2024";
            }
            
            resultCode = atsMsg.GetHeaderField("Code").GetFieldValue();
            // Only on "0000" is the form updated and account data copied. Any other code goes back
            // to the caller untouched.
            if (resultCode.Equals("0000"))
            {
                m_version.Text = "";
                // The version field is cleared first and then set from every AUDITVERSION field
                // found, so the last one wins. If none comes back, it stays empty.
                while (atsMsg.NextComponent() != null)
                {
                    IField objField = null;
                    while ((objField = atsMsg.Next()) != null)
                    {
                            if (objField.GetFieldName() == "AUDITVERSION")
                        {
                            m_version.Text = objField.GetFieldValue();
                        }

                    }
                }

                //Update the ShortName and FullName in m_headQuickInput
                m_headQuickInput.ShortName = shortname;
                m_headQuickInput.FullName = name;


                // Runs only after a "0000" insert, so the account rows are written under a short
                // name the server has just accepted.
                UpdateAcctInfo();
            }

            return resultCode;
        }
        /// <summary>
        /// 客户 信息 复制
        /// </summary>
        private void UpdateAcctInfo()
        {
            // Copies the accounts in accountMsg into the Yg tables under the short name in
            // m_shortNameText. When there are no accounts it does nothing. Each AcctInfo gives one
            // YgClientAccount and one YgClientAccountbalance. A USD total of certain deposit kinds
            // seeds a YG_ACCOUNTBALANCE row.
            if (InvokeRequired)
            {
                Invoke(new Simple(UpdateAcctInfo));
                return;
            }
            if (accountMsg != null && accountMsg.acctList != null && accountMsg.acctList.Count > 0)//if has account ,copy 
            {
                List<AcctInfo> listAcct = accountMsg.acctList;
                List<YgClientAccount> listyg = new List<YgClientAccount>();
                List<YgClientAccountbalance> listYgb = new List<YgClientAccountbalance>();
                decimal balanUSD = default(decimal);

                foreach (AcctInfo acInfo in listAcct)
                {
                    YgClientAccount ygc = new YgClientAccount();
                    ygc.Account = m_shortNameText.Text;// traderName;
                    ygc.AccountNo = acInfo.custAcctno1;
                    ygc.AccountSubNo = acInfo.sysAcctno;
                    ygc.Ccy = acInfo.currCd1;
                    // The status is "Y" only when acctSts2 is exactly "1". Any other value, null
                    // included, gives "N".
                    ygc.AccountStatus = (acInfo.acctSts2 == "1" ? "Y" : "N");
                    ygc.DepositType = acInfo.dpKd;
                    ygc.ProductId = acInfo.prodcd1;
                    //0： 只可进不可出、
                    //11：只可进不可出、
                    //14：  可进可出不计息、
                    //16：可进可出不计息、
                    //18： 只可进不可出、
                    //23：可进可出不计息
                    switch (acInfo.dpKd)
                    {
                        case "00":
                        case "11":
                        case "18":
                            ygc.AccountType = "1";//切换使用 ----
                            break;
                        case "14":
                        case "16":
                        case "23":
                            ygc.AccountType = "2";//切换不使用-----
                            if ("USD" == acInfo.currCd1) {
                                balanUSD = balanUSD + acInfo.avlbal;
                            }
                            break;
                        default:
                            ygc.AccountType = "2";//切换不使用-----
                            break;

                    }
                    YgClientAccountbalance ygb = new YgClientAccountbalance();
                    ygb.Account = ygc.Account;
                    ygb.AccountSubNo = acInfo.sysAcctno;
                    // Free and closing balances start at the available balance. They are replaced
                    // below by the stored values of any matching balance row.
                    ygb.Balance = acInfo.currentblnc;//当前余额
                    ygb.Avabalance = acInfo.avlbal;//可用余额
                    ygb.FreeAmount = acInfo.avlbal;//可用余额
                    ygb.ClosingBalance = acInfo.avlbal;//可用余额


                    listyg.Add(ygc);
                    listYgb.Add(ygb);

                }
                //同步插入YG_ACCOUNTBALANCE 记录
                YgAccountbalance yga = new YgAccountbalance();
                yga.Account = m_shortNameText.Text;
                yga.Total = balanUSD;
                yga.MarginSum = balanUSD;
                yga.UsedMargin = 0;
                yga.FreezedMargin = 0;
                yga.UsedStlOverdraft = 0;
                yga.PL = 0;
                yga.InitialMarginValue = 0;
                yga.ForcedUnwindValue = 0;

                // The three DAL services are looked up by name through SpringHelper on every call.
                IYgClientAccountDALServer ygcdal = SpringHelper.GetObject<IYgClientAccountDALServer>("IYgClientAccountDALServer");
                IYgClientAccountbalanceDALServer ygbdal = SpringHelper.GetObject<IYgClientAccountbalanceDALServer>("IYgClientAccountbalanceDALServer");
                IYgAccountbalanceDALServer ygadal = SpringHelper.GetObject<IYgAccountbalanceDALServer>("IYgAccountbalanceDALServer");
                Condition condition = new Condition();
                condition.TableName = "YgClientAccount";
                condition.AndCondition(new ConditionInfo("Account", m_shortNameText.Text));
                // Reads the existing client-account rows for this short name. A failed or empty
                // read is treated as no rows.
                var msg1 = ygcdal.Select(condition);

                List<YgClientAccount> ylist = null;
                if (WebServicesHelper.CheckResult(msg1.Header) && msg1.Body != null)
                {
                    ylist =msg1.Body ;
                }
                else
                {
                    ylist = new List<YgClientAccount>();
                }
                // For each existing row with a related account number, that number is copied to
                // every new row of the same currency. If several existing rows share a currency,
                // the last one wins. This must happen before UpdateBatch so the numbers are
                // written with the batch.
                foreach (var item in ylist)
                {
                    if (!string.IsNullOrEmpty(item.ReleAccountNo))
                    {
                        foreach (var item1 in listyg)
                        {
                            if (item1.Ccy == item.Ccy)
                            {
                                item1.ReleAccountNo = item.ReleAccountNo;
                            }
                        }

                    }

                }

                // Sends the new rows with the same account condition used for the read above.
                ygcdal.UpdateBatch(listyg, condition);

                // Collects the sub-account numbers, so balance rows are read and updated with a
                // single IN condition.
                List<string> yList = new List<string>();
                foreach (var item in listYgb)
                {
                    yList.Add(item.AccountSubNo);
                }
                var condition2 = new Condition();
                condition2.TableName = "YgClientAccountbalance";
                condition2.AndCondition(new ConditionInfo("AccountSubNo", yList, ConditionOperator.IN));
                var msg2 = ygbdal.Select(condition2);
                List<YgClientAccountbalance> li = null;
                if (WebServicesHelper.CheckResult(msg2.Header) && msg2.Body != null)
                {
                    li = msg2.Body;
                    // Where a stored row matches on both sub-account number and account, its
                    // closing and free amounts replace the available balance set above. Rows with
                    // no match keep the available balance.
                    foreach (var item in listYgb)
                    {
                        foreach (var item1 in li)
                        {
                            if (item1.AccountSubNo == item.AccountSubNo && item1.Account == item.Account)
                            {
                                item.ClosingBalance = item1.ClosingBalance;
                                item.FreeAmount = item1.FreeAmount;
                            }

                        }
                    }
                }
                var condition3 = new Condition();
                condition3.TableName = "YgClientAccountbalance";
                condition3.AndCondition(new ConditionInfo("AccountSubNo", yList, ConditionOperator.IN));
                // Uses a new condition with the same IN filter as the read.
                ygbdal.UpdateBatch(listYgb, condition3);

                var condition4 = new Condition();
                condition4.TableName = "YG_ACCOUNTBALANCE";
                condition4.AndCondition(new ConditionInfo("ACCOUNT", m_shortNameText.Text));
                // Counts the account's YG_ACCOUNTBALANCE rows. The summary is inserted only when
                // the reply passes CheckResult and holds "Counts" equal to 0, so an existing
                // summary row is never changed here.
                var msg4 = ygadal.SelectCount(condition4);
                if (WebServicesHelper.CheckResult(msg4.Header))
                {
                    Dictionary<string, int> dict = msg4.Body;
                    if (dict.ContainsKey("Counts"))
                    {
                        if (dict["Counts"] == 0)
                        {
                            ygadal.Insert(yga);
                        }
                    }
                }
            }

        }



    }
}
