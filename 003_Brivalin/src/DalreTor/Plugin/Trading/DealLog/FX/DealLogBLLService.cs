/*
 * Turns FX deal-log rows from the data layer into DalreTorFXDeal display rows, and looks up option
 * and swap records, client names and traded symbols. SetTypeOfEventDic fills a code-to-name map of
 * event types. SelectByPage records the caller's role type and fetches a page of deals, and
 * SelectChild fetches child deals. Both send their rows through FxToFXDeal, which formats dates,
 * derives the status and side, translates event codes and picks the account by role.
 * changeToIInquiryOrder goes the other way: it rebuilds an FX option order with one side and one
 * leg from a display row. The event map and the role type are instance state, so the order of
 * calls decides how later conversions come out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivalin.DalreTor.Plugin.Trading.DealLog.Model;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.DAL.Interface.DealLog;
using Ats.DAL.Interface.FXOption;
using Ats.Model;
using Ats.DAL.Interface.DalreTor.IrsCrs;
using Ats.Model.DalreTor;

using Ats.Message;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Ats.Pingo.DataManager.StaticData.Pair;
using Brivalin.Common;
using System.Globalization;

namespace Brivalin.DalreTor.Plugin.Trading.DealLog.FX
{
    public class DealLogBLLService : IDealLogBLLService
    {
        /// <summary>
        /// None of these data-layer services is assigned in this class, so each one must be set
        /// from outside before any method that uses it runs.
        /// </summary>
        public IDalretorDealFxoptionDALServer IDalretorDealFxoptionDALServer { get; set; }

        public IFXDealLogDALService IFXDealLogDALService { get; set; }

        public IDalretorDealFxoptionLegsDALServer IDalretorDealFxoptionLegsDALServer { get; set; }

        public Brivalin.Common.Data.IAdbChoices IAdbChoices { get; set; }

        public IDalretorDealSwapdealsDALServer IDalretorDealSwapdealsDALServer { get; set; }

        public IDalretorDealSwapdealsLegsDALServer IDalretorDealSwapdealsLegsDALServer { get; set; }

        /// <summary>
        /// Maps internal TypeOfEvent codes to display names. Only SetTypeOfEventDic fills it and
        /// FxToFXDeal reads it, so SetTypeOfEventDic must run before deals are converted if their
        /// event codes are to be translated.
        /// </summary>
        Ats.Foundation.Utils.BidirectionalMapping<string, string> typeOfEventDic = new Ats.Foundation.Utils.BidirectionalMapping<string, string>();

        /// <summary>
        /// Holds the last ROLETYPE seen by SelectByPage and is kept across calls. SelectChild
        /// therefore converts with the role of the most recent page query, or null if no query has
        /// carried one yet.
        /// </summary>
        private string RoleType;

        public void SetTypeOfEventDic()
        {

            List<Ats.Model.Common.Adbchoicesvalues> lstAdbchoicesvalues = new List<Ats.Model.Common.Adbchoicesvalues>();
            // A failed lookup is logged and swallowed: the list stays empty and the map keeps
            // whatever it already held.
            try
            {
                lstAdbchoicesvalues = this.IAdbChoices.GetAdbchoicesvalues("TypeOfEvent");
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }

            if (lstAdbchoicesvalues != null && lstAdbchoicesvalues.Count > 0)
            {
                foreach (Ats.Model.Common.Adbchoicesvalues lstAdbchoicesvaluesItem in lstAdbchoicesvalues)
                {
                    // The map is never cleared. The first display name loaded for an internal
                    // value wins, and repeated calls only add codes not yet present.
                    if (!typeOfEventDic.ContainsT1(lstAdbchoicesvaluesItem.Internalvalue))
                    {
                        typeOfEventDic.Add(lstAdbchoicesvaluesItem.Internalvalue, lstAdbchoicesvaluesItem.Itemdisplayname);
                    }
                }
            }
        }

        /// <summary>
        /// 查询子列表
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public IList<Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal> SelectChild(Dictionary<string, string> cond)
        {
            // When the header check fails or the body is null, the empty list is converted, so
            // callers get an empty list and never null.
            List<FXDealLog> FxDealLogList = new List<FXDealLog>();

            AtsMsg<List<FXDealLog>> returnMsg = IFXDealLogDALService.SelectChild(cond);
            if (Brivalin.Common.WebServicesHelper.CheckResult(returnMsg.Header, false))
            {
                if (returnMsg.Body != null)
                {
                    FxDealLogList = returnMsg.Body;
                }
            }

            return this.FxToFXDeal(FxDealLogList);
        }

        /// <summary>
        /// 查询成交
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public IList<Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal> SelectByPage(Dictionary<string, string> cond, int currentPageNumber, int _pageSize)
        {

            // Stored before the query because FxToFXDeal reads it to choose each row's Account. A
            // condition without this key leaves the previous role in place.
            if (cond.ContainsKey("ROLETYPE"))
            {
                this.RoleType = cond["ROLETYPE"];
            }

            List<FXDealLog> FxDealLogList = new List<FXDealLog>();

            AtsMsg<List<FXDealLog>> returnMsg = IFXDealLogDALService.SelectByPage(cond, currentPageNumber, _pageSize);
            if (Brivalin.Common.WebServicesHelper.CheckResult(returnMsg.Header, false))
            {
                if (returnMsg.Body != null)
                {
                    FxDealLogList = returnMsg.Body;
                }
            }

            return FxToFXDeal(FxDealLogList);
        }

        /// <summary>
        /// 查询成交的总个数
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public int SelectPageSize(Dictionary<string, string> cond)
        {
            // Returns the integer stored under "PAGESIZE". It is 0 when the header check fails,
            // the body is null or the key is absent.
            int pageSize = 0;
            AtsMsg<Dictionary<string, int>> returnMsg = IFXDealLogDALService.SelectPageSize(cond);
            if (Brivalin.Common.WebServicesHelper.CheckResult(returnMsg.Header, false))
            {
                if (returnMsg.Body != null)
                {
                    if (returnMsg.Body.ContainsKey("PAGESIZE"))
                    {
                        pageSize = returnMsg.Body["PAGESIZE"];
                    }
                }
            }
            return pageSize;
        }

        /// <summary>
        /// 将服务端传过来的FX数据转成自定义的bean
        /// </summary>
        /// <param name="inlist"></param>
        /// <returns></returns>
        private IList<Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal> FxToFXDeal(IList<FXDealLog> inlist)
        {
            // Produces exactly one display row per input row, in input order. Any non-empty date
            // that is not in the expected format makes FormatDateTime throw, which aborts the
            // whole conversion.
            IList<Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal> outlist = new List<Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal>();
            foreach (FXDealLog _FXDeal in inlist)
            {
                DalreTorFXDeal FXDeal = new DalreTorFXDeal();
                // The status comes from GetStatus, which weighs the event code first and then the
                // exec instruction; see that method for the precedence.
                FXDeal.Action = this.GetStatus(_FXDeal.ORDTYPE, _FXDeal.EXECINST, _FXDeal.TYPEOFEVENT);
                FXDeal.ExecID = _FXDeal.EXECID;
                FXDeal.TradeDate = this.FormatDateTime(_FXDeal.TRADEDATE);
                FXDeal.TradeTime = _FXDeal.TRADETIME;
                FXDeal.SecurityType = _FXDeal.SECURITYTYPE;
                // The transaction time is parsed with milliseconds, but only its date part comes
                // out as yyyy/MM/dd, so the time of day is dropped.
                FXDeal.TransactTime = this.FormatDateTime(_FXDeal.TRANSACTTIME, "yyyyMMddHHmmssfff");
                FXDeal.TakerID = _FXDeal.TAKERID;
                FXDeal.MakerID = _FXDeal.MAKERID;
                FXDeal.ProxyID = _FXDeal.PROXYID;
                FXDeal.Location = _FXDeal.LOCATION;
                FXDeal.TakerAccount = _FXDeal.TAKERACCOUNT;
                FXDeal.TakerGroup = _FXDeal.TAKERGROUP;
                FXDeal.MakerAccount = _FXDeal.MAKERACCOUNT;
                FXDeal.MakerGroup = _FXDeal.MAKERGROUP;
                FXDeal.MDGroup = _FXDeal.MDGROUP;
                FXDeal.Symbol = _FXDeal.SYMBOL;
                FXDeal.ExecRefID = _FXDeal.EXECREFID;

                // Only "A" maps to 2; every other value, including null or empty, becomes 1.
                // changeToIInquiryOrder later reads 1 as a Sell leg and anything else as Buy.
                if ("A".Equals(_FXDeal.SIDE))
                {
                    FXDeal.Side = 2;
                }
                else
                {
                    FXDeal.Side = 1;
                }

                FXDeal.OrdType = _FXDeal.ORDTYPE;
                FXDeal.LastPx = _FXDeal.LASTPX;
                FXDeal.Currency = _FXDeal.CURRENCY;
                FXDeal.Currency2 = _FXDeal.CURRENCY2;
                FXDeal.RiskLastQty = _FXDeal.RISKLASTQTY;
                FXDeal.LastQty = _FXDeal.LASTQTY;
                FXDeal.CalculatedCcyLastQty = _FXDeal.CALCULATEDCCYLASTQTY;
                FXDeal.SpotDate = this.FormatDateTime(_FXDeal.SPOTDATE);
                FXDeal.SettlDate = this.FormatDateTime(_FXDeal.SETTLDATE);
                // Option deals show their maturity date in the settlement column. Every other type
                // keeps the SETTLDATE value formatted just above.
                if (Ats.Model.MO.MessageDictionary.FieldsEnum.SecurityType.FX_Swap.Equals(_FXDeal.SECURITYTYPE))
                    FXDeal.SettlDate = this.FormatDateTime(_FXDeal.SETTLDATE);
                else if (Ats.Model.MO.MessageDictionary.FieldsEnum.SecurityType.Option.Equals(_FXDeal.SECURITYTYPE))//swap和exgtor没有maturityDate
                    FXDeal.SettlDate = this.FormatDateTime(_FXDeal.MATURITYDATE);
                FXDeal.MaturityMonthYear = _FXDeal.MATURITYMONTHYEAR;
                // Spot deals show "SPOT" in place of the tenor, overriding whatever
                // MATURITYMONTHYEAR held.
                if (Ats.Model.MO.MessageDictionary.FieldsEnum.SecurityType.FX_Spot.Equals(_FXDeal.SECURITYTYPE))
                    FXDeal.MaturityMonthYear = "SPOT";
                FXDeal.LastSpotRate = _FXDeal.LASTSPOTRATE;
                FXDeal.LastForwardPoint = _FXDeal.LASTFORWARDPOINT;
                FXDeal.FarRiskLastQty = _FXDeal.FARRISKLASTQTY;
                FXDeal.FarLastQty = _FXDeal.FARLASTQTY;
                FXDeal.FarCalculatedCcyLastQty = _FXDeal.FARCALCULATEDCCYLASTQTY;
                FXDeal.FarSettlDate = this.FormatDateTime(_FXDeal.FARSETTLDATE);
                FXDeal.FarMaturityMonthYear = _FXDeal.FARMATURITYMONTHYEAR;
                FXDeal.FarLastForWardPoint = _FXDeal.FARLASTFORWARDPOINT;
                FXDeal.FarLastPx = _FXDeal.FARLASTPX;

                // Only "P" and "C" are translated; any other code leaves PUTORCALL unassigned
                // here.
                if ("P".Equals(_FXDeal.PUTORCALL)) FXDeal.PUTORCALL = "Put";
                else if ("C".Equals(_FXDeal.PUTORCALL)) FXDeal.PUTORCALL = "Call";

                FXDeal.CUTOFFTIME = this.FormatCutoffTime(_FXDeal.CUTOFFTIME);
                FXDeal.DELIVERYDATE = this.FormatDateTime(_FXDeal.DELIVERYDATE);
                FXDeal.STRIKEPRICE = _FXDeal.STRIKEPRICE;
                FXDeal.PREMIUMDATE = this.FormatDateTime(_FXDeal.PREMIUMDATE);
                FXDeal.PREMIUMTYPE = this.TranslatePremiumtype(_FXDeal.PREMIUMTYPE);
                FXDeal.STRIKEVALUE = _FXDeal.STRIKEVALUE;

                FXDeal.VOLATILITY = _FXDeal.VOLATILITY;
                FXDeal.OPTLASTSPOTRATE = _FXDeal.OPTLASTSPOTRATE;
                FXDeal.REFID = _FXDeal.REFID;
                FXDeal.REFTYPE = _FXDeal.REFTYPE;
                FXDeal.REFSPOTRATE = _FXDeal.REFSPOTRATE;
                FXDeal.REFFORWARDPOINT = _FXDeal.REFFORWARDPOINT;
                FXDeal.REFALLINRATE = _FXDeal.REFALLINRATE;
                FXDeal.REFSIDE = _FXDeal.REFSIDE;
                FXDeal.REFCURRENCY = _FXDeal.REFCURRENCY;
                FXDeal.REFLASTQTY = _FXDeal.REFLASTQTY;
                FXDeal.REFCALCULATEDCCYLASTQTY = _FXDeal.REFCALCULATEDCCYLASTQTY;

                FXDeal.OptionType = _FXDeal.OPTIONTYPE;
                // An empty or null event code shows as "None"; a non-empty code is looked up in
                // the map that SetTypeOfEventDic filled.
                if (!string.IsNullOrEmpty(_FXDeal.TYPEOFEVENT))
                {
                    FXDeal.TypeOfEvent = typeOfEventDic.GetT2(_FXDeal.TYPEOFEVENT);
                }
                else
                {
                    FXDeal.TypeOfEvent = "None";
                }

                // Role "T" shows the maker's account; any other role, including null, shows the
                // taker's.
                if ("T".Equals(RoleType))
                {
                    FXDeal.Account = _FXDeal.MAKERACCOUNT;
                }
                else
                {
                    FXDeal.Account = _FXDeal.TAKERACCOUNT;
                }

                FXDeal.LastModifyDate = FormatDateTime(_FXDeal.LastModifyDate);
                FXDeal.FatherExecId = _FXDeal.FATHEREXECID;
                FXDeal.Comments = _FXDeal.COMMENTS;
                FXDeal.BARRIERDOWN = _FXDeal.BARRIERDOWN;
                FXDeal.BARRIER = _FXDeal.BARRIER;

                FXDeal.SETTLMETHOD = _FXDeal.SETTLMETHOD;
                FXDeal.ISDELTAHEDGE = _FXDeal.ISDELTAHEDGE;
                FXDeal.MATURITYDATE = FormatDateTime(_FXDeal.MATURITYDATE);
                FXDeal.REMAININGCALLASTQTY = _FXDeal.REMAININGCALLASTQTY;
                FXDeal.REMAININGLASTQTY = _FXDeal.REMAININGLASTQTY;
                FXDeal.StartDate = FormatDateTime(_FXDeal.STARTDATE);
                FXDeal.StartTener = _FXDeal.STARTMONTHYEAR;
                FXDeal.PL = _FXDeal.PL;
                // Each row carries the role it was built under, so rows from different queries can
                // show different roles.
                FXDeal.RoleType = RoleType;
                outlist.Add(FXDeal);
            }


            return outlist;
        }

        /// <summary>
        /// Turns yyyyMMdd into yyyy/MM/dd using the invariant culture; null or empty gives "". Text
        /// of any other shape throws FormatException from ParseExact.
        /// </summary>
        private string FormatDateTime(string dateTimeStr)
        {
            if (string.IsNullOrEmpty(dateTimeStr))
                return "";
            return DateTime.ParseExact(dateTimeStr, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd");
        }

        /// <summary>
        /// Same as above, but the caller supplies the input pattern; the output is still date-only
        /// yyyy/MM/dd.
        /// </summary>
        private string FormatDateTime(string dateTimeStr, string formatStyle)
        {
            if (string.IsNullOrEmpty(dateTimeStr))
                return "";
            return DateTime.ParseExact(dateTimeStr, formatStyle, CultureInfo.InvariantCulture).ToString("yyyy/MM/dd");
        }

        /// <summary>
        /// Trims the input and reads it as HHmm, so "0930" becomes "09:30". Null or empty gives "",
        /// and text that does not parse comes back unchanged and untrimmed instead of throwing.
        /// </summary>
        private string FormatCutoffTime(string timeStr)
        {
            if (string.IsNullOrEmpty(timeStr))
                return "";
            try
            {
                return DateTime.ParseExact(timeStr.Trim(), "HHmm", CultureInfo.InvariantCulture).ToString("HH:mm");
            }
            catch (Exception)
            {
                return timeStr;
            }

        }

        /// <summary>
        /// The first three branches need both the event code and the exec instruction to be
        /// non-empty. Event "h" with any instruction other than "36" is Withdrawn, event "h" with
        /// "36" is Cancelled, and any other event with "36" is Complete.
        /// </summary>
        private InquiryOrderAction GetStatus(string ordtype, string execinst, string typeofEvent)
        {
            InquiryOrderAction status;
            if (!string.IsNullOrEmpty(typeofEvent) && typeofEvent.Equals("h") && !string.IsNullOrEmpty(execinst) && !execinst.Equals("36"))
            {
                status = InquiryOrderAction.Withdrawn;
                return status;

            }
            else if (!string.IsNullOrEmpty(typeofEvent) && typeofEvent.Equals("h") && !string.IsNullOrEmpty(execinst) && execinst.Equals("36"))
            {
                status = InquiryOrderAction.Cancelled;
                return status;
            }
            else if (!string.IsNullOrEmpty(typeofEvent) && !typeofEvent.Equals("h") && !string.IsNullOrEmpty(execinst) && execinst.Equals("36"))
            {
                status = InquiryOrderAction.Complete;
                return status;
            }
            else
            {
                // Reached when the event code is empty, when it is "h" with an empty instruction,
                // or when it is another code with an instruction other than "36". A null
                // instruction falls to the default case, Close.
                switch (execinst)
                {
                    case "44":
                        status = InquiryOrderAction.Complete;
                        // Instruction "44" means Complete unless the order type is "L", which
                        // makes it Submit.
                        if (ordtype == "L")
                        {
                            status = InquiryOrderAction.Submit;
                        }
                        break;
                    case "45":
                        status = InquiryOrderAction.Complete;
                        break;
                    case "46":
                        status = InquiryOrderAction.Exercised;
                        break;
                    case "47":
                        status = InquiryOrderAction.Expiry;
                        break;
                    default:
                        status = InquiryOrderAction.Close;
                        break;
                }
                return status;
            }
        }

        private string TranslatePremiumtype(string origin)
        {
            // "0" maps to Percent, "1" to Pips and "2" to Cash; null, empty or any other code
            // gives "".
            if (string.IsNullOrEmpty(origin))
                return "";
            string premiumtype = "";
            switch (origin)
            {
                case "0":
                    premiumtype = "Percent";
                    break;
                case "1":
                    premiumtype = "Pips";
                    break;
                case "2":
                    premiumtype = "Cash";
                    break;
                default:
                    premiumtype = "";
                    break;
            }
            return premiumtype;
        }

        /// <summary>
        /// 根据ID查询单条FXoption记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DalretorDealFxoption SelectFXOptionByID(string id)
        {
            // Returns the first row whose Execid equals id, or null when nothing matches or the
            // header check fails.
            DalretorDealFxoption objDealFxoption = null;
            Condition Condition = new Condition();
            Condition.TableName = "DalretorDealFxoption";
            Condition.AndCondition("Execid", id, ConditionOperator.Equal);
            AtsMsg<List<DalretorDealFxoption>> returnMsg = this.IDalretorDealFxoptionDALServer.Select(Condition);
            if (Brivalin.Common.WebServicesHelper.CheckResult(returnMsg.Header, true))
            {
                List<DalretorDealFxoption> objList = returnMsg.Body;
                if (objList != null && objList.Count > 0)
                    objDealFxoption = objList[0];
            }
            return objDealFxoption;
        }

        /// <summary>
        /// 根据ID查询FXOption的LEGS
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<DalretorDealFxoptionLegs> SelectFXOptionLegs(string id)
        {
            // Option legs are matched on Masterexecid. The result is null when the check fails;
            // otherwise it is the body exactly as returned, which may itself be null or empty.
            List<DalretorDealFxoptionLegs> objList = null;
            Condition Condition = new Condition();
            Condition.TableName = "DalretorDealFxoptionLegs";
            Condition.AndCondition("Masterexecid", id, ConditionOperator.Equal);
            AtsMsg<List<DalretorDealFxoptionLegs>> returnMsg = this.IDalretorDealFxoptionLegsDALServer.Select(Condition);
            if (Brivalin.Common.WebServicesHelper.CheckResult(returnMsg.Header, true))
            {
                objList = returnMsg.Body;
            }
            return objList;
        }

        /// <summary>
        /// 根据类型名获取Type，本函数针对C#
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public Type GetTypeByString(string type)
        {
            // The name is lowercased only to match the keywords. The default case passes the
            // original string with throwOnError and ignoreCase set, so an unknown name throws
            // TypeLoadException instead of returning null, and a null name throws on ToLower.
            switch (type.ToLower())
            {
                case "bool":
                    return Type.GetType("System.Boolean", true, true);
                case "byte":
                    return Type.GetType("System.Byte", true, true);
                case "sbyte":
                    return Type.GetType("System.SByte", true, true);
                case "char":
                    return Type.GetType("System.Char", true, true);
                case "decimal":
                    return Type.GetType("System.Decimal", true, true);
                case "double":
                    return Type.GetType("System.Double", true, true);
                case "float":
                    return Type.GetType("System.Single", true, true);
                case "int":
                    return Type.GetType("System.Int32", true, true);
                case "uint":
                    return Type.GetType("System.UInt32", true, true);
                case "long":
                    return Type.GetType("System.Int64", true, true);
                case "ulong":
                    return Type.GetType("System.UInt64", true, true);
                case "object":
                    return Type.GetType("System.Object", true, true);
                case "short":
                    return Type.GetType("System.Int16", true, true);
                case "ushort":
                    return Type.GetType("System.UInt16", true, true);
                case "string":
                    return Type.GetType("System.String", true, true);
                // Both "date" and "datetime" resolve to DateTime.
                case "date":
                case "datetime":
                    return Type.GetType("System.DateTime", true, true);
                case "guid":
                    return Type.GetType("System.Guid", true, true);
                default:
                    return Type.GetType(type, true, true);
            }
        }

        /// <summary>
        /// 获取所有的客户的Name
        /// </summary>
        /// <returns></returns>
        public string[] RetrieveClients()
        {
            // Loads every user and keeps the short names of those whose group short name is
            // exactly "Client" (case-sensitive), in the order the server returns them.
            ATSFeedMessage feedMessage = Brivalin.Quariro.Utilities.Administrator.ATSUser.ATSUserServer.Select();
            IList<Ats.Model.ATSUser> result = DSKHelper.ATSFeedMessageToObject<Ats.Model.ATSUser>(feedMessage);

            IList<string> names = new List<string>();
            for (int i = 0; i < result.Count; i++)
            {
                if ("Client".Equals(result[i].AtsgroupShortname))
                {
                    names.Add(result[i].Shortname);
                }
            }

            return names.ToArray();
        }

        /// <summary>
        /// 获取所有银行币对名称列表提供给枚举
        /// </summary>
        /// <returns></returns>
        public string[] RetrievePairs()
        {
            // The names the deals carry (SYMBOL, "USD/CNY"), which the pair filter matches; the pair
            // server's short names ("USDCNY") match no deal.
            Condition condition = new Condition();
            // The condition names only the table and has no criteria, so every deal-log row is
            // read just to collect symbols.
            condition.TableName = "FXDealLog";
            AtsMsg<List<FXDealLog>> returnMsg = IFXDealLogDALService.Select(condition);
            if (!Brivalin.Common.WebServicesHelper.CheckResult(returnMsg.Header, false) || returnMsg.Body == null)
                return new string[0];
            // Drops null and empty symbols, removes duplicates and sorts with the default string
            // comparer. A failed check or null body gives an empty array, never null.
            return returnMsg.Body.Select(d => d.SYMBOL).Where(s => !string.IsNullOrEmpty(s)).Distinct().OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// 根据ID查询单条Swapdeals记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DalretorDealSwapdeals SelectSwapdealsByID(string id)
        {
            // Returns the first swap row whose Execid equals id, or null when nothing matches or
            // the header check fails.
            DalretorDealSwapdeals data = null;
            Condition Condition = new Condition();
            Condition.TableName = "DalretorDealSwapdeals";
            Condition.AndCondition("Execid", id, ConditionOperator.Equal);
            AtsMsg<List<DalretorDealSwapdeals>> returnMsg = this.IDalretorDealSwapdealsDALServer.Select(Condition);
            if (Brivalin.Common.WebServicesHelper.CheckResult(returnMsg.Header, true))
            {
                List<DalretorDealSwapdeals> objList = returnMsg.Body;
                if (objList != null && objList.Count > 0)
                    data = objList[0];
            }
            return data;
        }

        /// <summary>
        /// 根据ID查询Swapdeals的LEGS
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<DalretorDealSwapdealsLegs> SelectSwapdealsLegs(string id)
        {
            List<DalretorDealSwapdealsLegs> objList = null;
            Condition Condition = new Condition();
            Condition.TableName = "DalretorDealSwapdealsLegs";
            // Swap legs are matched on Execid, whereas option legs are matched on Masterexecid.
            Condition.AndCondition("Execid", id, ConditionOperator.Equal);
            AtsMsg<List<DalretorDealSwapdealsLegs>> returnMsg = this.IDalretorDealSwapdealsLegsDALServer.Select(Condition);
            if (Brivalin.Common.WebServicesHelper.CheckResult(returnMsg.Header, true))
            {
                objList = returnMsg.Body;
            }
            return objList;
        }

        /// <summary>
        /// 把DalretorFXDeal对象转化为IInquiryOrder对象
        /// </summary>
        /// <param name="FXDeal"></param>
        /// <returns></returns>
        public IInquiryOrder changeToIInquiryOrder(Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model.DalreTorFXDeal FXDeal)
        {
            // A null deal gives null. Otherwise the result is an FXOptionOrder holding exactly one
            // side and one leg, built only from the display row with no further lookups.
            IInquiryOrder inquiryOrder = null;
            if (FXDeal != null)
            {
                // an option deal (the lifecycle tickets and maker panels read it as the original
                // order): the common fields as the FX converters copy them, the option's terms into its side
                Brivalin.DalreTor.Plugin.Trading.FXOption.Model.FXOptionOrder order = new Brivalin.DalreTor.Plugin.Trading.FXOption.Model.FXOptionOrder();
                Brivalin.DalreTor.Plugin.Trading.FXOption.Model.NoSideOption side = new Brivalin.DalreTor.Plugin.Trading.FXOption.Model.NoSideOption();
                order.NoSides = new List<Brivalin.DalreTor.Plugin.Trading.FXOption.Model.NoSideOption>();
                order.NoSides.Add(side);
                order.Gid = FXDeal.ExecID;
                order.MDGroup = FXDeal.MDGroup;
                order.SecurityType = FXDeal.SecurityType;
                order.Action = FXDeal.Action;
                order.ExecInst = FXDeal.ExecInst;
                order.TakerAccount = FXDeal.TakerAccount;
                order.TakerID = FXDeal.TakerID;
                order.TakerGroup = FXDeal.TakerGroup;
                order.MakerAccount = FXDeal.MakerAccount;
                order.MakerID = FXDeal.MakerID;
                order.MakerGroup = FXDeal.MakerGroup;
                order.ProxyID = FXDeal.ProxyID;
                order.Location = FXDeal.Location;
                order.Symbol = FXDeal.Symbol;
                order.OrdType = FXDeal.OrdType;
                // Turns display dates back into yyyyMMdd by removing the slashes; a null value
                // becomes "".
                order.TradeDate = (FXDeal.TradeDate ?? "").Replace("/", "");
                order.TradeTime = FXDeal.TradeTime;
                // A trade time of "09:30:15" loses its colons to give "093015" and is right-padded
                // to nine digits, "093015000", then appended to the date digits. A time already
                // nine or more characters long is not padded.
                order.TransactTime = order.TradeDate + (FXDeal.TradeTime ?? "").Replace(":", "").PadRight(9, '0');
                order.ExecRefID = FXDeal.ExecRefID;
                order.FatherExecId = FXDeal.FatherExecId;
                order.TypeOfEvent = FXDeal.TypeOfEvent;
                order.Comments = FXDeal.Comments;
                order.IsFromDealLog = FXDeal.IsFromDealLog;
                // A null LastPx becomes 0, so Price is then "0".
                order.Price = toDecimal(FXDeal.LastPx).ToString();
                side.Side = FXDeal.Side;
                side.Dps = FXDeal.Dps;
                side.AmountDps = FXDeal.AmountDps;
                side.Currency = FXDeal.Currency;
                side.Currency2 = FXDeal.Currency2;
                // the deal currency (the one LastQty is in) is the option's notional and premium currency
                side.LastQtyCurrency = FXDeal.Currency;
                side.StrikeCurrency = FXDeal.Currency;
                side.OrderQty = FXDeal.LastQty;
                side.OrderQty2 = FXDeal.CalculatedCcyLastQty;
                side.RemainLastQty = FXDeal.REMAININGLASTQTY;
                side.RemainCalLastQty = FXDeal.REMAININGCALLASTQTY;
                // Reverses FxToFXDeal's wording: "Put" becomes "P" and "Call" becomes "C"; any
                // other value passes through unchanged.
                side.PutOrCall = "Put".Equals(FXDeal.PUTORCALL) ? "P" : "Call".Equals(FXDeal.PUTORCALL) ? "C" : FXDeal.PUTORCALL;
                side.StrikePrice = FXDeal.STRIKEPRICE;
                side.StrikeValue = FXDeal.STRIKEVALUE;
                side.Volatility = FXDeal.VOLATILITY;
                // the deal log keeps no Greeks: the order carries them as 0 (the maker panels parse them as numbers)
                side.delta = side.gamma = side.theta = side.vega = side.rhod = side.rhof = "0";
                // The option's own spot rate is used when it is non-zero; a zero falls back to the
                // deal's spot rate.
                side.LastSpotRate = FXDeal.OPTLASTSPOTRATE != 0 ? FXDeal.OPTLASTSPOTRATE : FXDeal.LastSpotRate;
                side.SpotDate = (FXDeal.SpotDate ?? "").Replace("/", "");
                // the expiry (yyyyMMdd, as the option terms read it)
                side.MaturityMonthYear = (string.IsNullOrEmpty(FXDeal.MATURITYDATE) ? FXDeal.MaturityMonthYear ?? "" : FXDeal.MATURITYDATE).Replace("/", "");
                // Uses DELIVERYDATE when it is set and otherwise the settlement date, again with
                // the slashes removed.
                side.DeliveryDate = (string.IsNullOrEmpty(FXDeal.DELIVERYDATE) ? FXDeal.SettlDate ?? "" : FXDeal.DELIVERYDATE).Replace("/", "");
                side.PremiumDate = (FXDeal.PREMIUMDATE ?? "").Replace("/", "");
                side.CutTime = FXDeal.CUTOFFTIME;
                side.Barrier = FXDeal.BARRIER;
                side.BarrierDown = FXDeal.BARRIERDOWN;
                side.SettlMethod = FXDeal.SETTLMETHOD;
                // Only the exact string "Y" counts as true.
                side.IsDeltaHedge = toBool(FXDeal.ISDELTAHEDGE);
                side.Pl = FXDeal.PL;
                // the deal as its one leg, as the maker's vanilla panel makes one from a side (the bank sells
                // what the client buys); the advance-stop ticket and its maker grid work on the legs
                Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Legs leg = new Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Legs();
                leg.LegNum = "1";
                // Side 1 gives a Sell leg; any other side, such as 2 from an "A" deal, gives Buy.
                leg.Direction = side.Side == 1 ? "Sell" : "Buy";
                leg.CallPutCcy = side.Currency;
                leg.CallPut = side.PutOrCall == "P" ? "Put" : "Call";
                leg.OptionType = order.OrdType;
                // the amount the deal still holds, which the change-date and advance-stop tickets price
                leg.Notionals = side.RemainLastQty;
                leg.RemainLastQty = side.RemainLastQty;
                leg.RemainCalLastQty = side.RemainCalLastQty;
                // Formats with four decimals in the current culture, e.g. 6.5 gives "6.5000", and
                // large strikes get group separators.
                leg.Strike = side.StrikePrice.ToString("N4");
                leg.StrikeValue = side.StrikeValue;
                leg.price = order.Price;
                // the premium as the bank's cash: received on a sold leg, paid on a bought one; the part of it
                // that belongs to the amount that remains, as the notional is
                decimal premium = side.OrderQty == 0 ? side.StrikeValue : Math.Round(side.StrikeValue * side.RemainLastQty / side.OrderQty, 2, MidpointRounding.AwayFromZero);
                // A Sell leg keeps the premium positive and a Buy leg negates it, so the example
                // above becomes -400 on a Buy; the value is then cast to double.
                leg.premium = (double)(leg.Direction == "Buy" ? -premium : premium);
                leg.TradeDate = order.TradeDate;
                leg.ExpireDate = side.MaturityMonthYear;
                leg.DeliveryDate = side.DeliveryDate;
                leg.spot = (double)side.LastSpotRate;
                leg.Vol = (double)side.Volatility;
                order.Legss = new List<Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Legs> { leg };
                inquiryOrder = order;
            }
            return inquiryOrder;
        }

        /// <summary>
        /// Any conversion failure is swallowed and gives 0.0.
        /// </summary>
        private double toDouble(object obj)
        {
            double d = 0.0;
            try
            {
                d = Convert.ToDouble(obj);
            }
            catch
            {

            }
            return d;
        }

        /// <summary>
        /// Null gives 0.
        /// </summary>
        private decimal toDecimal(Nullable<decimal> d)
        {
            return d.HasValue ? d.Value : Decimal.Zero;
        }

        private bool toBool(string s)
        {
            return "Y".Equals(s) ? true : false;
        }

        /// <summary>
        /// Null or empty gives 0; non-numeric text throws FormatException from int.Parse.
        /// </summary>
        private int toInt(string d)
        {
            return string.IsNullOrEmpty(d) ? 0 : int.Parse(d);
        }

        /// <summary>
        /// 将yyyy/MM/dd或yyyy-MM-dd的时间转为yyyyMMdd
        /// </summary>
        /// <param name="dateStr"></param>
        /// <returns></returns>
        private string covertDateTime(string dateStr)
        {
            // Null or empty comes back as is. Otherwise the text is read with Convert.ToDateTime
            // in the current culture; if that fails, "/" and "-" are simply stripped, e.g. "2x/3"
            // becomes "2x3".
            if (string.IsNullOrEmpty(dateStr))
                return dateStr;
            try
            {
                return Convert.ToDateTime(dateStr).ToString("yyyyMMdd");
            }
            catch (Exception)
            {
                return dateStr.Replace("/", "").Replace("-", "");
            }
        }

        /// <summary>
        /// Null or unparseable input gives 0, because TryParse sets the output to zero on failure.
        /// </summary>
        private decimal toDec(object o)
        {
            decimal r;
            decimal.TryParse(o == null ? "" : o.ToString(), out r);
            return r;
        }

        /// <summary>
        /// Null or unparseable input gives 0, for the same reason.
        /// </summary>
        private int toInt(object o)
        {
            int r = 0;
            int.TryParse(o == null ? "" : o.ToString(), out r);
            return r;
        }

    }
}
