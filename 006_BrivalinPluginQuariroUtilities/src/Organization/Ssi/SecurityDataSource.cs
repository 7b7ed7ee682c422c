/*
 * Turns a query reply into a list of security SSI records, and turns each record back into an XML
 * fragment, following the same pattern as the cash reader. SecurityDataSource.Init empties its
 * list, creates one SecurityObject per message component, copies each recognized field into the
 * matching string property by exact name, and appends the object. SecurityObject adds security
 * type, subtype, settlement method and margin account to the shared fields and names the AWB party
 * Depository. Its ToXML writes ISSCURITITY as Y. DataSource returns the live list that each Init
 * clears and refills.
 */
using System;
using System.Collections.Generic;


using Ats.Message;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Ssi
{
    public class SecurityDataSource
	{
        /// <summary>
        /// Allocated once in the constructor; Init clears and reuses it, so references obtained
        /// through DataSource keep tracking it.
        /// </summary>
        private List<SecurityObject> m_DataSource = null;
        /// <summary>
        /// Returns the list itself, not a copy. A caller that adds or removes entries changes it
        /// for every other holder until the next Init clears it.
        /// </summary>
        public List<SecurityObject> DataSource
		{
			get { return this.m_DataSource; }
		}		
		

        /// <summary>
        /// The list starts empty, so reading DataSource before Init gives zero records, not null.
        /// </summary>
        public SecurityDataSource()
		{
            this.m_DataSource = new List<SecurityObject>();	
		}

		#region public
		/// <summary>
		///  Generate DataSource for security SSI
		/// </summary>
        /// <param name="msg">Query Message for Org</param>
		public void Init(ATSFeedMessage msg)
		{
            // Clearing before reading means each Init replaces the previous result; a message with
            // no components leaves zero records.
            this.m_DataSource.Clear();
            // Produces one record per non-null NextComponent result, in message order; iteration
            // stops at the first null.
            while (msg.NextComponent() != null)
			{				
				// A new object per component keeps values from one record out of the next;
				// properties with no matching field stay null.
				SecurityObject data =new SecurityObject();
				IField field=null;
				// Pulls fields of the current component until Next returns null.
				while((field=msg.Next())!=null)
				{						
					// Declared inside the loop, so the name does not outlive the field it came
					// from.
					string val=field.GetFieldName();
					// Matching is exact and case-sensitive with no default branch. Unknown names
					// are dropped without notice, and a repeated name keeps its last value.
					switch(val)
					{
						case "ID":
                            data.SID= field.GetFieldValue();
							break;
						case "CUSTSHORTNAME":
							data.ShortName=field.GetFieldValue();
							break;
						case "CUSTROLE":
							data.InstitutionRole=field.GetFieldValue();
							break;
						case "EFFECTIVEDATE":
							data.EffectiveDate=field.GetFieldValue();
							break;
						case "TRADETYPEGROUP":
							data.DealType=field.GetFieldValue();
							break;
						// SECTYPE and SECSUBTYPE are security-only fields; the cash reader has no
						// case for them and would skip them.
						case "SECTYPE":
							data.SecurityType=field.GetFieldValue();
							break;
						case "SECSUBTYPE":
							data.SecuritySubType=field.GetFieldValue();
							break;
						case "PORR":
							data.PayOrReceive= field.GetFieldValue();
							break;
						case "CCY":
							data.Currency= field.GetFieldValue();
							break;
						// SETTLEMETHOD likewise appears only in the security record.
						case "SETTLEMETHOD":
							data.SettlementMethod= field.GetFieldValue();
							break;
						case "CARRIER":
							data.Carrier=field.GetFieldValue();
							break;
						case "MAINMSG":
							data.MessageType= field.GetFieldValue();
							break;
                        case "PAYIFMATCHED":
							data.PayIfMatched=field.GetFieldValue();
							break;
						// The AWB-prefixed fields fill the Depository properties here, where the
						// cash reader stores the same names in AgentBank properties; ToXML writes
						// the AWB tag names again.
						case "AWBACCOUNT":
							data.DepositoryAccount=field.GetFieldValue();
							break;
						case "AWBCODETYPE":
							data.DepositoryCodeType=field.GetFieldValue();
							break;
						case "AWBCODEVALUE":
							data.DepositoryCodeValue=field.GetFieldValue();
							break;
						case "AWBCUSTCODE":
							data.DepositoryInstitution=field.GetFieldValue();
							break;
						case "AWBACCTNAME":
							data.DepositoryName=field.GetFieldValue();
							break;
						case "IBKCODETYPE":
							data.IntermediaryCodeType= field.GetFieldValue();
							break;
						case "IBKCODEVALUE":
							data.IntermediaryCodeValue=field.GetFieldValue();
							break;
						case "IBKCUSTCODE":
							data.IntermediaryInstitution= field.GetFieldValue();
							break;
						case "IBKACCOUNT":
							data.IntermediaryAccount=field.GetFieldValue();
							break;
						case "IBKACCTNAME":
							data.IntermediaryName=field.GetFieldValue();
							break;
						case "BENECODETYPE":
							data.BeneficiaryCodeType=field.GetFieldValue();
							break;
						case "BENECODEVALUE":
							data.BeneficiaryValue=field.GetFieldValue();
							break;
						case "BENECUSTCODE":
							data.BeneficiaryInstitution=field.GetFieldValue();
							break;
						case "BENEACCOUNT":
							data.BeneficiaryAccount=field.GetFieldValue();
							break;
						case "BENEACCTNAME":
							data.BeneficiaryName=field.GetFieldValue();
							break;
						case "ACTIVE":
							data.Active=field.GetFieldValue();
							break;
						case "DEFAULTFLAG":
							data.Default=field.GetFieldValue();
							break;
						// MARGINACCOUNT is security-only; ToXML writes it back right after
						// DEFAULTFLAG.
						case "MARGINACCOUNT":
							data.MarginAccount=field.GetFieldValue();
							break;
						// AUDITVERSION goes into SecurityVersion, which ToXML does not emit.
						case "AUDITVERSION":
							data.SecurityVersion=field.GetFieldValue();
							break;
					}
				}
				// The object is added unconditionally, so the record count equals the component
				// count even when a component had no recognized fields.
				this.m_DataSource.Add(data);
			}
		}
		#endregion
    }

	 /// <summary>
	 /// Holds one security record as unparsed strings. Nothing checks format or presence, so any
	 /// property may be null when its field was absent.
	 /// </summary>
	 public class SecurityObject
     {
        /// <summary>
        /// Backing fields. Several names differ from their properties, for example _Drole backs
        /// DepositoryInstitution and _Dccount backs DepositoryAccount.
        /// </summary>
        private string _SID;
        private string _ShortName;
        private string _CustRole; 
        private string _EffDate;
        private string _DealType; 
        private string _SecurityType;
        private string _SubType;  
        private string _PayReceive;
        private string _Currency;  
        private string _PayMactch;  
        private string _Settlement;
        private string _MessageType;  
        private string _Carry;
        private string _Drole;
        private string _Dtype;
        private string _Dvalue;
        private string _Dccount;
        private string _Dname;
        private string _Irole;
        private string _Itype;
        private string _Ivalue;
        private string _Iaccount;
        private string _Iname;
        private string _Brole;
        private string _Btype;
        private string _Bvalue;
        private string _Baccount;
        private string _Bname;
        private string _act;
        private string _def;
        private string _margin;
        private string _version;

		/// <summary>
		/// Set from AUDITVERSION and kept only on the object, since ToXML has no tag for it.
		/// </summary>
		public string SecurityVersion
		{
            get { return this._version; }
            set { this._version = value; }
		}

        /// <summary>
        /// Holds the ID field and is written back under the ID tag.
        /// </summary>
        public string SID
		{
            get { return this._SID; }
            set { this._SID = value; }
		}

        public string ShortName
        {
            get { return this._ShortName; }
            set { this._ShortName = value; }
        }

        /// <summary>
        /// Corresponds to CUSTROLE in both directions.
        /// </summary>
        public string InstitutionRole
        {
            get { return this._CustRole; }
            set { this._CustRole = value; }
        }

        public string EffectiveDate
        {
            get { return this._EffDate; }
            set { this._EffDate = value; }
        }

        public string DealType
        {
            get { return this._DealType; }
            set { this._DealType = value; }
        }

        /// <summary>
        /// This property and SecuritySubType hold SECTYPE and SECSUBTYPE respectively, in both Init
        /// and ToXML.
        /// </summary>
        public string SecurityType
        {
            get { return this._SecurityType; }
            set { this._SecurityType = value; }
        }

        public string SecuritySubType
        {
            get { return this._SubType; }
            set { this._SubType = value; }
        }

        public string PayOrReceive
        {
            get { return this._PayReceive; }
            set { this._PayReceive = value; }
        }

        public string Currency
        {
            get { return this._Currency; }
            set { this._Currency = value; }
        }

        public string SettlementMethod
        {
            get { return this._Settlement; }
            set { this._Settlement = value; }
        }

        public string Carrier
        {
            get { return this._Carry; }
            set { this._Carry = value; }
        }

        public string MessageType
        {
            get { return this._MessageType; }
            set { this._MessageType = value; }
        }

        public string PayIfMatched
        {
            get { return this._PayMactch; }
            set { this._PayMactch = value; }
        }

        /// <summary>
        /// The Depository properties carry the AWB fields: institution is AWBCUSTCODE, code type
        /// AWBCODETYPE, code value AWBCODEVALUE, account AWBACCOUNT and name AWBACCTNAME.
        /// </summary>
        public string DepositoryInstitution
        {
            get { return this._Drole; }
            set { this._Drole = value; }
        }

        public string DepositoryCodeType
        {
            get { return this._Dtype; }
            set { this._Dtype = value; }
        }

        public string DepositoryCodeValue
        {
            get { return this._Dvalue; }
            set { this._Dvalue = value; }
        }

        public string DepositoryAccount
        {
            get { return this._Dccount; }
            set { this._Dccount = value; }
        }

        public string DepositoryName
        {
            get { return this._Dname; }
            set { this._Dname = value; }
        }
        /// <summary>
        /// The Intermediary properties carry the IBK-prefixed fields; unlike in CashObject, the
        /// code-type property here is spelled IntermediaryCodeType.
        /// </summary>
        public string IntermediaryInstitution
        {
            get { return this._Irole; }
            set { this._Irole = value; }
        }

        public string IntermediaryCodeType
        {
            get { return this._Itype; }
            set { this._Itype = value; }
        }

        public string IntermediaryCodeValue
        {
            get { return this._Ivalue; }
            set { this._Ivalue = value; }
        }

        public string IntermediaryAccount
        {
            get { return this._Iaccount; }
            set { this._Iaccount = value; }
        }

        public string IntermediaryName
        {
            get { return this._Iname; }
            set { this._Iname = value; }
        }

        public string BeneficiaryInstitution
        {
            get { return this._Brole; }
            set { this._Brole = value; }
        }

        public string BeneficiaryCodeType
        {
            get { return this._Btype; }
            set { this._Btype = value; }
        }

        /// <summary>
        /// Holds BENECODEVALUE.
        /// </summary>
        public string BeneficiaryValue
        {
            get { return this._Bvalue; }
            set { this._Bvalue = value; }
        }

        public string BeneficiaryAccount
        {
            get { return this._Baccount; }
            set { this._Baccount = value; }
        }

        public string BeneficiaryName
        {
            get { return this._Bname; }
            set { this._Bname = value; }
        }

        /// <summary>
        /// Active and Default hold the ACTIVE and DEFAULTFLAG text as received, with no conversion.
        /// </summary>
        public string Active
        {
            get { return this._act; }
            set { this._act = value; }
        }

        public string Default
        {
            get { return this._def; }
            set { this._def = value; }
        }

        /// <summary>
        /// Holds the MARGINACCOUNT value, which has no counterpart in CashObject.
        /// </summary>
        public string MarginAccount
        {
            get { return this._margin; }
            set { this._margin = value; }
        }

        /// <summary>
        /// Builds one SSI element by concatenation. Tag order is fixed here and does not depend on
        /// the order of fields in the message.
        /// </summary>
        public string ToXML()
        {
            // Uses the same layout as CashObject.ToXML, apart from the added security tags and
            // ISSCURITITY fixed at Y. Each value passes through XmlNodeReplace.Replace, and each
            // child carries type="S". With SecurityType set to B, for instance, the fragment
            // contains a SECTYPE element holding Replace's result for B.
            string str = "<SSI type=\"T\">"
                + "<ISSCURITITY type=\"S\">Y</ISSCURITITY>"
                + "<ID type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.SID) + "</ID>"
                + "<CUSTSHORTNAME type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.ShortName) + "</CUSTSHORTNAME>"
                + "<CUSTROLE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.InstitutionRole) + "</CUSTROLE>"
                + "<EFFECTIVEDATE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.EffectiveDate) + "</EFFECTIVEDATE>"
                + "<TRADETYPEGROUP type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.DealType) + "</TRADETYPEGROUP>"
                + "<SECTYPE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.SecurityType) + "</SECTYPE>"
                + "<SECSUBTYPE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.SecuritySubType) + "</SECSUBTYPE>"
                + "<PORR type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.PayOrReceive) + "</PORR>"
                + "<CCY type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Currency) + "</CCY>"
                + "<SETTLEMETHOD type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.SettlementMethod) + "</SETTLEMETHOD>"
                + "<CARRIER type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Carrier) + "</CARRIER>"
                + "<MAINMSG type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.MessageType) + "</MAINMSG>"
                + "<PAYIFMATCHED type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.PayIfMatched) + "</PAYIFMATCHED>"
                + "<ACTIVE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Active) + "</ACTIVE>"
                + "<DEFAULTFLAG type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Default) + "</DEFAULTFLAG>"
                + "<MARGINACCOUNT type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.MarginAccount) + "</MARGINACCOUNT>"
                + "<AWBCUSTCODE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.DepositoryInstitution) + "</AWBCUSTCODE>"
                + "<IBKCUSTCODE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.IntermediaryInstitution) + "</IBKCUSTCODE>"
                + "<BENECUSTCODE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.BeneficiaryInstitution) + "</BENECUSTCODE>"
                + "<AWBCODETYPE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.DepositoryCodeType) + "</AWBCODETYPE>"
                + "<IBKCODETYPE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.IntermediaryCodeType) + "</IBKCODETYPE>"
                + "<BENECODETYPE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.BeneficiaryCodeType) + "</BENECODETYPE>"
                + "<AWBCODEVALUE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.DepositoryCodeValue) + "</AWBCODEVALUE>"
                + "<IBKCODEVALUE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.IntermediaryCodeValue) + "</IBKCODEVALUE>"
                + "<BENECODEVALUE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.BeneficiaryValue) + "</BENECODEVALUE>"
                + "<AWBACCTNAME type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.DepositoryName) + "</AWBACCTNAME>"
                + "<IBKACCTNAME type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.IntermediaryName) + "</IBKACCTNAME>"
                + "<BENEACCTNAME type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.BeneficiaryName) + "</BENEACCTNAME>"
                + "<AWBACCOUNT type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.DepositoryAccount) + "</AWBACCOUNT>"
                + "<IBKACCOUNT type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.IntermediaryAccount) + "</IBKACCOUNT>"
                + "<BENEACCOUNT type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.BeneficiaryAccount) + "</BENEACCOUNT>"
                + "</SSI>";

            // Returns just the element, with no declaration or wrapper, for the caller to place in
            // a larger document.
            return str;
        }
    }
}
