/*
 * Wraps the organization-management calls of a remote service layer. It covers locations, large
 * groups, users, typed sub-groups (role, folder and counterparty) with their items, filter sets
 * and group parameters. Most methods serialize their arguments to XML with DSKHelper, call a
 * static server proxy and pass the returned ATSFeedMessage to a result check. The response is then
 * either mapped back into model objects or reduced to a bool. Exceptions are usually only written
 * to the console, so callers see false, null, a default object or an empty list. Compound
 * operations run as ordered calls where each later step starts only after the earlier check
 * passes, and the class keeps no state of its own.
 */
using System;
using Brivalin.Quariro.Utils.Public.Objects;
using System.Collections;
using Ats.Message;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utilities.Administrator.ATSUser;
using System.Collections.Generic;
using Ats.Pingo.Utilites.UserManagement;
using Brivalin.Common;
using Ats.Foundation.Condition;
using Ats.DAL.Interface.YM;
using Ats.Common.Context;
using Brivalin.Quariro.Utils.Handlers;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Model.YM;
using Ats.Pingo.Utilites.Organization;
using Ats.Pingo.DataManager.StaticData.Customer;
using Ats.Pingo.DataManager.StaticData.Product;
using Ats.Pingo.DataManager.StaticData.Folder;
using Ats.Pingo.Common;
using Brivalin.Common.Core;
using Ats.Common;
using Brivalin.Common.Data;
using Ats.Model.Common;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    /// <summary>
    /// 组织机构数据获取
    /// </summary>
    public class OrganizationDataSource
    {
        /// <summary>
        /// Resolves IAdbChoices by name from SpringHelper on every call and turns each returned
        /// choice into a ComboBoxData whose Value is the internal value. No try block surrounds the
        /// lookup or the loop, so a failing service call reaches the caller instead of yielding an
        /// empty list.
        /// </summary>
        public List<ComboBoxData> GetAdbchoicesvalues(string name)
        {
            List<ComboBoxData> data = new List<ComboBoxData>();

            IAdbChoices service = SpringHelper.GetObject<IAdbChoices>("IAdbChoices");
            var list = service.GetAdbchoicesvalues(name);
            foreach (var item in list)
            {
                ComboBoxData cbdata = new ComboBoxData();
                cbdata.Value = item.Internalvalue;
                // The display text follows the current language: EN_US takes Switchvalue and ZH_CN
                // takes Itemdisplayname. For any other language type, Text is left unassigned
                // while Value is still set and the item is still added.
                switch (EnvDef.CurrentLanguageType)
                {
                    case LanguageType.EN_US:
                        cbdata.Text = item.Switchvalue;
                        break;
                    case LanguageType.ZH_CN:
                        cbdata.Text = item.Itemdisplayname;
                        break;
                }
                data.Add(cbdata);
            }
            return data;
        }

        /// <summary>
        /// 根据简称获取location数据
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public Location GetLocationInfoByShortName(string shortName)
        {
            // Stays null unless the lookup by the single short name passes the result check; then
            // ATSFeedMessageToObject2 maps the response to one Location. A thrown exception is
            // only logged, so callers must treat null both as not found and as failed.
            Location Location = null;
            try
            {
                ATSFeedMessage msg = LocationServer.SelectByShortName(new string[] { shortName });
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    Location = DSKHelper.ATSFeedMessageToObject2<Location>(msg);
                }


            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return Location;
        }

       /// <summary>
       /// 添加locaiton
       /// </summary>
       /// <param name="location"></param>
       /// <returns></returns>
        public bool AddLocation(Location location, ATSGroup group)
        {
            // The location is inserted first and the group is added only when that insert passes.
            // The return value is AddGroup's result, so false can mean the location was stored but
            // the group was not. Any exception, including one from serialization, is logged and
            // yields false.
            bool flag = false;
            try
            {
                string para = DSKHelper.ObjectToXml(location);
                ATSFeedMessage msg = LocationServer.Insert(new string[] { para });
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = AddGroup(group);
                }


            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }
        /// <summary>
        /// delete Location
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public bool DeleteLocation(string location)
        {
            // Passes the location string unchanged as the only array element of the delete
            // request; true only when the response passes the check.
            bool flag = false;
            try
            {
                ATSFeedMessage msg = LocationServer.Delete(new string[] { location });
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }


            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }
        /// <summary>
        /// update location
        /// </summary>
        /// <param name="location"></param>
        /// <param name="group"></param>
        /// <param name="AtsGroupFilterSets"></param>
        /// <returns></returns>
        public bool UpdateLocation(Location location, ATSGroup group, IList<AtsGroupFiltersSet> AtsGroupFilterSets, IList<AtsgroupParameters> atsGroupParameters)
        {
            bool flag = false;
            try
            {
                // A null location is sent as an empty string rather than skipped, so the location
                // update request is always issued. The group, its filter sets and its parameters
                // are updated through UpdateGroup only after that passes, and the method returns
                // UpdateGroup's result.
                string atsLocationPara = "";
                if (location != null)
                {
                    atsLocationPara = DSKHelper.ObjectToXml(location);
                }
                ATSFeedMessage msg = LocationServer.Update(new string[] { atsLocationPara });
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = UpdateGroup(group, AtsGroupFilterSets, atsGroupParameters);
                }


            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }
        /// <summary>
        /// 获取大组数据
        /// </summary>
        /// <returns></returns>
        public IList<ATSGroup> GetAllGroupByLocation()
        {
            // Starts as an empty list, so a failed check or an exception yields an empty list. The
            // null test below also covers a converter that returns null, so callers always receive
            // a non-null list.
            IList<ATSGroup> lstAllGroup = new List<ATSGroup>();
            try
            {
                ATSFeedMessage feedMsg = ATSGroupServer.GetAllGroupByLocation();
                if (WebServicesUtils.CheckResult(feedMsg, true))
                {
                    lstAllGroup = DSKHelper.ATSFeedMessageToObject<ATSGroup>(feedMsg);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (lstAllGroup == null)
            {
                lstAllGroup = new List<ATSGroup>();
            }

            return lstAllGroup;
        }

        /// <summary>
        /// 根绝简称获取组信息
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public ATSGroup GetAtsGroupInfoByShortName(string shortName, string location)
        {
            // Returns null on a failed check or an exception; otherwise it returns the single
            // ATSGroup that ATSFeedMessageToObject2 builds from the response for this short name
            // and location.
            ATSGroup group = null;
            try
            {
                ATSFeedMessage msg = ATSGroupServer.GetAtsGroupInfoByShortName(shortName, location);
                string xml = msg.ToXML();
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    group = DSKHelper.ATSFeedMessageToObject2<ATSGroup>(msg);
                }

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return group;
        }

        public YmMember GetMemberByAccount(string account, string location)
        {
            // The fallback is a new YmMember. With a non-empty account it carries that account and
            // location even when no row is found, so a missing member cannot be told from a found
            // one by nullness. A null or empty account returns a blank member without any query.
            var model = new YmMember();
            if (!string.IsNullOrEmpty(account))
            {
                model.Account = account;
                model.Location = location;

                try
                {
                    var service = SpringHelper.GetObject<IYmMemberDALServer>("IYmMemberDALServer");
                    var condition = new Condition();
                    // The condition names YmMember as its table and joins the account and location
                    // filters with AND. When several rows match, only the first element of the
                    // returned body is used.
                    condition.TableName = "YmMember";
                    condition.AndCondition(new ConditionInfo("account", account));
                    condition.AndCondition(new ConditionInfo("location", location));

                    var mmsg = service.Select(condition);
                    if (WebServicesHelper.CheckResult(mmsg.Header))
                    {
                        if (mmsg.Body.Count > 0)
                        {
                            model = mmsg.Body[0];
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            return model;
        }

        /// <summary>
        /// 添加组
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public bool AddGroup(ATSGroup group)
        {
            // Serializes the whole group and sends it in one AddGroup call. AddLocation calls this
            // as its second step, after the location insert has passed.
            bool flag = false;
            try
            {
                string para = DSKHelper.ObjectToXml(group);
                ATSFeedMessage msg = ATSGroupServer.AddGroup(para);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        public bool moveGroup(List<string> para)
        {
            // Unlike the other writers, this method has no try block and checks only the response
            // header through WebServicesHelper.CheckResult. An exception thrown by MoveGroup, or a
            // response without a header, therefore propagates to the caller.
            bool flag = false;
            var msg = ATSGroupServer.MoveGroup(para);
            if (WebServicesHelper.CheckResult(msg.Header))
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 删除组
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public bool DeleteGroup(ATSGroup group)
        {
            // Runs up to five calls in order. It looks up a customer with the group's short name
            // and location and deletes that customer if one is found. It then deletes the group,
            // its filter sets and its group parameters. Only a customer delete answered with
            // header Code 4102 stops the method early; every other outcome of the customer step
            // falls through to the group deletion.
            bool flag = false;
            try
            {
                //判断交易对手是否正在使用，如果正在使用则不允许删除
                ATSFeedMessage feedMsg = CustomerServer.SelectByShortName(new string[] { group.SHORTNAME, group.LOCATION });
                string costumerResMsg = feedMsg.ToXML();

                if (WebServicesUtils.CheckResult(feedMsg, true))
                {
                    Customer customer = DSKHelper.ATSFeedMessageToObject2<Customer>(feedMsg);
                    if (customer != null)
                    {

                        // The customer XML is wrapped in a BODY element and sent with the group's
                        // location as the second array element.
                        string costumerpara = "<BODY>" + DSKHelper.ObjectToXml(customer) + "</BODY>";
                        feedMsg = CustomerServer.Delete(new string[] { costumerpara, group.LOCATION });
                        // check reads the Code header of the customer delete response. When it
                        // equals 4102, an information box is shown and false is returned before
                        // the group, its filters or its parameters are touched.
                        if (check(feedMsg))
                        {
                            MsgBox.InfoMsgBox("该交易对手存在未完成的交易，删除失败！");
                            return false;
                        }
                        if (WebServicesUtils.CheckResult(feedMsg, true))
                        {
                            string xml = DSKHelper.ObjectToXml(group);
                        }

                    }
                }

                // The group delete request carries only SHORTNAME and LOCATION. They sit inside an
                // ATSGROUP element with the type attributes T and S, built by string concatenation
                // rather than by serializing the whole group.
                string para = "<ATSGROUP type=\"T\"><SHORTNAME type=\"S\">" + group.SHORTNAME + "</SHORTNAME><LOCATION type=\"S\">" + group.LOCATION + "</LOCATION></ATSGROUP>";

                feedMsg = ATSGroupServer.DeleteGroup(para);
                bool groupDeleted = false;
                if (WebServicesUtils.CheckResult(feedMsg, true))
                {
                    // Filter sets are removed only after the group delete passes, and groupDeleted
                    // becomes true only when both of these steps pass.
                    feedMsg = ATSGroupServer.DeleteAtsGroupFilterSets(group.LOCATION, group.SHORTNAME);
                    if (WebServicesUtils.CheckResult(feedMsg, true))
                    {
                        groupDeleted = true;
                    }
                }

                //AtsGroupParameters
                feedMsg = AtsgroupParametersServer.Delete(group.SHORTNAME, group.LOCATION);
                // The parameters delete runs whether or not the group delete passed, and the
                // result is true only when it passes and groupDeleted is true. Example: if group
                // and filters are deleted but the parameters delete is rejected, the method
                // returns false; if the parameters are deleted but the group delete is rejected,
                // it also returns false.
                if (WebServicesUtils.CheckResult(feedMsg, true))
                {
                    flag = groupDeleted;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        /// <summary>
        /// Reads the Code header field of msg. A missing field, or any exception while reading it,
        /// is treated as an empty code, so the method returns true only for the exact string 4102
        /// and false for everything else.
        /// </summary>
        private bool check(ATSFeedMessage msg)
        {
            bool flag = false;
            string code = "";
            try
            {
                code = msg.GetHeaderField("Code").GetFieldValue();
            }
            catch
            {
                code = "";
            }
            if (code == "4102")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 修改组
        /// </summary>
        /// <param name="atsGroup"></param>
        /// <param name="atsGroupFilterSets"></param>
        /// <returns></returns>
        public bool UpdateGroup(ATSGroup group, IList<AtsGroupFiltersSet> AtsGroupFilterSets, IList<AtsgroupParameters> atsGroupParameters)
        {
            // Builds all three payloads before any call, then updates the group, its filter sets
            // and, if present, its parameters in that order. Each step runs only after the
            // previous check passes. When a later step fails, the method returns false while the
            // earlier updates already sent stay as the server applied them.
            bool flag = false;
            try
            {
                string atsGroupFilterMsg = "";
                string atsGroupParamsMsg = "";
                string para = "";
                if (group != null)
                {
                    para = DSKHelper.ObjectToXml(group);
                }
                // A null or empty filter list becomes an empty string, and
                // UpdateAtsGroupFilterSets is still called with it; the server decides what an
                // empty payload means.
                if (AtsGroupFilterSets != null && AtsGroupFilterSets.Count > 0)
                {
                    atsGroupFilterMsg = DSKHelper.ObjectToATSFeedMessage(AtsGroupFilterSets).ToXML();
                }
                // A non-null parameter list, even an empty one, is wrapped in BODY tags, so the
                // string is never empty and the third call is made. Only a null list skips that
                // call through the IsNullOrEmpty test below.
                if (atsGroupParameters != null)
                {
                    atsGroupParamsMsg = "<BODY>" + DSKHelper.ObjectToXml(atsGroupParameters) + "</BODY>";
                }

                ATSFeedMessage msg = ATSGroupServer.UpdateGroup(para);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    // On this path the group must be non-null, because its LOCATION and SHORTNAME
                    // key the filter-set update. A null group reaches the catch here and the
                    // method returns false.
                    msg = ATSGroupServer.UpdateAtsGroupFilterSets(group.LOCATION, group.SHORTNAME, atsGroupFilterMsg);
                    if (WebServicesUtils.CheckResult(msg, true))
                    {
                        if (string.IsNullOrEmpty(atsGroupParamsMsg))
                        {
                            flag = true;
                        }
                        else
                        {
                            msg = AtsgroupParametersServer.Update(atsGroupParamsMsg);
                            if (WebServicesUtils.CheckResult(msg, true))
                            {
                                flag = true;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        /// <summary>
        /// 修改普通组，不修改filter
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public bool UpdateNormalGroup(ATSGroup group)
        {
            // Sends only the serialized group through the same UpdateGroup endpoint that
            // UpdateGroup uses, leaving filter sets and parameters untouched. A null group is sent
            // as an empty string.
            bool flag = false;
            try
            {
                string para = "";
                if (group != null)
                {
                    para = DSKHelper.ObjectToXml(group);
                }

                ATSFeedMessage msg = ATSGroupServer.UpdateGroup(para);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        /// <summary>
        /// 修改B组
        /// </summary>
        /// <param name="group"></param>
        /// <param name="member"></param>
        /// <param name="AtsGroupFilterSets"></param>
        /// <returns></returns>
        public bool UpdateBGroup(ATSGroup group, YmMember member, IList<AtsGroupFiltersSet> AtsGroupFilterSets)
        {
            // Sends the group and the member together in one UpdateBGroup call, then replaces the
            // group's filter sets keyed by its location and short name. Both objects must be
            // non-null for either to be serialized; if one is null, both payloads stay empty
            // strings.
            bool flag = false;
            try
            {
                string atsGroupFilterMsg = "";
                string groupMsg = "";
                string memberMsg = "";
                if (group != null && member != null)
                {
                    groupMsg = DSKHelper.ObjectToXml(group);
                    memberMsg = DSKHelper.ObjectToXml(member);
                }
                if (AtsGroupFilterSets != null && AtsGroupFilterSets.Count > 0)
                {
                    atsGroupFilterMsg = DSKHelper.ObjectToATSFeedMessage(AtsGroupFilterSets).ToXML();
                }

                ATSFeedMessage msg = ATSGroupServer.UpdateBGroup(groupMsg, memberMsg);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    msg = ATSGroupServer.UpdateAtsGroupFilterSets(group.LOCATION, group.SHORTNAME, atsGroupFilterMsg);
                    if (WebServicesUtils.CheckResult(msg, true))
                    {
                        flag = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        #region 用户

        /// <summary>
        /// 获取所有的用户全部 name :每个机构下面的《全部》 如果isEntity 是Y 则为
        /// </summary>
        /// <returns></returns>
        public IList<ATSUser> GetAllUserByLocation(string location, string isEntiry)
        {
            // Sends location and the isEntiry flag as a two-element array. The result is never
            // null: it falls back to an empty list on a failed check, an exception or a null
            // conversion.
            IList<ATSUser> ls = new List<ATSUser>();
            try
            {
                ATSFeedMessage msg = ATSUserServer.SelectLAtsUser(new string[] { location, isEntiry });
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    ls = DSKHelper.ATSFeedMessageToObject<ATSUser>(msg);
                }

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (ls == null)
            {
                ls = new List<ATSUser>();
            }
            
            return ls;
        }

        /// <summary>
        /// 根绝简称获取用户
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public ATSUser GetATSUserInfoByShortName(string shortName, string location)
        {
            // The fallback user is pre-filled with the requested short name and location, so a
            // failed check or an exception still returns a non-null object that looks like the
            // requested user. Only a successful response whose conversion yields null makes the
            // method return null, which is the case UpdateUser tests for.
            ATSUser user = new ATSUser();
            user.SHORTNAME = shortName;
            user.LOCATION = location;
            try
            {
                // The array order is location first, then short name, the reverse of this method's
                // parameter order.
                ATSFeedMessage msg = ATSUserServer.SelectLAtsUserByShortName(new string[] { location, shortName });
                string xml = msg.ToXML();
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    user = DSKHelper.ATSFeedMessageToObject2<ATSUser>(msg);
                }

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return user;
        }

        /// <summary>
        /// 根据简称获取ym_Atuser数据
        /// </summary>
        /// <param name="shortName"></param>
        /// <param name="location"></param>
        /// <returns></returns>

        public YmAtsuser GetYMUserInfoByShortName(string shortName, string location)
        {
            // The fallback carries the short name as UserCode and AuditCurrent set to Y. It is
            // returned whenever the query fails, throws or finds no rows.
            YmAtsuser model = new YmAtsuser();
            model.UserCode = shortName;
            model.AuditCurrent = "Y";
            try
            {
                var service = SpringHelper.GetObject<IYmAtsuserDALServer>("IYmAtsuserDALServer");
                var condition = new Condition();
                condition.TableName = "YmAtsuser";
                // The condition filters on userCode alone, and when more than one row comes back
                // only the first is returned.
                condition.AndCondition(new ConditionInfo("userCode", shortName));

                var mmsg = service.Select(condition);
                if (WebServicesHelper.CheckResult(mmsg.Header))
                {
                    if (mmsg.Body.Count > 0)
                    {
                        model = mmsg.Body[0];
                    }
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return model;
        }

        public string GetRoleType(string user, string location)
        {
            // Resolves the type in two lookups. The first finds the user's UserRole by user short
            // name and location; the second finds the Role named by its ROLESHORTNAME in the same
            // location. A failed check, a missing user role or an exception leaves the empty
            // string. A null Role from the second conversion throws at role.TYPE and also ends as
            // an empty string.
            string type = "";
            try
            {
                ATSFeedMessage feedMsg = UserRoleServer.SelectByUserShortName(new string[] { user, location });
                if (WebServicesUtils.CheckResult(feedMsg, true))
                {
                    UserRole userRole = DSKHelper.ATSFeedMessageToObject2<UserRole>(feedMsg);
                    if (userRole != null)
                    {

                        feedMsg = RoleServer.SelectByShortName(new string[] { userRole.ROLESHORTNAME, location });
                        if (WebServicesUtils.CheckResult(feedMsg, true))
                        {
                            Role role = DSKHelper.ATSFeedMessageToObject2<Role>(feedMsg);
                            type = role.TYPE;
                        }

                    }
                }

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return type;
        }

        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool AddUser(ATSUser user, string location)
        {
            // Location travels as the first array element and the serialized user as the second;
            // true only when the insert passes the check.
            bool flag = false;
            try
            {
                string para = DSKHelper.ObjectToXml(user);
                ATSFeedMessage msg = ATSUserServer.InsertLAtsUser(new string[] { location, para });
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }
        /// <summary>
        /// 添加系统管理员
        /// </summary>
        /// <param name="user"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public bool AddAdminUser(ATSUser user,string location)
        {
            // Only three fields of the user are sent, in the order short name, location,
            // ATSGROUP_SHORTNAME; the rest of the object is not serialized. A null user throws at
            // the first field access and the method returns false.
            var flag = false;
            try
            {
                
                ATSFeedMessage msg = ATSUserServer.InitSystemAdmin(new string[]{user.SHORTNAME, location, user.ATSGROUP_SHORTNAME} );
                var xml = msg.ToXML();
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return flag;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public bool DeleteUser(ATSUser user)
        {
            // The user is deleted in its own LOCATION first, and its user filter sets are deleted
            // only when that passes, so true requires both. If the filter-set delete fails, the
            // user delete has already been accepted.
            bool flag = false;
            try
            {
                string para = DSKHelper.ObjectToXml(user);
                ATSFeedMessage msg = ATSUserServer.DeleteLAtsUser(new string[] { user.LOCATION, para });
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    msg = ATSGroupServer.DeleteAtsUserFilterSets(user.LOCATION, user.SHORTNAME);
                    if (WebServicesUtils.CheckResult(msg, true))
                    {
                        flag = true;
                    }
                }

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="atsUser"></param>
        /// <param name="ymUser"></param>
        /// <returns></returns>
        public bool UpdateUserNew(ATSUser atsUser, YmAtsuser ymUser)
        {
            // Both records travel in one UpdateLAtsUserNew call as location, ATS user XML and YM
            // user XML. A null YM user is sent as an empty string, but atsUser.LOCATION is read
            // for the first element, so a null atsUser ends in the catch with false.
            bool flag = false;
            try
            {
                string atsStr = "";
                string ymStr = "";
                if (atsUser != null)
                {
                    atsStr = DSKHelper.ObjectToXml(atsUser);
                }
                if (ymUser != null)
                {
                    ymStr = DSKHelper.ObjectToXml(ymUser);
                }

                ATSFeedMessage msg = ATSUserServer.UpdateLAtsUserNew(new string[] { atsUser.LOCATION, atsStr, ymStr });
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="user"></param>
        /// <param name="atsUserFilterSets"></param>
        /// <returns></returns>
        public bool UpdateUser(ATSUser user, IList<AtsUserFiltersSet> atsUserFilterSets)
        {
            // Serializes the user and its filter sets, confirms the user can be read, then updates
            // the user and afterwards replaces its filter sets. The result is true only when both
            // updates pass.
            bool flag = false;
            try
            {
                string para = "";
                string filterPara = "";
                if (user != null)
                {
                    para = DSKHelper.ObjectToXml(user);
                }
                if (atsUserFilterSets != null && atsUserFilterSets.Count > 0)
                {
                    filterPara = DSKHelper.ObjectToATSFeedMessage(atsUserFilterSets).ToXML();
                }

                // This check fails only when GetATSUserInfoByShortName returns null, which happens
                // when the lookup passes but converts to null. A failed lookup returns a
                // pre-filled object and lets the update proceed. On null, MsgBox.ErrorMsgBox is
                // called with the code 3026 and nothing is sent.
                if (user != null)
                {
                    ATSUser tmp = GetATSUserInfoByShortName(user.SHORTNAME, user.LOCATION);
                    if (tmp == null)
                    {
                        MsgBox.ErrorMsgBox("3026");
                        return false;
                    }

                }
                ATSFeedMessage msg = ATSUserServer.UpdateLAtsUser(new string[] { user.LOCATION, para });
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    // A null or empty filter list is still sent, as an empty string, keyed by the
                    // user's location and short name.
                    msg = ATSGroupServer.UpdateAtsUserFilterSets(user.LOCATION, user.SHORTNAME, filterPara);
                    if (WebServicesUtils.CheckResult(msg, true))
                    {
                        flag = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        /// <summary>
        /// 获取产品列表
        /// </summary>
        /// <returns></returns>
        public IList<EdtJoinCom> ProductSelect()
        {
            // Keeps the empty list on a failed check or an exception. On success, the converter's
            // result is returned as is, without the null replacement the group readers apply.
            IList<EdtJoinCom> ls = new List<EdtJoinCom>();
            try
            {
                ATSFeedMessage msg = ProductServer.Select();
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    ls = DSKHelper.ATSFeedMessageToObject<EdtJoinCom>(msg);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return ls;
        }

        /// <summary>
        /// 获取产品简称
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public EdtJoinCom GetfullNameByShortname(string shortName)
        {
            // Returns null unless the product lookup by short name passes; otherwise it returns
            // the single EdtJoinCom built from the response.
            EdtJoinCom c = null;
            try
            {
                ATSFeedMessage msg = ProductServer.SelectByShortName(new string[] { shortName });
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    c = DSKHelper.ATSFeedMessageToObject2<EdtJoinCom>(msg);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return c;
        }

        /// <summary>
        /// 获取location数据
        /// </summary>
        /// <returns></returns>
        public IList<EdtJoinCom> LocationSelect()
        {
            // Maps the locations returned by LocationServer.Select to EdtJoinCom and follows the
            // same fallback rules as ProductSelect.
            IList<EdtJoinCom> ls = new List<EdtJoinCom>();
            try
            {
                ATSFeedMessage msg = LocationServer.Select();
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    ls = DSKHelper.ATSFeedMessageToObject<EdtJoinCom>(msg);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return ls;
        }

        #endregion

        /// <summary>
        /// 获取组权限
        /// </summary>
        /// <param name="location"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        public IList<AtsGroupFiltersSet> GetGroupFilter(string location, string group)
        {
            // Reads the filter sets of one group by location and group short name. This and the
            // list readers below pass false as CheckResult's second argument, where the writers
            // pass true. The returned list is never null.
            IList<AtsGroupFiltersSet> ls = new List<AtsGroupFiltersSet>();
            try
            {
                ATSFeedMessage msg = ATSGroupServer.GetGroupFilter(location, group);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject<AtsGroupFiltersSet>(msg);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (ls == null)
            {
                ls = new List<AtsGroupFiltersSet>();
            }
            return ls;
        }

        /// <summary>
        /// 获取用户权限
        /// </summary>
        /// <param name="location"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public IList<AtsUserFiltersSet> GetUserFilter(string location, string user)
        {
            // Follows the same pattern for one user's filter sets, fetched through ATSGroupServer
            // with location first and user short name second.
            IList<AtsUserFiltersSet> ls = new List<AtsUserFiltersSet>();
            try
            {
                ATSFeedMessage msg = ATSGroupServer.GetUserFilter(location, user);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject<AtsUserFiltersSet>(msg);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (ls == null)
            {
                ls = new List<AtsUserFiltersSet>();
            }
            return ls;
        }

        /// <summary>
        /// 获取角色组列表
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public IList<RoleGroup> getAllRoleGroup(string location)
        {
            // Typed counterpart of the private role-group helper used by
            // getAllGroupByGroupTypeAndLocation. It makes the same server call but returns
            // IList<RoleGroup> and is never null.
            IList<RoleGroup> ls = new List<RoleGroup>();
            try
            {
                ATSFeedMessage msg = ATSGroupServer.getAllRoleGroupByLocation(location);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject<RoleGroup>(msg);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (ls == null)
            {
                ls = new List<RoleGroup>();
            }
            return ls;
        }

        /// <summary>
        /// 获取头寸组列表
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public IList<FolderGroup> getAllFolderGroup(string location)
        {
            // Typed counterpart of the private folder-group helper; same server call, returned as
            // IList<FolderGroup> and never null.
            IList<FolderGroup> ls = new List<FolderGroup>();
            try
            {
                ATSFeedMessage msg = ATSGroupServer.getAllFolderGroupByLocation(location);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject<FolderGroup>(msg);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (ls == null)
            {
                ls = new List<FolderGroup>();
            }
            return ls;
        }

        /// <summary>
        /// 获取交易对手组列表
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public IList<CPTYGroup> getAllCPTYGroup(string location)
        {
            // Typed counterpart of the private counterparty-group helper; same server call,
            // returned as IList<CPTYGroup> and never null.
            IList<CPTYGroup> ls = new List<CPTYGroup>();
            try
            {
                ATSFeedMessage msg = ATSGroupServer.getAllCPTYGroupByLocation(location);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject<CPTYGroup>(msg);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (ls == null)
            {
                ls = new List<CPTYGroup>();
            }
            return ls;
        }

        /// <summary>
        /// 获取组类型列表
        /// </summary>
        /// <returns></returns>
        public IList<string> getGroupType()
        {
            // Builds the three group-type captions from LanguageObject. The type dispatchers below
            // match either the English names or their Chinese forms, so a caption passed back to
            // them must equal one of those strings exactly.
            IList<string> ls = new List<string>();
            IList<LanguageObject> objList = new List<LanguageObject>();
            objList.Add(new LanguageObject("Role Group", "Role Group"));
            objList.Add(new LanguageObject("Folder Group", "Folder Group"));
            objList.Add(new LanguageObject("CPTY Group", "CPTY Group"));
            foreach (LanguageObject obj in objList)
            {
                ls.Add(obj.DisplayCaption);
            }
            return ls;
        }

        /// <summary>
        /// 按组类型，获取所有的小组
        /// </summary>
        /// <param name="paras">
        /// </param>
        /// <returns></returns>
        public IList getAllGroupByGroupTypeAndLocation(string[] paras)
        {
            // paras[0] selects the group type, and the helper reads paras[1] as the location. An
            // unrecognized type returns an empty ArrayList. A null or empty paras throws here,
            // outside any try block, while a missing paras[1] is caught inside the helper and
            // yields an empty list.
            IList ls = new ArrayList();
            switch (paras[0])
            {
                case "Role Group":
                case "角色 组":
                    ls = getAllRoleGroupByLocation(paras);
                    break;
                case "Folder Group":
                case "头组 组":
                    ls = getAllFolderGroupByLocation(paras);
                    break;
                case "CPTY Group":
                case "交易对手 组":
                    ls = getAllCPTYGroupByLocation(paras);
                    break;
            }
            return ls;
        }

        /// <summary>
        /// 按location按组类型=RoleGroup获取所有角色组
        /// </summary>
        /// <returns></returns>
        private IList getAllRoleGroupByLocation(string[] paras)
        {
            IList ls = new ArrayList();
            try
            {
                // Uses the non-generic converter with typeof(RoleGroup), so the IList holds
                // RoleGroup objects; a null result is replaced with an empty ArrayList below.
                ATSFeedMessage msg = ATSGroupServer.getAllRoleGroupByLocation(paras[1]);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject(msg,typeof(RoleGroup));
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            
            if (ls == null)
            {
                ls = new ArrayList();
            }

            return ls;
        }

        /// <summary>
        /// 按location按组类型=FolderGroup获取所有Folder组
        /// </summary>
        /// <returns></returns>
        private IList getAllFolderGroupByLocation(string[] paras)
        {
            IList ls = new ArrayList();
            try
            {
                // Same shape as the role helper, mapping the folder groups of location paras[1] to
                // FolderGroup.
                ATSFeedMessage msg = ATSGroupServer.getAllFolderGroupByLocation(paras[1]);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject(msg, typeof(FolderGroup));
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (ls == null)
            {
                ls = new ArrayList();
            }

            return ls;
        }
        /// <summary>
        /// 按location按组类型=CPTYGroup获取所有的交易对手组
        /// </summary>
        /// <returns></returns>
        private IList getAllCPTYGroupByLocation(string[] paras)
        {
            IList ls = new ArrayList();
            try
            {
                // Same shape as the role helper, mapping the counterparty groups of location
                // paras[1] to CPTYGroup.
                ATSFeedMessage msg = ATSGroupServer.getAllCPTYGroupByLocation(paras[1]);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject(msg, typeof(CPTYGroup));
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            
            if (ls == null)
            {
                ls = new ArrayList();
            }

            return ls;
        }

         /// <summary>
        /// 按组类型，保存大组（暂时未用的 都返回true）
        /// </summary>
        /// <param name="g"></param>
        /// <param name="gi"></param>
        /// <param name="groupTye"></param>
        /// <returns></returns>
        public bool UpdateGroupByGroupType(IList g, IList gi, string groupTye)
        {
            // Routes by the same type names as the other dispatchers, and an unrecognized type
            // returns false without calling any helper.
            bool flag = false; ;
            switch (groupTye)
            {
                case "Role Group":
                case "角色 组":
                    flag = UpdateRoleGroupByGroupType(g, gi);
                    break;
                case "Folder Group":
                case "头组 组":
                    flag = UpdateFolderGroupByGroupType(g, gi);
                    break;
                case "CPTY Group":
                case "交易对手 组":
                    flag = UpdateCPTYGroupByGroupType(g, gi);
                    break;
            }
            return flag;
        }

        private bool UpdateRoleGroupByGroupType(IList g, IList gi)
        {
            bool flag = false; ;

            flag = true;
            return flag;
        }

        private bool UpdateFolderGroupByGroupType(IList g, IList gi)
        {
            bool flag = false; ;

            flag = true;
            return flag;
        }

        private bool UpdateCPTYGroupByGroupType(IList g, IList gi)
        {
            bool flag = false; ;

            flag = true;
            return flag;
        }

        /// <summary>
        /// 按组类型 增加大组
        /// </summary>
        /// <returns></returns>
        public bool AddGroupByGroupType(Group g, string groupType)
        {
            // Picks the add helper by type name, and each helper casts g to the matching subtype.
            // For example, passing a FolderGroup with the type Role Group makes the RoleGroup cast
            // yield null, so an empty string is sent to AddRoleGroup. Unknown types return false
            // without a call.
            bool flag = false; ;
            switch (groupType)
            {
                case "Role Group":
                case "角色 组":
                    flag = addRoleGroup(g);
                    break;
                case "Folder Group":
                case "头组 组":
                    flag = addFolderGroup(g);
                    break;
                case "CPTY Group":
                case "交易对手 组":
                    flag = addCPTYGroup(g);
                    break;
            }
            return flag;
        }

        private bool addRoleGroup(Group g)
        {
            bool flag = false;
            try
            {
                string para = "";
                // The as cast yields null for any other Group subtype, which leaves para empty but
                // still issues the call.
                RoleGroup rg = g as RoleGroup;
                if (rg != null)
                {
                    para = DSKHelper.ObjectToXml(rg);
                }

                ATSFeedMessage msg = ATSGroupServer.AddRoleGroup(para);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        private bool addFolderGroup(Group g)
        {
            bool flag = false;
            try
            {
                string para = "";
                FolderGroup fg = g as FolderGroup;
                if (fg != null)
                {
                    para = DSKHelper.ObjectToXml(fg);
                }

                ATSFeedMessage msg = ATSGroupServer.AddFolderGroup(para);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        private bool addCPTYGroup(Group g)
        {
            bool flag = false;
            try
            {
                string para = "";
                CPTYGroup cg = g as CPTYGroup;
                if (cg != null)
                {
                    para = DSKHelper.ObjectToXml(cg);
                }

                ATSFeedMessage msg = ATSGroupServer.AddCPTYGroup(para);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }


        /// <summary>
        /// 按组类型删除大组
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        public bool DeleteGroupByGroupType(Group g, string groupType)
        {
            // Uses the same routing as AddGroupByGroupType with the matching delete helper. The
            // whole serialized subgroup is sent, and a mismatched subtype sends an empty string.
            bool flag = false; ;
            switch (groupType)
            {
                case "Role Group":
                case "角色 组":
                    flag = deleteRoleGroup(g);
                    break;
                case "Folder Group":
                case "头组 组":
                    flag = deleteFolderGroup(g);
                    break;
                case "CPTY Group":
                case "交易对手 组":
                    flag = deleteCPTYGroup(g);
                    break;
            }
            return flag;
        }

        private bool deleteRoleGroup(Group g)
        {
            bool flag = false;
            try
            {
                string para = "";
                RoleGroup rg = g as RoleGroup;
                if (rg != null)
                {
                    para = DSKHelper.ObjectToXml(rg);
                }

                ATSFeedMessage msg = ATSGroupServer.DeleteRoleGroup(para);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        private bool deleteFolderGroup(Group g)
        {
            bool flag = false;
            try
            {
                string para = "";
                FolderGroup fg = g as FolderGroup;
                if (fg != null)
                {
                    para = DSKHelper.ObjectToXml(fg);
                }

                ATSFeedMessage msg = ATSGroupServer.DeleteFolderGroup(para);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        private bool deleteCPTYGroup(Group g)
        {
            bool flag = false;
            try
            {
                string para = "";
                CPTYGroup cg = g as CPTYGroup;
                if (cg != null)
                {
                    para = DSKHelper.ObjectToXml(cg);
                }

                ATSFeedMessage msg = ATSGroupServer.DeleteCPTYGroup(para);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        /// <summary>
        /// 获取所有的小组机构数据 在修改的时候进行公共处理而不需要单独设置select语句进行查询获取
        /// </summary>
        /// <param name="paras">Item字段[0]=组类型百[1]=所属LOCATION[2]=组 FULLNAME不空用）</param>
        /// <returns></returns>
        public IList getExistsAllGroupItemByGroupTypeAndLocation(string[] paras)
        {
            // Returns the items already assigned to one group: paras[0] is the type, paras[1] the
            // location and paras[2] the group name. The location and group name are forwarded to
            // the server in that order. Unknown types give an empty ArrayList.
            IList ls = new ArrayList();
            switch (paras[0])
            {
                case "Role Group":
                case "角色 组":
                    ls = getExistsAllRoleGroupItemByGroupTypeAndLocation(paras);
                    break;
                case "Folder Group":
                case "头组 组":
                    ls = getExistsAllFolderGroupItemByGroupTypeAndLocation(paras);
                    break;
                case "CPTY Group":
                case "交易对手 组":
                    ls = getExistsAllCPTYGroupItemByGroupTypeAndLocation(paras);
                    break;
            }
            return ls;
        }
        /// <summary>
        /// 按location按组类型=RoleGroup获取所有角色组所有已经存在的角色
        /// </summary>
        /// <returns></returns>
        private IList getExistsAllRoleGroupItemByGroupTypeAndLocation(string[] paras)
        {
            IList ls = new ArrayList();
            try
            {
                // Maps the response to RoleGroupItem. The folder and counterparty helpers below
                // follow the same shape with FolderGroupItem and CPTYGroupItem.
                ATSFeedMessage msg = ATSGroupServer.getAllRoleGroupRoleByLocationAndRoleGroup(paras[1], paras[2]);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject(msg, typeof(RoleGroupItem));
                }


            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (ls == null)
            {
                ls = new ArrayList();
            }

            return ls;
        }
        /// <summary>
        /// 按location按组类型=FolderGroup获取所有Folder组
        /// </summary>
        /// <returns></returns>
        private IList getExistsAllFolderGroupItemByGroupTypeAndLocation(string[] paras)
        {
            IList ls = new ArrayList();
            try
            {
                ATSFeedMessage msg = ATSGroupServer.getAllFolderGroupFolderByLocationAndFolderGroup(paras[1], paras[2]);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject(msg, typeof(FolderGroupItem));
                }


            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (ls == null)
            {
                ls = new ArrayList();
            }
            
            return ls;
        }
        /// <summary>
        /// 按location按组类型=CPTYGroup获取所有的交易对手组的Top
        /// </summary>
        /// <returns></returns>
        private IList getExistsAllCPTYGroupItemByGroupTypeAndLocation(string[] paras)
        {
            IList ls = new ArrayList();
            try
            {
                ATSFeedMessage msg = ATSGroupServer.getAllCPTYGroupCPTYByLocationAndCPTYGroup(paras[1], paras[2]);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject(msg, typeof(CPTYGroupItem));
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (ls == null)
            {
                ls = new ArrayList();
            }
            
            return ls;
        }

        
        
        /// <summary>
        /// 按location按组类型=RoleGroup获取所有角色(角色组从webservice过来已经去重的)
        /// </summary>
        /// <returns></returns>
        public IList getAllGroupItemListByGroupType(string groupType, string location, string groupName)
        {
            // Fetches items of a type by location: roles from RoleServer, folders from
            // FolderServer and counterparties from CustomerServer, each mapped to the matching
            // item type. An unknown type or a null helper result ends as an empty ArrayList.
            IList ls = new ArrayList();
            switch (groupType)
            {
                case "Role Group":
                case "角色 组":
                    ls = getAllRoleGroupItemList(location, groupName);
                    break;
                case "Folder Group":
                case "头组 组":
                    ls = getAllFolderGroupItemList(location, groupName);
                    break;
                case "CPTY Group":
                case "交易对手 组":
                    ls = getAllCTPYGroupItemList(location, groupName);
                    break;
            }

            if (ls == null)
            {
                ls = new ArrayList();
            }
            
            return ls;
        }


        /// <summary>
        /// 按location按组类型=RoleGroup获取所有角色
        /// </summary>
        /// <returns></returns>
        private IList getAllRoleGroupItemList(string location, string groupName)
        {
            IList ls = new ArrayList();
            try
            {
                // SelectNoFilter is called with the location alone, and its rows are mapped to
                // RoleGroupItem.
                ATSFeedMessage msg = RoleServer.SelectNoFilter(location);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject(msg, typeof(RoleGroupItem));
                }

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (ls == null)
            {
                ls = new ArrayList();
            }

            return ls;
        }
        /// <summary>
        /// 按location按组类型=FolderGroup获取所有Folder
        /// </summary>
        /// <returns></returns>
        private IList getAllFolderGroupItemList(string location, string groupName)
        {
            IList ls = new ArrayList();
            try
            {
                ATSFeedMessage msg = FolderServer.SelectNoFilter(location);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject(msg, typeof(FolderGroupItem));
                }

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (ls == null)
            {
                ls = new ArrayList();
            }

            return ls;
        }
        /// <summary>
        /// 按location按组类型=CPTYGroup获取所有的交易对手
        /// </summary>
        /// <returns></returns>
        private IList getAllCTPYGroupItemList(string location, string groupName)
        {
            IList ls = new ArrayList();
            try
            {
                // Counterparties come from CustomerServer.SelectCptyGroupCustomer for the location
                // and are mapped to CPTYGroupItem.
                ATSFeedMessage msg = CustomerServer.SelectCptyGroupCustomer(location);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    ls = DSKHelper.ATSFeedMessageToObject(msg, typeof(CPTYGroupItem));
                }

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (ls == null)
            {
                ls = new ArrayList();
            }

            return ls;
        }

        
        /// <summary>
        /// 删除小组
        /// </summary>
        /// <returns></returns>
        public bool DeleteGroupItemByGroupTypeAndGroupName(GroupItem g, string groupType, string groupName,string location)
        {
            // Removes one item from a named group in a location. Each helper sends only the item's
            // key (role short name, folder short name or ATS group short name) together with the
            // group name and the location. Unknown types return false.
            bool flag = false;
            switch (groupType)
            {
                case "Role Group":
                case "角色 组":
                    flag = deleteRoleGroupItem(g, groupName, location);
                    break;
                case "Folder Group":
                case "头组 组":
                    flag = deleteFolderGroupItem(g, groupName, location);
                    break;
                case "CPTY Group":
                case "交易对手 组":
                    flag = deleteCPTYGroupItem(g,groupName,location);
                    break;
            }
            return flag;
        }
        /// <summary>
        /// //角色组里去除角色的角色
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        private bool deleteRoleGroupItem(GroupItem g, string groupName, string location)
        {
            bool flag = false;
            try
            {
                // If g is not a RoleGroupItem, the key stays empty and the delete request is still
                // sent.
                string roleShortName = "";
                RoleGroupItem rgi = g as RoleGroupItem;
                if (rgi != null)
                {
                    roleShortName = rgi.RoleShortName;
                }

                ATSFeedMessage msg = ATSGroupServer.DeleteRoleGroupItem(roleShortName,groupName,location);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }
        private bool deleteFolderGroupItem(GroupItem g, string groupName, string location)
        {
            bool flag = false;
            try
            {
                string folderShortName = "";
                FolderGroupItem fgi = g as FolderGroupItem;
                if (fgi != null)
                {
                    // A non-FolderGroupItem leaves the folder short name empty, and the delete is
                    // still sent with it.
                    folderShortName = fgi.FolderShortName;
                }

                ATSFeedMessage msg = ATSGroupServer.DeleteFolderGroupItem(folderShortName, groupName, location);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }
        private bool deleteCPTYGroupItem(GroupItem g, string groupName, string location)
        {
            bool flag = false;
            try
            {
                string atsGroupShortName = "";
                CPTYGroupItem cti = g as CPTYGroupItem;
                if (cti != null)
                {
                    // A non-CPTYGroupItem leaves the ATS group short name empty, and the delete is
                    // still sent with it.
                    atsGroupShortName = cti.AtsGroupShortName;
                }

                ATSFeedMessage msg = ATSGroupServer.DeleteCPTYGroupItem(atsGroupShortName, groupName, location);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        /// <summary>
        /// 批量增加小组数据 数据格式和类型已经定死，需要网传过之前有所限制
        /// </summary>
        /// <param name="gi"></param> 
        /// <returns></returns>
        public bool AddGroupItemByGroupTypeAndGroupName(IList gi, string groupType)
        {
            // Adds a batch of items in one call. The helper wraps the whole list into one
            // ATSFeedMessage whose element name matches the type: ROLEGROUPROLE, FOLDERGROUPFOLDER
            // or CPTYGROUPATSGROUP. Unknown types return false.
            bool flag = false;
            switch (groupType)
            {
                case "Role Group":
                case "角色 组":
                    flag = addRoleGroupItem(gi);
                    break;
                case "Folder Group":
                case "头组 组":
                    flag = addFolderGroupItem(gi);
                    break;
                case "CPTY Group":
                case "交易对手 组":
                    flag = addCPTYGroupItem(gi);
                    break;
            }
            return flag;
        }

        private bool addRoleGroupItem(IList gi)
        {
            bool flag = false;
            try
            {
                string xmlMsg = "";
                // A null list is sent as an empty string rather than skipped. The call takes no
                // group name of its own, so each item's fields carry everything the server
                // receives.
                if (gi != null)
                {
                    xmlMsg = DSKHelper.ObjectToATSFeedMessage(gi, "ROLEGROUPROLE").ToXML();
                }

                ATSFeedMessage msg = ATSGroupServer.AddRoleGroupItem(xmlMsg);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        private bool addFolderGroupItem(IList gi)
        {
            bool flag = false;
            try
            {
                string xmlMsg = "";
                if (gi != null)
                {
                    xmlMsg = DSKHelper.ObjectToATSFeedMessage(gi, "FOLDERGROUPFOLDER").ToXML();
                }

                ATSFeedMessage msg = ATSGroupServer.AddFolderGroupItem(xmlMsg);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        private bool addCPTYGroupItem(IList gi)
        {
            bool flag = false;
            try
            {
                string xmlMsg = "";
                if (gi != null)
                {
                    xmlMsg = DSKHelper.ObjectToATSFeedMessage(gi, "CPTYGROUPATSGROUP").ToXML();
                }

                ATSFeedMessage msg = ATSGroupServer.AddCPTYGroupItem(xmlMsg);
                if (WebServicesUtils.CheckResult(msg, true))
                {
                    flag = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return flag;
        }

        /// <summary>
        /// 加载缓存的权限信息
        /// 
        /// </summary>
        public void ReLoad()
        {
            // Asks the server to reload its filter data and wraps the returned string in an
            // ATSFeedMessage only to check it. The same raw string is then handed to the
            // DataFilterManger singleton. A failed check or an exception leaves the local filters
            // as they were, and the caller is not told.
            try
            {
                //先通知服务器重新加载权限信息
                string xml = CommonServer.ReLoadFiltersInstance();
                ATSFeedMessage msg = new ATSFeedMessage();
                msg.FromAniString(xml);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    //重新加载完成之后再加这信息
                    System.Console.WriteLine("重新加载权限[" + xml + "]");
                    DataFilterManger.Instance.LoadFromXml(xml);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        
        public IList<ADBCHOICESVALUES> getAllGroupType(string location)
        {
            List<ADBCHOICESVALUES> lists = new List<ADBCHOICESVALUES>();
            try
            {
                // The choices are read with the key GROUPTYPE and then sorted by List.Sort's
                // default comparer.
                ATSFeedMessage msg = ADBChoicesServer.Select("GROUPTYPE");
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    // The converter's IList is cast with as. If it is not a
                    // List<ADBCHOICESVALUES>, the cast gives null, Sort throws, the catch logs it
                    // and the null test below returns an empty list.
                    lists = (DSKHelper.ATSFeedMessageToObject<ADBCHOICESVALUES>(msg)) as List<ADBCHOICESVALUES>;
                    lists.Sort();
                   
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (lists == null)
            {
                lists = new List<ADBCHOICESVALUES>();
            }
            return lists;
        }

        public IList<string> GetAllInstrumentGroup(string location)
        {
            IList<PboxInstrument> lists = new List<PboxInstrument>();
            try
            {
                // The location goes into a one-entry dictionary under the key LOCATION, which is
                // run as the QUERY_SEC_VALUE_GROUP_TYPE task through BaseCommonService.
                Dictionary<string, string> dicPara = new Dictionary<string, string>();
                dicPara.Add("LOCATION", location);
                ATSFeedMessage msg = BaseCommonService.ExcuteTask(ServiceKey.QUERY_SEC_VALUE_GROUP_TYPE, dicPara);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    lists = DSKHelper.ATSFeedMessageToObject<PboxInstrument>(msg);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            IList<string> list = new List<string>();
            // A null result from the converter is treated as an empty list.
            if (lists == null)
            {
                lists = new List<PboxInstrument>();
            }
            // Keeps each Instrumentgroup once, in first-seen order, using a linear Contains check,
            // then puts an empty string at index 0. Example: rows with groups A, B, A give ["",
            // "A", "B"], and no rows give [""]. An empty group value in the data is not merged
            // with the inserted one, so rows "" and A give ["", "", "A"].
            foreach (PboxInstrument item in lists)
            {
                if (!list.Contains(item.Instrumentgroup))
                {
                    list.Add(item.Instrumentgroup);
                }
            }
            list.Insert(0, "");
            return list;
        }

        #region 组类型参数RoleGroup FolderGroup CPTYGroup

        public IList<AtsgroupParameters> GetAtsGroupParameters(string groupName,string location)
        {
            // Reads the parameters for a group name and location. A failed check or an exception
            // returns the empty list, but on success the converter's result is returned without a
            // null test. UpdateGroup sends such a list back wrapped in BODY, and DeleteGroup
            // removes them by short name and location.
            IList<AtsgroupParameters> lists = new List<AtsgroupParameters>();
            try
            {
                ATSFeedMessage msg = AtsgroupParametersServer.Select(groupName, location);
                if (WebServicesUtils.CheckResult(msg, false))
                {
                    lists = DSKHelper.ATSFeedMessageToObject<AtsgroupParameters>(msg);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return lists;
        }
        #endregion      
    }
}
