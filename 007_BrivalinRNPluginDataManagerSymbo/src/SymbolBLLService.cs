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
    /// Wraps the data-access services for trading reference data. Each data-access service is set
    /// through its property and must be assigned before use: a null service throws inside the try
    /// block, which is caught, logged and turned into false, 0, null or an empty list.
    /// </summary>
    public class SymbolBLLService : BaseBLLService, ISymbolBLLService
    {
        #region SyvalixKeyvalue 服务接口

        private ISyvalixKeyvalueDALServer iSyvalixKeyvalueDALServer;
        public ISyvalixKeyvalueDALServer ISyvalixKeyvalueDALServer
        {
            get { return iSyvalixKeyvalueDALServer; }
            set { iSyvalixKeyvalueDALServer = value; }
        }

        #endregion
        #region SyvalixSymbol 服务接口

        private ISyvalixSymbolDALServer ironaSymbolDALServer;
        public ISyvalixSymbolDALServer ISyvalixSymbolDALServer 
        {
            get { return ironaSymbolDALServer; }
            set { ironaSymbolDALServer = value; }
        }

        /// <summary>
        /// Inserts one instrument. Returns true only when the result header passes the check.
        /// Exceptions are logged and reported as false, so a caller cannot tell a failed call from
        /// a rejected insert.
        /// </summary>
        public bool Insert_SyvalixSymbol(SyvalixSymbol po)
        {
            bool success = false;
            try
            {
                AtsMsg<SyvalixSymbol> aatsMsg = this.ironaSymbolDALServer.Insert(po);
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
        /// Deletes by ShortName alone, so every instrument row with that short name is removed. po
        /// must not be null: reading ShortName would throw, and the result would then be false.
        /// </summary>
        public bool Delete_SyvalixSymbol(SyvalixSymbol po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixSymbol";
                condition.AndCondition("ShortName", po.ShortName);
                AtsMsg<SyvalixSymbol> aatsMsg = this.ironaSymbolDALServer.Delete(condition);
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
        /// Overwrites the row or rows whose ShortName equals po.ShortName with the values in po.
        /// ShortName is the match key, so changing it in po cannot rename a row.
        /// </summary>
        public bool Update_SyvalixSymbol(SyvalixSymbol po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixSymbol";
                condition.AndCondition("ShortName", po.ShortName);
                AtsMsg<SyvalixSymbol> aatsMsg = this.ironaSymbolDALServer.Update(po, condition);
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
        /// Returns every instrument. The condition names only the table, with no filter. Errors are
        /// written to the console rather than to the log, and an empty list is returned.
        /// </summary>
        public List<SyvalixSymbol> SelectSyvalixSymbol()
        {
            List<SyvalixSymbol> rtnEty = new List<SyvalixSymbol>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixSymbol";

                AtsMsg<List<SyvalixSymbol>> aatsMsg = this.ironaSymbolDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    rtnEty = aatsMsg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // The service can report success with a null body, so callers are always given a
            // non-null list.
            if (rtnEty == null)
            {
                rtnEty = new List<SyvalixSymbol>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Returns the number of rows matching co, or 0 on failure. A result header that fails the
        /// check also gives 0, so 0 does not always mean that no rows matched.
        /// </summary>
        public int SelectSyvalixSymbolCount(Condition co)
        {
            int counts = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> aatsMsg = this.ironaSymbolDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(aatsMsg.Header, true))
                {
                    // The body is expected to hold the key "Counts". If it is absent, the lookup
                    // throws KeyNotFoundException, which the catch block logs, and 0 is returned.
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
        /// Returns one page of instruments for co. Paging values and filters come from the caller's
        /// condition. A failure or a null body gives an empty list.
        /// </summary>
        public List<SyvalixSymbol> SelectSyvalixSymbolPage(Condition co)
        {
            List<SyvalixSymbol> rtnEty = new List<SyvalixSymbol>();
            try
            {
                AtsMsg<List<SyvalixSymbol>> aatsMsg = this.ironaSymbolDALServer.SelectPage(co);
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
                rtnEty = new List<SyvalixSymbol>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Returns the first instrument whose ShortName matches, or null for a null or empty name,
        /// no match or a failed call.
        /// </summary>
        public SyvalixSymbol SelectSyvalixSymbolByShortName(string shortName)
        {
            SyvalixSymbol rtnEty = null;
            List<SyvalixSymbol> rtnEtyList = new List<SyvalixSymbol>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "SyvalixSymbol";
                    condition.AndCondition("ShortName", shortName);

                    AtsMsg<List<SyvalixSymbol>> aatsMsg = this.ironaSymbolDALServer.Select(condition);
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
            // The list can be null when the call succeeds with a null body, so it is checked
            // before being indexed.
            if (rtnEtyList != null && rtnEtyList.Count > 0)
            {
                rtnEty = rtnEtyList[0];
            }
            return rtnEty;
        }

        #endregion
        #region SyvalixTargetDestination 服务接口

        private ISyvalixTargetDestinationDALServer ironaTargetDestinationDALServer;
        public ISyvalixTargetDestinationDALServer ISyvalixTargetDestinationDALServer
        {
            get { return ironaTargetDestinationDALServer; }
            set { ironaTargetDestinationDALServer = value; }
        }

        public bool Insert_SyvalixTargetDestination(SyvalixTargetDestination po)
        {
            bool success = false;
            try
            {
                AtsMsg<SyvalixTargetDestination> aatsMsg = this.ironaTargetDestinationDALServer.Insert(po);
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
        /// Deletes destinations by ShortName. Venue, account, algorithm, time-in-force and symbol
        /// rows that refer to the destination are not touched here.
        /// </summary>
        public bool Delete_SyvalixTargetDestination(SyvalixTargetDestination po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetDestination";
                condition.AndCondition("ShortName", po.ShortName);
                AtsMsg<SyvalixTargetDestination> aatsMsg = this.ironaTargetDestinationDALServer.Delete(condition);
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
        /// Updates the destination whose ShortName equals po.ShortName.
        /// </summary>
        public bool Update_SyvalixTargetDestination(SyvalixTargetDestination po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetDestination";
                condition.AndCondition("ShortName", po.ShortName);
                AtsMsg<SyvalixTargetDestination> aatsMsg = this.ironaTargetDestinationDALServer.Update(po, condition);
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

        public List<SyvalixTargetDestination> SelectSyvalixTargetDestination()
        {
            List<SyvalixTargetDestination> rtnEty = new List<SyvalixTargetDestination>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetDestination";

                AtsMsg<List<SyvalixTargetDestination>> aatsMsg = this.ironaTargetDestinationDALServer.Select(condition);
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
                rtnEty = new List<SyvalixTargetDestination>();
            }
            return rtnEty;
        }

        public int SelectSyvalixTargetDestinationCount(Condition co)
        {
            int counts = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> aatsMsg = this.ironaTargetDestinationDALServer.SelectCount(co);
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

        public List<SyvalixTargetDestination> SelectSyvalixTargetDestinationPage(Condition co)
        {
            List<SyvalixTargetDestination> rtnEty = new List<SyvalixTargetDestination>();
            try
            {
                AtsMsg<List<SyvalixTargetDestination>> aatsMsg = this.ironaTargetDestinationDALServer.SelectPage(co);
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
                rtnEty = new List<SyvalixTargetDestination>();
            }
            return rtnEty;
        }

        public SyvalixTargetDestination SelectSyvalixTargetDestinationByShortName(string shortName)
        {
            SyvalixTargetDestination rtnEty = null;
            List<SyvalixTargetDestination> rtnEtyList = new List<SyvalixTargetDestination>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "SyvalixTargetDestination";
                    condition.AndCondition("ShortName", shortName);
                    AtsMsg<List<SyvalixTargetDestination>> aatsMsg = this.ironaTargetDestinationDALServer.Select(condition);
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

        #endregion
        #region SyvalixTargetdestVenue 服务接口

        private ISyvalixTargetdestVenueDALServer ironaTargetdestVenueDALServer;
        public ISyvalixTargetdestVenueDALServer ISyvalixTargetdestVenueDALServer
        {
            get { return ironaTargetdestVenueDALServer; }
            set { ironaTargetdestVenueDALServer = value; }
        }

        public bool Insert_SyvalixTargetdestVenue(SyvalixTargetdestVenue po)
        {
            bool success = false;
            try
            {
                AtsMsg<SyvalixTargetdestVenue> aatsMsg = this.ironaTargetdestVenueDALServer.Insert(po);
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
        /// The venue is keyed by both its own ShortName and its destination, so only the link to
        /// this one destination is removed.
        /// </summary>
        public bool Delete_SyvalixTargetdestVenue(SyvalixTargetdestVenue po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestVenue";
                condition.AndCondition("ShortName", po.ShortName);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);
                AtsMsg<SyvalixTargetdestVenue> aatsMsg = this.ironaTargetdestVenueDALServer.Delete(condition);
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
        /// Matches on the same two-column key as delete, so only the link between this venue and
        /// this destination is updated.
        /// </summary>
        public bool Update_SyvalixTargetdestVenue(SyvalixTargetdestVenue po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestVenue";
                condition.AndCondition("ShortName", po.ShortName);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);

                AtsMsg<SyvalixTargetdestVenue> aatsMsg = this.ironaTargetdestVenueDALServer.Update(po, condition);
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

        public List<SyvalixTargetdestVenue> SelectSyvalixTargetdestVenue()
        {
            List<SyvalixTargetdestVenue> rtnEty = new List<SyvalixTargetdestVenue>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestVenue";

                AtsMsg<List<SyvalixTargetdestVenue>> aatsMsg = this.ironaTargetdestVenueDALServer.Select(condition);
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
                rtnEty = new List<SyvalixTargetdestVenue>();
            }
            return rtnEty;
        }

        public int SelectSyvalixTargetdestVenueCount(Condition co)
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

        public List<SyvalixTargetdestVenue> SelectSyvalixTargetdestVenuePage(Condition co)
        {
            List<SyvalixTargetdestVenue> rtnEty = new List<SyvalixTargetdestVenue>();
            try
            {
                AtsMsg<List<SyvalixTargetdestVenue>> aatsMsg = this.ironaTargetdestVenueDALServer.SelectPage(co);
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
                rtnEty = new List<SyvalixTargetdestVenue>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Matches on ShortName only. When the same venue is linked to several destinations, only
        /// the first row returned is kept.
        /// </summary>
        public SyvalixTargetdestVenue SelectSyvalixTargetdestVenueByShortName(string shortName)
        {
            SyvalixTargetdestVenue rtnEty = null;
            List<SyvalixTargetdestVenue> rtnEtyList = new List<SyvalixTargetdestVenue>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "SyvalixTargetdestVenue";
                    condition.AndCondition("ShortName", shortName);
                    AtsMsg<List<SyvalixTargetdestVenue>> aatsMsg = this.ironaTargetdestVenueDALServer.Select(condition);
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
        /// Looks up one venue row by both keys, ShortName and TargetdestShortName, so a caller can
        /// see whether the pair already exists before inserting it. Returns null when either
        /// argument is null or empty, when nothing matches or when the call fails.
        /// </summary>
        public SyvalixTargetdestVenue CheckSyvalixTargetdestVenue(string shortName,string destName)
        {
            SyvalixTargetdestVenue rtnEty = null;
            List<SyvalixTargetdestVenue> rtnEtyList = new List<SyvalixTargetdestVenue>();
            if (!string.IsNullOrEmpty(shortName) && !string.IsNullOrEmpty(destName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "SyvalixTargetdestVenue";
                    condition.AndCondition("ShortName", shortName);
                    condition.AndCondition("TargetdestShortName", destName);

                    AtsMsg<List<SyvalixTargetdestVenue>> aatsMsg = this.ironaTargetdestVenueDALServer.Select(condition);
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
        /// Returns all venues allowed for one destination, or an empty list when the lookup fails
        /// or returns no body.
        /// </summary>
        public List<SyvalixTargetdestVenue> SelectSyvalixTargetdestVenueByTargetDest(string targetDest)
        {
            List<SyvalixTargetdestVenue> rtnEty = new List<SyvalixTargetdestVenue>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestVenue";
                condition.AndCondition("TargetdestShortName", targetDest);

                AtsMsg<List<SyvalixTargetdestVenue>> aatsMsg = this.ironaTargetdestVenueDALServer.Select(condition);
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
                rtnEty = new List<SyvalixTargetdestVenue>();
            }
            return rtnEty;
        }

        #endregion
        #region SyvalixTargetdestAccout 服务接口

        private ISyvalixTargetdestAccoutDALServer ironaTargetdestAccoutDALServer;
        public ISyvalixTargetdestAccoutDALServer ISyvalixTargetdestAccoutDALServer
        {
            get { return ironaTargetdestAccoutDALServer; }
            set { ironaTargetdestAccoutDALServer = value; }
        }

        public bool Insert_SyvalixTargetdestAccout(SyvalixTargetdestAccout po)
        {
            bool success = false;
            try
            {
                AtsMsg<SyvalixTargetdestAccout> aatsMsg = this.ironaTargetdestAccoutDALServer.Insert(po);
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
        /// Removes one account from one destination, matching on Accout plus TargetdestShortName.
        /// </summary>
        public bool Delete_SyvalixTargetdestAccout(SyvalixTargetdestAccout po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestAccout";
                condition.AndCondition("Accout", po.Accout);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);
                AtsMsg<SyvalixTargetdestAccout> aatsMsg = this.ironaTargetdestAccoutDALServer.Delete(condition);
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
        /// Updates the row keyed by Accout plus TargetdestShortName.
        /// </summary>
        public bool Update_SyvalixTargetdestAccout(SyvalixTargetdestAccout po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestAccout";
                condition.AndCondition("Accout", po.Accout);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);

                AtsMsg<SyvalixTargetdestAccout> aatsMsg = this.ironaTargetdestAccoutDALServer.Update(po, condition);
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

        public List<SyvalixTargetdestAccout> SelectSyvalixTargetdestAccout()
        {
            List<SyvalixTargetdestAccout> rtnEty = new List<SyvalixTargetdestAccout>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestAccout";

                AtsMsg<List<SyvalixTargetdestAccout>> aatsMsg = this.ironaTargetdestAccoutDALServer.Select(condition);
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
                rtnEty = new List<SyvalixTargetdestAccout>();
            }
            return rtnEty;
        }

        public int SelectSyvalixTargetdestAccoutCount(Condition co)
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

        public List<SyvalixTargetdestAccout> SelectSyvalixTargetdestAccoutPage(Condition co)
        {
            List<SyvalixTargetdestAccout> rtnEty = new List<SyvalixTargetdestAccout>();
            try
            {
                AtsMsg<List<SyvalixTargetdestAccout>> aatsMsg = this.ironaTargetdestAccoutDALServer.SelectPage(co);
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
                rtnEty = new List<SyvalixTargetdestAccout>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Despite the parameter name, the value is matched against the Accout column. Only the
        /// first matching row is returned, whichever destination it belongs to.
        /// </summary>
        public SyvalixTargetdestAccout SelectSyvalixTargetdestAccoutByShortName(string shortName)
        {
            SyvalixTargetdestAccout rtnEty = null;
            List<SyvalixTargetdestAccout> rtnEtyList = new List<SyvalixTargetdestAccout>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "SyvalixTargetdestAccout";
                    condition.AndCondition("Accout", shortName);
                    AtsMsg<List<SyvalixTargetdestAccout>> aatsMsg = this.ironaTargetdestAccoutDALServer.Select(condition);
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
        /// Looks up one account row by the pair Accout plus TargetdestShortName. Returns null when
        /// either argument is null or empty, when no row matches or when the call fails.
        /// </summary>
        public SyvalixTargetdestAccout CheckSyvalixTargetdestAccout(string shortName, string destName)
        {
            SyvalixTargetdestAccout rtnEty = null;
            List<SyvalixTargetdestAccout> rtnEtyList = new List<SyvalixTargetdestAccout>();
            if (!string.IsNullOrEmpty(shortName) && !string.IsNullOrEmpty(destName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "SyvalixTargetdestAccout";
                    condition.AndCondition("Accout", shortName);
                    condition.AndCondition("TargetdestShortName", destName);

                    AtsMsg<List<SyvalixTargetdestAccout>> aatsMsg = this.ironaTargetdestAccoutDALServer.Select(condition);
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

        public List<SyvalixTargetdestAccout> SelectSyvalixTargetdestAccoutByTargetDest(string targetDest)
        {
            List<SyvalixTargetdestAccout> rtnEty = new List<SyvalixTargetdestAccout>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestAccout";
                condition.AndCondition("TargetdestShortName", targetDest);

                AtsMsg<List<SyvalixTargetdestAccout>> aatsMsg = this.ironaTargetdestAccoutDALServer.Select(condition);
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
                rtnEty = new List<SyvalixTargetdestAccout>();
            }
            return rtnEty;
        }

        #endregion
        #region SyvalixTargetdestAlgo 服务接口

        private ISyvalixTargetdestAlgoDALServer ironaTargetdestAlgoDALServer;
        public ISyvalixTargetdestAlgoDALServer ISyvalixTargetdestAlgoDALServer
        {
            get { return ironaTargetdestAlgoDALServer; }
            set { ironaTargetdestAlgoDALServer = value; }
        }

        public bool Insert_SyvalixTargetdestAlgo(SyvalixTargetdestAlgo po)
        {
            bool success = false;
            try
            {
                AtsMsg<SyvalixTargetdestAlgo> aatsMsg = this.ironaTargetdestAlgoDALServer.Insert(po);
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
        /// Removes one algorithm from one destination, matching on Algorithms plus
        /// TargetdestShortName.
        /// </summary>
        public bool Delete_SyvalixTargetdestAlgo(SyvalixTargetdestAlgo po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestAlgo";
                condition.AndCondition("Algorithms", po.Algorithms);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);
                AtsMsg<SyvalixTargetdestAlgo> aatsMsg = this.ironaTargetdestAlgoDALServer.Delete(condition);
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
        /// The match uses the Algorithms column only.
        /// </summary>
        public bool Update_SyvalixTargetdestAlgo(SyvalixTargetdestAlgo po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestAlgo";
                condition.AndCondition("Algorithms", po.Algorithms);
                AtsMsg<SyvalixTargetdestAlgo> aatsMsg = this.ironaTargetdestAlgoDALServer.Update(po, condition);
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

        public List<SyvalixTargetdestAlgo> SelectSyvalixTargetdestAlgo()
        {
            List<SyvalixTargetdestAlgo> rtnEty = new List<SyvalixTargetdestAlgo>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestAlgo";

                AtsMsg<List<SyvalixTargetdestAlgo>> aatsMsg = this.ironaTargetdestAlgoDALServer.Select(condition);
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
                rtnEty = new List<SyvalixTargetdestAlgo>();
            }
            return rtnEty;
        }

        public int SelectSyvalixTargetdestAlgoCount(Condition co)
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

        public List<SyvalixTargetdestAlgo> SelectSyvalixTargetdestAlgoPage(Condition co)
        {
            List<SyvalixTargetdestAlgo> rtnEty = new List<SyvalixTargetdestAlgo>();
            try
            {
                AtsMsg<List<SyvalixTargetdestAlgo>> aatsMsg = this.ironaTargetdestAlgoDALServer.SelectPage(co);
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
                rtnEty = new List<SyvalixTargetdestAlgo>();
            }
            return rtnEty;
        }

        /// <summary>
        /// The argument is matched against the Algorithms column. Only the first matching row is
        /// returned.
        /// </summary>
        public SyvalixTargetdestAlgo SelectSyvalixTargetdestAlgoByShortName(string shortName)
        {
            SyvalixTargetdestAlgo rtnEty = null;
            List<SyvalixTargetdestAlgo> rtnEtyList = new List<SyvalixTargetdestAlgo>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "SyvalixTargetdestAlgo";
                    condition.AndCondition("Algorithms", shortName);
                    AtsMsg<List<SyvalixTargetdestAlgo>> aatsMsg = this.ironaTargetdestAlgoDALServer.Select(condition);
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

        public List<SyvalixTargetdestAlgo> SelectSyvalixTargetdestAlgoByTargetDest(string targetDest)
        {
            List<SyvalixTargetdestAlgo> rtnEty = new List<SyvalixTargetdestAlgo>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestAlgo";
                condition.AndCondition("TargetdestShortName", targetDest);

                AtsMsg<List<SyvalixTargetdestAlgo>> aatsMsg = this.ironaTargetdestAlgoDALServer.Select(condition);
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
                rtnEty = new List<SyvalixTargetdestAlgo>();
            }
            return rtnEty;
        }

        #endregion
        #region SyvalixTargetdestTifs 服务接口

        private ISyvalixTargetdestTifsDALServer ironaTargetdestTifsDALServer;
        public ISyvalixTargetdestTifsDALServer ISyvalixTargetdestTifsDALServer
        {
            get { return ironaTargetdestTifsDALServer; }
            set { ironaTargetdestTifsDALServer = value; }
        }

        public bool Insert_SyvalixTargetdestTifs(SyvalixTargetdestTifs po)
        {
            bool success = false;
            try
            {
                AtsMsg<SyvalixTargetdestTifs> aatsMsg = this.ironaTargetdestTifsDALServer.Insert(po);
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
        /// Removes one time-in-force value from one destination, matching on Timeinforce plus
        /// TargetdestShortName.
        /// </summary>
        public bool Delete_SyvalixTargetdestTifs(SyvalixTargetdestTifs po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestTifs";
                condition.AndCondition("Timeinforce", po.Timeinforce);
                condition.AndCondition("TargetdestShortName", po.TargetdestShortName);
                AtsMsg<SyvalixTargetdestTifs> aatsMsg = this.ironaTargetdestTifsDALServer.Delete(condition);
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
        /// The match uses the Timeinforce column only.
        /// </summary>
        public bool Update_SyvalixTargetdestTifs(SyvalixTargetdestTifs po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestTifs";
                condition.AndCondition("Timeinforce", po.Timeinforce);
                AtsMsg<SyvalixTargetdestTifs> aatsMsg = this.ironaTargetdestTifsDALServer.Update(po, condition);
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

        public List<SyvalixTargetdestTifs> SelectSyvalixTargetdestTifs()
        {
            List<SyvalixTargetdestTifs> rtnEty = new List<SyvalixTargetdestTifs>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestTifs";

                AtsMsg<List<SyvalixTargetdestTifs>> aatsMsg = this.ironaTargetdestTifsDALServer.Select(condition);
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
                rtnEty = new List<SyvalixTargetdestTifs>();
            }
            return rtnEty;
        }

        public int SelectSyvalixTargetdestTifsCount(Condition co)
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

        public List<SyvalixTargetdestTifs> SelectSyvalixTargetdestTifsPage(Condition co)
        {
            List<SyvalixTargetdestTifs> rtnEty = new List<SyvalixTargetdestTifs>();
            try
            {
                AtsMsg<List<SyvalixTargetdestTifs>> aatsMsg = this.ironaTargetdestTifsDALServer.SelectPage(co);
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
                rtnEty = new List<SyvalixTargetdestTifs>();
            }
            return rtnEty;
        }

        /// <summary>
        /// The argument is matched against the Timeinforce column. Only the first matching row is
        /// returned.
        /// </summary>
        public SyvalixTargetdestTifs SelectSyvalixTargetdestTifsByShortName(string shortName)
        {
            SyvalixTargetdestTifs rtnEty = null;
            List<SyvalixTargetdestTifs> rtnEtyList = new List<SyvalixTargetdestTifs>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "SyvalixTargetdestTifs";
                    condition.AndCondition("Timeinforce", shortName);
                    AtsMsg<List<SyvalixTargetdestTifs>> aatsMsg = this.ironaTargetdestTifsDALServer.Select(condition);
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

        public List<SyvalixTargetdestTifs> SelectSyvalixTargetdestTifsByTargetDest(string targetDest)
        {
            List<SyvalixTargetdestTifs> rtnEty = new List<SyvalixTargetdestTifs>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestTifs";
                condition.AndCondition("TargetdestShortName", targetDest);

                AtsMsg<List<SyvalixTargetdestTifs>> aatsMsg = this.ironaTargetdestTifsDALServer.Select(condition);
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
                rtnEty = new List<SyvalixTargetdestTifs>();
            }
            return rtnEty;
        }

        #endregion
        #region SyvalixTargetdestSymbol 服务接口

        private ISyvalixTargetdestSymbolDALServer ironaTargetdestSymbolDALServer;
        public ISyvalixTargetdestSymbolDALServer ISyvalixTargetdestSymbolDALServer
        {
            get { return ironaTargetdestSymbolDALServer; }
            set { ironaTargetdestSymbolDALServer = value; }
        }

        public bool Insert_SyvalixTargetdestSymbol(SyvalixTargetdestSymbol po)
        {
            bool success = false;
            try
            {
                AtsMsg<SyvalixTargetdestSymbol> aatsMsg = this.ironaTargetdestSymbolDALServer.Insert(po);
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
        /// The match uses SymbolShortName only.
        /// </summary>
        public bool Delete_SyvalixTargetdestSymbol(SyvalixTargetdestSymbol po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestSymbol";
                condition.AndCondition("SymbolShortName", po.SymbolShortName);
                AtsMsg<SyvalixTargetdestSymbol> aatsMsg = this.ironaTargetdestSymbolDALServer.Delete(condition);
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
        /// Updates mapping rows matched by SymbolShortName.
        /// </summary>
        public bool Update_SyvalixTargetdestSymbol(SyvalixTargetdestSymbol po)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestSymbol";
                condition.AndCondition("SymbolShortName", po.SymbolShortName);
                AtsMsg<SyvalixTargetdestSymbol> aatsMsg = this.ironaTargetdestSymbolDALServer.Update(po, condition);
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

        public List<SyvalixTargetdestSymbol> SelectSyvalixTargetdestSymbol()
        {
            List<SyvalixTargetdestSymbol> rtnEty = new List<SyvalixTargetdestSymbol>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestSymbol";

                AtsMsg<List<SyvalixTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.Select(condition);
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
                rtnEty = new List<SyvalixTargetdestSymbol>();
            }
            return rtnEty;
        }

        public int SelectSyvalixTargetdestSymbolCount(Condition co)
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

        public List<SyvalixTargetdestSymbol> SelectSyvalixTargetdestSymbolPage(Condition co)
        {
            List<SyvalixTargetdestSymbol> rtnEty = new List<SyvalixTargetdestSymbol>();
            try
            {
                AtsMsg<List<SyvalixTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.SelectPage(co);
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
                rtnEty = new List<SyvalixTargetdestSymbol>();
            }
            return rtnEty;
        }
        /// <summary>
        /// Returns the first mapping row for the symbol short name, or null when the name is null
        /// or empty, when nothing matches or when the call fails. Any further matching rows are
        /// dropped, so use the list variant when a symbol maps to several destinations.
        /// </summary>
        public SyvalixTargetdestSymbol SelectSyvalixTargetdestSymbolByShortName(string shortName)
        {
            SyvalixTargetdestSymbol rtnEty = null;
            List<SyvalixTargetdestSymbol> rtnEtyList = new List<SyvalixTargetdestSymbol>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "SyvalixTargetdestSymbol";
                    condition.AndCondition("SymbolShortName", shortName);
                    AtsMsg<List<SyvalixTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.Select(condition);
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
        /// Returns every mapping row for one symbol short name, across all destinations. A null or
        /// empty name, a failed call or a null body all give an empty list, never null.
        /// </summary>
        public List<SyvalixTargetdestSymbol> SelectSyvalixTargetdestSymbolListByShortName(string shortName)
        {
            List<SyvalixTargetdestSymbol> rtnEtyList = null;
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "SyvalixTargetdestSymbol";
                    condition.AndCondition("SymbolShortName", shortName);
                    AtsMsg<List<SyvalixTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.Select(condition);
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
            if (rtnEtyList == null)
            {
                rtnEtyList = new List<SyvalixTargetdestSymbol>();
            }
            return rtnEtyList;
        }

        /// <summary>
        /// Returns all symbol mappings for one destination. A null or failed result becomes an
        /// empty list. targetDest is passed to the condition without an emptiness check.
        /// </summary>
        public List<SyvalixTargetdestSymbol> SelectSyvalixTargetdestSymbolByTargetDest(string targetDest)
        {
            List<SyvalixTargetdestSymbol> rtnEty = new List<SyvalixTargetdestSymbol>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestSymbol";
                condition.AndCondition("TargetdestShortName", targetDest);

                AtsMsg<List<SyvalixTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.Select(condition);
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
                rtnEty = new List<SyvalixTargetdestSymbol>();
            }
            return rtnEty;
        }

        /// <summary>
        /// Replaces the whole symbol mapping of one destination in a single batch call. Every row
        /// whose TargetdestShortName equals destName is in scope, and list carries the rows to
        /// write for it. Returns true only when the result header passes the check.
        /// </summary>
        public bool SaveBatch_SyvalixTargetdestSymbol(List<SyvalixTargetdestSymbol> list, string destName)
        {
            bool success = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "SyvalixTargetdestSymbol";
                condition.AndCondition("TargetdestShortName", destName);
                // The condition fixes the destination for the batch, so the rows in list are
                // expected to belong to destName.
                AtsMsg<List<SyvalixTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.UpdateBatch(list, condition);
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
        /// Deletes the given mapping rows in one call. The key columns used to match each row are
        /// decided by the data-access service, not here.
        /// </summary>
        public bool DeleteBatchSyvalixTargetdestSymbol(List<SyvalixTargetdestSymbol> list)
        {
            bool success = false;
            try
            {
                AtsMsg<List<SyvalixTargetdestSymbol>> aatsMsg = this.ironaTargetdestSymbolDALServer.DeleteBatch(list);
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
        /// Returns all settings rows stored under keyName. A key can hold several rows, so the
        /// result is a list. A failed call or a null body gives an empty list.
        /// </summary>
        public List<SyvalixKeyvalue> SelectSyvalixKeyvalue(string keyName)
        {
            List<SyvalixKeyvalue> rtnEty = new List<SyvalixKeyvalue>();
            try
            {
                Condition con = new Condition();
                con.TableName = "SyvalixKeyvalue";
                con.AndCondition("KeyName", keyName);

                // This reads the field iSyvalixKeyvalueDALServer, so the
                // ISyvalixKeyvalueDALServer property must be set before this method is called.
                AtsMsg<List<SyvalixKeyvalue>> aatsMsg = this.iSyvalixKeyvalueDALServer.Select(con);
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
                rtnEty = new List<SyvalixKeyvalue>();
            }
            return rtnEty;
        }

        #endregion
    }
}
