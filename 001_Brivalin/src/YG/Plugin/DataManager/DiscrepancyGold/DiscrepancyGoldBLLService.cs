/*
 * Business-layer service for a bank cash-rate control table and its related status, time, approval
 * and currency tables. Most methods build a Condition that names a table and usually filters on
 * the Bank column, pass it to the matching injected DAL server, and count the call as a success
 * only when WebServicesHelper.CheckResult accepts the response header. Exceptions are caught
 * inside every method and logged, some through LogHelper and some to the console, so callers
 * receive false, zero, an empty list or null instead of an exception. The DAL servers and the
 * choices source are assigned through the public properties and must be set before use; a missing
 * one throws NullReferenceException inside the try, and the method returns its default. The
 * combined Update writes to three tables in sequence, all keyed by the same Bank value.
 */
using System;
using System.Collections.Generic;
using Ats.Model.YM;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.DAL.Interface.YM;
using Ats.DAL.Interface.YG;
using Ats.Model.Common;
using Ats.Model.YG;

namespace Brivalin.YG.Plugin.DataManager.DiscrepancyGold
{
    public class DiscrepancyGoldBLLService : BaseBLLService, IDiscrepancyGoldBLLService
    {
        /// <summary>
        /// Backing fields for the injected data-access dependencies; they start as null and are
        /// only filled through the matching properties below.
        /// </summary>
        private IYmBkCashControlDALServer iymBkCashControlDALServer = null;
        private IYmBkCashTimeDALServer iymBkCashTimeDALServer = null;
        private IYmBkCashStatusDALServer iymBkCashStatusDALServer = null;
        private IYgBkCashApproveDALServer iygBkCashApproveDALServer = null;
        private IYgCurrencyDALServer iYgCurrencyDALServer = null;
        private Brivalin.Common.Data.IAdbChoices iAdbChoices = null;    

        #region 接口属性
        /// <summary>
        /// Settable properties used to inject the DAL servers and the choices source; no method
        /// here assigns them itself.
        /// </summary>
        public IYmBkCashControlDALServer IYmBkCashControlDALServer
        {
            get
            {
                return iymBkCashControlDALServer;
            }
            set
            {
                iymBkCashControlDALServer = value;
            }
        }

        public IYmBkCashTimeDALServer IYmBkCashTimeDALServer
        {
            set
            {
                iymBkCashTimeDALServer = value;
            }
            get
            {
                return iymBkCashTimeDALServer;
            }
        }

        public IYmBkCashStatusDALServer IYmBkCashStatusDALServer
        {
            set
            {
                iymBkCashStatusDALServer = value;
            }
            get
            {
                return iymBkCashStatusDALServer;
            }
        }

        public IYgBkCashApproveDALServer IYgBkCashApproveDALServer
        {
            set
            {
                iygBkCashApproveDALServer = value;
            }
            get
            {
                return iygBkCashApproveDALServer;
            }
        }

        public IYgCurrencyDALServer IYgCurrencyDALServer
        {
            set
            {
                iYgCurrencyDALServer = value;
            }
            get
            {
                return iYgCurrencyDALServer;
            }
        }

        public Brivalin.Common.Data.IAdbChoices IAdbChoices
        {
            set
            {
                iAdbChoices = value;
            }
            get
            {
                return iAdbChoices;
            }
        }
        #endregion

        #region 现金牌价表维护

