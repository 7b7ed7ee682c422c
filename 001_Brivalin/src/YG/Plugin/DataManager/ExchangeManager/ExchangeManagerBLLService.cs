/*
 * Exposes create, read, update and delete calls for exchange codes and settlement banks, plus
 * read-only lookups of country codes, currencies and choice values, each delegated to an injected
 * DAL service. Each method builds a Condition naming the table, adds a key column for row-level
 * update or delete, calls the DAL service, and passes the response header to
 * WebServicesHelper.CheckResult. Only a header that passes that check turns into true or into the
 * response body; otherwise the default false or empty list is returned. The DAL properties are
 * assigned from outside and must be set before any method that uses them is called.
 */
using Ats.Model.YM;
using Ats.Model.DataManager.StaticData;
using Ats.DAL.Interface.DataManager.StaticData;
using System;
using System.Collections.Generic;
using Ats.DAL.Interface.YM;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.Model.Common;
using Brivalin.Common.Data;
using Ats.Foundation.Condition;
using Ats.Model.YG;
using Ats.DAL.Interface.YG;

namespace Brivalin.YG.Plugin.DataManager.ExchangeManager
{
    public class ExchangeManagerBLLService : BaseBLLService, IExchangeManagerBLLService
    {
        /// <summary>
        /// Backing field for the exchange DAL service; insert, select, update and delete read this
        /// field directly, so it is filled through the property setter.
        /// </summary>
        private IYmExchangeDALServer iymExchangeDALServer;
        public IYmExchangeDALServer IYmExchangeDALServer
        {
            get { return iymExchangeDALServer; }
            set { iymExchangeDALServer = value; }
        }

        /// <summary>
        /// Used only by GetAdbchoicesvalues.
        /// </summary>
        public IAdbChoices IAdbChoices{ get; set; }

        /// <summary>
        /// Settlement bank DAL service shared by the four YmStlBank methods.
        /// </summary>
        public IYmStlBankDALServer iymStlBankDALServer { get; set; }

        public IYgCountryCodeDALServer iYgCountryCodeDALServer { get; set; }

        public IYgCurrencyDALServer iYgCurrencyDALServer { get; set; }

        public List<Adbchoicesvalues> GetAdbchoicesvalues(string key)
        {
            // The key is passed through unchanged, and whatever the choices service returns is
            // handed back without a null check.
            return IAdbChoices.GetAdbchoicesvalues(key);
        }

