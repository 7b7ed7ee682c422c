/*
 * Caches FX option pair records and reference-market records in memory and resolves a pair to its
 * reference market. Load reads both tables through the two injected DAL servers, and both must be
 * set before it runs. Each row goes into a dictionary keyed by Pair or by RererenceMarket. Lookups
 * then chain through the two dictionaries. Load never empties the caches itself, so a reload needs
 * Clear first, or every row already held is logged as a duplicate and skipped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ats.DAL.Interface.DalreTor.StaticData;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Foundation.Utils;
using Ats.Model.Pricing;
using Ats.Model.DalreTor;
using Brivalin.Common;
using Brivalin.Common.Core;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption
{
    public class FxoPair : IFxoPair
    {
        /// <summary>
        /// Keyed by the Pair field; on a duplicate key the first row loaded is kept.
        /// </summary>
        private Dictionary<string, DalretorFxoPair> dicPair = new Dictionary<string, DalretorFxoPair>();
        /// <summary>
        /// Keyed by the RererenceMarket field, the same field a pair record uses to point at its
        /// market.
        /// </summary>
        private Dictionary<string, DalretorFxoRefMkt> dicRefMkt = new Dictionary<string, DalretorFxoRefMkt>();

        public IDalretorFxoPairDALServer IDalretorFxoPairDALServer { get; set; }
        public IDalretorFxoRefMktDALServer IDalretorFxoRefMktDALServer { get; set; }
        public void Load()
        {
            try
            {
                Condition condition = new Condition();
                condition.TableName = "DalretorFxoPair";

                // An empty Condition naming only the table, so every row of that table is
                // requested.
                AtsMsg<List<DalretorFxoPair>> qry1 = this.IDalretorFxoPairDALServer.Select(condition);
                // If the header check fails, the pair cache stays empty, but the reference-market
                // query below still runs.
                if (WebServicesHelper.CheckResult(qry1.Header, true))
                {
                    List<DalretorFxoPair> lst = qry1.Body;
                    if (lst != null && lst.Count > 0)
                    {
                        foreach (DalretorFxoPair item in lst)
                        {
                            if (!this.dicPair.ContainsKey(item.Pair))
                            {
                                this.dicPair.Add(item.Pair, item);
                            }
                            else
                            {
                                // Duplicates are logged rather than thrown, so one bad row does
                                // not stop the rest from loading.
                                LogHelper.Error(string.Format("DalretorFxoPair-{0} is exist.", item.Pair));
                            }
                        }
                    }
                }
                condition = new Condition();
                condition.TableName = "DalretorFxoRefMkt";
                AtsMsg<List<DalretorFxoRefMkt>> qry2 = this.IDalretorFxoRefMktDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(qry2.Header, true))
                {
                    List<DalretorFxoRefMkt> lst = qry2.Body;
                    if (lst != null && lst.Count > 0)
                    {
                        foreach (DalretorFxoRefMkt item in lst)
                        {
                            if (!this.dicRefMkt.ContainsKey(item.RererenceMarket))
                            {
                                this.dicRefMkt.Add(item.RererenceMarket, item);
                            }
                            else
                            {
                                LogHelper.Error(
                                    string.Format("DalretorFxoRefMkt-{0} is exist.", item.RererenceMarket));
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any failure, including an unset DAL server, is logged and swallowed, so the
                // caches may be left partly filled with no error reaching the caller.
                LogHelper.Error(err.Message);
            }
        }

        public void Clear()
        {
            this.dicPair.Clear();
            this.dicRefMkt.Clear();
        }

        /// <summary>
        /// Returns a fresh list of the cached pair keys, which is empty until Load has filled the
        /// cache.
        /// </summary>
        public List<string> GetPairs()
        {
            List<string> lst = new List<string>();
            foreach (KeyValuePair<string, DalretorFxoPair> item in this.dicPair)
            {
                lst.Add(item.Key);
            }
            return lst;
        }

        /// <summary>
        /// Two-step lookup: pair to pair record, then that record's RererenceMarket to the market
        /// record. It returns null if the pair is empty or unknown, if its market field is empty,
        /// or if that market was not loaded.
        /// </summary>
        public DalretorFxoRefMkt GetRefMktByPair(string pair)
        {
            DalretorFxoRefMkt m = null;
            if (!string.IsNullOrEmpty(pair))
            {
                if (this.dicPair.ContainsKey(pair))
                {
                    string reMkt = this.dicPair[pair].RererenceMarket;
                    if (!String.IsNullOrEmpty(reMkt))
                    {
                        if (this.dicRefMkt.ContainsKey(reMkt))
                        {
                            m = this.dicRefMkt[reMkt];
                        }
                    }
                }
            }
            return m;
        }

    }
}