        /// <summary>
        /// Inserts one control row and returns true only when the response header passes
        /// CheckResult; a failed header, a null response or any exception (logged) yields false.
        /// </summary>
        public bool Insert_YmBkCashControl(YmBkCashControl po)
        {
            bool res = false;
            try
            {
                AtsMsg<YmBkCashControl> result = iymBkCashControlDALServer.Insert(po);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    res = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return res;
        }

        /// <summary>
        /// Only po.Bank is used as the delete filter, and other fields of po are ignored. A null po
        /// throws inside the try, so the method returns false.
        /// </summary>
        public bool Delete_YmBkCashControl(YmBkCashControl po)
        {
            bool res = false;
            try
            {   
                Condition condition = new Condition();
                condition.TableName = "YmBkCashControl";
                condition.AndCondition("Bank", po.Bank);
                AtsMsg<YmBkCashControl> result = iymBkCashControlDALServer.Delete(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    res = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return res;
        }

        /// <summary>
        /// The whole po supplies the new values, and its Bank value selects which rows are updated,
        /// so Bank itself acts as the key and is not changed through this method.
        /// </summary>
        public bool Update_YmBkCashControl(YmBkCashControl po)
        {
            bool res = false;
            try
            {
                //主键
                Condition condition = new Condition();
                condition.TableName = "YmBkCashControl";
                condition.AndCondition("Bank", po.Bank);
                AtsMsg<YmBkCashControl> result = iymBkCashControlDALServer.Update(po, condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    res = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return res;
        }

        /// <summary>
        /// Reads every control row with no filter. Errors go to the console rather than LogHelper,
        /// and a null body is replaced by an empty list, so callers can iterate without a null
        /// check.
        /// </summary>
        public List<YmBkCashControl> SelectYmBkCashControl()
        {
            List<YmBkCashControl> res = new List<YmBkCashControl>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmBkCashControl";
                AtsMsg<List<YmBkCashControl>> result = iymBkCashControlDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    res = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (res == null)
            {
                res = new List<YmBkCashControl>();
            }
            return res;
        }

        /// <summary>
        /// The caller's condition is passed through unchanged, so it must already carry the table
        /// name and filters.
        /// </summary>
        public int SelectYmBkCashControlCount(Condition co)
        {
            int res = 0;
            try
            {
                AtsMsg<Dictionary<string, int>> result = iymBkCashControlDALServer.SelectCount(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    // Reads the count from the "Counts" key of the body; if that key is missing,
                    // the KeyNotFoundException is caught and the method returns 0, the same as a
                    // failed header.
                    res = result.Body["Counts"];
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return res;
        }

        /// <summary>
        /// Paging and filtering come entirely from the caller's condition; a failed header or an
        /// exception yields an empty list, not null.
        /// </summary>
        public List<YmBkCashControl> SelectYmBkCashControlPage(Condition co)
        {
            List<YmBkCashControl> res = new List<YmBkCashControl>();
            try
            {
                AtsMsg<List<YmBkCashControl>> result = iymBkCashControlDALServer.SelectPage(co);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    res = result.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (res == null)
            {
                res = new List<YmBkCashControl>();
            }
            return res;
        }

        /// <summary>
        /// A null or empty shortName skips the query and returns null. Otherwise the first row
        /// whose Bank equals shortName is returned, or null when none match; for example, two
        /// matching rows return whichever the DAL lists first.
        /// </summary>
        public YmBkCashControl SelectYmBkCashControlByShortName(string shortName)
        {
            YmBkCashControl po = null;
            List<YmBkCashControl> res = new List<YmBkCashControl>();
            if (!String.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition condition = new Condition();
                    condition.TableName = "YmBkCashControl";
                    condition.AndCondition("Bank", shortName);
                    AtsMsg<List<YmBkCashControl>> result = iymBkCashControlDALServer.Select(condition);
                    if (WebServicesHelper.CheckResult(result.Header))
                    {
                        res = result.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }
            // Guards against a null Body as well as an empty result before indexing.
            if (res != null && res.Count > 0)
            {
                po = res[0];
            }
            return po;
        }

        /// <summary>
        /// Forwards param straight to the choices source, with no header check because that call
        /// returns the list directly. A null return or an exception becomes an empty list.
        /// </summary>
        public List<Adbchoicesvalues> GetAdbchoicesvaluesByParam(string param)
        {
            List<Adbchoicesvalues> res = new List<Adbchoicesvalues>();
            try
            {
                res = iAdbChoices.GetAdbchoicesvalues(param);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            if (res == null)
            {
                res = new List<Adbchoicesvalues>();
            }
            return res;
        }

         /// <summary>
         /// Overload of the unfiltered select that adds Bank = name. The name is passed to
         /// AndCondition without a null or empty check, unlike SelectYmBkCashControlByShortName.
         /// </summary>
         public List<YmBkCashControl> SelectYmBkCashControl(string name)
        {
            List<YmBkCashControl> res = new List<YmBkCashControl>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmBkCashControl";
                condition.AndCondition("Bank", name);
                AtsMsg<List<YmBkCashControl>> result = iymBkCashControlDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    res = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (res == null)
            {
                res = new List<YmBkCashControl>();
            }
            return res;
        }

         /// <summary>
         /// Same pattern as the Bank-filtered control select, applied to the status table through
         /// its own DAL server.
         /// </summary>
         public List<YmBkCashStatus> SelectYmBkCashStatus(string name)
        {
            List<YmBkCashStatus> res = new List<YmBkCashStatus>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmBkCashStatus";
                condition.AndCondition("Bank", name);
                AtsMsg<List<YmBkCashStatus>> result = iymBkCashStatusDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    res = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (res == null)
            {
                res = new List<YmBkCashStatus>();
            }
            return res;
        }

         /// <summary>
         /// Same Bank-filtered select, applied to the time table; errors are written to the console
         /// and yield an empty list.
         /// </summary>
         public List<YmBkCashTime> SelectYmBkCashTime(string name)
        {
            List<YmBkCashTime> res = new List<YmBkCashTime>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmBkCashTime";
                condition.AndCondition("Bank", name);
                AtsMsg<List<YmBkCashTime>> result = iymBkCashTimeDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    res = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (res == null)
            {
                res = new List<YmBkCashTime>();
            }
            return res;
        }

         /// <summary>
         /// Same Bank-filtered select, applied to the approval table.
         /// </summary>
         public List<YgBkCashApprove> SelectYgBkCashApprove(string name)
        {
            List<YgBkCashApprove> res = new List<YgBkCashApprove>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgBkCashApprove";
                condition.AndCondition("Bank", name);
                AtsMsg<List<YgBkCashApprove>> result = iygBkCashApproveDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    res = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (res == null)
            {
                res = new List<YgBkCashApprove>();
            }
            return res;
        }

         /// <summary>
         /// Reads all currency rows with no filter, returning an empty list on failure or a null
         /// body.
         /// </summary>
         public List<YgCurrency> SelectYgCurrency()
        {
            List<YgCurrency> res = new List<YgCurrency>();
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgCurrency";
                AtsMsg<List<YgCurrency>> result = iYgCurrencyDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    res = result.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (res == null)
            {
                res = new List<YgCurrency>();
            }
            return res;
        }

         /// <summary>
         /// Updates the control row first and then, depending on ControlPo.BkCashControlType,
         /// either the status row or the time row, then the approval row, all filtered by
         /// ControlPo.Bank. The Bank values inside StatusPo, timePo and ApprovePo do not choose the
         /// rows. An exception in any step skips the steps after it and returns false, though
         /// earlier updates may already have been applied.
         /// </summary>
         public bool Update(YmBkCashControl ControlPo,YmBkCashStatus StatusPo,YmBkCashTime timePo ,YgBkCashApprove ApprovePo)
        {
            bool res = false;
            try
            {
                //主键
                Condition condition = new Condition();
                condition.TableName = "YmBkCashControl";
                condition.AndCondition("Bank", ControlPo.Bank);
                AtsMsg<YmBkCashControl> result = iymBkCashControlDALServer.Update(ControlPo, condition);



                // The test is an exact, case-sensitive comparison with "M". Any other value,
                // including null or "m", takes the time-table branch, and in that case StatusPo is
                // not used.
                if (ControlPo.BkCashControlType == "M")
                {
                    Condition condition1 = new Condition();
                    condition1.TableName = "YmBkCashStatus";
                    condition1.AndCondition("Bank", ControlPo.Bank);
                    var result1 = iymBkCashStatusDALServer.Update(StatusPo, condition1);
                }
                else
                {
                    Condition condition1 = new Condition();
                    condition1.TableName = "YmBkCashTime";
                    condition1.AndCondition("Bank", ControlPo.Bank);
                    var result1 = iymBkCashTimeDALServer.Update(timePo, condition1);
                }



                // The approval update runs whichever branch was taken above.
                Condition condition2 = new Condition();
                condition2.TableName = "YgBkCashApprove";
                condition2.AndCondition("Bank", ControlPo.Bank);
                var result2 = iygBkCashApproveDALServer.Update(ApprovePo, condition2);


                // The return value reflects only the control-table update; the results of the
                // status or time update and of the approval update are assigned but never
                // inspected. For example, if the control update passes and the approval update
                // fails in its header, the method still returns true.
                if (WebServicesHelper.CheckResult(result.Header))
                {
                    res = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return res;
        }


        #endregion
    }
}
