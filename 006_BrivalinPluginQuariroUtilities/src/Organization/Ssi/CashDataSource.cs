/*
 * Turns a query reply into a list of cash SSI records, and turns each record back into an XML
 * fragment. CashDataSource.Init empties its list and then walks the message component by
 * component. For each component it creates a CashObject, copies every recognized field value into
 * the matching string property by exact field name, and appends the object. CashObject is a plain
 * holder of string properties; its ToXML writes most of the same field names back as element tags,
 * with ISSCURITITY fixed at N. DataSource holds nothing until Init runs, and the list it returns
 * is the same one that each later Init clears and refills.
 */
using System;
using System.Collections.Generic;
using Ats.Message;

namespace Brivalin.Plugin.Quariro.Utilities.Organization.Ssi    
{
    /// <summary>
    ///  DataSource Of Cash SSI.
    /// </summary>
    public class CashDataSource
	{
        /// <summary>
        /// Created once in the constructor and never replaced. Init only clears and refills it, so
        /// the reference handed out by DataSource stays valid across calls.
        /// </summary>
        private List<CashObject> m_DataSource = null;
        /// <summary>
        /// Gives read access to the live list, not a copy. Entries a caller adds or removes stay in
        /// it until the next Init clears it, and a caller holding this reference sees each later
        /// Init's results.
        /// </summary>
        public List<CashObject>  DataSource
		{
			get { return this.m_DataSource; }
		}		

        /// <summary>
        /// The list starts empty, so DataSource is non-null but holds zero records until Init has
        /// run.
        /// </summary>
        public CashDataSource()
		{
            this.m_DataSource = new List<CashObject>();	
		}

		#region public
		/// <summary>
		///  Generate DataSource for cash SSI.
		/// </summary>
        /// <param name="msg">Query Message for Org</param>
		public void Init( ATSFeedMessage msg)
		{
            // Clearing first makes Init replace earlier results rather than append to them, so a
            // second call leaves only the second message's records. A message with no components
            // leaves the list empty.
            this.m_DataSource.Clear();;          				
			// Holds the current field name. It is overwritten for every field, so it carries no
			// meaning from one iteration to the next.
			string val="";
			// Each non-null return from NextComponent starts one record, and the loop ends on the
			// first null, so records are appended in message order.
			while(msg.NextComponent()!=null)
			{
                // A fresh object per component keeps values from the previous record out of this
                // one; any property not named by a field in this component stays null.
                CashObject data = new CashObject();
				IField field=null;
				// Reads the fields of the current component until Next returns null. The
				// assignment inside the condition keeps the field for use in the body.
				while((field=msg.Next())!=null)
				{				
					val=field.GetFieldName();
					// Matching is exact and case-sensitive, and there is no default branch, so a
					// field with an unlisted or differently cased name is skipped without notice.
					// If a component repeats a name, the later value overwrites the earlier one:
					// for example, CCY followed by CCY again leaves Currency holding the second
					// value.
					switch(val)
					{
						// ID goes to CID, which ToXML later writes back under the ID tag.
						case "ID":
							data.CID= field.GetFieldValue();
							break;
						case "CUSTSHORTNAME":
							data.ShortName=field.GetFieldValue();
							break;
						case "CUSTROLE":
							data.InstitutionRole=field.GetFieldValue();
							break;
						// EFFECTIVEDATE is kept as raw text; no date parsing happens here, so
						// whatever text arrived is stored unchanged.
						case "EFFECTIVEDATE":
							data.EffectiveDate=field.GetFieldValue();
							break;
						case "TRADETYPEGROUP":
							data.DealType=field.GetFieldValue();
							break;
						case "TRADETYPE":
							data.DealSubType=field.GetFieldValue();
							break;
						case "PORR":
							data.PayOrReceive= field.GetFieldValue();
							break;
						case "CCY":
							data.Currency= field.GetFieldValue();
							break;
                        case "PAYIFMATCHED":
							data.PayIfMatched= field.GetFieldValue();
							break;
						case "EVENT":
							data.EventType= field.GetFieldValue();
							break;
						case "MAINMSG":
							data.MessageType= field.GetFieldValue();
							break;
						case "CARRIER":
							data.Carrier=field.GetFieldValue();
							break;
						// The AWB, IBK and BENE groups below each carry the same five parts:
						// customer code, code type, code value, account name and account. They are
						// stored in three parallel property sets on CashObject.
						case "AWBCUSTCODE":
							data.AgentBankInstitution=field.GetFieldValue();
							break;
						case "AWBCODETYPE":
							data.AgentBankCodeType=field.GetFieldValue();
							break;
						case "AWBCODEVALUE":
							data.AgentBankCodeValue=field.GetFieldValue();
							break;
						case "AWBACCTNAME":
							data.AgentBankNAME=field.GetFieldValue();
							break;
						case "AWBACCOUNT":
							data.AgentBankAccount=field.GetFieldValue();
							break;
						case "IBKCUSTCODE":
							data.IntermediaryInstitution= field.GetFieldValue();
							break;
						case "IBKCODETYPE":
							data.Intermediarycodetype=field.GetFieldValue();
							break;
						case "IBKCODEVALUE":
                            data.IntermediaryCodeValue = field.GetFieldValue();
							break;
						case "IBKACCOUNT":
							data.IntermediaryAccount=field.GetFieldValue();
							break;
						case "IBKACCTNAME":
							data.IntermediaryNAME=field.GetFieldValue();
							break;
						case "BENECUSTCODE":
							data.BeneficiaryInstitution=field.GetFieldValue();
							break;
						case "BENECODETYPE":
							data.BeneficiaryCodeType=field.GetFieldValue();
							break;
						case "BENECODEVALUE":
							data.BeneficiaryValue=field.GetFieldValue();
							break;
						case "BENEACCOUNT":
							data.BeneficiaryAccount=field.GetFieldValue();
							break;
						case "BENEACCTNAME":
							data.BeneficiaryNAME=field.GetFieldValue();
							break;
						case "ACTIVE":
							data.Active=field.GetFieldValue();
							break;
						case "DEFAULTFLAG":
							data.Default=field.GetFieldValue();
							break;
						// AUDITVERSION is stored in CashVersion, but ToXML does not write it back,
						// so it exists only on the object.
						case "AUDITVERSION":
                            data.CashVersion = field.GetFieldValue();
							break;
                        case "FOLDER":
                            data.Folder= field.GetFieldValue();
                            break;
                        case "INFO1":
                            data.Info1=field.GetFieldValue();
                            break;
                        case "INFO2":
                            data.Info2 =field.GetFieldValue();
                            break;
                        case "INFO3":
                            data.Info3 = field.GetFieldValue();
                            break;
                        case "INFO4":
                            data.Info4=field.GetFieldValue();
                            break;

					}
				}
				// The object is added even when none of its fields matched a case, so the list
				// length equals the number of components and all-null entries are possible.
				this.m_DataSource.Add(data);
			}
		}
		#endregion
		
    }

