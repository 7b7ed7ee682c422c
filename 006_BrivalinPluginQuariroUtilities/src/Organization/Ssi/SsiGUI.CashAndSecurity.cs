/*
 * Fills the cash and security drop-downs from static-data services and runs search, insert, update
 * and delete of cash and security records through the customer server. Each Init method can be
 * called from any thread; when off the UI thread it re-posts itself with BeginInvoke. Each edit
 * handler validates with CheckValue, builds a record from the edit controls, sends it as XML and
 * treats header Code "0000" as success. On success the handler updates the grid's data source in
 * memory, clears the edit panel and resets the matching init flag. The class also fills a
 * DataTable for the join-combo listener.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using Brivalin.Quariro.Utils;
using Brivalin.Quariro.Utils.UI;
using Brivalin;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using Ats.Message;
using Ats.Pingo.DataManager;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using Ats.Model;
using Brivalin.Plugin.Quariro.Utilities.Properties;



using StaticData = Ats.Pingo.DataManager.StaticData;
namespace Brivalin.Plugin.Quariro.Utilities.Organization.Ssi
{
    public partial class SsiGUI : Brivalin.Plugin.Imp.IPluginDevImpl, IEdtJoinComListener
    {
       
        #region "init"
        
        
        /// <summary>
        /// Rebuilds both pay-if-matched combos with a blank, a Yes and a No entry. The blank entry
        /// lets the field stay unset, which the record builders turn into an empty string. Its
        /// object parameter matches the DelegateObject signature so it can post itself back.
        /// </summary>
        private void InitPayIfMatchComBox(object state)
        {
            // Off the UI thread the method queues itself on the control's thread with the same
            // state and returns at once, so the combos are only touched on the UI thread.
            if (this.InvokeRequired)
            {
                DelegateObject entryPoint = new DelegateObject(InitPayIfMatchComBox);
                this.BeginInvoke(entryPoint, state);
            }
            else
            {
                // Clearing first makes repeat calls idempotent. The other Init methods in this
                // file append without clearing.
                m_cashPayIfMatchedCombox.Properties.Items.Clear();
                m_cashPayIfMatchedCombox.Properties.Items.Add(string.Empty);
                m_cashPayIfMatchedCombox.Properties.Items.Add(Resources.SsiGUI_Yes);
                m_cashPayIfMatchedCombox.Properties.Items.Add(Resources.SsiGUI_NO);
                m_securityPayIfMatchedComBox.Properties.Items.Clear();
                m_securityPayIfMatchedComBox.Properties.Items.Add(string.Empty);
                m_securityPayIfMatchedComBox.Properties.Items.Add(Resources.SsiGUI_Yes);
                m_securityPayIfMatchedComBox.Properties.Items.Add(Resources.SsiGUI_NO);
            }
        }
        
        /// <summary>
        /// Loads institution roles and adds each record's SHORTNAME to both the cash and the
        /// security role combos, after one leading blank entry. The combos are not cleared first,
        /// so a second call appends a second copy of the list.
        /// </summary>
        private void InitIntitutionroleBox(object state)
        {
            if (this.InvokeRequired)
            {
                DelegateObject entryPoint = new DelegateObject(InitIntitutionroleBox);
                this.BeginInvoke(entryPoint, state);
            }
            else
            {
                Ats.Message.ATSFeedMessage feed = null;
                try
                {
                    // A failed request is only written to the console; the method returns and
                    // leaves both combos unchanged.
                    feed = StaticData.Customer.CustomerServer.SelectCustrole();

                }
                catch (Exception e) { Console.WriteLine(e); return; }

                // "0000" is the success code checked throughout this file. Any other code leaves
                // the combos untouched and shows no message.
                if (feed.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                {
                    m_cashInstitutionRoleComboBox.Properties.Items.Add(string.Empty);
                    m_securityInstitutionRoleComBox.Properties.Items.Add(string.Empty);
                    // Each component is one record. The inner loop scans that record's fields
                    // until it finds SHORTNAME, then breaks, so each record adds at most one item.
                    // A record without SHORTNAME adds nothing.
                    while (feed.NextComponent() != null)
                    {
                       
                        IField field = null;

                        while ((field = feed.Next()) != null)
                        {
                            if (field.GetFieldName().Equals("SHORTNAME"))
                            {
                                m_cashInstitutionRoleComboBox.Properties.Items.Add(field.GetFieldValue());
                                m_securityInstitutionRoleComBox.Properties.Items.Add(field.GetFieldValue());
                                break;
                            }
                        }
                    }
                }
            }
        }
        
            
        /// <summary>
        /// Same pattern as the role loader, filling the cash and security currency combos with a
        /// blank entry plus each currency's SHORTNAME.
        /// </summary>
        private void InitCurrencyBox(object state)
        {
            if (this.InvokeRequired)
            {
                DelegateObject entryPoint = new DelegateObject(InitCurrencyBox);
                this.BeginInvoke(entryPoint, state);

            }
            else
            {
                Ats.Message.ATSFeedMessage feed = null;

                try
                {
                    // Exceptions from the currency service end the method after logging to the
                    // console, so the currency combos stay empty.
                    feed = Ats.Pingo.DataManager.StaticData.Currency.CurrencyServer.Select();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return;
               }

                if (feed.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                {
                    m_cashCurrencyComBox.Properties.Items.Add(string.Empty);
                    m_securityCurrencyComBox.Properties.Items.Add(string.Empty);
                    while (feed.NextComponent() != null)
                    {
                        IField field = null;
                        while ((field = feed.Next()) != null)
                        {
                            if (field.GetFieldName() == "SHORTNAME")
                            {
                                m_cashCurrencyComBox.Properties.Items.Add(field.GetFieldValue());
                                m_securityCurrencyComBox.Properties.Items.Add(field.GetFieldValue());
                                break;
                            }
                        }
                    }
                }
            }
        }
       
        /// <summary>
        /// Fills both deal-type combos. Unlike the sibling loaders, it checks that the Code header
        /// exists and calls Equals on the literal, so a missing header or null value simply skips
        /// the fill.
        /// </summary>
        private void InitDealTypeBox(object state)
        {
            if (this.InvokeRequired)
            {
                DelegateObject entryPoint = new DelegateObject(InitDealTypeBox);
                this.BeginInvoke(entryPoint, state);
            }
            else
            {
                Ats.Message.ATSFeedMessage feed = null;

                try
                {
                    feed = Ats.Pingo.DataManager.StaticData.Customer.DealTypeServer.Select();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return;
                }              

                if (feed.GetHeaderField("Code") != null && "0000".Equals(feed.GetHeaderField("Code").GetFieldValue()))
                {
                    m_cashDealTypeComBox.Properties.Items.Add(string.Empty);
                    m_securityDealTypeComBox.Properties.Items.Add(string.Empty);
                    while (feed.NextComponent() != null)
                    {
                        IField field = null;

                        while ((field = feed.Next()) != null)
                        {
                            if (field.GetFieldName() == "SHORTNAME")
                            {
                                m_cashDealTypeComBox.Properties.Items.Add(field.GetFieldValue());
                                m_securityDealTypeComBox.Properties.Items.Add(field.GetFieldValue());
                                break;

                            }
                        }
                    }
                }
            }
        }
       
        /// <summary>
        /// Fills the single repository combo with each customer's SHORTNAME, preceded by a blank
        /// entry. It uses the combo's own Items rather than Properties.Items.
        /// </summary>
        private void InitRepositoryComBox(object state)
        {
            if (this.InvokeRequired)
            {
                DelegateObject entryPoint = new DelegateObject(InitRepositoryComBox);
                this.BeginInvoke(entryPoint, state);
            }
            else
            {
                Ats.Message.ATSFeedMessage feed = null;
                try
                {

                    feed = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.Select();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    return;
                }

                // A non-"0000" response leaves the repository combo without even the blank entry.
                if (feed.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                {
                    m_repositoryComBox.Items.Add(string.Empty);
                    while (feed.NextComponent() != null)
                    {
                        IField field = null;

                        while ((field = feed.Next()) != null)
                        {
                            if (field.GetFieldName() == "SHORTNAME")
                            {
                                m_repositoryComBox.Items.Add(field.GetFieldValue());
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region cash

        #region Chash Event


        /// <summary>
        /// Cash search by the counterparty short name typed in the quick input. Without a short
        /// name, the error goes on the quick input and nothing is sent.
        /// </summary>
        void m_cashBarSearch_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!string.IsNullOrEmpty(m_xtrECQuickInput.ShortName))
            {
                this.Cursor = Cursors.WaitCursor;
                this.m_xtrECQuickInput.ClearError();
            

                Ats.Message.ATSFeedMessage feed = null;

                try
                {
                    // The second argument is "N" here and "Y" in the security search; only that
                    // flag and the target data source differ between the two searches.
                    feed = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.SelectSsiByShortName(
                           new string[] { this.m_xtrECQuickInput.ShortName, "N" });
                }
                catch (Exception e1) { Console.WriteLine(e1); this.Cursor = Cursors.Default; MsgBox.ErrorMsgBox(e1.Message); return; }

                // On a non-"0000" code no message is shown and the grid keeps its previous rows;
                // the cursor and iSCashInit are still reset below.
                if (feed.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                {
                    m_cashDataSource.Init(feed);
                    m_ssiCashGridCtrl.RefreshDataSource();
                    m_ssiCashGridView.BestFitColumns();
                }
                this.Cursor = Cursors.Default;
                iSCashInit = false;
            }
            else
            {
                this.m_xtrECQuickInput.SetError(Resources.SsiGUI_CptyNameNullError);
            }
        }

        /// <summary>
        /// Cash delete. The record sent is built from the edit panel, not read from the grid row,
        /// so its CID is whatever cashID currently holds.
        /// </summary>
        void m_cashBarDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.m_ssicashToolBar.Focus();
            // The first selected grid row handle is mapped to its index in the data source. A
            // negative index skips the request, and only the cursor is restored.
            int iSelectedIndex = this.m_ssiCashGridView.GetDataSourceRowIndex(this.m_ssiCashGridView.GetSelectedRows()[0]);

            if (iSelectedIndex >= 0)
            {
                CashObject cash = GetCashObjectFromUI();
                Ats.Message.ATSFeedMessage feed = null;

                try
                {
                    feed = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.DeleteSsi(
                           new string[] { cash.ToXML() });
                }
                catch (Exception e1) { Console.WriteLine(e1); }              

                if (feed == null)
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                if (feed.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                {
                    // The index was taken before the server call and is used to remove the same
                    // entry from the in-memory list, so the grid matches without a reload.
                    m_cashDataSource.DataSource.RemoveAt(iSelectedIndex);
                    this.m_ssiCashGridCtrl.RefreshDataSource();
                    this.m_ssiCashGridView.BestFitColumns();
                    ClearCashUI(false);
                    iSCashInit = false;
                    // Same toolbar state string that the update handlers set after a successful
                    // change.
                    m_ssicashToolBar.EnableItemValue = "10001";
                }
                else
                {
                    // The raw response code is shown to the user as the error text.
                    MsgBox.ErrorMsgBox(feed.GetHeaderField("Code").GetFieldValue());
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Cash update. Validation with CheckValue(true) must pass before anything is sent; when it
        /// fails, the marked errors stay visible and the cursor is never changed.
        /// </summary>
        void m_cashBarUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CheckValue(true))
            {
                this.Cursor = Cursors.WaitCursor;
                this.m_ssicashToolBar.Focus();
                this.m_dxErrorProvider.ClearErrors();

                int iSelectedIndex = this.m_ssiCashGridView.GetDataSourceRowIndex(this.m_ssiCashGridView.GetSelectedRows()[0]);
                if (iSelectedIndex >= 0)
                {

                    CashObject cash = GetCashObjectFromUI();
                    Ats.Message.ATSFeedMessage feed = null;

                    try
                    {
                        // Server exceptions restore the cursor, show the exception message and
                        // leave the grid unchanged.
                        feed = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.UpdateSsi(new string[] { cash.ToXML() });
                    }
                    catch (Exception e1) { Console.WriteLine(e1); this.Cursor = Cursors.Default; MsgBox.ErrorMsgBox(e1.Message); return; }

                    if (feed.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                    {
                        // The server returns a new AUDITVERSION. It is shown on the label and
                        // copied onto the record kept in the grid.
                        this.m_cashVersionLabel.Text = feed.GetField("AUDITVERSION").GetFieldValue();
                        cash.CashVersion = this.m_cashVersionLabel.Text;
                        // The old entry is removed and the new one appended, so an edited record
                        // moves to the end. With three rows, updating index 0 leaves the edited
                        // record at index 2.
                        m_cashDataSource.DataSource.RemoveAt(iSelectedIndex);
                        m_cashDataSource.DataSource.Add(cash);
                        this.m_ssiCashGridCtrl.RefreshDataSource();
                        this.m_ssiCashGridView.BestFitColumns();
                        ClearCashUI(false);
                        iSCashInit = false;
                        m_ssicashToolBar.EnableItemValue = "10001";
                    }
                    else
                    {
                        MsgBox.ErrorMsgBox(feed.GetHeaderField("Code").GetFieldValue());
                    }
                }
                this.Cursor = Cursors.Default;
            }
        }
       
        /// <summary>
        /// Cash insert. CID is blanked before sending; the record is a new one whatever cashID
        /// holds.
        /// </summary>
        void m_cashBarInsert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CheckValue(true))
            {
                this.m_ssicashToolBar.Focus();
                this.Cursor = Cursors.WaitCursor;
                this.m_dxErrorProvider.ClearErrors();
                CashObject cash = GetCashObjectFromUI();
                cash.CID = "";

                Ats.Message.ATSFeedMessage feed = null;

                try
                {

                    feed = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.InsertSsi(new string[] { cash.ToXML() });
                }
                catch (Exception e1) { Console.WriteLine(e1); this.Cursor = Cursors.Default; MsgBox.ErrorMsgBox(e1.Message); return; }

                if (feed.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                {
                    this.m_cashVersionLabel.Text = feed.GetField("AUDITVERSION").GetFieldValue();
                    // The server-assigned ID from the response header becomes the CID of the
                    // record added to the grid, so later updates and deletes can refer to it.
                    cash.CID = feed.GetHeaderField("ID").GetFieldValue();
                    cash.CashVersion = this.m_cashVersionLabel.Text;
                    this.m_cashDataSource.DataSource.Add(cash);
                    this.m_ssiCashGridCtrl.RefreshDataSource();
                    this.m_ssiCashGridView.BestFitColumns();
                    this.ClearCashUI(false);
                    iSCashInit = false;
                }
                else
                {
                    MsgBox.ErrorMsgBox(feed.GetHeaderField("Code").GetFieldValue());
                }

                this.Cursor = Cursors.Default;
            }
        }

        
        /// <summary>
        /// Builds a cash record from the edit controls. Localized display texts become fixed codes:
        /// the Pay resource gives "Pay" and any other non-empty text "Receive"; the Yes resource
        /// gives "Y" and any other non-empty text "N"; checkboxes give "1" or "0".
        /// </summary>
        private CashObject GetCashObjectFromUI()
        {
            CashObject cash = new CashObject();

            cash.CID = cashID;

            cash.Folder = this.cbFolder.Text.Trim();
            cash.ShortName = m_xtrECQuickInput.ShortName;
            cash.InstitutionRole = m_cashInstitutionRoleComboBox.Text;
            cash.EffectiveDate = m_cashDateEdit.Text;
            cash.DealType = m_cashDealTypeComBox.Text;
            cash.DealSubType = m_cashDealSubTypeComBox.Text;

            if (string.IsNullOrEmpty(m_cashPayOrReceiveCombox.Text))
            {
                cash.PayOrReceive = string.Empty;
            }
            else
            {
                cash.PayOrReceive = m_cashPayOrReceiveCombox.Text.Equals(Resources.SsiGUI_Pay) ? "Pay" : "Receive";
            }
            cash.Currency = m_cashCurrencyComBox.Text;
           
            if (string.IsNullOrEmpty(m_cashPayIfMatchedCombox.Text))
            {
                cash.PayIfMatched = string.Empty;
            }
            else
            {
                cash.PayIfMatched = m_cashPayIfMatchedCombox.Text.Equals(Resources.SsiGUI_Yes) ? "Y" : "N";
            }
            // Event type and carrier go through their dictionaries only when a value is chosen;
            // otherwise they are sent as empty strings.
            cash.EventType = !string.IsNullOrEmpty(m_cashEventTypeComBox.Text) ? EventTypeDic.GetT1(m_cashEventTypeComBox.Text) : "";
           
            // Message type is always passed through MsgTypeDic.GetT1, even when empty. Insert and
            // update have already required it through CheckValue; delete has not.
            cash.MessageType = MsgTypeDic.GetT1(m_cashMessageTypeComBox.Text);
            
            cash.Carrier = !string.IsNullOrEmpty(m_cashCarrierComBox.Text) ? CarrierTypeDic.GetT1(m_cashCarrierComBox.Text) : "";
            cash.Active = m_cashActiveCheck.Checked == true ? "1" : "0";
            cash.Default = this.m_cashDefaultCheck.Checked ? "1" : "0";
            // The radio group's selected value is sent as its string form, or an empty string when
            // nothing is selected.
            cash.Info1 = radioGroup1.EditValue == null ? "" : radioGroup1.EditValue.ToString();
           
            // Each party row holds one attribute, chosen by its Title, for the agent bank,
            // intermediary and beneficiary columns. A row whose title matches none of the four
            // resource titles fills the account fields. If several rows share a title, the last
            // one wins.
            for (int index = 0; index < m_partyDataSource.CashDataSorce.Count; index++)
            {
                if (m_partyDataSource.CashDataSorce[index].Title.Equals(Resources.SsiGUI_Insti_Address))
                {
                    cash.Info2 = m_partyDataSource.CashDataSorce[index].AgentBank;
                    cash.Info3 = m_partyDataSource.CashDataSorce[index].Intermediary;
                    cash.Info4 = m_partyDataSource.CashDataSorce[index].Beneficiary;
                }
                else if (m_partyDataSource.CashDataSorce[index].Title.Equals(Resources.SsiGUI_CodtType))
                {
                    cash.AgentBankCodeType = m_partyDataSource.CashDataSorce[index].AgentBank;
                    cash.Intermediarycodetype = m_partyDataSource.CashDataSorce[index].Intermediary;
                    cash.BeneficiaryCodeType = m_partyDataSource.CashDataSorce[index].Beneficiary;

                }
                else if (m_partyDataSource.CashDataSorce[index].Title.Equals(Resources.SsiGUI_CodeValue))
                {
                    cash.AgentBankCodeValue = m_partyDataSource.CashDataSorce[index].AgentBank;
                    cash.IntermediaryCodeValue = m_partyDataSource.CashDataSorce[index].Intermediary;
                    cash.BeneficiaryValue = m_partyDataSource.CashDataSorce[index].Beneficiary;
                }
                else if (m_partyDataSource.CashDataSorce[index].Title.Equals(Resources.SsiGUI_Name))
                {
                    cash.AgentBankNAME = m_partyDataSource.CashDataSorce[index].AgentBank;
                    cash.IntermediaryNAME = m_partyDataSource.CashDataSorce[index].Intermediary;
                    cash.BeneficiaryNAME = m_partyDataSource.CashDataSorce[index].Beneficiary;

                }
                else
                {
                    cash.AgentBankAccount = m_partyDataSource.CashDataSorce[index].AgentBank;
                    cash.IntermediaryAccount = m_partyDataSource.CashDataSorce[index].Intermediary;
                    cash.BeneficiaryAccount = m_partyDataSource.CashDataSorce[index].Beneficiary;

                }
            }
            return cash;
        }
        #endregion


        
        #endregion

        #region security

        #region Security Event

        /// <summary>
        /// Security search. Same flow as the cash search with flag "Y", except that columns are not
        /// best-fitted afterwards.
        /// </summary>
        void m_securityBarSearch_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (!string.IsNullOrEmpty(m_xtrECQuickInput.ShortName))
            {
                this.Cursor = Cursors.WaitCursor;
                this.m_xtrECQuickInput.ClearError();
               

                Ats.Message.ATSFeedMessage feed = null;

                try
                {

                    // The short name and the "Y" flag are the only inputs; the other security edit
                    // controls are not read here.
                    feed = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.SelectSsiByShortName(
                           new string[] { this.m_xtrECQuickInput.ShortName, "Y" });
                }
                catch (Exception e1) { Console.WriteLine(e1); this.Cursor = Cursors.Default; MsgBox.ErrorMsgBox(e1.Message); return; }

                if (feed.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                {
                    m_securityDataSource.Init(feed);
                    m_ssiSecurityGridCtrl.RefreshDataSource();
                }
                this.Cursor = Cursors.Default;
                iSSecurityInit = false;
            }
            else
            {
                this.m_xtrECQuickInput.SetError(Resources.SsiGUI_CptyNameNullError);
            }
        }

        /// <summary>
        /// Security delete. Unlike the cash delete, the index is checked before the cursor changes,
        /// and exceptions show a message and return.
        /// </summary>
        void m_securityBarDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // As in the cash handlers, only the first selected row is used; a negative data-source
            // index skips the request.
            int iSelectedIndex = this.m_ssiSecurityGridView.GetDataSourceRowIndex(this.m_ssiSecurityGridView.GetSelectedRows()[0]);
            if (iSelectedIndex >= 0)
            {
                this.Cursor = Cursors.WaitCursor;
                this.m_ssisecurityToolBar.Focus();
                this.m_dxErrorProvider.ClearErrors();
                
                Ats.Message.ATSFeedMessage feed = null;
                // The record sent carries the SID from securityID, not a value read from the
                // selected grid row.
                SecurityObject security = GetSecurityObjectFromUI();

                try
                {
                    feed = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.DeleteSsi(
                           new string[] { security.ToXML() });
                }
                catch (Exception e1) { Console.WriteLine(e1); this.Cursor = Cursors.Default; MsgBox.ErrorMsgBox(e1.Message); return; }

                if (feed.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                {
                    // The in-memory entry at the same index is removed so the grid matches the
                    // server without a reload.
                    this.m_securityDataSource.DataSource.RemoveAt(iSelectedIndex);
                    this.m_ssiSecurityGridCtrl.RefreshDataSource();
                    this.ClearSecurityUI(false);
                    iSSecurityInit = false;
                    m_ssisecurityToolBar.EnableItemValue = "10001";
                }
                else
                {
                    MsgBox.ErrorMsgBox(feed.GetHeaderField("Code").GetFieldValue());
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Security update, validated with CheckValue(false), which checks the security date,
        /// currency and message type together with the shared short name.
        /// </summary>
        void m_securityBarUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {

            if (CheckValue(false))
            {
                int iSelectedIndex = this.m_ssiSecurityGridView.GetDataSourceRowIndex(this.m_ssiSecurityGridView.GetSelectedRows()[0]);
                if (iSelectedIndex >= 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.m_ssisecurityToolBar.Focus();
                    this.m_dxErrorProvider.ClearErrors();
                    Ats.Message.ATSFeedMessage feed = null;
                    SecurityObject security = GetSecurityObjectFromUI();

                    try
                    {
                        // The whole record is rebuilt from the panel and serialized to one XML
                        // string in a one-element argument array.
                        feed = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.UpdateSsi(new string[] { security.ToXML() });
                    }
                    catch (Exception e1) { Console.WriteLine(e1); this.Cursor = Cursors.Default; MsgBox.ErrorMsgBox(e1.Message); return; }

                    if (feed.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                    {
                        // The new AUDITVERSION from the response is shown on the label and stored
                        // on the record before it goes back into the grid.
                        this.m_securityVersionLabel.Text = feed.GetField("AUDITVERSION").GetFieldValue();
                        security.SecurityVersion = this.m_securityVersionLabel.Text;
                        // Remove and append, as in the cash update, so the edited security record
                        // moves to the end of the grid.
                        this.m_securityDataSource.DataSource.RemoveAt(iSelectedIndex);
                        this.m_securityDataSource.DataSource.Add(security);
                        this.m_ssiSecurityGridCtrl.RefreshDataSource();
                        this.ClearSecurityUI(false);
                        iSSecurityInit = false;
                        m_ssisecurityToolBar.EnableItemValue = "10001";
                    }
                    else
                    {
                        MsgBox.ErrorMsgBox(feed.GetHeaderField("Code").GetFieldValue());
                    }
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Security insert. SID is cleared so the request describes a new record.
        /// </summary>
        void m_securityBarInsert_ItemClick(object sender, ItemClickEventArgs e)
        {
            if ( CheckValue(false))
            {
                this.Cursor = Cursors.WaitCursor;
                this.m_ssisecurityToolBar.Focus();
                this.m_dxErrorProvider.ClearErrors();
                Ats.Message.ATSFeedMessage feed = null;

                SecurityObject security = GetSecurityObjectFromUI();
                security.SID = "";

                try
                {
                    feed = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.InsertSsi(new string[] { security.ToXML() });
                }
                catch (Exception e1) { Console.WriteLine(e1); this.Cursor = Cursors.Default; MsgBox.ErrorMsgBox(e1.Message); return; }

                if (feed.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                {
                    this.m_securityVersionLabel.Text = feed.GetField("AUDITVERSION").GetFieldValue();
                    // The ID from the response header becomes the record's SID, which later
                    // updates and deletes send back.
                    security.SID = feed.GetHeaderField("ID").GetFieldValue();
                    security.SecurityVersion = this.m_securityVersionLabel.Text;
                    m_securityDataSource.DataSource.Add(security);
                    this.m_ssiSecurityGridCtrl.RefreshDataSource();
                    ClearSecurityUI(false);
                    iSSecurityInit = false;
                }
                else
                {
                    MsgBox.ErrorMsgBox(feed.GetHeaderField("Code").GetFieldValue());
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds a security record from the edit controls, using the same Pay, Yes and checkbox
        /// codes as the cash builder. Unlike the cash builder, it maps message type only when one
        /// is chosen, and it reads no folder or event type.
        /// </summary>
        private SecurityObject GetSecurityObjectFromUI()
        {
            SecurityObject security = new SecurityObject();
            security.SID = securityID;
            security.ShortName = this.m_xtrECQuickInput.ShortName;
            security.InstitutionRole = m_securityInstitutionRoleComBox.Text;
            security.EffectiveDate = m_securityDateEdit.Text;
            security.DealType = m_securityDealTypeComBox.Text;
            security.SecurityType = m_SecurityTypeComBox.Text;
            security.SecuritySubType = m_securitySubTypeComBox.Text;

            if (string.IsNullOrEmpty(m_securityPayOrReceiveComBox.Text))
            {
                security.PayOrReceive = string.Empty;
            }
            else
            {
                security.PayOrReceive = m_securityPayOrReceiveComBox.Text.Equals(Resources.SsiGUI_Pay) ? "Pay" : "Receive";
            }

            security.Currency = m_securityCurrencyComBox.Text;
            security.SettlementMethod = m_securitySettlementMethodComBox.Text;
            // Carrier and message type display texts are translated through their dictionaries; an
            // empty choice is sent as an empty string.
            security.Carrier = !string.IsNullOrEmpty(m_securityCarrierComBox.Text) ? CarrierTypeDic.GetT1(m_securityCarrierComBox.Text) : "";
            security.MessageType = !string.IsNullOrEmpty(m_securityMessageTypeComBox.Text) ? MsgTypeDic.GetT1(m_securityMessageTypeComBox.Text) : ""; 



            if (string.IsNullOrEmpty(m_securityPayIfMatchedComBox.Text))
            {
                security.PayIfMatched = string.Empty;
            }
            else
            {
                security.PayIfMatched = m_securityPayIfMatchedComBox.Text.Equals(Resources.SsiGUI_Yes) ? "Y" : "N";
            }
            security.Active = m_securityActiveCheck.Checked ? "1" : "0";
            security.Default = m_securityDefault.Checked ? "1" : "0";
            // The margin-account checkbox is encoded as "1" or "0", like Active and Default.
            security.MarginAccount = m_securityMarginAccountCheck.Checked ? "1" : "0";

            // Party rows map to the depository, intermediary and beneficiary columns by Title.
            // Rows with any other title fall through to the account fields, and a later row with
            // the same title overwrites an earlier one.
            for (int index = 0; index < m_partyDataSource.SecurityPartyData.Count; index++)
            {
                if (m_partyDataSource.SecurityPartyData[index].Title.Equals(Resources.SsiGUI_Institution))
                {
                    security.DepositoryInstitution = m_partyDataSource.SecurityPartyData[index].Depository;
                    security.IntermediaryInstitution = m_partyDataSource.SecurityPartyData[index].Intermediary;
                    security.BeneficiaryInstitution = m_partyDataSource.SecurityPartyData[index].Beneficiary;

                }
                else if (m_partyDataSource.SecurityPartyData[index].Title.Equals(Resources.SsiGUI_CodtType))
                {
                    security.DepositoryCodeType = m_partyDataSource.SecurityPartyData[index].Depository;
                    security.IntermediaryCodeType = m_partyDataSource.SecurityPartyData[index].Intermediary;
                    security.BeneficiaryCodeType = m_partyDataSource.SecurityPartyData[index].Beneficiary;
                }
                else if (m_partyDataSource.SecurityPartyData[index].Title.Equals(Resources.SsiGUI_CodeValue))
                {
                    security.DepositoryCodeValue = m_partyDataSource.SecurityPartyData[index].Depository;
                    security.IntermediaryCodeValue = m_partyDataSource.SecurityPartyData[index].Intermediary;
                    security.BeneficiaryValue = m_partyDataSource.SecurityPartyData[index].Beneficiary;
                }
                else if (m_partyDataSource.SecurityPartyData[index].Title.Equals(Resources.SsiGUI_Name))
                {
                    security.DepositoryName = m_partyDataSource.SecurityPartyData[index].Depository;
                    security.IntermediaryName = m_partyDataSource.SecurityPartyData[index].Intermediary;
                    security.BeneficiaryName = m_partyDataSource.SecurityPartyData[index].Beneficiary;

                }
                else
                {
                    security.DepositoryAccount = m_partyDataSource.SecurityPartyData[index].Depository;
                    security.IntermediaryAccount = m_partyDataSource.SecurityPartyData[index].Intermediary;
                    security.BeneficiaryAccount = m_partyDataSource.SecurityPartyData[index].Beneficiary;
                }
            }
            return security;
        }

        /// <summary>
        /// Returns an empty string regardless of the state of the UI.
        /// </summary>
        private string GetValueFromUI()
        {
            return "";
        }
        #endregion
        #endregion 
        /// <summary>
        /// Validates the cash or the security panel. All provider errors are cleared first; then
        /// every failed check marks its own control, so all missing fields show at once. For
        /// example, an empty date and an empty currency with a short name set give two marks and
        /// return false.
        /// </summary>
        private bool CheckValue(bool isCash)
        {
            bool result = true;
            
            // Clearing at the start stops marks from an earlier attempt from staying on fields the
            // user has since filled.
            this.m_dxErrorProvider.ClearErrors();
            if (isCash)
            {
                // The date check does not trim, so only a truly empty date text fails here.
                if (string.IsNullOrEmpty(m_cashDateEdit.Text))
                {
                    this.m_dxErrorProvider.SetError(m_cashDateEdit, Resources.SsiGUI_DateValueNullError);
                    result = false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(m_securityDateEdit.Text))
                {
                    this.m_dxErrorProvider.SetError(m_securityDateEdit, Resources.SsiGUI_DateValueNullError);
                    result = false;
                }
            }

            // The missing short name is reported through the quick input's own SetError, not
            // through m_dxErrorProvider, and it applies to both cash and security.
            if (string.IsNullOrEmpty(this.m_xtrECQuickInput.ShortName))
            {
                this.m_xtrECQuickInput.SetError(Resources.SsiGUI_CptyNameNullError);
                result = false;
            }

            if (isCash)
            {
                // Trim makes whitespace-only currency or message-type text count as missing.
                if (string.IsNullOrEmpty(m_cashCurrencyComBox.Text.Trim()))
                {
                    this.m_dxErrorProvider.SetError(m_cashCurrencyComBox, Resources.SsiGUI_CurrencyNullError);
                    result = false;
                }

                if (string.IsNullOrEmpty(m_cashMessageTypeComBox.Text.Trim()))
                {
                    this.m_dxErrorProvider.SetError(m_cashMessageTypeComBox, Resources.SsiGUI_MsgTypeNullError);
                    result = false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(m_securityCurrencyComBox.Text.Trim()))
                {
                    this.m_dxErrorProvider.SetError(m_securityCurrencyComBox, Resources.SsiGUI_CurrencyNullError);
                    result = false;
                }

                if (string.IsNullOrEmpty(m_securityMessageTypeComBox.Text.Trim()))
                {
                    this.m_dxErrorProvider.SetError(m_securityMessageTypeComBox, Resources.SsiGUI_MsgTypeNullError);
                    result = false;
                }
            }

            return result;
        }
        #region IEdtJoinComListener 成员
        /// <summary>
        /// Listener callback that fills the caller's DataTable with customer rows. Only the id
        /// "UserControl1" triggers a fetch. The table needs ShortName and Name columns; it is
        /// appended to and never cleared here.
        /// </summary>
        public void EdtJoinCom_GetDataSource(DataTable table, string UserControlId)
        {         
            Ats.Message.ATSFeedMessage feed = new Ats.Message.ATSFeedMessage();
            switch (UserControlId)
            {
                case "UserControl1":
                    // The service call is not wrapped in try/catch, so an exception goes back to
                    // the caller of this callback.
                    feed = Ats.Pingo.DataManager.StaticData.Customer.CustomerServer.Select();
                    break;
            }

            // A non-"0000" code is shown to the user as a warning with the raw code as text.
            if (feed.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                while (feed.NextComponent() != null)
                {
                    // One new row per component, added to the table only after all its fields are
                    // read. A field missing from a record leaves that column at the row's default
                    // value.
                    DataRow row = table.NewRow();
                    IField field = null;
                    while ((field = feed.Next()) != null)
                    {
                        // Only the SHORTNAME and NAME fields are copied; every other field name is
                        // ignored.
                        switch (field.GetFieldName())
                        {
                            case "SHORTNAME":
                                row["ShortName"] = field.GetFieldValue();
                                break;
                            case "NAME":
                                row["Name"] = field.GetFieldValue();
                                break;
                        }
                    }
                    table.Rows.Add(row);
                }
            }
            else
            {
                MsgBox.WarnMsgBox(feed.GetHeaderField("Code").GetFieldValue());
            }           
        }
        #endregion

    }
}
