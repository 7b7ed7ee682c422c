/*
 * Wraps data-access services so callers can insert, update, delete, count, page and read flow-fee
 * rows, and read currency and choice lists, without handling errors themselves. Each method builds
 * a Condition naming the table, passes it to the matching DAL call, and keeps the result only when
 * WebServicesHelper.CheckResult accepts the response header. Exceptions are caught inside every
 * method and turned into false, zero, null or an empty list, so callers cannot tell a failure from
 * an empty result. The three DAL fields must be assigned through their properties before use.
 */
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Model.Common;
using Ats.Model.YG;
using System;
using System.Collections.Generic;
using Brivalin.Common;
using Brivalin.Common.Core;


namespace Brivalin.YG.Plugin.DataManager.FlowFee
{
    public class FlowFeeBLLService : BaseBLLService, IFlowFeeBLLService
    {
        /// <summary>
        /// Flow-fee DAL used by all fee methods. Until it is set, each call throws
        /// NullReferenceException, which the method's catch absorbs, so it returns its default.
        /// </summary>
        private Ats.DAL.Interface.YG.IYgFlowFeeDALServer iygFlowFeeDALServer = null;
        /// <summary>
        /// Choice-list source read only by getymbankname.
        /// </summary>
        private Brivalin.Common.Data.IAdbChoices iAdbChoices = null;
        /// <summary>
        /// Currency DAL read only by SelectYgCurrencyName.
        /// </summary>
        private Ats.DAL.Interface.YG.IYgCurrencyDALServer iygCurrencyDALSercer = null;

        public Ats.DAL.Interface.YG.IYgFlowFeeDALServer IYgFlowFeeDALServer
        {
            get { return iygFlowFeeDALServer; }
            set { iygFlowFeeDALServer = value; }
        }

        public Brivalin.Common.Data.IAdbChoices IAdbChoices
        {
            get { return iAdbChoices; }
            set { iAdbChoices = value; }
        }

        public Ats.DAL.Interface.YG.IYgCurrencyDALServer IygCurrencyDALSercer
        {
            get { return iygCurrencyDALSercer; }
            set { iygCurrencyDALSercer = value; }
        }

