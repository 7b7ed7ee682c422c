/*
 * Supports the stop-loss views with static helpers. Two predicates report whether any flag on a
 * DealLimitStatus or DetailStatus is set, and two factories build those status objects with ids
 * and the current local time. Two mappers copy Stoplosslimit and Stoplosslimitdetail into their Ex
 * counterparts property by property. A status built by a factory has every flag false, so its
 * check method returns false until a caller sets a flag. No method null-checks its argument, so
 * null input throws a NullReferenceException.
 */
using System;
using Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Model;
using Brivalin.DalreTor.Plugin.Trading.stoplosslimit.Model;
using Ats.Model.DalreTor;

namespace Brivalin.DalreTor.Plugin.Trading.StoplossLimit.Utils
{
    /// <summary>
    /// The class holds only static methods and no state, so calls need no instance and share
    /// nothing between them.
    /// </summary>
    public class ObjectConvert
    {
        /// <summary>
        /// 检查要展示的列头是否为空，为空的话表头不展示。为空检查
        /// </summary>
        /// <param name="limitStatus"></param>
        /// <returns></returns>
        public static bool checkLimitStatus(DealLimitStatus limitStatus)
        {
            // The method returns true at the first flag that is set, and the five tests cover
            // every bool on DealLimitStatus. Their order changes only how many flags are read, not
            // the result; for example, a status with only WeekPLStatus set returns true at the
            // fourth test.
            if (limitStatus.DailyPLStatus)
            {
                return true;
            }
            if (limitStatus.LimitPercentStatus)
            {
                return true;
            }
            if (limitStatus.MonthPLStatus)
            {
                return true;
            }
            if (limitStatus.WeekPLStatus)
            {
                return true;
            }
            if (limitStatus.YearPLStatus)
            {
                return true;
            }
            // Reached only when all five flags are false, as on a fresh object from
            // createDealLimitStatus.
            return false;
        }

        /// <summary>
        /// 检查要展示的列头是否为空，为空的话表头不展示。为空检查
        /// </summary>
        /// <param name="detailStatus"></param>
        /// <returns></returns>
        public static bool checkDetailStatus(DetailStatus detailStatus)
        {
            // Applies the same OR over all twelve bools of DetailStatus, and PL_Currency counts as
            // a flag like the others. A bool added to DetailStatus is ignored here until a test
            // for it is added.
            if (detailStatus.Ask1Status)
            {
                return true;
            }
            if (detailStatus.Ask2Status)
            {
                return true;
            }
            if (detailStatus.Bid1Status)
            {
                return true;
            }
            if (detailStatus.Bid2Status)
            {
                return true;
            }
            if (detailStatus.BreakEvenRateStatus)
            {
                return true;
            }
            if (detailStatus.MktPriceStatus)
            {
                return true;
            }
            if (detailStatus.NetPosition1Status)
            {
                return true;
            }
            if (detailStatus.NetPosition2Status)
            {
                return true;
            }
            if (detailStatus.PL_Currency)
            {
                return true;
            }
            if (detailStatus.PLStatus)
            {
                return true;
            }
            if (detailStatus.RealizedPLStatus)
            {
                return true;
            }
            if (detailStatus.UnRealizedPLStatus)
            {
                return true;
            }
            // Reached only when every one of the twelve flags is false.
            return false;
        }


        /// <summary>
        /// stoplosslimit列的状态是否显示
        /// </summary>
        /// <param name="limitId"></param>
        /// <returns></returns>
        public static DealLimitStatus createDealLimitStatus(decimal limitId)
        {
            // Only RefreshDate and LimitId are set; the five flags keep the bool default of false,
            // so checkLimitStatus returns false for this object. RefreshDate comes from
            // DateTime.Now, which is local time, not UTC.
            DealLimitStatus status = new DealLimitStatus
            {
                RefreshDate = DateTime.Now,
                LimitId = limitId,

            };
            return status;
        }

