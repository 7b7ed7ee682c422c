/*
 * Holds one market record as a mutable data object in which every property is a plain get/set over
 * its own private field, with no validation or derived values. Next to the market's code, name,
 * currency, memo and location, it carries audit columns for the record's version, state,
 * authorization, pending action, history flag, user, action and time.
 */
using System;
using System.Xml.Serialization;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    /// <summary>
    /// Marked Serializable so field-based serializers can store the private fields, while XML
    /// serialization reads and writes the public read-write properties instead.
    /// </summary>
    [Serializable]
    public class Markets
    {
        /// <summary>
        /// Shortname, Location and AuditId start as empty strings rather than null, unlike the
        /// other string fields, so null checks on these three only fire if null is assigned.
        /// </summary>
        private string _shortname = "";
        private string _name;
        private string _currency;
        private string _memo;
        private string _location = "";
        private string _auditId = "";
        private string _auditTable;
        /// <summary>
        /// Version and timestamp are nullable, so an absent value stays null instead of becoming
        /// zero or DateTime.MinValue.
        /// </summary>
        private Nullable<decimal> _auditVersion;
        private string _auditCurrent;
        private string _auditEntitystate;
        private string _auditAuthorized;
        private string _auditPendingaction;
        private string _auditPendingstate;
        private string _auditIshistory;
        private string _auditUser;
        private string _auditAction;
        private Nullable<System.DateTime> _auditDatetime;

        /// <summary>
        /// 市场代码
        /// </summary>
        public string Shortname { get => _shortname; set => _shortname = value; }
        /// <summary>
        /// 市场名称
        /// </summary>
        public string Name { get => _name; set => _name = value; }
        /// <summary>
        /// 市场货币
        /// </summary>
        public string Currency { get => _currency; set => _currency = value; }
        public string Memo { get => _memo; set => _memo = value; }

        public string Location { get => _location; set => _location = value; }
        public string AuditId { get => _auditId; set => _auditId = value; }
        public string AuditTable { get => _auditTable; set => _auditTable = value; }
        public decimal? AuditVersion { get => _auditVersion; set => _auditVersion = value; }
        public string AuditCurrent { get => _auditCurrent; set => _auditCurrent = value; }
        public string AuditEntitystate { get => _auditEntitystate; set => _auditEntitystate = value; }
        public string AuditAuthorized { get => _auditAuthorized; set => _auditAuthorized = value; }
        public string AuditPendingaction { get => _auditPendingaction; set => _auditPendingaction = value; }
        public string AuditPendingstate { get => _auditPendingstate; set => _auditPendingstate = value; }
        public string AuditIshistory { get => _auditIshistory; set => _auditIshistory = value; }
        public string AuditUser { get => _auditUser; set => _auditUser = value; }
        public string AuditAction { get => _auditAction; set => _auditAction = value; }
        public DateTime? AuditDatetime { get => _auditDatetime; set => _auditDatetime = value; }
    }
}