        public bool Insert_YgFlowFee(Ats.Model.YG.YgFlowFee po)
        {
            bool bResult = false;

            try
            {
                // The whole object goes to the DAL unchanged. Only a header accepted by
                // CheckResult gives true; a rejected header and a thrown exception both give
                // false, and only the exception is logged.
                AtsMsg<Ats.Model.YG.YgFlowFee> atsResult = iygFlowFeeDALServer.Insert(po);

                if (WebServicesHelper.CheckResult(atsResult.Header, true))
                {
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return bResult;
        }

        public bool Delete_YgFlowFee(Ats.Model.YG.YgFlowFee po)
        {
            bool bResult = false;

            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgFlowFee";
                // Bank, Ccy, ClientType and BorderType are matched together, as in Update, so only
                // this fee record is removed, not the bank's other ones.
                condition.AndCondition("Bank", po.Bank, ConditionOperator.Equal,false);
                condition.AndCondition("Ccy", po.Ccy, ConditionOperator.Equal, false);
                condition.AndCondition("ClientType", po.ClientType, ConditionOperator.Equal, false);
                condition.AndCondition("BorderType", po.BorderType, ConditionOperator.Equal, false);
               
                // With four AND-ed equality filters, a po whose key values match no row still
                // reaches the DAL. The returned bool reflects only the header check, not how many
                // rows were removed.
                AtsMsg<Ats.Model.YG.YgFlowFee> atsResult = iygFlowFeeDALServer.Delete(condition);

                if (WebServicesHelper.CheckResult(atsResult.Header, true))
                {
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return bResult;
        }

        public bool Update_YgFlowFee(Ats.Model.YG.YgFlowFee po)
        {
            bool bResult = false;

            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgFlowFee";
                // The filter is built from po itself, so Update cannot change Bank, Ccy,
                // ClientType or BorderType. If po holds new key values, the filter targets the row
                // that already has those values, not the old one.
                condition.AndCondition("Bank", po.Bank, ConditionOperator.Equal, false);
                condition.AndCondition("Ccy", po.Ccy, ConditionOperator.Equal, false);
                condition.AndCondition("ClientType", po.ClientType, ConditionOperator.Equal, false);
                condition.AndCondition("BorderType", po.BorderType, ConditionOperator.Equal, false);

                // po supplies the new column values and condition picks the rows. Success again
                // rests only on the header check.
                AtsMsg<Ats.Model.YG.YgFlowFee> atsResult = iygFlowFeeDALServer.Update(po,condition);

                if (WebServicesHelper.CheckResult(atsResult.Header, true))
                {
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

            return bResult;
        }

        public List<Ats.Model.YG.YgFlowFee> SelectYgFlowFee()
        {
            List<Ats.Model.YG.YgFlowFee> lstResults = new List<Ats.Model.YG.YgFlowFee>();

            try
            {
                // The only setting is the table name, so no filter applies and every fee row is
                // requested.
                Condition condition = new Condition();

                condition.TableName = "YgFlowFee";
                AtsMsg<List<Ats.Model.YG.YgFlowFee>> atsResult = iygFlowFeeDALServer.Select(condition);

                if (Brivalin.Common.WebServicesHelper.CheckResult(atsResult.Header, true))
                {
                    lstResults = atsResult.Body;
                }
            }
            catch (Exception ex)
            {

                // Failures here go to the console, not to LogHelper, and leave the empty list in
                // place.
                Console.WriteLine(ex.Message);

            }

            // Body can be null even when the header passes. Replacing it keeps the non-null
            // contract the callers rely on.
            if (lstResults == null)
                lstResults = new List<Ats.Model.YG.YgFlowFee>();

            return lstResults;
        }


        public int SelectYgFlowFeeCount(Condition co)
        {
            int lResults = 0;

            try
            {
                // The caller builds the whole condition, table name included. The count is read
                // from the "Counts" key. If that key is missing, the dictionary indexer throws
                // KeyNotFoundException, which is caught, so the method returns 0.
                AtsMsg<Dictionary<string, int>> atsResult = iygFlowFeeDALServer.SelectCount(co);

                if (WebServicesHelper.CheckResult(atsResult.Header, true))
                {
                    lResults = atsResult.Body["Counts"];
                }
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex.Message);

            }


            return lResults;
        }

        public List<Ats.Model.YG.YgFlowFee> SelectYgFlowFeePage(Condition co)
        {
            List<Ats.Model.YG.YgFlowFee> lstResults = new List<Ats.Model.YG.YgFlowFee>();

            try
            {

                // Paging and filtering come entirely from co, and this method adds nothing to it.
                // A failed or null result becomes an empty list, as in SelectYgFlowFee.
                AtsMsg<List<Ats.Model.YG.YgFlowFee>> atsResult = iygFlowFeeDALServer.SelectPage(co);

                if (Brivalin.Common.WebServicesHelper.CheckResult(atsResult.Header, true))
                {
                    lstResults = atsResult.Body;
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

            if (lstResults == null)
                lstResults = new List<Ats.Model.YG.YgFlowFee>();

            return lstResults;



        }


        /// <summary>
        /// 根据短线查询流处理费
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        public Ats.Model.YG.YgFlowFee SelectYgFlowFeeByShortName(string shortName)
        {
            // po stays null in three cases: shortName is null or empty, so the DAL is never
            // called; the call fails; or no row matches.
            Ats.Model.YG.YgFlowFee po = null;
            List<Ats.Model.YG.YgFlowFee> lResults = new List<Ats.Model.YG.YgFlowFee>();
            if (!string.IsNullOrEmpty(shortName))
            {
                try
                {
                    Condition co = new Condition();
                    co.TableName = "YgFlowFee";
                    // Only Bank is filtered. A bank with rows for several currencies or client
                    // types matches all of them, and the first row in DAL order is returned.
                    co.AndCondition("Bank", shortName, ConditionOperator.Equal, false);

                    AtsMsg<List<Ats.Model.YG.YgFlowFee>> atsResult = iygFlowFeeDALServer.Select(co);

                    if (WebServicesHelper.CheckResult(atsResult.Header, true))
                    {
                        lResults = atsResult.Body;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }

            // The null check covers a passing header whose Body is null.
            if (lResults != null && lResults.Count > 0)
            {
                po = lResults[0];
            }
            
            return po;
        }


        public List<Ats.Model.Common.Adbchoicesvalues> getymbankname(string parm)
        {
            List<Adbchoicesvalues> lstResults = new List<Ats.Model.Common.Adbchoicesvalues>();

            try
            {
                // parm goes straight to the choice lookup. A null result or an exception both end
                // as an empty list.
                lstResults = iAdbChoices.GetAdbchoicesvalues(parm);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            if (lstResults == null)
                lstResults = new List<Ats.Model.Common.Adbchoicesvalues>();
            return lstResults;
        }


        public List<Ats.Model.YG.YgCurrency> SelectYgCurrencyName() 
        {
            List<Ats.Model.YG.YgCurrency> lstResults = new List<Ats.Model.YG.YgCurrency>();

            try
            {
                Condition condition = new Condition();

                condition.TableName = "YgCurrency";
                // Reads through the separate currency DAL with no filter, so every YgCurrency row
                // is requested.
                AtsMsg<List<Ats.Model.YG.YgCurrency>> atsResult = iygCurrencyDALSercer.Select(condition);

                if (Brivalin.Common.WebServicesHelper.CheckResult(atsResult.Header, true))
                {
                    lstResults = atsResult.Body;
                }
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);

            }

            if (lstResults == null)
                lstResults = new List<Ats.Model.YG.YgCurrency>();
            return lstResults;
        }


        public List<Ats.Model.YG.YgFlowFee> selectFlowFeeClientG()
        {
            List<Ats.Model.YG.YgFlowFee> lstResults = new List<Ats.Model.YG.YgFlowFee>();

            try
            {
                Condition condition = new Condition();

                condition.TableName = "YgFlowFee";
                // Keeps only fee rows whose ClientType equals "N". Error and null handling match
                // SelectYgFlowFee.
                condition.AndCondition("ClientType", "N", ConditionOperator.Equal, false);

                AtsMsg<List<Ats.Model.YG.YgFlowFee>> atsResult = iygFlowFeeDALServer.Select(condition);

                if (Brivalin.Common.WebServicesHelper.CheckResult(atsResult.Header, true))
                {
                    lstResults = atsResult.Body;
                }
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);

            }

            if (lstResults == null)
                lstResults = new List<Ats.Model.YG.YgFlowFee>();
            return lstResults;
        }


        public List<Ats.Model.YG.YgFlowFee> selectFlowFeeClientI()
        {
            List<Ats.Model.YG.YgFlowFee> lstResults = new List<Ats.Model.YG.YgFlowFee>();

            try
            {
                Condition condition = new Condition();

                condition.TableName = "YgFlowFee";
                // Keeps only fee rows whose ClientType equals "G". Apart from that value, this
                // method is identical to selectFlowFeeClientG.
                condition.AndCondition("ClientType", "G", ConditionOperator.Equal, false);

                AtsMsg<List<Ats.Model.YG.YgFlowFee>> atsResult = iygFlowFeeDALServer.Select(condition);

                if (Brivalin.Common.WebServicesHelper.CheckResult(atsResult.Header, true))
                {
                    lstResults = atsResult.Body;
                }
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);

            }

            if (lstResults == null)
                lstResults = new List<Ats.Model.YG.YgFlowFee>();
            return lstResults;
        }


    }
}