    /// <summary>
    /// Holds one cash record as raw strings exactly as received. No property parses, trims or
    /// validates its value, so dates and flags stay in whatever text form the message used.
    /// </summary>
    public class CashObject
    {
        /// <summary>
        /// Backing fields for the properties below. Some names differ from their property, for
        /// example _Arole backs AgentBankInstitution and _Account backs AgentBankAccount, so check
        /// the property before editing a field.
        /// </summary>
        private string _ShortName;
        private string _CustRole;
        private string _EffDate;
        private string _DealType;
        private string _SubType;
        private string _PayReceive;
        private string _Currency;
        private string _PayMactch;
        private string _EventType;
        private string _MessageType;
        private string _Carry;
        private string _Arole;
        private string _Atype;
        private string _Avalue;
        private string _Account;
        private string _Aname;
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
        private string _CID;
        private string _version;
        private string _folder;
        private string info1;
        private string info2;
        private string info3;
        private string info4;

        /// <summary>
        /// Info1 to Info4 map one-to-one to the INFO1 to INFO4 fields, in both Init and ToXML.
        /// </summary>
        public string Info1
        {
            get { return info1; }
            set { info1 = value; }
        }

        public string Info2
        {
            get { return info2; }
            set { info2 = value; }
        }

        public string Info3
        {
            get { return info3; }
            set { info3 = value; }
        }

        public string Info4
        {
            get { return info4; }
            set { info4 = value; }
        }

        /// <summary>
        /// Filled from AUDITVERSION by Init; it is the only property that ToXML leaves out.
        /// </summary>
        public string CashVersion
        {
            get
            {
                return this._version;
            }
            set
            {
                this._version = value;
            }
        }

        /// <summary>
        /// Read from the ID field and written back under the same tag; ToXML treats it like every
        /// other value.
        /// </summary>
        public string CID
        {
            get
            {
                return this._CID;

            }
            set
            {
                this._CID = value;
            }
        }

