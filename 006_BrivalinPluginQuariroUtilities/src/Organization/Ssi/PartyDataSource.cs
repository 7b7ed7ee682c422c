/*
 * Builds two fixed five-row tables, one of CashPartyObject rows and one of SecurityPartyObject
 * rows, each row pairing a Resources label with three empty strings. Both tables use the same row
 * order: an institution label first (SsiGUI_Insti_Address for cash, SsiGUI_Institution for
 * security), then code type, code value, name and account.
 */
using System.Collections.Generic;
using Brivalin.Plugin.Quariro.Utilities.Properties;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Ssi
{
    public class PartyDataSource
    {
        private List<CashPartyObject> m_cashPartyData = null;
        private List<SecurityPartyObject> m_securityPartyData = null;
        /// <summary>
        /// CashDataSorce and SecurityPartyData return the lists themselves, so changes made through
        /// them alter these rows; nothing here resets them.
        /// </summary>
        public List<CashPartyObject> CashDataSorce
        {
            get { return this.m_cashPartyData; }
        }
        
        public List<SecurityPartyObject> SecurityPartyData
        {
            get { return this.m_securityPartyData; }
        }
        public PartyDataSource()
        {
            this.m_cashPartyData = new List<CashPartyObject>();
            // Rows are added in a fixed order, so a row's index identifies its part: 0
            // institution, 1 code type, 2 code value, 3 name, 4 account.
            this.m_cashPartyData.Add(new CashPartyObject(Resources.SsiGUI_Insti_Address, "", "", ""));
            this.m_cashPartyData.Add(new CashPartyObject(Resources.SsiGUI_CodtType, "", "", ""));
            this.m_cashPartyData.Add(new CashPartyObject(Resources.SsiGUI_CodeValue, "", "", ""));
            this.m_cashPartyData.Add(new CashPartyObject(Resources.SsiGUI_Name, "", "", ""));
            this.m_cashPartyData.Add(new CashPartyObject(Resources.Ssi_GUI_Account, "", "", ""));

            this.m_securityPartyData = new List<SecurityPartyObject>();
            this.m_securityPartyData.Add(new SecurityPartyObject(Resources.SsiGUI_Institution, "", "", ""));
            this.m_securityPartyData.Add(new SecurityPartyObject(Resources.SsiGUI_CodtType, "", "", ""));
            this.m_securityPartyData.Add(new SecurityPartyObject(Resources.SsiGUI_CodeValue, "", "", ""));
            this.m_securityPartyData.Add(new SecurityPartyObject(Resources.SsiGUI_Name, "", "", ""));
            this.m_securityPartyData.Add(new SecurityPartyObject(Resources.Ssi_GUI_Account, "", "", ""));
        }
    }
}