        /// <summary>
        /// StoplosslimitDetail 列的状态是否显示
        /// </summary>
        /// <param name="detailId"></param>
        /// <param name="limitId"></param>
        /// <returns></returns>
        public static DetailStatus createDetailStatus(decimal detailId, decimal limitId)
        {
            // Sets both ids and the local time, and all twelve flags start false. The parameters
            // take detailId first and limitId second, the reverse of the LimitId-then-DetailId
            // order of the properties, so callers must pass them in parameter order.
            DetailStatus status = new DetailStatus
            {
                RefreshDate = DateTime.Now,
                DetailId = detailId,
                LimitId = limitId

            };
            return status;
        }

        /// <summary>
        /// 转换Stoplosslimitdetail 为 StoplosslimitDetailEx
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        public static StoplosslimitDetailEx stoplosslimitDetailToEx(Stoplosslimitdetail detail)
        {
            // Copies eighteen named properties one to one with no conversion or rounding. Any
            // property of StoplosslimitDetailEx not listed here keeps its default value, so a
            // field added to both types must also be added here.
            StoplosslimitDetailEx stoplosslimitEx = new StoplosslimitDetailEx
            {
                Avgrate = detail.Avgrate,
                Breakevenrate = detail.Breakevenrate,
                Buyamount1 = detail.Buyamount1,
                Buyamount2 = detail.Buyamount2,
                Buyavgrate = detail.Buyavgrate,
                Id = detail.Id,
                Instrument = detail.Instrument,
                Lastsettlprice = detail.Lastsettlprice,
                Limitccypl = detail.Limitccypl,
                Location = detail.Location,
                Pair = detail.Pair,
                Pl = detail.Pl,
                Realizedpl = detail.Realizedpl,
                Sellamount1 = detail.Sellamount1,
                Sellamount2 = detail.Sellamount2,
                Sellavgrate = detail.Sellavgrate,
                StoplosslimitId = detail.StoplosslimitId,
                Unrealizedpl = detail.Unrealizedpl,

            };
            // Each call returns a new object; nothing is cached or reused.
            return stoplosslimitEx;
        }