        public string ShortName
        {
            get
            {
                return this._ShortName;

            }
            set
            {
                this._ShortName = value;
            }
        }
        /// <summary>
        /// Read from and written as CUSTROLE, backed by _CustRole.
        /// </summary>
        public string InstitutionRole
        {
            get
            {
                return this._CustRole;
            }
            set
            {
                this._CustRole = value;
            }
        }
        public string EffectiveDate
        {
            get
            {
                return this._EffDate;
            }
            set
            {
                this._EffDate = value;
            }
        }
        /// <summary>
        /// DealType and DealSubType correspond to TRADETYPEGROUP and TRADETYPE respectively, in
        /// both directions.
        /// </summary>
        public string DealType
        {
            get
            {
                return this._DealType;
            }
            set
            {
                this._DealType = value;
            }
        }
        public string DealSubType
        {
            get
            {
                return this._SubType;
            }
            set
            {
                this._SubType = value;
            }
        }
        /// <summary>
        /// Holds the PORR field text unchanged.
        /// </summary>
        public string PayOrReceive
        {
            get
            {
                return this._PayReceive;
            }
            set
            {
                this._PayReceive = value;
            }
        }
        public string Currency
        {
            get
            {
                return this._Currency;

            }
            set
            {
                this._Currency = value;
            }
        }
        /// <summary>
        /// Backed by _PayMactch; corresponds to the PAYIFMATCHED field in both directions.
        /// </summary>
        public string PayIfMatched
        {
            get
            {
                return this._PayMactch;
            }
            set
            {
                this._PayMactch = value;
            }
        }
        public string EventType
        {
            get
            {
                return this._EventType;
            }
            set
            {
                this._EventType = value;
            }
        }
        public string MessageType
        {
            get
            {
                return this._MessageType;
            }
            set
            {
                this._MessageType = value;
            }
        }
        public string Carrier
        {
            get
            {
                return this._Carry;
            }
            set
            {
                this._Carry = value;
            }
        }
        /// <summary>
        /// The AgentBank properties correspond to the AWB-prefixed fields: code type is
        /// AWBCODETYPE, code value AWBCODEVALUE, account AWBACCOUNT and name AWBACCTNAME.
        /// </summary>
        public string AgentBankCodeType
        {
            get
            {
                return this._Atype;
            }
            set
            {
                this._Atype = value;
            }
        }
        public string AgentBankCodeValue
        {
            get
            {
                return this._Avalue;
            }
            set
            {
                this._Avalue = value;
            }
        }
        public string AgentBankAccount
        {
            get
            {
                return this._Account;
            }
            set
            {
                this._Account = value;
            }
        }
       
        public string AgentBankNAME
        {
            get
            {
                return this._Aname;
            }
            set
            {
                this._Aname = value;
            }
        }
        /// <summary>
        /// Backed by _Arole and filled from AWBCUSTCODE; its XML tag is AWBCUSTCODE as well.
        /// </summary>
        public string AgentBankInstitution
        {
            get
            {
                return this._Arole;
            }
            set
            {
                this._Arole = value;
            }
        }
        /// <summary>
        /// The Intermediary properties correspond to the IBK-prefixed fields; this one holds
        /// IBKCUSTCODE.
        /// </summary>
        public string IntermediaryInstitution
        {
            get
            {
                return this._Irole;
            }
            set
            {
                this._Irole = value;
            }
        }
        
        public string IntermediaryAccount
        {
            get
            {
                return this._Iaccount;
            }
            set
            {
                this._Iaccount = value;
            }
        }
        public string Intermediarycodetype
        {
            get
            {
                return this._Itype;
            }
            set
            {
                this._Itype = value;
            }
        }
        public string IntermediaryCodeValue
        {
            get
            {
                return this._Ivalue;
            }
            set
            {
                this._Ivalue = value;
            }
        }
       
        public string IntermediaryNAME
        {
            get
            {
                return this._Iname;
            }
            set
            {
                this._Iname = value;
            }
        }
        public string BeneficiaryAccount
        {
            get
            {
                return this._Baccount;
            }
            set
            {
                this._Baccount = value;
            }
        }
        public string BeneficiaryCodeType
        {
            get
            {
                return this._Btype;
            }
            set
            {
                this._Btype = value;
            }
        }
        /// <summary>
        /// Holds BENECODEVALUE and is written back under that tag.
        /// </summary>
        public string BeneficiaryValue
        {
            get
            {
                return this._Bvalue;
            }
            set
            {
                this._Bvalue = value;
            }
        }
        public string BeneficiaryInstitution
        {
            get
            {
                return this._Brole;
            }
            set
            {
                this._Brole = value;
            }
        }
      
