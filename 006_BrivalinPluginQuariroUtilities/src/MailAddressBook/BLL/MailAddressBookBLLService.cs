/*
 * Wraps the data-access servers for mail groups, their recipients and templates, and sends group
 * mail over SMTP. Each data method builds a Condition with By and calls the matching DAL server.
 * It then passes the reply's Header to WebServicesHelper.CheckResult. When that check fails,
 * queries fall back to an empty list, 0 or null. A group send looks up the group by short name,
 * collects the recipients whose Groupshortname matches and picks the template by language. It then
 * hands a MailSenderInfo to the shared SMTP Send, which returns "0000" on success or the exception
 * message otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using Ats.DAL.Interface.XW;
using Ats.Foundation.Condition;
using Ats.Model.XW;
using Brivalin.Common;
using Brivalin.Common.Core;

namespace Brivalin.Plugin.Quariro.Utilities.MailAddressBook.BLL
{
    /// <summary>
    /// Mail groups (HrEmailConfig), their recipients (HrEmailPersion) and templates (HrTemplateinfo);
    /// mails go through the SMTP server the host names "MAIL".
    /// </summary>
    public class MailAddressBookBLLService : BaseBLLService, IMailAddressBookBLLService
    {
        /// <summary>
        /// The three DAL servers are set from outside through public setters, and every method here
        /// dereferences them without a null check, so they must be assigned before any call.
        /// </summary>
        public IHrEmailConfigDALServer IHrEmailConfigDALServer { get; set; }
        public IHrEmailPersionDALServer IHrEmailPersionDALServer { get; set; }
        public IHrTemplateinfoDALServer IHrTemplateinfoDALServer { get; set; }

        /// <summary>
        /// A null field leaves the Condition with only a table name and no filter, which the Select
        /// methods use to read a whole table. Callers add further AndCondition terms for two-part
        /// keys.
        /// </summary>
        private static Condition By(string table, string field, object value)
        {
            Condition condition = new Condition();
            condition.TableName = table;
            if (field != null) condition.AndCondition(field, value);
            return condition;
        }

        public bool Insert_HrEmailConfig(HrEmailConfig po)
        {
            return WebServicesHelper.CheckResult(IHrEmailConfigDALServer.Insert(po).Header, true);
        }

        /// <summary>
        /// Deletes by Shortname only, so every group row sharing po.Shortname goes. The group's
        /// recipients stay unless Delete_HrEmailPersionByGroupShortName is also called.
        /// </summary>
        public bool Delete_HrEmailConfig(HrEmailConfig po)
        {
            return WebServicesHelper.CheckResult(IHrEmailConfigDALServer.Delete(By("HrEmailConfig", "Shortname", po.Shortname)).Header, true);
        }

        public bool Update_HrEmailConfig(HrEmailConfig po)
        {
            // Writes po's values into every row whose Shortname equals po.Shortname.
            return WebServicesHelper.CheckResult(IHrEmailConfigDALServer.Update(po, By("HrEmailConfig", "Shortname", po.Shortname)).Header, true);
        }

        public List<HrEmailConfig> SelectHrEmailConfig()
        {
            var msg = IHrEmailConfigDALServer.Select(By("HrEmailConfig", null, null));
            // A failed check yields an empty list rather than null, so callers can enumerate the
            // result without testing it.
            return WebServicesHelper.CheckResult(msg.Header, true) ? msg.Body : new List<HrEmailConfig>();
        }

        public int SelectHrEmailConfigCount(Condition co)
        {
            var msg = IHrEmailConfigDALServer.SelectCount(co);
            // The count is read from the "Counts" entry of the reply body. A failed check reports
            // 0, which a caller cannot tell apart from a genuinely empty result.
            return WebServicesHelper.CheckResult(msg.Header, true) ? msg.Body["Counts"] : 0;
        }

        public List<HrEmailConfig> SelectHrEmailConfigPage(Condition co)
        {
            var msg = IHrEmailConfigDALServer.SelectPage(co);
            return WebServicesHelper.CheckResult(msg.Header, true) ? msg.Body : new List<HrEmailConfig>();
        }

        public List<HrTemplateinfo> SelectHrTemplateinfo()
        {
            var msg = IHrTemplateinfoDALServer.Select(By("HrTemplateinfo", null, null));
            return WebServicesHelper.CheckResult(msg.Header, true) ? msg.Body : new List<HrTemplateinfo>();
        }

        public HrEmailConfig SelectHrEmailConfigByShortName(string shortName)
        {
            var msg = IHrEmailConfigDALServer.Select(By("HrEmailConfig", "Shortname", shortName));
            // Only the first match is returned, so duplicates under one short name are ignored.
            // The result is null both when nothing matches and when the check fails.
            return WebServicesHelper.CheckResult(msg.Header, true) ? msg.Body.FirstOrDefault() : null;
        }

        public bool Insert_HrEmailPersion(HrEmailPersion po)
        {
            return WebServicesHelper.CheckResult(IHrEmailPersionDALServer.Insert(po).Header, true);
        }

        public bool Delete_HrEmailPersion(HrEmailPersion po)
        {
            // Recipient rows are keyed by Shortname together with Groupshortname, so one recipient
            // short name can sit in several groups, and only the row in po's group is removed.
            Condition condition = By("HrEmailPersion", "Shortname", po.Shortname);
            condition.AndCondition("Groupshortname", po.Groupshortname);
            return WebServicesHelper.CheckResult(IHrEmailPersionDALServer.Delete(condition).Header, true);
        }

        public bool Delete_HrEmailPersionByGroupShortName(string shortName)
        {
            // Removes every recipient row of the given group in one call.
            return WebServicesHelper.CheckResult(IHrEmailPersionDALServer.Delete(By("HrEmailPersion", "Groupshortname", shortName)).Header, true);
        }

        public bool Update_HrEmailPersion(HrEmailPersion po)
        {
            Condition condition = By("HrEmailPersion", "Shortname", po.Shortname);
            condition.AndCondition("Groupshortname", po.Groupshortname);
            return WebServicesHelper.CheckResult(IHrEmailPersionDALServer.Update(po, condition).Header, true);
        }

        public List<HrEmailPersion> SelectHrEmailPersion()
        {
            // Reads the recipients of every group; the group send filters this full list in
            // memory.
            var msg = IHrEmailPersionDALServer.Select(By("HrEmailPersion", null, null));
            return WebServicesHelper.CheckResult(msg.Header, true) ? msg.Body : new List<HrEmailPersion>();
        }

        public int SelectHrEmailPersionCount(Condition co)
        {
            var msg = IHrEmailPersionDALServer.SelectCount(co);
            return WebServicesHelper.CheckResult(msg.Header, true) ? msg.Body["Counts"] : 0;
        }

        public List<HrEmailPersion> SelectHrEmailPersionPage(Condition co)
        {
            var msg = IHrEmailPersionDALServer.SelectPage(co);
            return WebServicesHelper.CheckResult(msg.Header, true) ? msg.Body : new List<HrEmailPersion>();
        }

        public HrEmailPersion SelectHrEmailPersionByShortName(HrEmailPersion pe)
        {
            // Uses the same two-part key as delete and update, so both Shortname and
            // Groupshortname of pe must be filled.
            Condition condition = By("HrEmailPersion", "Shortname", pe.Shortname);
            condition.AndCondition("Groupshortname", pe.Groupshortname);
            var msg = IHrEmailPersionDALServer.Select(condition);
            return WebServicesHelper.CheckResult(msg.Header, true) ? msg.Body.FirstOrDefault() : null;
        }

        /// <summary>Sends the group's template (tempType "CN"/"EN") to its recipients, with the file attached when given; "0000" or the error.</summary>
        public string emailSend(string groupShortname, string tempType, string fileName, byte[] data, string moName)
        {
            return Send(groupShortname, tempType, false, fileName, data, moName);
        }

        /// <summary>
        /// The same group send without an attachment, with the template sent as plain text.
        /// </summary>
        public string sendTextMail(string groupShortname, string tempType)
        {
            return Send(groupShortname, tempType, false, null, null, null);
        }

        /// <summary>
        /// Like sendTextMail, but the template body is marked as HTML.
        /// </summary>
        public string sendHtmlMail(string groupShortname, string tempType)
        {
            return Send(groupShortname, tempType, true, null, null, null);
        }

        /// <summary>
        /// Sends a caller-built message; its host, port and sender, when set, take precedence over
        /// the fallbacks in Send.
        /// </summary>
        public string sendTextMail2(MailSenderInfo mailInfo)
        {
            return Send(mailInfo, false);
        }

        public string sendHtmlMail2(MailSenderInfo mailInfo)
        {
            return Send(mailInfo, true);
        }

        private string Send(string groupShortname, string tempType, bool html, string fileName, byte[] data, string moName)
        {
            // An unknown group returns a message string instead of "0000", so callers must compare
            // the result with "0000" to detect success.
            HrEmailConfig group = SelectHrEmailConfigByShortName(groupShortname);
            if (group == null) return "No mail group " + groupShortname;
            MailSenderInfo info = new MailSenderInfo();
            // Matches Groupshortname exactly and case-sensitively, then joins with commas; rows
            // a@x and b@y in group G give "a@x,b@y". An empty group leaves To empty, and the SMTP
            // send then fails inside the try, so its message comes back.
            info.ToAddress = string.Join(",", SelectHrEmailPersion().Where(p => p.Groupshortname == groupShortname).Select(p => p.Addressee));
            // A non-empty moName replaces the group's Name as the subject.
            info.Subject = string.IsNullOrEmpty(moName) ? group.Name : moName;
            // Only "EN" in any letter case selects TemplateEn; "CN", null or any other value falls
            // to TemplateCn.
            info.Content = "EN".Equals(tempType, StringComparison.OrdinalIgnoreCase) ? group.TemplateEn : group.TemplateCn;
            return Send(info, html, fileName, data);
        }

        private string Send(MailSenderInfo info, bool html, string fileName = null, byte[] data = null)
        {
            try
            {
                // Each setting is taken first from info, then from the host's "MAIL" server entry,
                // then from a fixed default.
                ServerInfo server = LocalEnv.GetServerInfo("MAIL");
                string host = !string.IsNullOrEmpty(info.MailServerHost) ? info.MailServerHost : server != null ? server.Host : "localhost";
                // A port of 0 or less in info falls back to the server entry's Port if it parses
                // as an int, else 25. For example, MailServerPort 0 with Port "587" gives 587, and
                // Port "abc" gives 25.
                int port = info.MailServerPort > 0 ? info.MailServerPort : server != null && int.TryParse(server.Port, out int p) ? p : 25;
                using (MailMessage mail = new MailMessage())
                using (SmtpClient client = new SmtpClient(host, port))
                {
                    mail.From = new MailAddress(string.IsNullOrEmpty(info.FromAddress) ? LocalEnv.UserInfo.UserName + "@" + host : info.FromAddress);
                    // Commas and semicolons both separate addresses, empty entries are dropped and
                    // each address is trimmed, so "a@x; b@y," yields two recipients.
                    foreach (string to in (info.ToAddress ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)) mail.To.Add(to.Trim());
                    mail.Subject = info.Subject ?? "";
                    mail.Body = info.Content ?? "";
                    mail.IsBodyHtml = html;
                    // An attachment is added only when data is present. It is named by the file
                    // part of fileName, or "attachment" when fileName is null, and disposing the
                    // message in the using block also releases it.
                    if (data != null) mail.Attachments.Add(new Attachment(new System.IO.MemoryStream(data), System.IO.Path.GetFileName(fileName ?? "attachment")));
                    client.Send(mail);
                }
                return "0000";
            }
            catch (Exception ex)
            {
                // Any failure, whether a bad address, no recipients or an SMTP error, is logged
                // and its message returned in place of "0000"; nothing is thrown to the caller.
                LogHelper.Error(ex);
                return ex.Message;
            }
        }
    }
}