        /// <summary>
        /// 转换Stoplosslimit 为 StoplosslimitEx
        /// </summary>
        /// <param name="stoplosslimit"></param>
        /// <returns></returns>
        public static StoplosslimitEx stoplosslimitToEx(Stoplosslimit stoplosslimit) {

            // Previouspl is the only value changed during the copy. Math.Round(x, 2) keeps two
            // decimal places and by default rounds a tie to the even digit, so a decimal 2.125
            // becomes 2.12 and 2.135 becomes 2.14. The other P&L fields, such as Weeklypl,
            // Monthlypl and Yearlypl, are copied without rounding, and properties of
            // StoplosslimitEx not named here keep their defaults.
            StoplosslimitEx stoplosslimitEx = new StoplosslimitEx
            {

                Addonnonet = stoplosslimit.Addonnonet,
                Addonsum = stoplosslimit.Addonsum,
                AddonsumWonet = stoplosslimit.AddonsumWonet,
                Allocatedamount = stoplosslimit.Allocatedamount,
                Allocationdate = stoplosslimit.Allocationdate,
                Annotation = stoplosslimit.Annotation,
                AtsuseridApproval = stoplosslimit.AtsuseridApproval,
                AtsuseridLock = stoplosslimit.AtsuseridLock,
                AtsuserShortnameCoverage = stoplosslimit.AtsuserShortnameCoverage,
                AuditAction = stoplosslimit.AuditAction,
                AuditAuthorized = stoplosslimit.AuditAuthorized,
                AuditCurrent = stoplosslimit.AuditCurrent,
                AuditDatetime = stoplosslimit.AuditDatetime,
                AuditEntitystate = stoplosslimit.AuditEntitystate,
                AuditId = stoplosslimit.AuditId,
                AuditIshistory = stoplosslimit.AuditIshistory,
                AuditPendingaction = stoplosslimit.AuditPendingaction,
                AuditPendingstate = stoplosslimit.AuditPendingstate,
                AuditTable = stoplosslimit.AuditTable,
                AuditUser = stoplosslimit.AuditUser,
                AuditVersion = stoplosslimit.AuditVersion,
                Batchonly = stoplosslimit.Batchonly,
                Begindate = stoplosslimit.Begindate,
                Cnasum = stoplosslimit.Cnasum,
                Collateralamount = stoplosslimit.Collateralamount,
                CountryShortnameCoverage = stoplosslimit.CountryShortnameCoverage,
                CreditlimitcoverageShortname = stoplosslimit.CreditlimitcoverageShortname,
                Creditmethod = stoplosslimit.Creditmethod,
                CurrencyShortname = stoplosslimit.CurrencyShortname,
                CurrencyShortnameCoverage = stoplosslimit.CurrencyShortnameCoverage,
                CustomerShortnameCoverage = stoplosslimit.CustomerShortnameCoverage,
                Enddate = stoplosslimit.Enddate,
                Enforced = stoplosslimit.Enforced,
                FolderShortnameCoverage = stoplosslimit.FolderShortnameCoverage,
                Fullmaturity = stoplosslimit.Fullmaturity,
                HoldLimit = stoplosslimit.HoldLimit,
                Id = stoplosslimit.Id,
                IndustryShortnameCoverage = stoplosslimit.IndustryShortnameCoverage,
                IsFinite = stoplosslimit.IsFinite,
                IsNetting = stoplosslimit.IsNetting,
                IsSingleMode = stoplosslimit.IsSingleMode,
                IsSpecialattention = stoplosslimit.IsSpecialattention,
                IsUsecollateral = stoplosslimit.IsUsecollateral,
                Limitkind = stoplosslimit.Limitkind,
                Limitype = stoplosslimit.Limitype,
                Location = stoplosslimit.Location,
                Locked = stoplosslimit.Locked,
                Locktime = stoplosslimit.Locktime,
                Monthlypl = stoplosslimit.Monthlypl,
                NettingFactor = stoplosslimit.NettingFactor,
                Note = stoplosslimit.Note,
                Npvnonet = stoplosslimit.Npvnonet,
                Npvsum = stoplosslimit.Npvsum,
                NpvsumWonet = stoplosslimit.NpvsumWonet,
                Oca = stoplosslimit.Oca,
                Overdraftmode = stoplosslimit.Overdraftmode,
                Possum = stoplosslimit.Possum,
                Previouspl = Math.Round(stoplosslimit.Previouspl,2),
                RatingagencyShortname = stoplosslimit.RatingagencyShortname,
                RatingShortnameCoverage = stoplosslimit.RatingShortnameCoverage,
                RefmodeAtsuser = stoplosslimit.RefmodeAtsuser,
                RefmodeCountry = stoplosslimit.RefmodeCountry,
                RefmodeCurrency = stoplosslimit.RefmodeCurrency,
                RefmodeCustomer = stoplosslimit.RefmodeCustomer,
                RefmodeFolder = stoplosslimit.RefmodeFolder,
                RefmodeIndustry = stoplosslimit.RefmodeIndustry,
                RejectDeal = stoplosslimit.RejectDeal,
                Sovereignkind = stoplosslimit.Sovereignkind,
                Status = stoplosslimit.Status,
                TimebandShortname = stoplosslimit.TimebandShortname,
                Usedamount = stoplosslimit.Usedamount,
                UsedamountWonet = stoplosslimit.UsedamountWonet,
                Validationrequestdate = stoplosslimit.Validationrequestdate,
                ValidationrequestinguserSn = stoplosslimit.ValidationrequestinguserSn,
                Weeklypl = stoplosslimit.Weeklypl,
                Yearlypl = stoplosslimit.Yearlypl,

            };
            // The result is a new StoplosslimitEx on each call, separate from the source
            // Stoplosslimit instance.
            return stoplosslimitEx;
        }
    }
}