        public string BeneficiaryNAME
        {
            get
            {
                return this._Bname;
            }
            set
            {
                this._Bname = value;
            }
        }
        /// <summary>
        /// Active and Default hold the ACTIVE and DEFAULTFLAG text as received; nothing here
        /// converts them to booleans.
        /// </summary>
        public string Active
        {
            get
            {
                return this._act;
            }
            set
            {
                this._act = value;
            }
        }
        public string Default
        {
            get
            {
                return this._def;
            }
            set
            {
                this._def = value;
            }
        }
        /// <summary>
        /// Folder maps to FOLDER in both Init and ToXML.
        /// </summary>
        public string Folder
        {
            get
            {
                return this._folder;
            }
            set
            {
                this._folder = value;
            }
        }

        /// <summary>
        /// Builds the record as one SSI element by plain string concatenation. The order of child
        /// tags is fixed by this expression and does not depend on the order in which fields
        /// arrived in the message.
        /// </summary>
        public string ToXML()
        {
            // Every value goes through XmlNodeReplace.Replace before it is placed between its
            // tags, and every child tag carries type="S". ISSCURITITY is always N here, against Y
            // in SecurityObject.ToXML, which tells the two record kinds apart in the output. For
            // example, a record whose CID is 42 begins with the SSI and ISSCURITITY tags, followed
            // by an ID tag holding Replace's result for 42.
            string str = "<SSI type=\"T\">"
                + "<ISSCURITITY type=\"S\">N</ISSCURITITY>"
                + "<ID type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.CID) + "</ID>"
                + "<CUSTSHORTNAME type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.ShortName) + "</CUSTSHORTNAME>"
                + "<CUSTROLE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.InstitutionRole) + "</CUSTROLE>"
                + "<EFFECTIVEDATE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.EffectiveDate) + "</EFFECTIVEDATE>"
                + "<TRADETYPEGROUP type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.DealType) + "</TRADETYPEGROUP>"
                + "<TRADETYPE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.DealSubType) + "</TRADETYPE>"
                + "<PORR type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.PayOrReceive) + "</PORR>"
                + "<CCY type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Currency) + "</CCY>"
                + "<PAYIFMATCHED type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.PayIfMatched) + "</PAYIFMATCHED>"
                + "<EVENT type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.EventType) + "</EVENT>"
                + "<MAINMSG type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.MessageType) + "</MAINMSG>"
                + "<CARRIER type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Carrier) + "</CARRIER>"
                + "<ACTIVE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Active) + "</ACTIVE>"
                + "<DEFAULTFLAG type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Default) + "</DEFAULTFLAG>"
                + "<AWBCUSTCODE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.AgentBankInstitution) + "</AWBCUSTCODE>"
                + "<IBKCUSTCODE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.IntermediaryInstitution) + "</IBKCUSTCODE>"
                + "<BENECUSTCODE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.BeneficiaryInstitution) + "</BENECUSTCODE>"
                + "<AWBCODETYPE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.AgentBankCodeType) + "</AWBCODETYPE>"
                + "<IBKCODETYPE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Intermediarycodetype) + "</IBKCODETYPE>"
                + "<BENECODETYPE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.BeneficiaryCodeType) + "</BENECODETYPE>"
                + "<AWBCODEVALUE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.AgentBankCodeValue) + "</AWBCODEVALUE>"
                + "<IBKCODEVALUE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.IntermediaryCodeValue) + "</IBKCODEVALUE>"
                + "<BENECODEVALUE type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.BeneficiaryValue) + "</BENECODEVALUE>"
                + "<AWBACCTNAME type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.AgentBankNAME) + "</AWBACCTNAME>"
                + "<IBKACCTNAME type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.IntermediaryNAME) + "</IBKACCTNAME>"
                + "<BENEACCTNAME type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.BeneficiaryNAME) + "</BENEACCTNAME>"
                + "<AWBACCOUNT type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.AgentBankAccount) + "</AWBACCOUNT>"
                + "<IBKACCOUNT type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.IntermediaryAccount) + "</IBKACCOUNT>"
                + "<BENEACCOUNT type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.BeneficiaryAccount) + "</BENEACCOUNT>"
                + "<FOLDER type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Folder) + "</FOLDER>"
                + "<INFO1 type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Info1) + "</INFO1>"
                + "<INFO2 type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Info2) + "</INFO2>"
                + "<INFO3 type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Info3) + "</INFO3>"
                + "<INFO4 type=\"S\">" + Brivalin.Plugin.Quariro.Utilities.Organization.Ssi.XmlNodeReplace.Replace(this.Info4) + "</INFO4>"
                + "</SSI>";

            // Returns only the element, with no XML declaration, for the caller to embed in a
            // larger document.
            return str;
        }
    }

}