        /// <summary>
        /// 添加交易所代码配置
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool insert(YmExchange po)
        {
            // Starts false so that both a failed header check and a caught exception end as false.
            bool result = false;
            try
            {
                var r = iymExchangeDALServer.Insert(po);
                if (Brivalin.Common.WebServicesHelper.CheckResult(r.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is only written to the console; the caller sees nothing but the
                // false result.
                Console.WriteLine(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 显示所有交易所代码
        /// </summary>
        /// <returns></returns>
        public List<YmExchange> select()
        {
            // This empty list is what the caller gets when the header check fails; a passing
            // header replaces it with r.Body as given.
            List<YmExchange> ls = new List<YmExchange>();
            // Only TableName is set and no column filter is added, so every row of the table is
            // requested.
            Condition condition = new Condition
            {
                TableName = "YmExchange"
            };

            // There is no try/catch here, so an exception from the DAL call reaches the caller.
            var r = iymExchangeDALServer.Select(condition);
            if (Brivalin.Common.WebServicesHelper.CheckResult(r.Header, true))
            {
                ls = r.Body;
            }
            return ls;
        }


        /// <summary>
        /// 修改交易所代码
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool update(YmExchange po)
        {
            bool result = false;
            Condition condition = new Condition();
            condition.TableName = "YmExchange";
            // The row is found by po.ExchangeCode, so the code itself serves as the key and is not
            // changed by this update.
            condition.AndCondition("ExchangeCode", po.ExchangeCode);
            var r = iymExchangeDALServer.Update(po, condition);
            if (Brivalin.Common.WebServicesHelper.CheckResult(r.Header, true))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 删除所有交易所代码
        /// </summary>
        /// <returns></returns>
        public bool delete()
        {
            bool result = false;
            // With no AndCondition the condition covers the whole YmExchange table, so every
            // exchange code row is deleted.
            Condition condition = new Condition();
            condition.TableName = "YmExchange";
            // Like select and update, this call has no try/catch.
            var r = iymExchangeDALServer.Delete(condition);
            if (Brivalin.Common.WebServicesHelper.CheckResult(r.Header, true))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 国家代码
        /// </summary>
        /// <returns></returns>
        public List<YgCountryCode> SelectYgCountryCode()
        {
            List<YgCountryCode> ls = new List<YgCountryCode>();
            try
            {
                // Only the table name is given, so all country codes are requested.
                Condition condition = new Condition
                {
                    TableName = "YgCountryCode"
                };
                var r = iYgCountryCodeDALServer.Select(condition);
                if (Brivalin.Common.WebServicesHelper.CheckResult(r.Header, true))
                {
                    ls = r.Body;
                }
            }
            catch (Exception ex)
            {
                // A failure leaves ls as the empty list created above.
                Console.WriteLine(ex.Message);
            }
            // A passing header with a null Body would otherwise return null; this guard means
            // callers always receive a list.
            if (ls == null)
            {
                ls = new List<YgCountryCode>();
            }
            return ls;
        }

        /// <summary>
        /// 货币代码
        /// </summary>
        /// <returns></returns>
        public List<YgCurrency> SelectYgCurrency()
        {
            List<YgCurrency> ls = new List<YgCurrency>();
            try
            {
                Condition condition = new Condition
                {
                    TableName = "YgCurrency"
                };
                // Same pattern as SelectYgCountryCode, against the currency DAL service.
                var r = iYgCurrencyDALServer.Select(condition);
                if (Brivalin.Common.WebServicesHelper.CheckResult(r.Header, true))
                {
                    ls = r.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Replaces a null Body with an empty list so the result is never null.
            if (ls == null)
            {
                ls = new List<YgCurrency>();
            }
            return ls;
        }


        /// <summary>
        /// 添加结算机构
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Insert_YmStlBank(YmStlBank po)
        {
            bool result = false;
            try
            {
                // po is passed to the DAL as-is, with no field checks here.
                var r = iymStlBankDALServer.Insert(po);
                if (Brivalin.Common.WebServicesHelper.CheckResult(r.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Here the exception is logged through LogHelper rather than the console, and
                // false is returned.
                LogHelper.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// 删除结算机构
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Delete_YmStlBank(YmStlBank po)
        {
            bool result = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmStlBank";
                // Only StlBankId is read from po; its other fields do not affect which row is
                // deleted.
                condition.AndCondition("StlBankId", po.StlBankId);

                var r = iymStlBankDALServer.Delete(condition);
                if (Brivalin.Common.WebServicesHelper.CheckResult(r.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="po"></param>
        /// <returns></returns>
        public bool Update_YmStlBank(YmStlBank po)
        {
            bool result = false;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YmStlBank";
                // The row is matched by po.StlBankId, so that id selects the row and all of po is
                // written to it.
                condition.AndCondition("StlBankId", po.StlBankId);
                var r = iymStlBankDALServer.Update(po, condition);
                if (Brivalin.Common.WebServicesHelper.CheckResult(r.Header, true))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                // Any DAL exception is logged and the method returns false.
                LogHelper.Error(ex);
            }
            return result;
        }


        /// <summary>
        /// 显示所有结算机构
        /// </summary>
        /// <returns></returns>
        public List<YmStlBank> SelectYmStlBank()
        {
            List<YmStlBank> ls = new List<YmStlBank>();
            try
            {
                Condition condition = new Condition
                {
                    TableName = "YmStlBank"
                };

                // No filter is added, so every settlement bank row is requested.
                var r = iymStlBankDALServer.Select(condition);
                if (Brivalin.Common.WebServicesHelper.CheckResult(r.Header, true))
                {
                    ls = r.Body;
                }
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
            // Guarantees a non-null list even when the call failed or the body was null.
            if (ls == null) {
                ls = new List<YmStlBank>();
            }
            return ls;
        }
    }
}
