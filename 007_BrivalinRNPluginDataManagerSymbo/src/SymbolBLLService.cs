/*
 * Gives callers plain results from eight data-access services, grouped by table: symbols, target
 * destinations, and the venues, accounts, algorithms, time-in-force values and symbol mappings
 * kept per destination, plus a key-value lookup. Callers get a bool, count, row or list instead of
 * an AtsMsg envelope. Each service is injected through a public property, and only that table's
 * methods read it. Most methods build a Condition with the table name and key columns, pass it to
 * the DAL, and use the reply only when WebServicesHelper.CheckResult passes on its Header. Every
 * method catches its exceptions, so failures come back as false, 0, null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.RN;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.RN;

namespace Brivalin.RN.Plugin.DataManager.Symbol
{
    /// <summary>
    /// Has no state besides the DAL references set through its properties. A table's methods work
    /// only after that table's property has been assigned. If it is still null, the call throws a
    /// NullReferenceException inside the method's try block, and the method returns its failure
    /// value.
    /// </summary>
    public class SymbolBLLService : BaseBLLService, ISymbolBLLService
    {
        #region RonaKeyvalue 服务接口

        /// <summary>
        /// SelectRonaKeyvalue, at the end of the class, is the only method that reads this field.
        /// It is assigned only through the property setter below.
        /// </summary>
        private IRonaKeyvalueDALServer iRonaKeyvalueDALServer;
        /// <summary>
        /// Pass-through property that serves as the injection point; the getter returns whatever
        /// was last set, or null if nothing has been set yet.
        /// </summary>
        public IRonaKeyvalueDALServer IRonaKeyvalueDALServer
        {
            get { return iRonaKeyvalueDALServer; }
            set { iRonaKeyvalueDALServer = value; }
        }

        #endregion
        #region RonaSymbol 服务接口

        /// <summary>
        /// Every RonaSymbol method reads this field when it runs, so a new value set through the
        /// property applies to the next call.
        /// </summary>
        private IRonaSymbolDALServer ironaSymbolDALServer;
        public IRonaSymbolDALServer IRonaSymbolDALServer 
        {
            get { return ironaSymbolDALServer; }
            set { ironaSymbolDALServer = value; }
        }

        /// <summary>
        /// Returns true only when the DAL insert replies and CheckResult passes on its header; the
        /// Body of the reply is not looked at.
        /// </summary>
        public bool Insert_RonaSymbol(RonaSymbol po)
        {
            bool success = false;
            try
            {
                // The object goes to the DAL whole. Nothing here checks ShortName for null or for
                // an existing row, so whether a duplicate is accepted depends on the data layer.
                AtsMsg<RonaSymbol> aatsMsg = this.ironaSymbolDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                // Logs the whole exception object; the count, page and lookup methods below log
                // only ex.Message.
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Deletes by ShortName alone, so every RonaSymbol row with that name falls under the
        /// condition, not only one of them.
        /// </summary>
        public bool Delete_RonaSymbol(RonaSymbol po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaSymbol";
                // A null po throws here, inside the try, and the method returns false. A null
                // ShortName is passed to AndCondition unchanged.
                condition.AndCondition("ShortName", po.ShortName);
                AtsMsg<RonaSymbol> aatsMsg = this.ironaSymbolDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// po supplies both the new values and the match key, because the condition reads ShortName
        /// from po itself.
        /// </summary>
        public bool Update_RonaSymbol(RonaSymbol po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaSymbol";
                // A rename does not reach the old row. If po.ShortName is changed from ABC to ABD,
                // the condition looks for ABD, so the row still named ABC is not matched.
                condition.AndCondition("ShortName", po.ShortName);
                AtsMsg<RonaSymbol> aatsMsg = this.ironaSymbolDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Reads the whole RonaSymbol table and never returns null. An empty list can mean no rows,
        /// a failed header or a caught exception, and the three cases look the same to the caller.
        /// </summary>
        public List<RonaSymbol> SelectRonaSymbol()
        {
            List<RonaSymbol> rtnEty = new List<RonaSymbol>();
            try
            {
                Condition condition = new Condition();
                // No column filter is added, so the condition names only the table and asks for
                // all of its rows.
                condition.TableName = "RonaSymbol";

                AtsMsg<List<RonaSymbol>> aatsMsg = this.ironaSymbolDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                // This catch writes ex.Message to the console instead of LogHelper, as the other
                // select-all methods in this class do.
                Console.WriteLine(ex.Message);
            }
            // If CheckResult passes but the Body is null, rtnEty would be null here; this guard
            // replaces it with an empty list so the result is never null.
            if (rtnEty == null)
            {
                rtnEty = new List<RonaSymbol>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Returns the count the DAL reports for the caller's condition. It returns 0 both when
        /// nothing matches and on any failure.
        /// </summary>
        public int SelectRonaSymbolCount(Condition co)
        {
            int counts = 0;
            try
            {
                // co is passed through as given. This method adds neither TableName nor filters,
                // so everything the query needs must come from the caller's Condition.
                AtsMsg<Dictionary<string, int>> aatsMsg = this.ironaSymbolDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    // The count is read from the Body under the key Counts. A missing key throws
                    // KeyNotFoundException and a null Body throws NullReferenceException; either
                    // is caught, and the method returns 0.
                    counts = aatsMsg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return counts;
        }

        /// <summary>
        /// Whatever paging the DAL applies is driven entirely by co, since this method adds nothing
        /// to it.
        /// </summary>
        public List<RonaSymbol> SelectRonaSymbolPage(Condition co)
        {
            List<RonaSymbol> rtnEty = new List<RonaSymbol>();
            try
            {
                AtsMsg<List<RonaSymbol>> aatsMsg = this.ironaSymbolDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // Same null-Body guard as the select-all method, so callers can loop over the result
            // without checking for null.
            if (rtnEty == null)
            {
                rtnEty = new List<RonaSymbol>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Looks up one symbol by ShortName. Returns null for a null or empty name, when nothing
        /// matches, or after a caught failure.
        /// </summary>
        public RonaSymbol SelectRonaSymbolByShortName(string shortName)
        {
            RonaSymbol rtnEty = null;
            // Starts as an empty list so the Count check below still works when the DAL call is
            // skipped.
            List<RonaSymbol> rtnEtyList = new List<RonaSymbol>();
            // A null or empty name skips the DAL entirely, so no condition is ever built on a
            // blank key.
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "RonaSymbol";
                    condition.AndCondition("ShortName", shortName);

                    AtsMsg<List<RonaSymbol>> aatsMsg = this.ironaSymbolDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                    {
                        rtnEtyList = aatsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // Handles both a null Body and an empty result. When several rows share the name, the
            // first in the DAL's order is returned.
            if (rtnEtyList != null && rtnEtyList.Count > 0)
            {
                rtnEty = rtnEtyList[0];
            }
            return rtnEty;
        }

        #endregion
        #region RonaTargetDestination 服务接口

        /// <summary>
        /// Read by every RonaTargetDestination method when it runs; a value set later through the
        /// property applies to the next call.
        /// </summary>
        private IRonaTargetDestinationDALServer ironaTargetDestinationDALServer;
        public IRonaTargetDestinationDALServer IRonaTargetDestinationDALServer
        {
            get { return ironaTargetDestinationDALServer; }
            set { ironaTargetDestinationDALServer = value; }
        }

        /// <summary>
        /// Same flow as Insert_RonaSymbol: returns true only after CheckResult passes on the header
        /// of the DAL's reply.
        /// </summary>
        public bool Insert_RonaTargetDestination(RonaTargetDestination po)
        {
            bool success = false;
            try
            {
                AtsMsg<RonaTargetDestination> aatsMsg = this.ironaTargetDestinationDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Keyed on ShortName alone, so every destination row with that name is covered. This
        /// method calls only the destination DAL, so venue, account, algorithm, time-in-force and
        /// symbol rows that carry the name as TargetdestShortName are left as they are.
        /// </summary>
        public bool Delete_RonaTargetDestination(RonaTargetDestination po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetDestination";
                condition.AndCondition("ShortName", po.ShortName);
                AtsMsg<RonaTargetDestination> aatsMsg = this.ironaTargetDestinationDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// ShortName is read from po for the match, so changing it on po points the update at rows
        /// with the new name, not the old one.
        /// </summary>
        public bool Update_RonaTargetDestination(RonaTargetDestination po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetDestination";
                condition.AndCondition("ShortName", po.ShortName);
                AtsMsg<RonaTargetDestination> aatsMsg = this.ironaTargetDestinationDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Returns every destination row, or an empty list. A failed call gives the same empty list
        /// as an empty table.
        /// </summary>
        public List<RonaTargetDestination> SelectRonaTargetDestination()
        {
            List<RonaTargetDestination> rtnEty = new List<RonaTargetDestination>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetDestination";

                AtsMsg<List<RonaTargetDestination>> aatsMsg = this.ironaTargetDestinationDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                // Writes to the console, not LogHelper, as the other select-all methods do.
                Console.WriteLine(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetDestination>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Returns 0 both for no matches and for any failure. The only value read from the reply is
        /// the Counts entry of the Body.
        /// </summary>
        public int SelectRonaTargetDestinationCount(Condition co)
        {
            int counts = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> aatsMsg = this.ironaTargetDestinationDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    // A missing Counts key or a null Body throws, the exception is caught below,
                    // and the method returns 0.
                    counts = aatsMsg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return counts;
        }

        /// <summary>
        /// The page query is driven entirely by co. A null Body after a passing header becomes an
        /// empty list.
        /// </summary>
        public List<RonaTargetDestination> SelectRonaTargetDestinationPage(Condition co)
        {
            List<RonaTargetDestination> rtnEty = new List<RonaTargetDestination>();
            try
            {
                AtsMsg<List<RonaTargetDestination>> aatsMsg = this.ironaTargetDestinationDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetDestination>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Returns one destination by ShortName. Returns null when the name is blank, when nothing
        /// matches, or when the call fails.
        /// </summary>
        public RonaTargetDestination SelectRonaTargetDestinationByShortName(string shortName)
        {
            RonaTargetDestination rtnEty = null;
            List<RonaTargetDestination> rtnEtyList = new List<RonaTargetDestination>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "RonaTargetDestination";
                    condition.AndCondition("ShortName", shortName);
                    AtsMsg<List<RonaTargetDestination>> aatsMsg = this.ironaTargetDestinationDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                    {
                        rtnEtyList = aatsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // Keeps the first matching row. Delete and update use ShortName as their only key, so
            // if several rows matched here, those calls would act on all of them.
            if (rtnEtyList != null && rtnEtyList.Count > 0)
            {
                rtnEty = rtnEtyList[0];
            }
            return rtnEty;
        }

        #endregion
        #region RonaTargetdestVenue 服务接口

        /// <summary>
        /// Read by all venue methods, including the two-key check and the lookup by destination.
        /// </summary>
        private IRonaTargetdestVenueDALServer ironaTargetdestVenueDALServer;
        public IRonaTargetdestVenueDALServer IRonaTargetdestVenueDALServer
        {
            get { return ironaTargetdestVenueDALServer; }
            set { ironaTargetdestVenueDALServer = value; }
        }

        /// <summary>
        /// Inserts the venue row as given. Nothing here checks whether the pair of ShortName and
        /// TargetdestShortName already exists; CheckRonaTargetdestVenue is the method in this class
        /// that tests for an existing pair.
        /// </summary>
        public bool Insert_RonaTargetdestVenue(RonaTargetdestVenue po)
        {
            bool success = false;
            try
            {
                AtsMsg<RonaTargetdestVenue> aatsMsg = this.ironaTargetdestVenueDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Venue rows are keyed by the pair of venue ShortName and TargetdestShortName. A po with
        /// V1 and D1 deletes V1 under D1 only, and V1 under D2 stays in place.
        /// </summary>
        public bool Delete_RonaTargetdestVenue(RonaTargetdestVenue po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestVenue";
                condition.AndCondition("ShortName", po.ShortName);
                // Without this second clause, the delete would remove the venue from every
                // destination that lists it.
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);
                AtsMsg<RonaTargetdestVenue> aatsMsg = this.ironaTargetdestVenueDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Matches on the same pair as the delete. Changing either ShortName or TargetdestShortName
        /// on po moves the match to the new pair.
        /// </summary>
        public bool Update_RonaTargetdestVenue(RonaTargetdestVenue po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestVenue";
                condition.AndCondition("ShortName", po.ShortName);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);

                AtsMsg<RonaTargetdestVenue> aatsMsg = this.ironaTargetdestVenueDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Returns every venue row for every destination, or an empty list after any failure.
        /// </summary>
        public List<RonaTargetdestVenue> SelectRonaTargetdestVenue()
        {
            List<RonaTargetdestVenue> rtnEty = new List<RonaTargetdestVenue>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestVenue";

                AtsMsg<List<RonaTargetdestVenue>> aatsMsg = this.ironaTargetdestVenueDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                // Console output, as in the other select-all methods.
                Console.WriteLine(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestVenue>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Venue count over the caller's Condition. Returns 0 on a missing Counts key, a null Body,
        /// a failed header or an exception.
        /// </summary>
        public int SelectRonaTargetdestVenueCount(Condition co)
        {
            int counts = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> aatsMsg = this.ironaTargetdestVenueDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    counts = aatsMsg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return counts;
        }

        /// <summary>
        /// Page of venue rows driven by co, never null.
        /// </summary>
        public List<RonaTargetdestVenue> SelectRonaTargetdestVenuePage(Condition co)
        {
            List<RonaTargetdestVenue> rtnEty = new List<RonaTargetdestVenue>();
            try
            {
                AtsMsg<List<RonaTargetdestVenue>> aatsMsg = this.ironaTargetdestVenueDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestVenue>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Looks up by venue ShortName without a destination. If V1 is listed under both D1 and D2,
        /// the one the DAL lists first is returned.
        /// </summary>
        public RonaTargetdestVenue SelectRonaTargetdestVenueByShortName(string shortName)
        {
            RonaTargetdestVenue rtnEty = null;
            List<RonaTargetdestVenue> rtnEtyList = new List<RonaTargetdestVenue>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "RonaTargetdestVenue";
                    condition.AndCondition("ShortName", shortName);
                    AtsMsg<List<RonaTargetdestVenue>> aatsMsg = this.ironaTargetdestVenueDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                    {
                        rtnEtyList = aatsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            if (rtnEtyList != null && rtnEtyList.Count > 0)
            {
                rtnEty = rtnEtyList[0];
            }
            return rtnEty;
        }

        /// <summary>
        /// Returns the row for one venue under one destination, or null. Both names must be
        /// non-empty; otherwise the DAL is skipped and null is returned.
        /// </summary>
        public RonaTargetdestVenue CheckRonaTargetdestVenue(string shortName,string destName)
        {
            RonaTargetdestVenue rtnEty = null;
            List<RonaTargetdestVenue> rtnEtyList = new List<RonaTargetdestVenue>();
            if (!string.IsNullOrEmpty(shortName) && !string.IsNullOrEmpty(destName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "RonaTargetdestVenue";
                    condition.AndCondition("ShortName", shortName);
                    // destName is matched against TargetdestShortName, giving the same column pair
                    // that the venue delete and update use.
                    condition.AndCondition("TargetdestShortName", destName);

                    AtsMsg<List<RonaTargetdestVenue>> aatsMsg = this.ironaTargetdestVenueDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                    {
                        rtnEtyList = aatsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // A non-null result means the pair exists. A caught failure also gives null, so null
            // on its own does not prove the pair is absent.
            if (rtnEtyList != null && rtnEtyList.Count > 0)
            {
                rtnEty = rtnEtyList[0];
            }
            return rtnEty;
        }

        /// <summary>
        /// Lists every venue under one destination. Unlike the lookups, targetDest is not checked
        /// for null or empty; it goes into the condition as given.
        /// </summary>
        public List<RonaTargetdestVenue> SelectRonaTargetdestVenueByTargetDest(string targetDest)
        {
            List<RonaTargetdestVenue> rtnEty = new List<RonaTargetdestVenue>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestVenue";
                condition.AndCondition("TargetdestShortName", targetDest);

                AtsMsg<List<RonaTargetdestVenue>> aatsMsg = this.ironaTargetdestVenueDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // Guards against a null Body, so the caller always gets a list.
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestVenue>();
            }
            return rtnEty;
        }

        #endregion
        #region RonaTargetdestAccout 服务接口

        /// <summary>
        /// Read by every account method in this region when it runs.
        /// </summary>
        private IRonaTargetdestAccoutDALServer ironaTargetdestAccoutDALServer;
        public IRonaTargetdestAccoutDALServer IRonaTargetdestAccoutDALServer
        {
            get { return ironaTargetdestAccoutDALServer; }
            set { ironaTargetdestAccoutDALServer = value; }
        }

        /// <summary>
        /// Inserts the account row as given. CheckRonaTargetdestAccout is the method that looks for
        /// an existing account and destination pair.
        /// </summary>
        public bool Insert_RonaTargetdestAccout(RonaTargetdestAccout po)
        {
            bool success = false;
            try
            {
                AtsMsg<RonaTargetdestAccout> aatsMsg = this.ironaTargetdestAccoutDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Account rows are keyed by Accout plus TargetdestShortName. A po with account A1 and
        /// destination D1 removes only A1 under D1.
        /// </summary>
        public bool Delete_RonaTargetdestAccout(RonaTargetdestAccout po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestAccout";
                condition.AndCondition("Accout", po.Accout);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);
                AtsMsg<RonaTargetdestAccout> aatsMsg = this.ironaTargetdestAccoutDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Uses the same two-column key as the delete. The Accout and TargetdestShortName values in
        /// po pick the row, so a changed Accout on po points the update at the new value.
        /// </summary>
        public bool Update_RonaTargetdestAccout(RonaTargetdestAccout po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestAccout";
                condition.AndCondition("Accout", po.Accout);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);

                AtsMsg<RonaTargetdestAccout> aatsMsg = this.ironaTargetdestAccoutDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Returns all account rows across all destinations, or an empty list after any failure.
        /// </summary>
        public List<RonaTargetdestAccout> SelectRonaTargetdestAccout()
        {
            List<RonaTargetdestAccout> rtnEty = new List<RonaTargetdestAccout>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestAccout";

                AtsMsg<List<RonaTargetdestAccout>> aatsMsg = this.ironaTargetdestAccoutDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestAccout>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Account count over the caller's Condition; returns 0 for no matches and for every
        /// failure alike.
        /// </summary>
        public int SelectRonaTargetdestAccoutCount(Condition co)
        {
            int counts = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> aatsMsg = this.ironaTargetdestAccoutDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    counts = aatsMsg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return counts;
        }

        /// <summary>
        /// Page of account rows driven by co; a null Body becomes an empty list.
        /// </summary>
        public List<RonaTargetdestAccout> SelectRonaTargetdestAccoutPage(Condition co)
        {
            List<RonaTargetdestAccout> rtnEty = new List<RonaTargetdestAccout>();
            try
            {
                AtsMsg<List<RonaTargetdestAccout>> aatsMsg = this.ironaTargetdestAccoutDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestAccout>();
            }
            return rtnEty;
        }

        /// <summary>
        /// The shortName argument is matched against the Accout column. The first matching row is
        /// returned, whichever destination it belongs to.
        /// </summary>
        public RonaTargetdestAccout SelectRonaTargetdestAccoutByShortName(string shortName)
        {
            RonaTargetdestAccout rtnEty = null;
            List<RonaTargetdestAccout> rtnEtyList = new List<RonaTargetdestAccout>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "RonaTargetdestAccout";
                    // The only filter is Accout, with no destination clause.
                    condition.AndCondition("Accout", shortName);
                    AtsMsg<List<RonaTargetdestAccout>> aatsMsg = this.ironaTargetdestAccoutDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                    {
                        rtnEtyList = aatsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            if (rtnEtyList != null && rtnEtyList.Count > 0)
            {
                rtnEty = rtnEtyList[0];
            }
            return rtnEty;
        }

        /// <summary>
        /// shortName is matched to Accout and destName to TargetdestShortName. Both must be
        /// non-empty, or null is returned without calling the DAL.
        /// </summary>
        public RonaTargetdestAccout CheckRonaTargetdestAccout(string shortName, string destName)
        {
            RonaTargetdestAccout rtnEty = null;
            List<RonaTargetdestAccout> rtnEtyList = new List<RonaTargetdestAccout>();
            if (!string.IsNullOrEmpty(shortName) && !string.IsNullOrEmpty(destName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "RonaTargetdestAccout";
                    condition.AndCondition("Accout", shortName);
                    condition.AndCondition("TargetdestShortName", destName);

                    AtsMsg<List<RonaTargetdestAccout>> aatsMsg = this.ironaTargetdestAccoutDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                    {
                        rtnEtyList = aatsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // A row here means the account is already linked to that destination. Null can also
            // come from a caught failure.
            if (rtnEtyList != null && rtnEtyList.Count > 0)
            {
                rtnEty = rtnEtyList[0];
            }
            return rtnEty;
        }

        /// <summary>
        /// Returns every account row for one destination. targetDest goes into the condition
        /// without a check, and failures give an empty list.
        /// </summary>
        public List<RonaTargetdestAccout> SelectRonaTargetdestAccoutByTargetDest(string targetDest)
        {
            List<RonaTargetdestAccout> rtnEty = new List<RonaTargetdestAccout>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestAccout";
                condition.AndCondition("TargetdestShortName", targetDest);

                AtsMsg<List<RonaTargetdestAccout>> aatsMsg = this.ironaTargetdestAccoutDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestAccout>();
            }
            return rtnEty;
        }

        #endregion
        #region RonaTargetdestAlgo 服务接口

        /// <summary>
        /// Read by every algorithm method in this region when it runs.
        /// </summary>
        private IRonaTargetdestAlgoDALServer ironaTargetdestAlgoDALServer;
        public IRonaTargetdestAlgoDALServer IRonaTargetdestAlgoDALServer
        {
            get { return ironaTargetdestAlgoDALServer; }
            set { ironaTargetdestAlgoDALServer = value; }
        }

        /// <summary>
        /// Inserts the algorithm row as given; its Body is not read, and only the header decides
        /// the result.
        /// </summary>
        public bool Insert_RonaTargetdestAlgo(RonaTargetdestAlgo po)
        {
            bool success = false;
            try
            {
                AtsMsg<RonaTargetdestAlgo> aatsMsg = this.ironaTargetdestAlgoDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Algorithm rows are keyed by Algorithms plus TargetdestShortName, so an algorithm shared
        /// by two destinations loses only the row for the destination named in po.
        /// </summary>
        public bool Delete_RonaTargetdestAlgo(RonaTargetdestAlgo po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestAlgo";
                condition.AndCondition("Algorithms", po.Algorithms);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);
                AtsMsg<RonaTargetdestAlgo> aatsMsg = this.ironaTargetdestAlgoDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Matches on the same two-column key as delete, so only this algorithm of this
        /// destination is updated.
        /// </summary>
        public bool Update_RonaTargetdestAlgo(RonaTargetdestAlgo po)
        {
            // Stays false unless CheckResult passes. A null po throws at po.Algorithms inside the
            // try and leads to false.
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestAlgo";
                condition.AndCondition("Algorithms", po.Algorithms);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);
                AtsMsg<RonaTargetdestAlgo> aatsMsg = this.ironaTargetdestAlgoDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Returns every algorithm row for every destination, or an empty list.
        /// </summary>
        public List<RonaTargetdestAlgo> SelectRonaTargetdestAlgo()
        {
            List<RonaTargetdestAlgo> rtnEty = new List<RonaTargetdestAlgo>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestAlgo";

                AtsMsg<List<RonaTargetdestAlgo>> aatsMsg = this.ironaTargetdestAlgoDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestAlgo>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Algorithm count over the caller's Condition, with 0 on any failure.
        /// </summary>
        public int SelectRonaTargetdestAlgoCount(Condition co)
        {
            int counts = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> aatsMsg = this.ironaTargetdestAlgoDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    counts = aatsMsg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return counts;
        }

        /// <summary>
        /// Page of algorithm rows driven by co; never null.
        /// </summary>
        public List<RonaTargetdestAlgo> SelectRonaTargetdestAlgoPage(Condition co)
        {
            List<RonaTargetdestAlgo> rtnEty = new List<RonaTargetdestAlgo>();
            try
            {
                AtsMsg<List<RonaTargetdestAlgo>> aatsMsg = this.ironaTargetdestAlgoDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestAlgo>();
            }
            return rtnEty;
        }

        /// <summary>
        /// The argument is matched against the Algorithms column only, so the row returned can
        /// belong to any destination that has that algorithm.
        /// </summary>
        public RonaTargetdestAlgo SelectRonaTargetdestAlgoByShortName(string shortName)
        {
            RonaTargetdestAlgo rtnEty = null;
            List<RonaTargetdestAlgo> rtnEtyList = new List<RonaTargetdestAlgo>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "RonaTargetdestAlgo";
                    condition.AndCondition("Algorithms", shortName);
                    AtsMsg<List<RonaTargetdestAlgo>> aatsMsg = this.ironaTargetdestAlgoDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                    {
                        rtnEtyList = aatsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            if (rtnEtyList != null && rtnEtyList.Count > 0)
            {
                rtnEty = rtnEtyList[0];
            }
            return rtnEty;
        }

        /// <summary>
        /// Returns the algorithms set up for one destination. A null or empty targetDest is passed
        /// to AndCondition as it is.
        /// </summary>
        public List<RonaTargetdestAlgo> SelectRonaTargetdestAlgoByTargetDest(string targetDest)
        {
            List<RonaTargetdestAlgo> rtnEty = new List<RonaTargetdestAlgo>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestAlgo";
                condition.AndCondition("TargetdestShortName", targetDest);

                AtsMsg<List<RonaTargetdestAlgo>> aatsMsg = this.ironaTargetdestAlgoDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestAlgo>();
            }
            return rtnEty;
        }

        #endregion
        #region RonaTargetdestTifs 服务接口

        /// <summary>
        /// Read by every time-in-force method in this region when it runs.
        /// </summary>
        private IRonaTargetdestTifsDALServer ironaTargetdestTifsDALServer;
        public IRonaTargetdestTifsDALServer IRonaTargetdestTifsDALServer
        {
            get { return ironaTargetdestTifsDALServer; }
            set { ironaTargetdestTifsDALServer = value; }
        }

        /// <summary>
        /// Inserts the time-in-force row as given; the result depends only on CheckResult.
        /// </summary>
        public bool Insert_RonaTargetdestTifs(RonaTargetdestTifs po)
        {
            bool success = false;
            try
            {
                AtsMsg<RonaTargetdestTifs> aatsMsg = this.ironaTargetdestTifsDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Time-in-force rows are keyed by Timeinforce plus TargetdestShortName, so the delete
        /// leaves the same value in place under other destinations.
        /// </summary>
        public bool Delete_RonaTargetdestTifs(RonaTargetdestTifs po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestTifs";
                condition.AndCondition("Timeinforce", po.Timeinforce);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);
                AtsMsg<RonaTargetdestTifs> aatsMsg = this.ironaTargetdestTifsDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Matches on the same two-column key as delete, so only this time-in-force value of this
        /// destination is updated.
        /// </summary>
        public bool Update_RonaTargetdestTifs(RonaTargetdestTifs po)
        {
            // Stays false unless CheckResult passes. A null po throws at po.Timeinforce and is
            // caught.
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestTifs";
                condition.AndCondition("Timeinforce", po.Timeinforce);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);
                AtsMsg<RonaTargetdestTifs> aatsMsg = this.ironaTargetdestTifsDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Returns every time-in-force row, or an empty list after any failure.
        /// </summary>
        public List<RonaTargetdestTifs> SelectRonaTargetdestTifs()
        {
            List<RonaTargetdestTifs> rtnEty = new List<RonaTargetdestTifs>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestTifs";

                AtsMsg<List<RonaTargetdestTifs>> aatsMsg = this.ironaTargetdestTifsDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestTifs>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Time-in-force count over the caller's Condition, with 0 on any failure.
        /// </summary>
        public int SelectRonaTargetdestTifsCount(Condition co)
        {
            int counts = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> aatsMsg = this.ironaTargetdestTifsDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    counts = aatsMsg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return counts;
        }

        /// <summary>
        /// Page of time-in-force rows driven by co; never null.
        /// </summary>
        public List<RonaTargetdestTifs> SelectRonaTargetdestTifsPage(Condition co)
        {
            List<RonaTargetdestTifs> rtnEty = new List<RonaTargetdestTifs>();
            try
            {
                AtsMsg<List<RonaTargetdestTifs>> aatsMsg = this.ironaTargetdestTifsDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestTifs>();
            }
            return rtnEty;
        }

        /// <summary>
        /// The argument is matched against Timeinforce. Returns the first row from any destination,
        /// or null when the argument is blank.
        /// </summary>
        public RonaTargetdestTifs SelectRonaTargetdestTifsByShortName(string shortName)
        {
            RonaTargetdestTifs rtnEty = null;
            List<RonaTargetdestTifs> rtnEtyList = new List<RonaTargetdestTifs>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "RonaTargetdestTifs";
                    condition.AndCondition("Timeinforce", shortName);
                    AtsMsg<List<RonaTargetdestTifs>> aatsMsg = this.ironaTargetdestTifsDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                    {
                        rtnEtyList = aatsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            if (rtnEtyList != null && rtnEtyList.Count > 0)
            {
                rtnEty = rtnEtyList[0];
            }
            return rtnEty;
        }

        /// <summary>
        /// Returns the time-in-force values for one destination. targetDest is not checked before
        /// use.
        /// </summary>
        public List<RonaTargetdestTifs> SelectRonaTargetdestTifsByTargetDest(string targetDest)
        {
            List<RonaTargetdestTifs> rtnEty = new List<RonaTargetdestTifs>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestTifs";
                condition.AndCondition("TargetdestShortName", targetDest);

                AtsMsg<List<RonaTargetdestTifs>> aatsMsg = this.ironaTargetdestTifsDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestTifs>();
            }
            return rtnEty;
        }

        #endregion
        #region RonaTargetdestSymbol 服务接口

        /// <summary>
        /// Read by every symbol-mapping method, including the two batch calls.
        /// </summary>
        private IRonaTargetdestSymbolDALServer ironaTargetdestSymbolDALServer;
        public IRonaTargetdestSymbolDALServer IRonaTargetdestSymbolDALServer
        {
            get { return ironaTargetdestSymbolDALServer; }
            set { ironaTargetdestSymbolDALServer = value; }
        }

        /// <summary>
        /// Inserts one symbol-to-destination mapping; the pair is not checked for an existing row
        /// here.
        /// </summary>
        public bool Insert_RonaTargetdestSymbol(RonaTargetdestSymbol po)
        {
            bool success = false;
            try
            {
                AtsMsg<RonaTargetdestSymbol> aatsMsg = this.ironaTargetdestSymbolDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Matches on the symbol and its destination, so only this destination's mapping is deleted.
        /// </summary>
        public bool Delete_RonaTargetdestSymbol(RonaTargetdestSymbol po)
        {
            // Returns false if po is null, because po.SymbolShortName throws inside the try.
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestSymbol";
                condition.AndCondition("SymbolShortName", po.SymbolShortName);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);
                AtsMsg<RonaTargetdestSymbol> aatsMsg = this.ironaTargetdestSymbolDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Matches on the same two-column key as delete, so only this destination's mapping is updated.
        /// </summary>
        public bool Update_RonaTargetdestSymbol(RonaTargetdestSymbol po)
        {
            // Stays false unless CheckResult passes on the update reply.
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestSymbol";
                condition.AndCondition("SymbolShortName", po.SymbolShortName);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);
                AtsMsg<RonaTargetdestSymbol> aatsMsg = this.ironaTargetdestSymbolDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Returns every symbol mapping for every destination, or an empty list.
        /// </summary>
        public List<RonaTargetdestSymbol> SelectRonaTargetdestSymbol()
        {
            List<RonaTargetdestSymbol> rtnEty = new List<RonaTargetdestSymbol>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestSymbol";

                AtsMsg<List<RonaTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestSymbol>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Mapping count over the caller's Condition, with 0 on any failure.
        /// </summary>
        public int SelectRonaTargetdestSymbolCount(Condition co)
        {
            int counts = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> aatsMsg = this.ironaTargetdestSymbolDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    counts = aatsMsg.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return counts;
        }

        /// <summary>
        /// Page of mappings driven by co; a null Body becomes an empty list.
        /// </summary>
        public List<RonaTargetdestSymbol> SelectRonaTargetdestSymbolPage(Condition co)
        {
            List<RonaTargetdestSymbol> rtnEty = new List<RonaTargetdestSymbol>();
            try
            {
                AtsMsg<List<RonaTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestSymbol>();
            }
            return rtnEty;
        }
        /// <summary>
        /// Returns only the first destination mapping of a symbol.
        /// SelectRonaTargetdestSymbolListByShortName below runs the same query and returns all of
        /// them.
        /// </summary>
        public RonaTargetdestSymbol SelectRonaTargetdestSymbolByShortName(string shortName)
        {
            RonaTargetdestSymbol rtnEty = null;
            List<RonaTargetdestSymbol> rtnEtyList = new List<RonaTargetdestSymbol>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "RonaTargetdestSymbol";
                    condition.AndCondition("SymbolShortName", shortName);
                    AtsMsg<List<RonaTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                    {
                        rtnEtyList = aatsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            if (rtnEtyList != null && rtnEtyList.Count > 0)
            {
                rtnEty = rtnEtyList[0];
            }
            return rtnEty;
        }

        /// <summary>
        /// Runs the same SymbolShortName query as the single-row lookup but returns every mapping.
        /// For a symbol mapped to D1 and D2 it returns both rows.
        /// </summary>
        public List<RonaTargetdestSymbol> SelectRonaTargetdestSymbolListByShortName(string shortName)
        {
            // Starts as null, not as an empty list. A blank name, a failed header or an exception
            // all reach the guard below and end as an empty list.
            List<RonaTargetdestSymbol> rtnEtyList = null;
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "RonaTargetdestSymbol";
                    condition.AndCondition("SymbolShortName", shortName);
                    AtsMsg<List<RonaTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                    {
                        rtnEtyList = aatsMsg.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // Replaces null with an empty list, so the method never returns null.
            if (rtnEtyList == null)
            {
                rtnEtyList = new List<RonaTargetdestSymbol>();
            }
            return rtnEtyList;
        }

        /// <summary>
        /// Returns every symbol mapping for one destination. targetDest goes into the condition
        /// unchecked.
        /// </summary>
        public List<RonaTargetdestSymbol> SelectRonaTargetdestSymbolByTargetDest(string targetDest)
        {
            List<RonaTargetdestSymbol> rtnEty = new List<RonaTargetdestSymbol>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestSymbol";
                condition.AndCondition("TargetdestShortName", targetDest);

                AtsMsg<List<RonaTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (rtnEty == null)
            {
                rtnEty = new List<RonaTargetdestSymbol>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Sends the whole list to UpdateBatch with a condition scoped to TargetdestShortName equal
        /// to destName. How each item is matched within that destination is left to the DAL.
        /// </summary>
        public bool SaveBatch_RonaTargetdestSymbol(List<RonaTargetdestSymbol> list, string destName)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "RonaTargetdestSymbol";
                // No item's own TargetdestShortName is compared with destName here. The list goes
                // to the DAL exactly as passed.
                condition.AndCondition("TargetdestShortName", destName);
                AtsMsg<List<RonaTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.UpdateBatch(list, condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        /// <summary>
        /// Passes the list to DeleteBatch without any condition, so any key matching is left to the
        /// DAL. An empty list is sent as it is.
        /// </summary>
        public bool DeleteBatchRonaTargetdestSymbol(List<RonaTargetdestSymbol> list)
        {
            bool success = false;
            try
            {
                // A null list is handed on unchanged. Anything the DAL throws is caught, and the
                // method returns false.
                AtsMsg<List<RonaTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.DeleteBatch(list);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    success = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return success;
        }

        #endregion
        #region 附加接口

        /// <summary>
        /// Returns every key-value row whose KeyName equals keyName, and never returns null. A
        /// failed call or an exception gives an empty list.
        /// </summary>
        public List<RonaKeyvalue> SelectRonaKeyvalue(string keyName)
        {
            List<RonaKeyvalue> rtnEty = new List<RonaKeyvalue>();
            try
            {
                Condition con = new Condition();
                con.TableName = "RonaKeyvalue";
                // keyName is not checked for null or empty before it goes into the condition.
                con.AndCondition("KeyName", keyName);

                // This reads the field iRonaKeyvalueDALServer, so the
                // IRonaKeyvalueDALServer property must be set before this method is called.
                AtsMsg<List<RonaKeyvalue>> aatsMsg = this.iRonaKeyvalueDALServer.Select(con);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            // Replaces a null Body from a passing header with an empty list.
            if (rtnEty == null)
            {
                rtnEty = new List<RonaKeyvalue>();
            }
            return rtnEty;
        }

        #endregion
    }
}
