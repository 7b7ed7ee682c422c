/*
 * Drives a two-tab SSI editor, one tab for cash and one for securities, in a Windows Forms plugin
 * built on DevExpress controls. Double-clicking a row in a tab's record grid copies that record
 * into the tab's edit controls and into a three-column party grid. The record's ID and a per-tab
 * loaded flag are kept in fields. The tab-change handler later reads that flag before it sets the
 * toolbar's enable string. The clear methods reverse the double-click load: they reset the same
 * controls and blank the party cells, and can also empty the record list. The remaining members
 * are grid editor and drawing hooks, a deal-subtype lookup, and the plugin interface, which mostly
 * returns stored fields.
 */
using Ats.Foundation;
using Ats.Foundation.Utils;
using Ats.Message;
using Ats.Pingo.DataManager;
using Ats.Pingo.DataManager.StaticData.Customer;
using Brivalin.Common;
using Brivalin.Common.Utils;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using Brivalin.Plugin.Imp;
using Brivalin.Plugin.Quariro.Utilities.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Ssi
{
    /// <summary>
    /// 描述：SSI静态数据模块
    /// </summary>
    public partial class SsiGUI : IPluginDevImpl,IEdtJoinComListener
    {
        /// <summary>
        /// Only acts for the control whose ID is "UserControl1". When a short name has been picked,
        /// it sets the toolbar of the tab being shown to "10001". A tab with any other name, or an
        /// empty short name, leaves both toolbars unchanged.
        /// </summary>
        public void EdtJoinCom_SelectValue(string UserControlId)
        {
            string controlID = UserControlId;
            if (!(controlID == "UserControl1"))
            {
                return;
            }
            if (!string.IsNullOrEmpty(m_xtrECQuickInput.ShortName))
            {
                switch (m_TabContronl.SelectedTabPage.Name)
                {
                    case "m_cashPage":
                        m_ssicashToolBar.EnableItemValue = "10001";
                        return;
                    case "m_securityPage":
                        m_ssisecurityToolBar.EnableItemValue = "10001";
                        return;
                }
            }
        }

        /// <summary>
        /// Applies the same rule as EdtJoinCom_SelectValue when focus leaves the short-name box, so
        /// typing a name gives the same toolbar state as choosing one.
        /// </summary>
        public void EdtJoinCom_ShortNameLeave(string UserControlId)
        {
            string controlID = UserControlId;
            if (!(controlID == "UserControl1"))
            {
                return;
            }
            if (!string.IsNullOrEmpty(m_xtrECQuickInput.ShortName))
            {
                switch (m_TabContronl.SelectedTabPage.Name)
                {
                    case "m_cashPage":
                        m_ssicashToolBar.EnableItemValue = "10001";
                        return;
                    case "m_securityPage":
                        m_ssisecurityToolBar.EnableItemValue = "10001";
                        return;
                }
            }
        }

        /// <summary>
        /// Resets the quick-input names and any validation marks. It then clears both tabs with
        /// allData set to true, so the loaded record lists are emptied as well as the edit
        /// controls.
        /// </summary>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            m_xtrECQuickInput.ShortName = "";
            m_xtrECQuickInput.FullName = "";
            m_dxErrorProvider.ClearErrors();

            ClearCashUI(true);
            ClearSecurityUI(true);
        }
        /// <summary>
        /// Resets every cash edit control to blank and the date to today. When allData is true it
        /// also empties the cash record list shown in m_ssiCashGridCtrl.
        /// </summary>
        private void ClearCashUI(bool allData)
        {
            // Called from a worker thread, the method re-runs itself on the UI thread through the
            // SimpleB delegate with the same argument, then returns so the reset is not done
            // twice.
            if (base.InvokeRequired)
            {
                SimpleB d = new SimpleB(ClearCashUI);
                this.Invoke(d, new object[]
                {
                    allData
                });
                return;
            }
            this.m_cashActiveCheck.Checked = false;
            this.m_cashDefaultCheck.Checked = false;
            this.m_cashVersionLabel.Text = "";
            this.m_cashInstitutionRoleComboBox.EditValue = null;
            this.m_cashCurrencyComBox.EditValue = null;
            this.m_cashDealSubTypeComBox.EditValue = null;
            this.m_cashDealTypeComBox.EditValue = null;
            this.m_cashPayIfMatchedCombox.EditValue = null;
            this.m_cashPayOrReceiveCombox.EditValue = null;
            this.m_cashCarrierComBox.EditValue = null;
            this.m_cashMessageTypeComBox.EditValue = null;
            this.m_cashEventTypeComBox.EditValue = null;
            // The date is stored as text in year/month/day order with slashes, not as a DateTime
            // value.
            this.m_cashDateEdit.EditValue = DateTime.Now.ToString("yyyy/MM/dd");
            this.cbFolder.EditValue = null;

            // Party rows are not removed. Each keeps its Title, which drives the row labels and
            // editor choice, and only its three party cells are blanked.
            foreach (CashPartyObject current in this.m_partyDataSource.CashDataSorce)
            {
                current.AgentBank = "";
                current.Intermediary = "";
                current.Beneficiary = "";
            }
            // The party objects were changed directly, so the grid must be told to redraw them.
            this.m_cashPartiesGridCtrl.RefreshDataSource();
            // With allData false only the form is reset, and the record list stays available for
            // another double-click.
            if (allData)
            {
                m_cashDataSource.DataSource.Clear();
                this.m_ssiCashGridCtrl.RefreshDataSource();
                this.m_ssiCashGridView.BestFitColumns();
            }
        }

        /// <summary>
        /// Security version of ClearCashUI: it resets the security edit controls, blanks the
        /// depository, intermediary and beneficiary cells of each party row, and empties the
        /// security record list only when allData is true.
        /// </summary>
        private void ClearSecurityUI(bool allData)
        {
            // Uses the same SimpleB re-invoke on the UI thread as ClearCashUI.
            if (base.InvokeRequired)
            {
                SimpleB d = new SimpleB(ClearSecurityUI);
                this.Invoke(d, new object[]
                {
                    allData
                });
                return;
            }
            this.m_securityActiveCheck.Checked = false;
            this.m_securityDefault.Checked = false;
            this.m_securityMarginAccountCheck.Checked = false;
            this.m_securityVersionLabel.Text = "";
            this.m_securityCarrierComBox.EditValue = null;
            this.m_securityCurrencyComBox.EditValue = null;
            this.m_securityDealTypeComBox.EditValue = null;
            this.m_securityInstitutionRoleComBox.EditValue = null;
            this.m_securityMessageTypeComBox.EditValue = null;
            this.m_securityPayIfMatchedComBox.EditValue = null;
            this.m_securityPayOrReceiveComBox.EditValue = null;
            this.m_securitySettlementMethodComBox.EditValue = null;
            this.m_securitySubTypeComBox.EditValue = null;
            this.m_SecurityTypeComBox.EditValue = null;
            this.m_securityDateEdit.EditValue = DateTime.Now.ToString("yyyy/MM/dd");
            foreach (SecurityPartyObject current in this.m_partyDataSource.SecurityPartyData)
            {
                current.Depository = "";
                current.Intermediary = "";
                current.Beneficiary = "";
            }
            this.m_securityPartyGridCtrl.RefreshDataSource();
            if (allData)
            {
                m_securityDataSource.DataSource.Clear();
                this.m_ssiSecurityGridCtrl.RefreshDataSource();
            }
        }

        /// <summary>
        /// The plugin interface members below report stored fields or do nothing. Only Start and
        /// Stop change state, by setting the flag that IsStarted returns.
        /// </summary>
        public void ChangeFontSize(float size) // plugin
        {
        }
        public bool Copy() // plugin
        {
            return m_bIsCopy;
        }

        public bool Cut() // plugin
        {
            return m_bisCut;
        }

        public void ExchangeMessage(object msg) // plugin
        {
        }

        public string GetAboutInfo() // plugin
        {
            return m_strAboutInfo;
        }

        public string GetClassName() // plugin
        {
            // Returns the runtime type's full name, so a subclass reports its own name.
            return this.GetType().FullName;
        }

        public string GetUID() // plugin
        {
            return m_strUID;
        }

        public string GetVersion() // plugin
        {
            return m_strVersion;
        }

        public int IsEditAble() // plugin
        {
            return m_intIsEdit;
        }

        public int IsFormatAble() // plugin
        {
            return m_intIsFormat;
        }

        public bool IsStarted() // plugin
        {
            return m_bIsStart;
        }

        public void LinkedMessage(string msg) // plugin
        {
        }

        public bool Paste() // plugin
        {
            return m_bIsPaste;
        }

        public void Pause(bool bFlag) // plugin
        {
        }

        public void RefreshPlugin() // plugin
        {
        }

        public void SetFormat(FormateObject format) // plugin
        {
        }

        public string GetParameter() // plugin
        {
            return m_strParameter;
        }

        public void SetParameter(string strParameter) // plugin
        {
        }

        public void Start() // plugin
        {
            // Marks the plugin as started before the language check. The check does not affect
            // this flag.
            m_bIsStart = true;
            if (EnvDef.CurrentLanguageType == LanguageType.EN)
            {
            }
            else if (EnvDef.CurrentLanguageType == LanguageType.CN)
            {
            }
        }

        public void Stop() // plugin
        {
            // Clears the started flag. No controls or data are reset here.
            m_bIsStart = false;
        }

        /// <summary>
        /// Picks the in-place editor for the cash party grid's three value columns from the focused
        /// row's title. The editors are nulled first so that every row except the code-type row
        /// uses the column's default editor.
        /// </summary>
        private void m_cashParityGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            colAgentBank.ColumnEdit = null;
            colIntermediary.ColumnEdit = null;
            colBeneficiary.ColumnEdit = null;
            // Negative handles, such as group or new-item rows, keep the default editors. The row
            // handle is also converted to a data-source index, because sorting can make the two
            // differ.
            if (e.FocusedRowHandle >= 0)
            {
                int dataSourceRowIndex = this.m_cashParityGridView.GetDataSourceRowIndex(e.FocusedRowHandle);
                if (dataSourceRowIndex >= 0)
                {
                    if (this.m_partyDataSource.CashDataSorce[dataSourceRowIndex].Title.Equals(Resources.SsiGUI_CodtType))
                    {
                        this.colAgentBank.ColumnEdit = this.m_repositoryComBox1;
                        this.colIntermediary.ColumnEdit = this.m_repositoryComBox1;
                        this.colBeneficiary.ColumnEdit = this.m_repositoryComBox1;
                    }
                }
            }
        }

        /// <summary>
        /// Writes each cash party row's Title into the row indicator instead of the usual glyph, so
        /// the fixed rows read as labels. Setting ImageIndex to -1 removes the indicator image.
        /// </summary>
        private void m_cashParityGridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                e.Info.DisplayText = this.m_partyDataSource.CashDataSorce[this.m_cashParityGridView.GetDataSourceRowIndex(e.RowHandle)].Title;
                e.Info.ImageIndex = -1;
            }
        }

        /// <summary>
        /// Security version of the editor switch. The institution row gets m_repositoryComBox, the
        /// code-type row gets m_repositoryComBox1, and all other rows keep the default editors set
        /// just before.
        /// </summary>
        private void m_securityPartyGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            colDepository.ColumnEdit = null;
            colSIntermediary.ColumnEdit = null;
            colSBeneficiary.ColumnEdit = null;
            if (e.FocusedRowHandle >= 0)
            {
                int dataSourceRowIndex = this.m_securityPartyGridView.GetDataSourceRowIndex(e.FocusedRowHandle);
                if (dataSourceRowIndex >= 0)
                {
                    if (this.m_partyDataSource.SecurityPartyData[dataSourceRowIndex].Title.Equals(Resources.SsiGUI_Institution))
                    {
                        this.colDepository.ColumnEdit = this.m_repositoryComBox;
                        this.colSIntermediary.ColumnEdit = this.m_repositoryComBox;
                        this.colSBeneficiary.ColumnEdit = this.m_repositoryComBox;
                        // Returning here skips the code-type test, since a row has only one title.
                        return;

                    }
                    else if (this.m_partyDataSource.SecurityPartyData[dataSourceRowIndex].Title.Equals(Resources.SsiGUI_CodtType))
                    {
                        this.colDepository.ColumnEdit = this.m_repositoryComBox1;
                        this.colSIntermediary.ColumnEdit = this.m_repositoryComBox1;
                        this.colSBeneficiary.ColumnEdit = this.m_repositoryComBox1;
                    }
                }
            }
        }

        /// <summary>
        /// Shows each security party row's Title in the row indicator with no image, the same way
        /// as the cash grid.
        /// </summary>
        private void m_securityPartyGridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                e.Info.DisplayText = this.m_partyDataSource.SecurityPartyData[this.m_securityPartyGridView.GetDataSourceRowIndex(e.RowHandle)].Title;
                e.Info.ImageIndex = -1;
            }
        }
        /// <summary>
        /// Loads the double-clicked cash record into the cash tab. It fills the combos, the date,
        /// the folder, the radio group and the checks, then maps the record onto the party rows by
        /// title, refreshes the party grid, sets the toolbar and marks the cash tab as loaded.
        /// </summary>
        private void m_ssiCashGridCtrl_DoubleClick(object sender, EventArgs e)
        {
            // The event args are cast to MouseEventArgs to get the click location. Hit testing
            // then limits the load to data rows with a non-negative handle, so clicks on headers
            // or empty space do nothing.
            GridHitInfo gridHitInfo = this.m_ssiCashGridView.CalcHitInfo(((MouseEventArgs)e).Location);
            if (gridHitInfo.InRow && gridHitInfo.RowHandle >= 0)
            {
                int dataSourceRowIndex = this.m_ssiCashGridView.GetDataSourceRowIndex(gridHitInfo.RowHandle);
                if (dataSourceRowIndex >= 0)
                {
                    // The record's CID is kept in cashID so that later operations know which
                    // stored record the form shows.
                    cashID = this.m_cashDataSource.DataSource[dataSourceRowIndex].CID;

                    this.m_cashInstitutionRoleComboBox.EditValue = this.m_cashDataSource.DataSource[dataSourceRowIndex].InstitutionRole;
                    this.m_cashDateEdit.EditValue = this.m_cashDataSource.DataSource[dataSourceRowIndex].EffectiveDate;

                    this.m_cashDealTypeComBox.EditValue = this.m_cashDataSource.DataSource[dataSourceRowIndex].DealType;
                    this.m_cashDealSubTypeComBox.EditValue = this.m_cashDataSource.DataSource[dataSourceRowIndex].DealSubType;
                    // Event type, carrier and message type are stored as codes and shown through
                    // the GetT2 lookups. A null code gives an empty string rather than a lookup
                    // call.
                    this.m_cashEventTypeComBox.EditValue = this.m_cashDataSource.DataSource[dataSourceRowIndex].EventType != null ? EventTypeDic.GetT2(this.m_cashDataSource.DataSource[dataSourceRowIndex].EventType) : "";
                    this.m_cashCurrencyComBox.EditValue = this.m_cashDataSource.DataSource[dataSourceRowIndex].Currency;
                    this.cbFolder.EditValue = this.m_cashDataSource.DataSource[dataSourceRowIndex].Folder;
                    // Info1 goes to the radio group, while Info2 to Info4 fill the address row of
                    // the party grid further down.
                    this.radioGroup1.EditValue = this.m_cashDataSource.DataSource[dataSourceRowIndex].Info1;
                    if (string.IsNullOrEmpty(this.m_cashDataSource.DataSource[dataSourceRowIndex].PayOrReceive))
                    {
                        this.m_cashPayOrReceiveCombox.EditValue = null;
                    }
                    else
                    {
                        // Only the exact value "Pay" shows the Pay text. Any other non-empty
                        // value, for example "Receive" or "P", shows the Receive text.
                        this.m_cashPayOrReceiveCombox.EditValue = (this.m_cashDataSource.DataSource[dataSourceRowIndex].PayOrReceive.Equals("Pay") ? Resources.SsiGUI_Pay : Resources.SsiGUI_Receive);
                    }
                    if (string.IsNullOrEmpty(this.m_cashDataSource.DataSource[dataSourceRowIndex].PayIfMatched))
                    {
                        this.m_cashPayIfMatchedCombox.EditValue = null;
                    }
                    else
                    {
                        // Likewise only "Y" shows Yes, and any other non-empty value shows No. An
                        // empty or null value leaves the combo blank.
                        this.m_cashPayIfMatchedCombox.EditValue = (this.m_cashDataSource.DataSource[dataSourceRowIndex].PayIfMatched.Equals("Y") ? Resources.SsiGUI_Yes : Resources.SsiGUI_NO);
                    }
                    this.m_cashCarrierComBox.EditValue = this.m_cashDataSource.DataSource[dataSourceRowIndex].Carrier != null ? CarrierTypeDic.GetT2(this.m_cashDataSource.DataSource[dataSourceRowIndex].Carrier) : "";
                    this.m_cashMessageTypeComBox.EditValue = this.m_cashDataSource.DataSource[dataSourceRowIndex].MessageType != null ? MsgTypeDic.GetT2(this.m_cashDataSource.DataSource[dataSourceRowIndex].MessageType) : "";
                  
                    this.m_cashVersionLabel.Text = this.m_cashDataSource.DataSource[dataSourceRowIndex].CashVersion;
                    // A null flag counts as unchecked. Otherwise only "1" checks the box, so "0"
                    // or "true" leave it unchecked.
                    if (this.m_cashDataSource.DataSource[dataSourceRowIndex].Active == null)
                    {
                        this.m_cashActiveCheck.Checked = false;
                    }
                    else
                    {
                        this.m_cashActiveCheck.Checked = (this.m_cashDataSource.DataSource[dataSourceRowIndex].Active.Equals("1"));
                    }
                    if (this.m_cashDataSource.DataSource[dataSourceRowIndex].Default == null)
                    {
                        this.m_cashDefaultCheck.Checked = false;
                    }
                    else
                    {
                        this.m_cashDefaultCheck.Checked = (this.m_cashDataSource.DataSource[dataSourceRowIndex].Default.Equals("1"));
                    }
                    // Each party row is matched by its localized Title. The rows titled address,
                    // code type, code value and name take the matching record fields. Any row with
                    // another title takes the three account fields.
                    for (int i = 0; i < this.m_partyDataSource.CashDataSorce.Count; i++)
                    {
                        if (this.m_partyDataSource.CashDataSorce[i].Title.Equals(Resources.SsiGUI_Insti_Address))
                        {
                            this.m_partyDataSource.CashDataSorce[i].AgentBank = this.m_cashDataSource.DataSource[dataSourceRowIndex].Info2;
                            this.m_partyDataSource.CashDataSorce[i].Intermediary = this.m_cashDataSource.DataSource[dataSourceRowIndex].Info3;
                            this.m_partyDataSource.CashDataSorce[i].Beneficiary = this.m_cashDataSource.DataSource[dataSourceRowIndex].Info4;
                        }
                        else if (this.m_partyDataSource.CashDataSorce[i].Title.Equals(Resources.SsiGUI_CodtType))
                        {
                            this.m_partyDataSource.CashDataSorce[i].AgentBank = this.m_cashDataSource.DataSource[dataSourceRowIndex].AgentBankCodeType;
                            this.m_partyDataSource.CashDataSorce[i].Intermediary = this.m_cashDataSource.DataSource[dataSourceRowIndex].Intermediarycodetype;
                            this.m_partyDataSource.CashDataSorce[i].Beneficiary = this.m_cashDataSource.DataSource[dataSourceRowIndex].BeneficiaryCodeType;
                        }
                        else if (this.m_partyDataSource.CashDataSorce[i].Title.Equals(Resources.SsiGUI_CodeValue))
                        {
                            this.m_partyDataSource.CashDataSorce[i].AgentBank = this.m_cashDataSource.DataSource[dataSourceRowIndex].AgentBankCodeValue;
                            this.m_partyDataSource.CashDataSorce[i].Intermediary = this.m_cashDataSource.DataSource[dataSourceRowIndex].IntermediaryCodeValue;
                            this.m_partyDataSource.CashDataSorce[i].Beneficiary = this.m_cashDataSource.DataSource[dataSourceRowIndex].BeneficiaryValue;
                        }
                        else if (this.m_partyDataSource.CashDataSorce[i].Title.Equals(Resources.SsiGUI_Name))
                        {
                            this.m_partyDataSource.CashDataSorce[i].AgentBank = this.m_cashDataSource.DataSource[dataSourceRowIndex].AgentBankNAME;
                            this.m_partyDataSource.CashDataSorce[i].Intermediary = this.m_cashDataSource.DataSource[dataSourceRowIndex].IntermediaryNAME;
                            this.m_partyDataSource.CashDataSorce[i].Beneficiary = this.m_cashDataSource.DataSource[dataSourceRowIndex].BeneficiaryNAME;
                        }
                        else
                        {
                            this.m_partyDataSource.CashDataSorce[i].AgentBank = this.m_cashDataSource.DataSource[dataSourceRowIndex].AgentBankAccount;
                            this.m_partyDataSource.CashDataSorce[i].Intermediary = this.m_cashDataSource.DataSource[dataSourceRowIndex].IntermediaryAccount;
                            this.m_partyDataSource.CashDataSorce[i].Beneficiary = this.m_cashDataSource.DataSource[dataSourceRowIndex].BeneficiaryAccount;
                        }
                    }
                    // The party objects were changed in place, so the grid is refreshed to show
                    // them.
                    this.m_cashPartiesGridCtrl.RefreshDataSource();
                    // Sets the cash toolbar to its loaded-record value.
                    this.m_ssicashToolBar.EnableItemValue = "11101";

                    // Once this flag is set, switching back to the cash tab no longer sets the
                    // toolbar to "10001", so the loaded-record state stays.
                    iSCashInit = true;
                }
            }
        }

        /// <summary>
        /// Loads the double-clicked security record into the security tab in the same way as the
        /// cash handler. The record's SID goes into securityID, and the toolbar and the
        /// iSSecurityInit flag are then set.
        /// </summary>
        private void m_ssiSecurityGridCtrl_DoubleClick(object sender, EventArgs e)
        {
            GridHitInfo gridHitInfo = this.m_ssiSecurityGridView.CalcHitInfo(((MouseEventArgs)e).Location);
            if (gridHitInfo.InRow && gridHitInfo.RowHandle >= 0)
            {
                int dataSourceRowIndex = this.m_ssiSecurityGridView.GetDataSourceRowIndex(gridHitInfo.RowHandle);
                if (dataSourceRowIndex >= 0)
                {
                    securityID= this.m_securityDataSource.DataSource[dataSourceRowIndex].SID;

                    this.m_securityInstitutionRoleComBox.EditValue = this.m_securityDataSource.DataSource[dataSourceRowIndex].InstitutionRole;
                    this.m_securityDateEdit.EditValue = this.m_securityDataSource.DataSource[dataSourceRowIndex].EffectiveDate;
                    this.m_securityDealTypeComBox.EditValue = this.m_securityDataSource.DataSource[dataSourceRowIndex].DealType;
                    this.m_SecurityTypeComBox.EditValue = this.m_securityDataSource.DataSource[dataSourceRowIndex].SecurityType;
                    this.m_securitySubTypeComBox.EditValue = this.m_securityDataSource.DataSource[dataSourceRowIndex].SecuritySubType;
                    if (string.IsNullOrEmpty(this.m_securityDataSource.DataSource[dataSourceRowIndex].PayOrReceive))
                    {
                        this.m_securityPayOrReceiveComBox.EditValue = null;
                    }
                    else
                    {
                        // Exact "Pay" maps to the Pay text and any other non-empty value maps to
                        // Receive. An empty value clears the combo.
                        this.m_securityPayOrReceiveComBox.EditValue = (this.m_securityDataSource.DataSource[dataSourceRowIndex].PayOrReceive.Equals("Pay") ? Resources.SsiGUI_Pay : Resources.SsiGUI_Receive);
                    }
                    this.m_securityCurrencyComBox.EditValue = this.m_securityDataSource.DataSource[dataSourceRowIndex].Currency;
                    this.m_securitySettlementMethodComBox.EditValue = this.m_securityDataSource.DataSource[dataSourceRowIndex].SettlementMethod;
                    // Carrier and message type codes are shown through the lookups, and null shows
                    // an empty string.
                    this.m_securityCarrierComBox.EditValue = this.m_securityDataSource.DataSource[dataSourceRowIndex].Carrier != null ? CarrierTypeDic.GetT2(this.m_securityDataSource.DataSource[dataSourceRowIndex].Carrier) : "";
                    this.m_securityMessageTypeComBox.EditValue = this.m_securityDataSource.DataSource[dataSourceRowIndex].MessageType != null ? MsgTypeDic.GetT2(this.m_securityDataSource.DataSource[dataSourceRowIndex].MessageType) : "";
                    if (string.IsNullOrEmpty(this.m_securityDataSource.DataSource[dataSourceRowIndex].PayIfMatched))
                    {
                        this.m_securityPayIfMatchedComBox.EditValue = null;
                    }
                    else
                    {
                        this.m_securityPayIfMatchedComBox.EditValue = (this.m_securityDataSource.DataSource[dataSourceRowIndex].PayIfMatched.Equals("Y") ? Resources.SsiGUI_Yes : Resources.SsiGUI_NO);
                    }
                    this.m_securityVersionLabel.Text = this.m_securityDataSource.DataSource[dataSourceRowIndex].SecurityVersion;
                    // Calling Equals on the literal "1" makes a null flag yield false without a
                    // separate null check. For example, "1" checks the box, while null or "0"
                    // leave it unchecked.
                    this.m_securityActiveCheck.Checked = ("1".Equals(this.m_securityDataSource.DataSource[dataSourceRowIndex].Active));
                    this.m_securityDefault.Checked = ("1".Equals(this.m_securityDataSource.DataSource[dataSourceRowIndex].Default));
                    this.m_securityMarginAccountCheck.Checked = ("1".Equals(this.m_securityDataSource.DataSource[dataSourceRowIndex].MarginAccount));
                    // Party rows are matched by title: institution, code type, code value and name
                    // each take their record fields. Any other title takes the depository,
                    // intermediary and beneficiary account fields.
                    for (int i = 0; i < this.m_partyDataSource.SecurityPartyData.Count; i++)
                    {
                        if (this.m_partyDataSource.SecurityPartyData[i].Title.Equals(Resources.SsiGUI_Institution))
                        {
                            this.m_partyDataSource.SecurityPartyData[i].Depository = this.m_securityDataSource.DataSource[dataSourceRowIndex].DepositoryInstitution;
                            this.m_partyDataSource.SecurityPartyData[i].Intermediary = this.m_securityDataSource.DataSource[dataSourceRowIndex].IntermediaryInstitution;
                            this.m_partyDataSource.SecurityPartyData[i].Beneficiary = this.m_securityDataSource.DataSource[dataSourceRowIndex].BeneficiaryInstitution;
                        }
                        else if (this.m_partyDataSource.SecurityPartyData[i].Title.Equals(Resources.SsiGUI_CodtType))
                        {
                            this.m_partyDataSource.SecurityPartyData[i].Depository = this.m_securityDataSource.DataSource[dataSourceRowIndex].DepositoryCodeType;
                            this.m_partyDataSource.SecurityPartyData[i].Intermediary = this.m_securityDataSource.DataSource[dataSourceRowIndex].IntermediaryCodeType;
                            this.m_partyDataSource.SecurityPartyData[i].Beneficiary = this.m_securityDataSource.DataSource[dataSourceRowIndex].BeneficiaryCodeType;
                        }
                        else if (this.m_partyDataSource.SecurityPartyData[i].Title.Equals(Resources.SsiGUI_CodeValue))
                        {
                            this.m_partyDataSource.SecurityPartyData[i].Depository = this.m_securityDataSource.DataSource[dataSourceRowIndex].DepositoryCodeValue;
                            this.m_partyDataSource.SecurityPartyData[i].Intermediary = this.m_securityDataSource.DataSource[dataSourceRowIndex].IntermediaryCodeValue;
                            this.m_partyDataSource.SecurityPartyData[i].Beneficiary = this.m_securityDataSource.DataSource[dataSourceRowIndex].BeneficiaryValue;
                        }
                        else if (this.m_partyDataSource.SecurityPartyData[i].Title.Equals(Resources.SsiGUI_Name))
                        {
                            this.m_partyDataSource.SecurityPartyData[i].Depository = this.m_securityDataSource.DataSource[dataSourceRowIndex].DepositoryName;
                            this.m_partyDataSource.SecurityPartyData[i].Intermediary = this.m_securityDataSource.DataSource[dataSourceRowIndex].IntermediaryName;
                            this.m_partyDataSource.SecurityPartyData[i].Beneficiary = this.m_securityDataSource.DataSource[dataSourceRowIndex].BeneficiaryName;
                        }
                        else
                        {
                            this.m_partyDataSource.SecurityPartyData[i].Depository = this.m_securityDataSource.DataSource[dataSourceRowIndex].DepositoryAccount;
                            this.m_partyDataSource.SecurityPartyData[i].Intermediary = this.m_securityDataSource.DataSource[dataSourceRowIndex].IntermediaryAccount;
                            this.m_partyDataSource.SecurityPartyData[i].Beneficiary = this.m_securityDataSource.DataSource[dataSourceRowIndex].BeneficiaryAccount;
                        }
                    }
                    this.m_securityPartyGridCtrl.RefreshDataSource();
                    // Sets the security toolbar to its loaded-record value, which differs from the
                    // cash one.
                    this.m_ssisecurityToolBar.EnableItemValue = "01101";
                    iSSecurityInit = true;
                }
            }
        }

       

        /// <summary>
        /// Rebuilds the cash deal-subtype choices whenever the deal type changes. The old items and
        /// the selected value are cleared first, so a subtype from the previous deal type cannot
        /// stay selected. An empty deal type leaves the list empty.
        /// </summary>
        private void m_cashDealTypeComBox_EditValueChanged(object sender, EventArgs e)
        {
            this.m_cashDealSubTypeComBox.Properties.Items.Clear();
            this.m_cashDealSubTypeComBox.EditValue = null;
            if (!string.IsNullOrEmpty(this.m_cashDealTypeComBox.Text))
            {
                ATSFeedMessage atsFeedMessage = null;
                try
                {
                    // Queries the subtypes by the displayed deal-type text. If the call throws,
                    // the exception is only written to the console and the message stays null, so
                    // no items are added.
                    atsFeedMessage = DealSubTypeServer.SelectByDealType(new string[]
                    {
                        this.m_cashDealTypeComBox.Text
                    });
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
                // Items are added only when a reply exists and its Code header field equals
                // "0000".
                if (atsFeedMessage != null && atsFeedMessage.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                {
                    // A blank first item lets the user choose no subtype.
                    this.m_cashDealSubTypeComBox.Properties.Items.Add("");
                    // Each component of the reply is one subtype. Its fields are scanned until
                    // SHORTNAME is found, that value is added, and the break moves on to the next
                    // component. A component without SHORTNAME adds nothing.
                    while (atsFeedMessage.NextComponent() != null)
                    {
                        IField field = null;
                        while ((field = atsFeedMessage.Next()) != null)
                        {
                            if (field.GetFieldName() == "SHORTNAME")
                            {
                                this.m_cashDealSubTypeComBox.Properties.Items.Add(field.GetFieldValue());
                                break;
                            }
                        }
                    }
                }
            }
        }
      

        /// <summary>
        /// Sets the toolbar of the newly shown tab. With no short name it sets "00000". With a
        /// short name and no record loaded on that tab it sets "10001". With a short name and a
        /// loaded record it leaves the toolbar as the double-click set it.
        /// </summary>
        private void m_TabContronl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            switch (this.m_TabContronl.SelectedTabPage.Name)
            {
                case "m_cashPage":
                    if (string.IsNullOrEmpty(this.m_xtrECQuickInput.ShortName))
                    {
                        this.m_ssicashToolBar.EnableItemValue = "00000";
                    }
                    if (!iSCashInit && !string.IsNullOrEmpty(this.m_xtrECQuickInput.ShortName))
                    {
                        this.m_ssicashToolBar.EnableItemValue = "10001";
                    }
                    return;
                case "m_securityPage":
                    if (string.IsNullOrEmpty(this.m_xtrECQuickInput.ShortName))
                    {
                        this.m_ssisecurityToolBar.EnableItemValue = "00000";
                    }
                    if (!iSSecurityInit && !string.IsNullOrEmpty(this.m_xtrECQuickInput.ShortName))
                    {
                        this.m_ssisecurityToolBar.EnableItemValue = "10001";
                    }
                    return;
            }
        }

        /// <summary>
        /// Changes only the displayed text of record-grid cells; the stored codes stay unchanged.
        /// Message type, event type and carrier codes show their lookup text. The Active and
        /// Default columns show 是 for "1" and 否 for any other value. Null or empty cells keep their
        /// default text.
        /// </summary>
        private void m_ssiCashGridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue != null)
            {
                string text = e.CellValue.ToString();
                if (!string.IsNullOrEmpty(text))
                {
                    if (e.Column.Equals(this.colMessageType))
                    {
                        e.DisplayText = MsgTypeDic.GetT2(text);
                    }
                    else if (e.Column.Equals(this.colEventType))
                    {
                        e.DisplayText = EventTypeDic.GetT2(text);
                    }
                    else if (e.Column.Equals(this.colCarrier))
                    {
                        e.DisplayText = CarrierTypeDic.GetT2(text);
                    }
                    else if (e.Column.Equals(this.colActive)||e.Column.Equals(this.colDefault))
                    {
                        e.DisplayText = (text.Equals("1")?"是":"否");
                    }
                }
            }
        }
        /// <summary>
        /// Disposes the container's components, if any, on explicit disposal, then lets the base
        /// class release the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
