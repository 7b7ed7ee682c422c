/*
 * Shows open positions as a tree of symbol totals, maturity-date totals and single deal rows, and
 * keeps those totals live from a price feed and from deal events. On load, a pool thread reads
 * conversion rates, turns every completed order into YgSum rows, prices each one, groups the rows
 * by symbol and then by maturity date, and binds the resulting flat Id/ParentId list to the tree.
 * Pricing a row also records its PriceParas in subDic, and the whole dictionary is subscribed once
 * binding is done. After that, OnPrice and onOrder change fxDeals under lock(this), recompute
 * totals and refresh the tree on the UI thread. Disposal unsubscribes everything in subDic.
 */
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common;
using Brivalin.Common.YG.BaseData;
using Brivalin.UI;
using Brivalin.UI.Loading;
using Brivalin.YG.Plugin.Crossing.Utils;
using Brivalin.YG.Plugin.Trading.Crossing.Position.Model;
using Brivalin.YG.Plugin.Trading.Crossing.Position.Utils;
using Brivalin.YG.Plugin.Trading.Order.Handler;
using Brivalin.DalreTor.Plugin.Trading.DealLog.FX.Model;
using Ats.Foundation.Utils;
using Ats.Model;
using Ats.Model.Pricing;
using Ats.Model.YG;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.Crossing.Position.Summary
{
    public partial class PostionSumUI : BaseUserControl, ISubScribeExtPrice
    {
        /// <summary>
        /// These services are assigned from outside and must be set before Load fires, because the
        /// load work item and the price and order handlers call them directly.
        /// </summary>
        public IPositionBLLService IPositionBLLService { get; set; }
        public ICompleteOrderHandler ICompleteOrderHandler { get; set; }
        public IYGPair IYGPair { get; set; }
        public IExtPrice IExtPrice { get; set; }

        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        /// <summary>
        /// Overlay shown over treeList1 while the load work item runs; setUIStatus shows and hides
        /// it.
        /// </summary>
        protected Loading loading = new Loading();

        /// <summary>
        /// Flat list bound to the tree. It holds symbol roots (ParentId 0), rows placed directly
        /// under a root, and maturity-sum rows. Rows that sit inside a maturity sum live only in
        /// that sum's ChildList and never appear here. Load replaces the list, and OnPrice and
        /// onOrder change it in place while holding lock(this).
        /// </summary>
        List<YgSum> fxDeals = new List<YgSum>();
        /// <summary>
        /// Subscription key to PriceParas; addSub keeps the first entry for each key, so every feed
        /// is listed once and can be unsubscribed once on dispose.
        /// </summary>
        Dictionary<string, PriceParas> subDic = new Dictionary<string, PriceParas>();
        /// <summary>
        /// Pair name to ConvertRate, filled once on load and read by setNewPrice to set each row's
        /// RateUSD.
        /// </summary>
        BidirectionalMapping<string, decimal> rateDic = new BidirectionalMapping<string, decimal>();
        /// <summary>
        /// Only these columns change when a price arrives, so refreshTreeCell repaints just them;
        /// Symbol and MaturityDate stay as they are.
        /// </summary>
        List<TreeListColumn> updateColumns = new List<TreeListColumn>();
        TreeListNode m_Root = null;
        public PostionSumUI()
        {
            InitializeComponent();

            foreach (TreeListColumn col in treeList1.Columns)
            {
                col.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            }

            this.Load += PostionSumUI_Load;
            this.Disposed += PostionSumUI_Disposed;
            // The tree builds its hierarchy from the flat list: each row's ParentId names the Id
            // of its parent, and ParentId 0 marks a top-level symbol node.
            treeList1.KeyFieldName = "Id";
            treeList1.ParentFieldName = "ParentId";
            treeList1.OptionsView.ShowIndicator = false;

            updateColumns.Add(treeList1.Columns["Currency1"]);
            updateColumns.Add(treeList1.Columns["Currency2"]);
            updateColumns.Add(treeList1.Columns["MarketPrice"]);
            updateColumns.Add(treeList1.Columns["PL"]);
            updateColumns.Add(treeList1.Columns["PL_USD"]);

            // Display-only formatting; the bound values themselves are left unchanged.
            treeList1.CustomDrawNodeCell += treeList1_CustomDrawNodeCell;
        }
        private void treeList1_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Amount columns show two decimals when the cell text parses as a decimal, so 1234.5
            // is drawn as 1,234.50 with the current culture's separators; text that does not parse
            // is drawn as it is.
            if (e.Column.FieldName == "Currency1" || e.Column.FieldName == "Currency2" || e.Column.FieldName == "PL" || e.Column.FieldName == "PL_USD")
            {
                decimal value;
                if (decimal.TryParse(e.CellValue.ToString(), out value))
                    e.CellText = value.ToString("N2");
            }
            else if (e.Column.FieldName == "MaturityDate")
            {
                var date = e.CellValue as string;
                if (!string.IsNullOrEmpty(date))
                {
                    // An undelimited eight-character value in yyyyMMdd form becomes yyyy/MM/dd.
                    // The second Insert uses index 7 because the first slash has already moved the
                    // month and day one place to the right. Values that already hold a slash, or
                    // that are seven characters or shorter, are left as they are.
                    if (date.Length > 7 && !date.Contains("/"))
                        e.CellText = date.Insert(4, "/").Insert(7, "/");
                }
            }
            else if(e.Column.FieldName == "MarketPrice")
            {
                decimal value;
                if (decimal.TryParse(e.CellValue.ToString(), out value))
                {
                    // A zero price, such as a symbol root that has no price of its own, is drawn
                    // as an empty cell rather than 0.
                    if (value == 0)
                        e.CellText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Releases every feed gathered in subDic, both from the load and from later calls to
        /// addSub, so the price source stops calling OnPrice on this control.
        /// </summary>
        private void PostionSumUI_Disposed(object sender, EventArgs e)
        {
            IExtPrice.UnSubScribePrices(this.subDic.Values.ToList(), this);
        }

        /// <summary>
        /// Passing false shows the overlay and the wait cursor; passing true hides them. Calls from
        /// the pool thread are marshalled synchronously to the UI thread with Invoke.
        /// </summary>
        void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<bool>(setUIStatus), status);
            else
            {
                if (status)
                {
                    loading.Hide();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    loading.Show(treeList1);
                    this.Cursor = Cursors.WaitCursor;
                }
            }
        }
        private void PostionSumUI_Load(object sender, EventArgs e)
        {
            // The overlay goes up on the UI thread before the work is queued, and the finally
            // block below takes it down whether the load succeeds or throws.
            setUIStatus(false);
            ThreadPoolHelper.QueueUserWorkItem((o) =>
            {
                try
                {
                    // Rates must be loaded before any row is priced, because setNewPrice looks up
                    // RateUSD in rateDic.
                    var rate_list = this.IPositionBLLService.selectRateRt();
                    if (rate_list != null && rate_list.Count > 0)
                    {
                        foreach (var item in rate_list)
                        {
                            this.rateDic.Add(item.Pair, item.ConvertRate);
                        }
                    }
                    var selectDeals = ICompleteOrderHandler.GetAllOrders();
                    List<string> symbols = new List<string>();
                    // Builds the distinct symbols in the order they are first met, so each symbol
                    // gets one group.
                    foreach (var deal in selectDeals)
                    {
                        if (!symbols.Contains(deal.Symbol))
                            symbols.Add(deal.Symbol);
                    }
                    // Two-level grouping: symbol, then maturity date, then the rows that share
                    // that date.
                    Dictionary<string, Dictionary<string, List<YgSum>>> packedDealDic = new Dictionary<string, Dictionary<string, List<YgSum>>>();
                    foreach (var symbol in symbols)
                    {
                        foreach (var deal in selectDeals)
                        {
                            if (deal.Symbol == symbol)
                            {
                                // One deal can yield several rows; each row is priced, and its
                                // feeds are recorded, before it is filed into its group.
                                var dealList = ConvertHelper.dealToSum(deal);
                                foreach (var item in dealList)
                                {
                                    this.setNewPrice(item);
                                    if (!packedDealDic.ContainsKey(symbol))
                                    {
                                        Dictionary<string, List<YgSum>> tempDic = new Dictionary<string, List<YgSum>>();
                                        List<YgSum> list = new List<YgSum>();
                                        list.Add(item);
                                        tempDic.Add(item.MaturityDate, list);
                                        packedDealDic.Add(symbol, tempDic);
                                    }
                                    else
                                    {
                                        var tempDic = packedDealDic[symbol];
                                        if (tempDic.ContainsKey(item.MaturityDate))
                                            tempDic[item.MaturityDate].Add(item);
                                        else
                                        {
                                            var list = new List<YgSum>();
                                            list.Add(item);
                                            tempDic.Add(item.MaturityDate, list);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Turns the grouping into the flat list the tree binds to: for each symbol, a
                    // root row followed by its child rows.
                    List<YgSum> sumDeal = new List<YgSum>();
                    // One counter numbers roots and children alike, so every Id in the list is
                    // unique. For a symbol whose first date holds two rows and whose second date
                    // holds one, the root gets Id 1, the first date's sum row gets 2 and the
                    // single row gets 3.
                    int index = 0;
                    foreach (var pair in packedDealDic)
                    {
                        index++;
                        YgSum newSum = new YgSum();
                        newSum.ParentId = 0;
                        newSum.Id = index;
                        newSum.Symbol = pair.Key;
                        newSum.YgPair = IYGPair.GetPairByShortName(newSum.Symbol);
                        sumDeal.Add(newSum);
                        // Children of the current root, gathered here so they can be sorted by
                        // SumMaturitySort before being appended after the root.
                        List<YgSum> sumByMaturity = new List<YgSum>();
                        foreach (var item in pair.Value)
                        {
                            // Two or more rows on one date get a maturity-sum row under the root.
                            // The rows themselves go only into its ChildList, not into sumDeal, so
                            // they get no tree node of their own.
                            if (item.Value.Count > 1)
                            {
                                YgSum sumNew = new YgSum();
                                sumNew.ParentId = newSum.Id;
                                sumNew.Symbol = pair.Key;
                                sumNew.MaturityDate = item.Key;
                                sumNew.IsSumMaturity = true;
                                sumNew.YgPair = IYGPair.GetPairByShortName(sumNew.Symbol);
                                sumByMaturity.Add(sumNew);
                                index++;
                                sumNew.Id = index;
                                foreach (var group in item.Value)
                                {
                                    sumNew.Currency1 += group.Currency1;
                                    sumNew.Currency2 += group.Currency2;
                                    // Each row's PL is rounded to two places before it is added,
                                    // so a total matches the sum of the displayed figures: 0.125
                                    // and 0.125 give 0.13 + 0.13 = 0.26, not 0.25. Currency
                                    // amounts are added unrounded.
                                    sumNew.PL += Math.Round(group.PL, 2, MidpointRounding.AwayFromZero);
                                    sumNew.PL_USD += Math.Round(group.PL_USD, 2, MidpointRounding.AwayFromZero);
                                    // The flag is overwritten on each pass, so the sum row keeps
                                    // the value of its last row.
                                    sumNew.FWDPointHasValue = group.FWDPointHasValue;
                                    sumNew.ChildList.Add(group);
                                }
                                newSum.Currency1 += sumNew.Currency1;
                                newSum.Currency2 += sumNew.Currency2;
                                newSum.PL += sumNew.PL;
                                newSum.PL_USD += sumNew.PL_USD;
                            }
                            else if (item.Value.Count == 1)
                            {
                                // A date with a single row puts that row straight under the root,
                                // with its own Id and ParentId, and adds its rounded figures to
                                // the root.
                                index++;
                                newSum.Currency1 += item.Value[0].Currency1;
                                newSum.Currency2 += item.Value[0].Currency2;
                                newSum.PL += Math.Round(item.Value[0].PL, 2, MidpointRounding.AwayFromZero);
                                newSum.PL_USD += Math.Round(item.Value[0].PL_USD, 2, MidpointRounding.AwayFromZero);
                                newSum.FWDPointHasValue = item.Value[0].FWDPointHasValue;
                                item.Value[0].Id = index;
                                item.Value[0].ParentId = newSum.Id;
                                sumByMaturity.Add(item.Value[0]);
                            }
                        }
                        sumByMaturity.Sort(new SumMaturitySort());
                        sumDeal.AddRange(sumByMaturity);
                    }
                    // fxDeals is filled before the subscription below, so prices that arrive at
                    // once find the rows they update.
                    this.fxDeals = sumDeal;
                    this.setTreeDataSource(sumDeal);
                    expandTreelist();
                    // Subscribes every distinct feed gathered while the rows were priced.
                    this.IExtPrice.SubScribePrices(this.subDic.Values.ToList(), this);
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
                finally
                {
                    // Runs even if the load throws, so the overlay and wait cursor are always
                    // cleared.
                    this.setUIStatus(true);
                }
            });
        }

        /// <summary>
        /// Sets a row's pair, then its price, then its USD conversion. Every setPrice call also
        /// records the feed in subDic, so this must run before the subscription that reads from it.
        /// </summary>
        void setNewPrice(YgSum ygSum)
        {
            ygSum.YgPair = IYGPair.GetPairByShortName(ygSum.Symbol);
            var pp = getPriceParas(ygSum);
            setPrice(ygSum, pp);
            // Rows whose SecurityType is not "01" are priced twice: first from the plain symbol
            // feed, then from the feed for their maturity date, and the second update is applied
            // last.
            if (ygSum.SecurityType != "01")
            {
                var ppbymature = getPriceParasByMaturity(ygSum);
                setPrice(ygSum, ppbymature);
            }
            // For a symbol A/B, the rate of B against USD is looked up as "B/USD" first and then
            // as "USD/B". With EUR/JPY, "JPY/USD" is tried and then "USD/JPY". SymbolForUSD keeps
            // the last key tried even when neither is found, and a symbol without a slash gets
            // neither value.
            var ary = ygSum.Symbol.Split('/');
            if (ary != null && ary.Length > 1)
            {
                string symbolUSD = string.Format("{0}/{1}", ary[1], "USD");
                if (rateDic.ContainsT1(symbolUSD))
                    ygSum.RateUSD = rateDic.GetT2(symbolUSD);
                else
                {
                    symbolUSD = string.Format("{0}/{1}", "USD", ary[1]);
                    if (rateDic.ContainsT1(symbolUSD))
                        ygSum.RateUSD = rateDic.GetT2(symbolUSD);
                }
                ygSum.SymbolForUSD = symbolUSD;
            }
        }

        /// <summary>
        /// Fetches the current price for pp and applies it to the row. Any exception is logged and
        /// swallowed; because addSub comes after the update, a failed fetch also leaves pp out of
        /// subDic.
        /// </summary>
        void setPrice(YgSum ygSum, PriceParas pp)
        {
            try
            {
                var price_new = IExtPrice.GetNewPrice(pp);
                PriceConvertHelper.updateSum(ygSum, price_new);
                addSub(pp);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// The key is built by a different ConvertHelper method for type "01" parameters and for
        /// all others. Only the first PriceParas for a key is stored, so repeated rows do not add
        /// duplicate feeds.
        /// </summary>
        void addSub(PriceParas pp)
        {
            string key = "";
            if (pp.Type == "01")
            {
                key = ConvertHelper.setKeyByPriceParas(pp);
            }
            else
                key = ConvertHelper.setKeyByParasForFwd(pp);
            if (!this.subDic.ContainsKey(key))
                this.subDic.Add(key, pp);
        }


        /// <summary>
        /// Parameters for the feed tied to the row's maturity date. The date is sent without
        /// slashes, and Type is copied from the row's SecurityType.
        /// </summary>
        PriceParas getPriceParasByMaturity(YgSum ys)
        {
            PriceParas pp = new PriceParas();
            // The instrument comes from the cached symbol entry; this call and the one in
            // getPriceParas read the same entry for a symbol.
            var symbolRt = IYGSymbolRtCache.selectBySymbol_C(ys.Symbol);
            pp.Instrument = symbolRt.OfrGrpgId.ToString();
            pp.Symbol = ys.Symbol;
            pp.Date = ys.MaturityDate.Replace("/", "");
            pp.Type = ys.SecurityType;
            return pp;
        }

        /// <summary>
        /// Parameters for the plain symbol feed: Type "01" and no date.
        /// </summary>
        PriceParas getPriceParas(YgSum ys)
        {
            PriceParas pp = new PriceParas();
            pp.Type = "01";
            var symbolRt = IYGSymbolRtCache.selectBySymbol_C(ys.Symbol);
            pp.Instrument = symbolRt.OfrGrpgId.ToString();
            pp.Symbol = ys.Symbol;
            return pp;
        }

        /// <summary>
        /// Rebinds the whole tree; onOrder uses this after rows are added or removed.
        /// </summary>
        void refreshDataSource()
        {
            if (this.InvokeRequired)
                this.Invoke(new Action(refreshDataSource));
            else
                this.treeList1.RefreshDataSource();
        }
        /// <summary>
        /// Binding must happen on the UI thread, so calls from the load work item are forwarded
        /// with Invoke.
        /// </summary>
        void setTreeDataSource(object obj)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<object>(setTreeDataSource), obj);
            else
                this.treeList1.DataSource = obj;
        }

        void expandTreelist()
        {
            if (this.InvokeRequired)
            {
                Action test = expandTreelist;
                this.Invoke(test);
            }
            else
            {
                this.treeList1.ExpandAll();
            }
        }

        /// <summary>
        /// Called by the price source with a single quote. Matching rows are updated, the sums
        /// above them are rebuilt, and only the affected tree cells are repainted.
        /// </summary>
        void ISubScribeExtPrice.OnPrice(Ats.Model.Pricing.ExtOfrPrice price)
        {
            try
            {
                #region 行情处理
                if (!price.IsValid)
                    return;
                // Shares one lock with onOrder, so a quote and a deal event never change fxDeals
                // or its totals at the same time.
                lock (this)
                {
                    // Rows that have a SecurityType, meaning deal rows placed directly under a
                    // root.
                    List<YgSum> selectNodes = fxDeals.Where(ys =>
                    {
                        if (price.Ccypair_Engshtnm == ys.Symbol && !string.IsNullOrEmpty(ys.SecurityType))
                            return true;
                        else
                            return false;
                    }).ToList();

                    // The symbol's root rows: those with no SecurityType that are not maturity
                    // sums.
                    List<YgSum> selectSumDate = fxDeals.Where(ys =>
                    {
                        if (price.Ccypair_Engshtnm == ys.Symbol && string.IsNullOrEmpty(ys.SecurityType) && !ys.IsSumMaturity)
                            return true;
                        else
                            return false;
                    }).ToList();

                    // Maturity-sum rows, whose deals live in ChildList rather than in fxDeals.
                    List<YgSum> selectCurrencyPair = fxDeals.Where(ys =>
                    {
                        if (price.Ccypair_Engshtnm == ys.Symbol && ys.IsSumMaturity)
                            return true;
                        else
                            return false;
                    }).ToList();

                    if (selectNodes.Count > 0 || selectCurrencyPair.Count > 0)
                    {
                        foreach (var item in selectNodes)
                        {
                            // A type "01" quote updates every matching row. Other types update a
                            // row only when its slash-free maturity date equals the quote's Exdat,
                            // and any such quote for the symbol sets FWDPointHasValue.
                            if (price.Exrt_Txn_Tpcd == "01")
                                PriceConvertHelper.updateSum(item, price);
                            else
                            {
                                if (item.MaturityDate.Replace("/", "") == price.Exdat)
                                    PriceConvertHelper.updateSum(item, price);

                                if (price != null)
                                {
                                    item.FWDPointHasValue = true;
                                }
                            }
                        }
                        foreach (var currentGroup in selectCurrencyPair)
                        {
                            foreach (var item in currentGroup.ChildList)
                            {
                                // Rows inside a maturity sum follow the same rule for "01", but
                                // for other quotes only type "02" with a matching date is applied;
                                // any other type is ignored here.
                                if (price.Exrt_Txn_Tpcd == "01")
                                    PriceConvertHelper.updateSum(item, price);
                                else
                                {
                                    if (price.Exrt_Txn_Tpcd == "02" && item.MaturityDate.Replace("/", "") == price.Exdat)
                                        PriceConvertHelper.updateSum(item, price);
                                }
                            }
                        }
                        // Each maturity sum's PL figures are rebuilt from its rounded children.
                        // Its currency totals are left as they are, since a quote only changes
                        // prices.
                        foreach (var group in selectCurrencyPair)
                        {
                            decimal pl = 0;
                            decimal pl_usd = 0;
                            foreach (var groupmate in group.ChildList)
                            {
                                pl += Math.Round(groupmate.PL, 2, MidpointRounding.AwayFromZero);
                                pl_usd += Math.Round(groupmate.PL_USD, 2, MidpointRounding.AwayFromZero);
                            }
                            group.PL = pl;
                            group.PL_USD = pl_usd;
                        }

                        // A root's total comes from its direct rows plus its maturity sums.
                        // ChildList rows are not in fxDeals, so each deal is counted once, through
                        // its sum.
                        var selectSon = fxDeals.Where(ys =>
                        {
                            if (price.Ccypair_Engshtnm == ys.Symbol && (ys.IsSumMaturity || !string.IsNullOrEmpty(ys.SecurityType)))
                                return true;
                            else
                                return false;
                        }).ToList();
                        updateSumData(selectSon, selectSumDate);
                        // Only the nodes of this symbol are repainted; the list's structure has
                        // not changed.
                        refreshTree(price.Ccypair_Engshtnm);
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
        }

        /// <summary>
        /// Repaints every node of a symbol. It uses BeginInvoke, unlike the other helpers, so a
        /// caller that still holds the lock does not wait on the UI thread.
        /// </summary>
        void refreshTree(string symbol)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(refreshTree), symbol);
                return;
            }
            List<TreeListNode> updateNodes = new List<TreeListNode>();
            // Top-level nodes are the symbol roots; getRefreshNode descends only into roots whose
            // symbol matches.
            foreach (TreeListNode node in treeList1.Nodes)
            {
                getRefreshNode(node, symbol, updateNodes);
            }
            foreach (var item in updateNodes)
                refreshTreeCell(item);
        }

        /// <summary>
        /// Adds a node and, by recursion, all of its descendants when its displayed Symbol equals
        /// the given symbol. Because child rows carry the same symbol, a whole branch is gathered.
        /// </summary>
        void getRefreshNode(TreeListNode node, string symbol, List<TreeListNode> updateNodes)
        {
            string currSymbol = node.GetDisplayText("Symbol");
            if (symbol == currSymbol)
            {
                updateNodes.Add(node);
                if (node.HasChildren)
                {
                    foreach (TreeListNode childnode in node.Nodes)
                        getRefreshNode(childnode, symbol, updateNodes);
                }
            }
        }

        /// <summary>
        /// Repaints just the updateColumns cells of one node rather than rebinding the tree.
        /// </summary>
        void refreshTreeCell(TreeListNode node)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<TreeListNode>(refreshTreeCell), node);
            else
            {
                foreach (var col in updateColumns)
                    treeList1.RefreshCell(node, col);
            }
        }
        /// <summary>
        /// Overwrites the first root in sumDeal with the totals of selectDeal. PL figures are
        /// rounded to two places before they are added; currency amounts are not. If either list is
        /// null or empty, the root is left unchanged.
        /// </summary>
        void updateSumData(List<YgSum> selectDeal, List<YgSum> sumDeal)
        {
            if (selectDeal != null && selectDeal.Count > 0 && sumDeal != null && sumDeal.Count > 0)
            {
                decimal pl = 0;
                decimal pl_usd = 0;
                decimal curr1 = 0;
                decimal curr2 = 0;
                foreach (var item in selectDeal)
                {
                    pl += Math.Round(item.PL, 2, MidpointRounding.AwayFromZero);
                    pl_usd += Math.Round(item.PL_USD, 2, MidpointRounding.AwayFromZero);
                    curr1 += item.Currency1;
                    curr2 += item.Currency2;
                }
                sumDeal[0].Currency1 = curr1;
                sumDeal[0].Currency2 = curr2;
                sumDeal[0].PL = pl;
                sumDeal[0].PL_USD = pl_usd;
            }
        }

        /// <summary>
        /// A maturity sum whose ChildList has emptied is taken out of the list.
        /// </summary>
        void needDeleteSumByDate(YgSum sumDate)
        {
            if (sumDate != null)
            {
                if (sumDate.ChildList.Count == 0)
                    fxDeals.Remove(sumDate);
            }
        }

        /// <summary>
        /// Removes the row whose Id is parentId once no row in fxDeals has it as ParentId any more,
        /// for example a symbol root whose last child has been deleted. Nothing is removed unless
        /// exactly one row has that Id.
        /// </summary>
        void needDeleteSum(decimal parentId)
        {
            var currSumDate = fxDeals.Where(ys =>
            {
                if (ys.ParentId == parentId)
                    return true;
                else
                    return false;

            }).ToList();
            if (currSumDate != null && currSumDate.Count == 0)
            {
                var currSymbol = fxDeals.Where(ys =>
                {
                    if (ys.Id == parentId)
                        return true;
                    else
                        return false;

                }).ToList();
                if (currSymbol != null && currSymbol.Count == 1)
                    fxDeals.Remove(currSymbol[0]);
            }
        }

        /// <summary>
        /// Same test as filter. When it passes, the row is also removed from the maturity sum's
        /// ChildList and true is returned; the caller then recomputes the sum and may remove empty
        /// parents.
        /// </summary>
        bool checkIsDeleteByDate(DalreTorFXDeal deal, YgSum sumDate, YgSum child)
        {
            bool flag = false;
            if (deal.SecurityType == "FXSPOT" || deal.SecurityType == "FXFWD" || deal.SecurityType == "NDF")
            {
                if (deal.ExecInst != "36")
                {
                    flag = true;
                    sumDate.ChildList.Remove(child);
                }
                    
            }
            else if (deal.SecurityType == "FXSWAP")
            {
                if (deal.ExecInst != "36" && deal.ExecInst != "53")
                {
                    flag = true;
                    sumDate.ChildList.Remove(child);
                }
            }
            return flag;
        }

        /// <summary>
        /// Same test as filter. When it passes, the deal's rows are removed from fxDeals and true
        /// is returned.
        /// </summary>
        bool checkIsDelete(DalreTorFXDeal deal, List<YgSum> selectSum)
        {
            bool flag = false;
            if (deal.SecurityType == "FXSPOT" || deal.SecurityType == "FXFWD" || deal.SecurityType == "NDF")
            {
                if (deal.ExecInst != "36")
                {
                    flag = true;
                    // For these three types, only the first row with the deal's Gid is removed.
                    fxDeals.Remove(selectSum[0]);
                }
                    
            }
            else if (deal.SecurityType == "FXSWAP")
            {
                if (deal.ExecInst != "36" && deal.ExecInst != "53")
                {
                    flag = true;
                    // For FXSWAP, every row sharing the deal's Gid is removed.
                    foreach (var item in selectSum)
                        fxDeals.Remove(item);
                }

            }
            return flag;
        }

        /// <summary>
        /// True when a deal of a listed SecurityType carries an ExecInst other than those kept:
        /// "36" for all four types, and also "53" for FXSWAP. Any other SecurityType returns false.
        /// onOrder uses true to mean the deal is not shown.
        /// </summary>
        bool filter(DalreTorFXDeal deal)
        {
            bool flag = false;
            if (deal.SecurityType == "FXSPOT" || deal.SecurityType == "FXFWD" || deal.SecurityType == "NDF")
            {
                if (deal.ExecInst != "36")
                    flag = true;
            }
            else if (deal.SecurityType == "FXSWAP")
            {
                if (deal.ExecInst != "36" && deal.ExecInst != "53")
                    flag = true;
            }
            return flag;
        }

        void changeSecurityType(DalreTorFXDeal deal)
        {
        }

        /// <summary>
        /// Handles one deal event in one of three ways: the deal already has rows directly in
        /// fxDeals, it sits inside a maturity sum, or it is new. Each case then recomputes the
        /// symbol root and refreshes the tree.
        /// </summary>
        public void onOrder(DalreTorFXDeal deal)
        {
            try
            {
                lock (this)
                {
                // Events of type "h" are ignored.
                if (deal.TypeOfEvent == "h")
                    return;
                changeSecurityType(deal);
                // Direct rows for the deal, matched by Gid; rows inside maturity sums are not
                // found by this search.
                var selectSum = fxDeals.Where(sum =>
                {
                    if (sum.Gid == deal.Gid)
                        return true;
                    else
                        return false;
                }).ToList();

                // The symbol's root row, whose totals are rebuilt at the end of each case.
                var selectSumForSpot = fxDeals.Where(ys =>
                {
                    if (deal.Symbol == ys.Symbol && string.IsNullOrEmpty(ys.SecurityType) && !ys.IsSumMaturity)
                        return true;
                    else
                        return false;
                }).ToList();

                // The maturity sum on the deal's SettlDate, compared as exact strings, so the date
                // must be in the same form as MaturityDate.
                var currencyPair = fxDeals.Where(ys =>
                {
                    if (deal.Symbol == ys.Symbol && ys.IsSumMaturity && ys.MaturityDate == deal.SettlDate)
                        return true;
                    else
                        return false;
                }).ToList();

                YgSum selectDate = null;
                YgSum selectChild = null;
                bool deleteFlag = false;
                // Only the first matching maturity sum is searched for a child with the deal's
                // Gid.
                if (currencyPair.Count > 0)
                {
                    foreach (var child in currencyPair[0].ChildList)
                    {
                        if (child.Gid == deal.Gid)
                        {
                            selectDate = currencyPair[0];
                            selectChild = child;
                            break;
                        }
                    }
                }
                // Existing direct rows take priority over a match found inside a maturity sum.
                if (selectSum.Count > 0)
                {
                    deleteFlag = checkIsDelete(deal, selectSum);

                    // After the rows are removed, the root is removed too if it has no children
                    // left.
                    if (deleteFlag)
                        needDeleteSum(selectSum[0].ParentId);
                    else
                    {
                        // Rows of SecurityType "03" are updated with the flag set to true, and all
                        // others with false.
                        foreach (var item in selectSum)
                        {
                            if (item.SecurityType == "03")
                            {
                                ConvertHelper.updateSumVal(item, deal, true);
                            }
                            else
                            {
                                ConvertHelper.updateSumVal(item, deal, false);
                            }
                        }
                    }

                    var selectSon = fxDeals.Where(ys =>
                    {
                        if (deal.Symbol == ys.Symbol && (!string.IsNullOrEmpty(ys.SecurityType) || ys.IsSumMaturity))
                            return true;
                        else
                            return false;
                    }).ToList();

                    updateSumData(selectSon, selectSumForSpot);
                    // Removing a row changes the structure and needs a full rebind; an update in
                    // place only repaints the symbol's cells.
                    if (deleteFlag)
                        refreshDataSource();
                    else
                        refreshTree(deal.Symbol);
                }
                else if (selectDate != null)
                {
                    // On deletion, the maturity sum is dropped once its ChildList is empty, and
                    // then its root is dropped once it has no rows left.
                    deleteFlag = checkIsDeleteByDate(deal, selectDate, selectChild);
                    if (deleteFlag)
                    {
                        needDeleteSumByDate(selectDate);
                        needDeleteSum(selectDate.ParentId);
                    }
                    else
                    {
                        if (selectChild.SecurityType == "03")
                        {
                            ConvertHelper.updateSumVal(selectChild, deal, true);
                        }
                        else
                        {
                            ConvertHelper.updateSumVal(selectChild, deal, false);
                        }
                    }

                    // Rebuilds the maturity sum from its remaining children; an emptied sum ends
                    // with all four totals at zero.
                    decimal curr1 = 0;
                    decimal curr2 = 0;
                    decimal pl = 0;
                    decimal pl_usd = 0;
                    foreach (var item in selectDate.ChildList)
                    {
                        curr1 += item.Currency1;
                        curr2 += item.Currency2;
                        pl += Math.Round(item.PL, 2, MidpointRounding.AwayFromZero);
                        pl_usd += Math.Round(item.PL_USD, 2, MidpointRounding.AwayFromZero);
                    }
                    selectDate.Currency1 = curr1;
                    selectDate.Currency2 = curr2;
                    selectDate.PL = pl;
                    selectDate.PL_USD = pl_usd;
                    var selectSon = fxDeals.Where(ys =>
                    {
                        if (deal.Symbol == ys.Symbol && (!string.IsNullOrEmpty(ys.SecurityType) || ys.IsSumMaturity))
                            return true;
                        else
                            return false;
                    }).ToList();

                    updateSumData(selectSon, selectSumForSpot);
                    if (deleteFlag)
                        refreshDataSource();
                    else
                        refreshTree(deal.Symbol);
                }
                else
                {
                    // A new deal that filter rejects is not added at all.
                    if (filter(deal))
                        return;
                    var newSum = ConvertHelper.dealToSum(deal);
                    // A new root takes the highest Id plus one as its Id, and its rows follow.
                    // With 7 rows numbered 1 to 7, the root gets Id 8 and its rows 9 and 10.
                    decimal index = 0;
                    // If the symbol has no root yet, one is created and all the new rows go
                    // directly under it, numbered as the note above describes.
                    if (selectSumForSpot.Count == 0)
                    {
                        index = fxDeals.Select(ys => ys.Id).DefaultIfEmpty().Max();
                        YgSum sumS = new YgSum();
                        index++;
                        sumS.Id = index;
                        sumS.ParentId = 0;
                        sumS.Symbol = deal.Symbol;
                        sumS.YgPair = IYGPair.GetPairByShortName(sumS.Symbol);
                        fxDeals.Add(sumS);
                        // setNewPrice already records these feeds in subDic for later
                        // unsubscribing; subList subscribes them now, because the subscription
                        // made on load has already happened.
                        List<PriceParas> subList = new List<PriceParas>();
                        foreach (var item in newSum)
                        {
                            this.setNewPrice(item);
                            subList.Add(getPriceParas(item));
                            if (item.SecurityType != "01")
                                subList.Add(getPriceParasByMaturity(item));
                            sumS.PL += Math.Round(item.PL, 2, MidpointRounding.AwayFromZero);
                            sumS.PL_USD += Math.Round(item.PL_USD, 2, MidpointRounding.AwayFromZero);
                            sumS.Symbol = deal.Symbol;
                            sumS.Currency1 += item.Currency1;
                            sumS.Currency2 += item.Currency2;
                            index++;
                            item.Id = index;
                            item.ParentId = sumS.Id;
                            fxDeals.Add(item);
                        }
                        this.IExtPrice.SubScribePrices(subList, this);
                    }
                    else
                    {
                        // With an existing root, each row is priced and then filed by addInGroup,
                        // which may merge it into a maturity sum.
                        foreach (var item in newSum)
                        {
                            this.setNewPrice(item);
                            addInGroup(item, selectSumForSpot[0]);
                        }
                        var selectSon = fxDeals.Where(ys =>
                        {
                            if (deal.Symbol == ys.Symbol && (!string.IsNullOrEmpty(ys.SecurityType) || ys.IsSumMaturity))
                                return true;
                            else
                                return false;
                        }).ToList();
                        updateSumData(selectSon, selectSumForSpot);
                    }
                    // Rows were added, so the whole tree is rebound.
                    refreshDataSource();
                }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Files a new row under an existing root in one of three ways: it turns a lone row on the
        /// same date into a maturity sum, joins an existing maturity sum, or becomes a new direct
        /// row.
        /// </summary>
        void addInGroup(YgSum newSum, YgSum group)
        {
            // New Ids start from the largest Id in the list, so they do not clash with Ids handed
            // out by the load or by earlier events.
            int lastId = (int)fxDeals.Select(ys => ys.Id).DefaultIfEmpty().Max();
            var selectSum = fxDeals.Where(ys =>
            {
                if (ys.Symbol == newSum.Symbol && newSum.MaturityDate == ys.MaturityDate && !ys.IsSumMaturity)
                    return true;
                else
                    return false;
            }).ToList();
            // A lone direct row on the same date is swapped, at the same list position, for a new
            // maturity sum that holds both that row and the new one; the sum takes over the old
            // row's ParentId.
            if (selectSum.Count > 0)
            {
                int index = fxDeals.IndexOf(selectSum[0]);
                selectSum.Add(newSum);
                // New Ids here are the highest Id plus one.
                lastId++;
                YgSum sumForDate = new YgSum();
                sumForDate.Id = lastId;
                sumForDate.ParentId = selectSum[0].ParentId;
                sumForDate.MaturityDate = newSum.MaturityDate;
                sumForDate.Symbol = newSum.Symbol;
                sumForDate.IsSumMaturity = true;
                sumForDate.YgPair = IYGPair.GetPairByShortName(sumForDate.Symbol);
                sumForDate.FWDPointHasValue = newSum.FWDPointHasValue;
                foreach (var item in selectSum)
                {
                    sumForDate.Currency1 += item.Currency1;
                    sumForDate.Currency2 += item.Currency2;
                    sumForDate.PL += Math.Round(item.PL, 2, MidpointRounding.AwayFromZero);
                    sumForDate.PL_USD += Math.Round(item.PL_USD, 2, MidpointRounding.AwayFromZero);
                    sumForDate.ChildList.Add(item);
                }
                fxDeals.RemoveAt(index);
                fxDeals.Insert(index, sumForDate);
            }
            else
            {
                // A maturity sum for this date already exists: the row joins its ChildList and its
                // rounded figures are added to the sum.
                var selectCurrencyPairs = fxDeals.Where(ys =>
                {
                    if (ys.Symbol == newSum.Symbol && ys.IsSumMaturity && ys.MaturityDate == newSum.MaturityDate)
                        return true;
                    else
                        return false;
                }).ToList();
                if (selectCurrencyPairs.Count > 0)
                {
                    selectCurrencyPairs[0].ChildList.Add(newSum);
                    selectCurrencyPairs[0].Currency1 += newSum.Currency1;
                    selectCurrencyPairs[0].Currency2 += newSum.Currency2;
                    selectCurrencyPairs[0].PL += Math.Round(newSum.PL, 2, MidpointRounding.AwayFromZero);
                    selectCurrencyPairs[0].PL_USD += Math.Round(newSum.PL_USD, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Otherwise the row becomes a new direct child of group with the next Id.
                    lastId++;
                    newSum.Id = lastId;
                    newSum.ParentId = group.Id;

                    var selectDates = fxDeals.Where(ys =>
                    {
                        if (ys.Symbol == newSum.Symbol && !string.IsNullOrEmpty(ys.MaturityDate))
                            return true;
                        else
                            return false;
                    }).ToList();

                    // Walks the symbol's dated rows in list order. index ends at the position of
                    // the last row with an earlier date, unless a row with a later date is met
                    // first, which stops the walk at that row. The new row is inserted right after
                    // index. Equal dates leave index unchanged.
                    int result = 0;
                    int index = -1;
                    foreach (var dateSum in selectDates)
                    {
                        result = newSum.MaturityDate.CompareTo(dateSum.MaturityDate);
                        if (result > 0)
                            index = fxDeals.IndexOf(dateSum);
                        else if (result < 0)
                        {
                            index = fxDeals.IndexOf(dateSum);
                            break;
                        }
                    }
                    // Only a position above zero leads to inserting and subscribing; otherwise the
                    // row is not added to fxDeals.
                    if (index > 0)
                    {
                        if (index < fxDeals.Count - 1)
                            fxDeals.Insert(index + 1, newSum);
                        else if (index == fxDeals.Count - 1)
                            fxDeals.Add(newSum);

                        // The new row's feeds are recorded in subDic for unsubscribing on dispose
                        // and are subscribed at once, the maturity feed included when SecurityType
                        // is not "01".
                        List<PriceParas> subList = new List<PriceParas>();
                        var pp = getPriceParas(newSum);
                        subList.Add(pp);
                        addSub(pp);
                        if (newSum.SecurityType != "01")
                        {
                            var ppbymature = getPriceParasByMaturity(newSum);
                            subList.Add(ppbymature);
                            addSub(ppbymature);
                        }
                        this.IExtPrice.SubScribePrices(subList, this);
                    }
                }

            }
        }
    }
}
