/*
 * Holds a lazily loaded, process-wide copy of the symbol group and YmClient tables, reached
 * through the single instance that GetInstance returns. Each lookup first checks whether its list
 * is null or empty and, if so, loads the whole table. The DAL server for that load is resolved by
 * name through SpringHelper when no server has been set. The lookup then scans the list linearly.
 * A table that comes back empty is therefore reloaded on every lookup. Symbol group load errors
 * are printed and swallowed, while client load errors are printed and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ats.Model;
using Brivalin.Common;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common.Core;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.DAL.Interface.YG;

namespace Brivalin.YG.Plugin.Trading.FX
{
    public class FXDataCache
    {
        /// <summary>
        /// This is the single shared instance. It stays null until the first GetInstance call.
        /// </summary>
        private static FXDataCache fxDataCache;

        private IYgSymbolGroupDALServer yg_IYgSymbolGroupDALServer;

        public IYgSymbolGroupDALServer IYgSymbolGroupDALServer
        {
            get { return yg_IYgSymbolGroupDALServer; }
            set { yg_IYgSymbolGroupDALServer = value; }
        }

        private Ats.DAL.Interface.DataManager.StaticData.IYmClientDALServer iYmClientDALServer;

        public Ats.DAL.Interface.DataManager.StaticData.IYmClientDALServer IYmClientDALServer
        {
            get { return iYmClientDALServer; }
            set { iYmClientDALServer = value; }
        }
                
        /// <summary>
        /// The constructor is private, so the class cannot be created directly and code must call
        /// GetInstance.
        /// </summary>
        private FXDataCache()
        {

        }

        /// <summary>
        /// Both lists start empty rather than null, so the first lookup always triggers a load.
        /// </summary>
        private List<Ats.Model.YG.YgSymbolGroup> list = new List<Ats.Model.YG.YgSymbolGroup>();
        private List<Ats.Model.DataManager.StaticData.YmClient> nmdpList = new List<YmClient>();
        private static readonly object locker = new object();

       /// <summary>
       /// 返回FXDataCache类对象
       /// </summary>
       /// <returns></returns>
       public static FXDataCache GetInstance()
       {
            // The first null test skips the lock once the instance exists. The second test, made
            // under the lock, stops two threads that both saw null from creating two instances.
            if (fxDataCache == null)
            {
                lock (locker)
                {
                    if (fxDataCache == null)
                        fxDataCache = new FXDataCache();
                }
            }
            return fxDataCache;
        }
        /// <summary>
        /// 加载所有交易组
        /// </summary>
        private void loadAllSymbolGroup()
        {
            try
            {
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "YgSymbolGroup";
                // Resolves the server by its registered name only when nothing was injected. Later
                // loads reuse the stored instance.
                if (IYgSymbolGroupDALServer == null)
                    this.IYgSymbolGroupDALServer = SpringHelper.GetObject<IYgSymbolGroupDALServer>("IYgSymbolGroupDALServer");
                AtsMsg<List<Ats.Model.YG.YgSymbolGroup>> result = IYgSymbolGroupDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    this.list = result.Body;
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }

        }

        private void loadAllYmClient()
        {
            try
            {
                Ats.Foundation.Condition.Condition condition = new Condition();
                condition.TableName = "YmClient";
                if (IYmClientDALServer == null)
                    this.IYmClientDALServer = SpringHelper.GetObject<Ats.DAL.Interface.DataManager.StaticData.IYmClientDALServer>("IYmClientDALServer");
                // Clients are fetched with SelectJust rather than Select, using a condition that
                // sets only the table name, so the whole table is requested.
                AtsMsg<List<YmClient>> result = IYmClientDALServer.SelectJust(condition);
                if (WebServicesHelper.CheckResult(result.Header, true))
                {
                    this.nmdpList = result.Body;
                }
            }
            catch (Exception ee)
            {
                 Console.WriteLine(ee.Message);
                 // Rethrowing keeps the original exception and stack trace. It reaches IsYmClients
                 // or SelectYmClientByAccount, and through them the service's callers.
                 throw;
            }
        }


        /// <summary>
        /// 在已经load的交易组中，通过交易组ID，查询其中文名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string getSymbolGroupByName(string name)
        {
            if (this.list == null || this.list.Count <=0)
                loadAllSymbolGroup();
            foreach (Ats.Model.YG.YgSymbolGroup symbolGroup in this.list)
            {
                // The id is matched as text, so the parameter must hold the numeric id in string
                // form, for example "12" for SymbolGroupId 12. The name parameter is compared
                // against the id here, not against a name.
                if (name == symbolGroup.SymbolGroupId.ToString())
                {
                    return symbolGroup.SymbolGroupCn;
                }

            }
            // When nothing matches, the input comes back unchanged, so callers get a readable
            // value instead of null.
            return name;
        }

        public bool IsYmClients(string account)
        {
            if(this.nmdpList == null || this.nmdpList.Count <= 0)
                loadAllYmClient(); 
            foreach (YmClient ymclient in this.nmdpList)
            {
                // The == test on strings is exact and case-sensitive, so "abc" does not match
                // "ABC".
                if (account == ymclient.Account)
                {
                    return true;
                }
            }
            return false;
        }

        public YmClient SelectYmClientByAccount(string account)
        {
            if (this.nmdpList == null || this.nmdpList.Count <= 0)
                loadAllYmClient();
            foreach (YmClient ymclient in this.nmdpList)
            {
                if (account == ymclient.Account)
                {
                    return ymclient;
                }
            }
            return null;
        }


        /// <summary>
        /// 获取交易组
        /// </summary>
        /// <returns></returns>
        public List<Ats.Model.YG.YgSymbolGroup> getSymbolGroup()
        {
            // Loads on first use and returns the cached list object itself.
            if (this.list == null || this.list.Count <= 0)
                loadAllSymbolGroup();
            return this.list;
        }
    }
}
