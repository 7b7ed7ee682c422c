// Stand-in for the Ats server data classes of Ats.Model.XW
using System;
using System.Collections.Generic;

namespace Ats.Model.XW
{
    public partial class Atsgroup
    {
        public string Active { get; set; }
        public string Filtersactive { get; set; }
        public string Grouptype { get; set; }
        public string Location { get; set; }
        public string Parentshortname { get; set; }
        public string Shortname { get; set; }
    }
    public partial class CustPlus
    {
        public string AuditId { get; set; }
        public string Bname { get; set; }
        public bool Checkdelete { get; set; }
        public string Custrole { get; set; }
        public string Location { get; set; }
        public string Name { get; set; }
        public string ParentShortname { get; set; }
        public string Segment { get; set; }
        public string Shortname { get; set; }
        public string Tag1 { get; set; }
    }
    public partial class Customer
    {
        public string AuditAction { get; set; }
        public string AuditCurrent { get; set; }
        public string AuditDatetime { get; set; }
        public string AuditId { get; set; }
        public string AuditIshistory { get; set; }
        public string AuditUser { get; set; }
        public string Branchname { get; set; }
        public string Location { get; set; }
        public string Name { get; set; }
        public string Shortname { get; set; }
    }
    public partial class CustomerExtend
    {
        public string Location { get; set; }
        public string Shortname { get; set; }
    }
    /// <summary>A counterparty's role link as the XW services carry it.</summary>
    public partial class Custrolelink
    {
        public string Cust { get; set; }
        public string Custrole { get; set; }
        public string Location { get; set; }
    }
    public partial class HrCustomerExtend
    {
        public string LockEntity { get; set; }
        public string ParentShortname { get; set; }
        public string Region { get; set; }
        public string Regioncode { get; set; }
        public string Segment { get; set; }
        public string Shortname { get; set; }
        public string Tag1 { get; set; }
    }
    public partial class HrCustomerRelationship { }
    public partial class HrEmailConfig
    {
        public string Enabled { get; set; }
        public string Modulesid { get; set; }
        public string Name { get; set; }
        public string Shortname { get; set; }
        public string TemplateCn { get; set; }
        public string TemplateEn { get; set; }
        public string Updatetime { get; set; }
    }
    public partial class HrEmailPersion
    {
        public string Addressee { get; set; }
        public string Groupshortname { get; set; }
        public string Recipient { get; set; }
        public string Shortname { get; set; }
        public string Updatetime { get; set; }
    }
    public partial class HrTemplateinfo
    {
        public string Name { get; set; }
        public string Type { get; set; }
    }
    public partial class HrXwManage
    {
        public string Usershortname { get; set; }
    }
    /// <summary>A mail to send: server, sender, recipients (comma separated), subject and body.</summary>
    public partial class MailSenderInfo
    {
        public string MailServerHost { get; set; }
        public int MailServerPort { get; set; }
        public string FromAddress { get; set; }
        public string ToAddress { get; set; }
        public string Subject { get; set; }
        public string Content { get; set; }
    }
    public partial class Modules
    {
        public string GroupShortname { get; set; }
        public string Id { get; set; }
        public string Type { get; set; }
        public string Viewname { get; set; }
        public string Viewnamecn { get; set; }
    }
}
