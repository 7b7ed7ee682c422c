/*
 * Builds and edits an FX option product template. On Load it fills m_treeList with top-level
 * summary rows (pair, price, premiums) and one parent row per leg with that leg's field rows
 * beneath it, and stores the same TreePo items in legMap under each row's caption. The rows come
 * from a saved OptionConfigs when it carries baseDatas, or from the symbol's live legs through
 * newSymbol. Toggling Read Only updates TreePo.Access and is published through UIValueChanged,
 * Solve edits go out through UITextchanged, and the trial and reset buttons raise IsTry with
 * legMap. Save gathers the solver rules, risk factor and flags into optionConfigs before raising
 * UIValueChanged with isSave true.
 */
using Brivalin.Common.Core;
using Brivalin.Quariro.Utils.Constants;
using Ats.Pingo.DataManager.StaticData.InstrumentRiskFactoryGroup;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Ats.Foundation.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class NewProductUI : XtraForm
    {
        /// <summary>
        /// 行权价
        /// </summary>
        protected const string colStrike = "Strike";
        /// <summary>
        /// 名义本金
        /// </summary>
        protected const string colNational = "Notional";
        /// <summary>
        /// 波动率
        /// </summary>
        protected const string colVol = "Vol";
        /// <summary>
        /// Delta
        /// </summary>
        protected const string colDelta = "Delta";
        /// <summary>
        /// 升贴水
        /// </summary>
        protected const string colPremium = "Premium";
        /// <summary>
        /// 价格
        /// </summary>
        protected const string colPrice = "Price";
        /// <summary>
        /// Extra choice appended after the per-leg keys in both the target-index and changing-leg
        /// combos, so a solver rule can aim at the whole structure rather than one leg.
        /// </summary>
        protected const string Summury = "Leg Summury";
        /// <summary>
        /// Resolved from SpringHelper in the constructor. Load, newSymbol, calValueDate,
        /// btSave_Click and txkey_Leave call it to advance dates and to look up saved module
        /// configs by name.
        /// </summary>
        public IFxoPricingToolBLLService iFxoPricingToolBLLService { get; set; }
        /// <summary>
        /// Recomputed on every read as the local clock plus LocalParams.ADD_ServerTimeTicks ticks.
        /// calValueDate uses it as "today" when it derives the spot date.
        /// </summary>
        public static DateTime DBTime => new DateTime(DateTime.Now.Ticks + LocalParams.ADD_ServerTimeTicks);
        /// <summary>
        /// Names of items saved as read-only. getAccess matches either a prefixed form such as
        /// "Leg1.Strike" or the bare item name. Load sets it only when the symbol has configs;
        /// otherwise it stays null and getAccess returns false.
        /// </summary>
        private List<string> layEnabled;
        /// <summary>
        /// Load passes isSave and isChange both false together with the opened pair, spot and vol
        /// surface. CellValueChanging passes isChange true with empty strings. btSave_Click passes
        /// isSave true. Subscribers can tell the three cases apart from these flags.
        /// </summary>
        public delegate void ProductUI(OptionConfigs configs, BidirectionalMapping<string, List<Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.TreePo>> legMap, bool isSave, bool isChange, string openPair, string openSpot, string volSurface, Dictionary<string, Dictionary<string, string>> dic, string[] values);
        /// <summary>
        /// Raised once at the end of Load, so a subscriber must attach after construction and
        /// before the form loads to receive the initial state.
        /// </summary>
        public event ProductUI UIValueChanged;
        /// <summary>
        /// Scratch list. Each row group gets a new instance before it is filled and stored in
        /// legMap, so no two groups share one list.
        /// </summary>
        List<TreePo> leglist = new List<TreePo>();
        /// <summary>
        /// Maps a row caption (the pair or price or premium name, or "Leg1", "Leg2", ...) to that
        /// group's TreePo items. Summary rows map to one-item lists. Both tree handlers look groups
        /// up by the text in column 1, so captions and keys must stay identical.
        /// </summary>
        public BidirectionalMapping<string, List<TreePo>> legMap = new BidirectionalMapping<string, List<TreePo>>();
        public List<ItemName> itemlist = new List<ItemName>();
        /// <summary>
        /// SHORTNAME to NAME of each instrument risk factor group, filled by GetStrXmlValue. The
        /// short names populate comRisk and the long name is shown in textEdit3.
        /// </summary>
        public BidirectionalMapping<string, string> riskMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Passed to UIValueChanged. CellValueChanging flattens it into optionConfigs.Dic, and for
        /// a key that appears in several inner dictionaries the first value found is kept.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> dic = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Solve formulas read by getSolve, keyed either by a summary item name or by a lower-cased
        /// "legN.item" string. Load replaces it with the saved OptionConfigs.Dic when that
        /// dictionary is non-empty.
        /// </summary>
        private Dictionary<string, string> dicleg = new Dictionary<string, string>();
        /// <summary>
        /// Supplies the display name of every tree item. These names are also the TreePo.Item
        /// values and the summary keys in legMap, which is what lets the handlers match a row to
        /// its TreePo.
        /// </summary>
        ItemName item = new ItemName();
        /// <summary>
        /// Spot value date as "yyyy/MM/dd" from calValueDate. It is recomputed for each leg and
        /// serves as the base date for that leg's expiry.
        /// </summary>
        string SpotDate_Pair = "";

        /// <summary>
        /// Filled in the constructor in a fixed order: Premium, Premium1, Premium2, Premium3,
        /// Price.
        /// </summary>
        List<string> namelist = new List<string>();
        /// <summary>
        /// namelist followed by the per-leg field names, also filled in the constructor.
        /// </summary>
        List<string> alllist = new List<string>();
        /// <summary>
        /// "Leg1", "Leg2", ... in the order the legs are built. BindtgIndex and BindtgSum read it,
        /// so both must run only after the tree for every leg exists.
        /// </summary>
        List<string> keylist = new List<string>();
        private Dictionary<string, string> dicleg1amount = new Dictionary<string, string>();
        /// <summary>
        /// 记录关闭窗口的参数
        /// </summary>
        private bool isSave = false;
        private bool isReset = false;
        /// <summary>
        /// Symbol passed to the constructor. Load returns at once when it is null, which leaves the
        /// tree and combos empty.
        /// </summary>
        PublisherSymbolPo Symbol;
        private string openPair;   //快捷键点开的Pair
        private string openSpot;   //快捷键点开的Spot
        private string volsurface; //快捷键点开的Vol
        /// <summary>
        /// Configuration this form edits. Every Load path sets it: to the symbol's own configs, or
        /// to a new one built by newSymbol. btSave_Click and CellValueChanging then write into it.
        /// </summary>
        OptionConfigs optionConfigs;
        /// <summary>
        /// Bilingual "can't be empty" text that checkEmpty attaches to txkey.
        /// </summary>
        LanguageObject LOErrorNotEmpty = new LanguageObject("Can't Be Empty", "不能为空");
        /// <summary>
        /// Only wires up services and name lists here. The tree and combos are built in
        /// NewProductUI_Load, after callers have had the chance to subscribe to the form's events.
        /// </summary>
        public NewProductUI(PublisherSymbolPo Symbol)
        {
            InitializeComponent();
            this.Symbol = Symbol;

            iFxoPricingToolBLLService = SpringHelper.GetObject<IFxoPricingToolBLLService>("IFxoPricingToolBLLService");
            this.Load += NewProductUI_Load;
            // namelist and alllist hold the ItemName strings, so they depend on the same ItemName
            // instance the tree rows use.
            namelist.Add(item.Premium);
            namelist.Add(item.Premium1);
            namelist.Add(item.Premium2);
            namelist.Add(item.Premium3);
            namelist.Add(item.Price);


            alllist.AddRange(namelist);
            alllist.Add(item.CallPut);
            alllist.Add(item.callPutCcy);
            alllist.Add(item.Direction);
            alllist.Add(item.ExpireDate);
            alllist.Add(item.National);
            alllist.Add(item.S);
            alllist.Add(item.Strike);

        }
        /// <summary>
        /// Signature BindField uses to re-post itself to the UI thread.
        /// </summary>
        delegate void DeleInt(string comb1, string comb2);
        /// <summary>
        /// Rebuilds the target and changing field combos. Targets are Strike, Notional and Premium,
        /// plus comb1 and comb2 when both are given. Changing fields are Delta, Price and Premium.
        /// Example: BindField("Barrier", "Rebate") leaves tgField as "", Strike, Notional, Premium,
        /// Barrier, Rebate. From a worker thread the call is only queued with BeginInvoke and
        /// returns before the lists change.
        /// </summary>
        private void BindField(string comb1, string comb2)
        {
            if (InvokeRequired)
            {
                DeleInt d = new DeleInt(BindField);
                BeginInvoke(d, new object[] { comb1, comb2 });
            }
            else
            {
                tgField.Properties.Items.Clear();
                cgField.Properties.Items.Clear();

                tgField.Properties.Items.AddRange(new[] { colStrike, colNational, colPremium });

                // Both extra names must be non-empty. If only one is given, neither is added.
                if (!string.IsNullOrEmpty(comb1) && !string.IsNullOrEmpty(comb2))
                {
                    tgField.Properties.Items.Add(comb1);
                    tgField.Properties.Items.Add(comb2);
                }

                cgField.Properties.Items.AddRange(new[] { colDelta, colPrice, colPremium });

                // The blank entry is inserted after filling so it always sits at index 0.
                // Selecting index 0 means no field is chosen by default, and any earlier selection
                // is lost.
                tgField.Properties.Items.Insert(0, "");
                cgField.Properties.Items.Insert(0, "");
                tgField.SelectedIndex = 0;
                cgField.SelectedIndex = 0;
            }
        }
        delegate void DeleString();
        /// <summary>
        /// Fills comRisk from the risk map's short names, with a blank first entry that is
        /// selected. It has to run after GetStrXmlValue, because the list is copied from riskMap at
        /// call time.
        /// </summary>
        private void BindRisk()
        {
            if (InvokeRequired)
            {
                DeleString d = BindRisk;
                BeginInvoke(d);
            }
            else
            {
                comRisk.Properties.Items.Clear();
                comRisk.Properties.Items.AddRange(riskMap.GetAllT1());
                comRisk.Properties.Items.Insert(0, "");
                comRisk.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Builds the target-index choices from keylist plus Summury under a blank first entry.
        /// Example: keylist Leg1, Leg2 gives "", Leg1, Leg2, Leg Summury.
        /// </summary>
        private void BindtgIndex()
        {
            if (InvokeRequired)
            {
                DeleString d = BindtgIndex;
                BeginInvoke(d);
            }
            else
            {
                tgIndex.Properties.Items.Clear();
                tgIndex.Properties.Items.AddRange(keylist);
                tgIndex.Properties.Items.Add(Summury);
                tgIndex.Properties.Items.Insert(0, "");
                tgIndex.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Same list as BindtgIndex but for txsum, the changing-leg combo. Each build path calls it
        /// at its end so every leg is already in keylist.
        /// </summary>
        private void BindtgSum()
        {
            if (InvokeRequired)
            {
                DeleString d = BindtgSum;
                BeginInvoke(d);
            }
            else
            {
                txsum.Properties.Items.Clear();
                txsum.Properties.Items.AddRange(keylist);
                txsum.Properties.Items.Add(Summury);
                txsum.Properties.Items.Insert(0, "");
                txsum.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 获取计算公式
        /// </summary>
        /// <param name="item">要计算的Key</param>
        private string getSolve(string item)
        {
            // Tries the key as given first, then its lower-cased form. A found formula gets "="
            // prefixed. Example: dicleg["leg1.strike"] = "1.2" turns "leg1.strike" into "=1.2". A
            // missing or empty entry returns null or empty with no prefix.
            string solve = (dicleg.ContainsKey(item) ? dicleg[item] : null);

            if (string.IsNullOrEmpty(solve))
            {
                solve = (dicleg.ContainsKey(item.ToLower()) ? dicleg[item.ToLower()] : null);
            }
            if (!string.IsNullOrEmpty(solve))
            {
                solve = "=" + solve;
            }

            return solve;
        }

        /// <summary>
        /// Order matters here. Field and risk lists are filled first, then the tree is built, then
        /// the index combo is filled from the now-complete keylist, and only then are saved rules,
        /// flags and risk factor written back into the combos. The last step raises UIValueChanged
        /// so subscribers see the loaded state.
        /// </summary>
        private void NewProductUI_Load(object sender, EventArgs e)
        {
            if (Symbol == null) return;
            BindField("", "");
            // Risk factor groups are read once per load and parsed into riskMap before BindRisk
            // copies them.
            var da = InstrumentRiskFactoryGroupService.Select();
            GetStrXmlValue(da);
            BindRisk();
            // With no saved configs the template is built from the symbol's legs in newSymbol. A
            // config with no name and no base data is also rebuilt that way. A named config is
            // opened for update, so its name is locked and Save becomes Update.
            if (Symbol.OptionConfigs != null)
            {
                if (string.IsNullOrEmpty(Symbol.OptionConfigs.name))
                {
                    if (Symbol.OptionConfigs.baseDatas == null)
                    {
                        newSymbol();
                    }
                    else
                    {
                        optionConfigs = Symbol.OptionConfigs;
                    }
                }
                else
                {
                    this.txkey.Text = Symbol.OptionConfigs.name;
                    this.txvalue.Text = Symbol.OptionConfigs.comments;

                    this.txkey.Enabled = false;
                    this.btSave.Text = "Update";
                    optionConfigs = Symbol.OptionConfigs;
                }
                // An empty list rather than null makes getAccess do real lookups, so rows start
                // editable unless a saved name matches.
                if (Symbol.OptionConfigs.layEnabledName == null)
                {
                    layEnabled = new List<string>();
                }
                else
                {
                    layEnabled = Symbol.OptionConfigs.layEnabledName;
                }
                // Rebuilds the tree from the saved base data instead of the symbol's legs.
                if (Symbol.OptionConfigs.baseDatas != null)
                {
                    // The saved formula dictionary replaces dicleg only when it has entries.
                    // keylist is cleared so the leg keys come only from this config's legs.
                    if (Symbol.OptionConfigs.Dic != null && Symbol.OptionConfigs.Dic.Count > 0)
                    {
                        dicleg = Symbol.OptionConfigs.Dic;
                        keylist.Clear();
                    }

                    // Prefix for the summary rows in getAccess. A summary row is read-only when
                    // layEnabled holds "tx" + item or the bare item name.
                    string legid = "tx";
                    leglist = new List<TreePo>();
                    TreePo tr = new TreePo();
                    tr.Item = item.Pair;
                    tr.Access = getAccess(legid, item.Pair);
                    tr.Values = Symbol.OptionConfigs.baseDatas.Pair;
                    // Values go in column order Show, Item, Access, Solve, which matches the
                    // designer's column order. The handlers read Columns[1] as the caption and
                    // Columns[2] as Read Only, so these positions must not change.
                    TreeListNode nodeTX = m_treeList.AppendNode(new object[] { true, item.Pair, tr.Access, tr.Solve }, null);
                    // Every appended row gets a NodeTag. The tree handlers cast Tag to choose
                    // between the parent and child logic.
                    nodeTX.Tag = NodeTag.Parent;
                    leglist.Add(tr);
                    legMap.Add(item.Pair, leglist);



                    leglist = new List<TreePo>();
                    TreePo PriceCcy = new TreePo();
                    PriceCcy.Item = item.Price;
                    PriceCcy.Access = getAccess(legid, item.Price);
                    // The summary price and premium take their saved totals. Premium1 to Premium3
                    // always start empty on this path.
                    PriceCcy.Values = Symbol.OptionConfigs.sumPrice;
                    PriceCcy.Solve = getSolve(item.Price);
                    TreeListNode sumPrice = m_treeList.AppendNode(new object[] { true, item.Price, PriceCcy.Access, PriceCcy.Solve }, null);
                    sumPrice.Tag = NodeTag.Parent;
                    leglist.Add(PriceCcy);
                    legMap.Add(item.Price, leglist);

                    leglist = new List<TreePo>();
                    TreePo Premium = new TreePo();
                    Premium.Item = item.Premium;
                    Premium.Access = getAccess(legid, item.Premium);
                    Premium.Values = Symbol.OptionConfigs.sumPreminum;
                    Premium.Solve = getSolve(item.Premium);
                    TreeListNode sumPrice2 = m_treeList.AppendNode(new object[] { true, item.Premium, Premium.Access, Premium.Solve }, null);
                    sumPrice2.Tag = NodeTag.Parent;
                    leglist.Add(Premium);
                    legMap.Add(item.Premium, leglist);

                    leglist = new List<TreePo>();
                    TreePo Premium1 = new TreePo();
                    Premium1.Item = item.Premium1;
                    Premium1.Access = getAccess(legid, item.Premium1);
                    // Premium1 to Premium3 follow the same pattern as Premium but start with an
                    // empty value.
                    Premium1.Values = "";
                    Premium1.Solve = getSolve(item.Premium1);
                    TreeListNode sumPremium1 = m_treeList.AppendNode(new object[] { true, item.Premium1, Premium1.Access, Premium1.Solve }, null);
                    sumPremium1.Tag = NodeTag.Parent;
                    leglist.Add(Premium1);
                    legMap.Add(item.Premium1, leglist);

                    leglist = new List<TreePo>();
                    TreePo Premium2 = new TreePo();
                    Premium2.Item = item.Premium2;
                    Premium2.Access = getAccess(legid, item.Premium2);
                    Premium2.Values = "";
                    Premium2.Solve = getSolve(item.Premium2);
                    TreeListNode sumPremium2 = m_treeList.AppendNode(new object[] { true, item.Premium2, Premium2.Access, Premium2.Solve }, null);
                    sumPremium2.Tag = NodeTag.Parent;
                    leglist.Add(Premium2);
                    legMap.Add(item.Premium2, leglist);

                    leglist = new List<TreePo>();
                    TreePo Premium3 = new TreePo();
                    Premium3.Item = item.Premium3;
                    Premium3.Access = getAccess(legid, item.Premium3);
                    Premium3.Values = "";
                    Premium3.Solve = getSolve(item.Premium3);
                    TreeListNode sumPremium3 = m_treeList.AppendNode(new object[] { true, item.Premium3, Premium3.Access, Premium3.Solve }, null);
                    sumPremium3.Tag = NodeTag.Parent;
                    leglist.Add(Premium3);
                    legMap.Add(item.Premium3, leglist);

                    leglist = new List<TreePo>();
                    int num = 1;
                    // Legs are numbered from 1 by position in the dictionary's value sequence, not
                    // by its integer key.
                    foreach (LegConfigs legModel in Symbol.OptionConfigs.baseDatas.DicLeg.Values)
                    {
                        leglist = new List<TreePo>();
                        //Symbol.Pair:为交易对
                        string Pair1 = Symbol.Pair.Split('/')[0];
                        string Pair2 = Symbol.Pair.Split('/')[1];

                        // Spot date from today for the first currency of the pair. Its tenor-based
                        // expiry below depends on it.
                        SpotDate_Pair = calValueDate("SPOT", Pair1);//交易日T+2



                        // Leg is the row caption and legMap key, while legID with its trailing dot
                        // is the prefix used for access names and formula keys.
                        string Leg = "Leg" + num.ToString();//Leg1
                        string legID = "Leg" + num.ToString() + ".";//Leg1.
                        keylist.Add(Leg);
                        TreeListNode supense = m_treeList.AppendNode(new object[] { true, Leg, false }, null);
                        supense.Tag = NodeTag.Parent;

                        TreePo CallPuttb = new TreePo();
                        CallPuttb.Item = item.CallPut;
                        CallPuttb.Access = getAccess(legID, item.CallPut);
                        // Formula keys are lower-cased. Example: "Leg2." plus a CallPut item name
                        // yields "leg2." followed by that name in lower case, which is the key
                        // dicleg must use.
                        string callput = string.Format("{0}{1}", legID, CallPuttb.Item).ToLower();
                        CallPuttb.Solve = getSolve(callput);
                        CallPuttb.Values = legModel.CallPut;
                        leglist.Add(CallPuttb);
                        legMap.Add(Leg, leglist);
                        InitTreeList(CallPuttb, supense);

                        TreePo ExpireDate = new TreePo();
                        ExpireDate.Item = item.ExpireDate;
                        ExpireDate.Access = getAccess(legID, item.ExpireDate);
                        // A saved leg without an expiry date gets one from its tenor counted from
                        // the spot date. The date is written back into legModel, so the config
                        // carries it from then on.
                        if (legModel.ExpireDate == null)
                        {
                            // timeToInt turns the "yyyy/MM/dd" spot date into a yyyyMMdd integer,
                            // the form AdvanceDateSimple takes.
                            legModel.ExpireDate = iFxoPricingToolBLLService.AdvanceDateSimple(Symbol.Pair, timeToInt(SpotDate_Pair), legModel.ExpireTenor).ToString("yyyy/MM/dd");
                        }
                        ExpireDate.Values = legModel.ExpireDate;
                        string ExpireDateLag1 = string.Format("{0}{1}", legID, ExpireDate.Item).ToLower();
                        ExpireDate.Solve = getSolve(ExpireDateLag1);

                        leglist.Add(ExpireDate);
                        legMap.Add(Leg, leglist);
                        InitTreeList(ExpireDate, supense);

                        TreePo tbDirection = new TreePo();
                        tbDirection.Item = item.Direction;
                        tbDirection.Access = getAccess(legID, item.Direction);
                        tbDirection.Values = legModel.Direction;
                        string direction = string.Format("{0}{1}", legID, tbDirection.Item).ToLower();
                        tbDirection.Solve = getSolve(direction);
                        leglist.Add(tbDirection);
                        legMap.Add(Leg, leglist);
                        InitTreeList(tbDirection, supense);

                        TreePo tboption = new TreePo();
                        tboption.Item = item.OptionType;
                        tboption.Access = getAccess(legID, item.OptionType);
                        tboption.Values = legModel.OptionType;
                        string option = string.Format("{0}{1}", legID, tboption.Item).ToLower();
                        tboption.Solve = getSolve(option);
                        leglist.Add(tboption);
                        legMap.Add(Leg, leglist);
                        InitTreeList(tboption, supense);

                        TreePo tbStrike = new TreePo();
                        tbStrike.Item = item.Strike;
                        tbStrike.Access = getAccess(legID, item.Strike);
                        tbStrike.Values = legModel.Strike;
                        string strike = string.Format("{0}{1}", legID, tbStrike.Item).ToLower();
                        tbStrike.Solve = getSolve(strike);
                        leglist.Add(tbStrike);
                        legMap.Add(Leg, leglist);
                        InitTreeList(tbStrike, supense);

                        TreePo tbNotional = new TreePo();
                        tbNotional.Item = item.National;
                        tbNotional.Access = getAccess(legID, item.National);
                        // Notional is stored as its ToString text, so the tree and legMap hold
                        // strings for every field.
                        tbNotional.Values = legModel.Notional.ToString();
                        string Notional = string.Format("{0}{1}", legID, tbNotional.Item).ToLower();
                        tbNotional.Solve = getSolve(Notional);
                        leglist.Add(tbNotional);
                        legMap.Add(Leg, leglist);
                        InitTreeList(tbNotional, supense);

                        TreePo tbCallPutCcy = new TreePo();
                        tbCallPutCcy.Item = item.callPutCcy;
                        tbCallPutCcy.Access = getAccess(legID, item.callPutCcy);
                        tbCallPutCcy.Values = legModel.CallPutCcy;
                        string callPutCcy = string.Format("{0}{1}", legID, tbCallPutCcy.Item).ToLower();
                        tbCallPutCcy.Solve = getSolve(callPutCcy);
                        leglist.Add(tbCallPutCcy);
                        legMap.Add(Leg, leglist);
                        InitTreeList(tbCallPutCcy, supense);

                        TreePo tbSpot = new TreePo();
                        tbSpot.Item = item.S;
                        tbSpot.Access = getAccess(legID, item.S);
                        tbSpot.Values = legModel.Spot;
                        string spot = string.Format("{0}{1}", legID, tbSpot.Item).ToLower();
                        tbSpot.Solve = getSolve(spot);
                        leglist.Add(tbSpot);
                        legMap.Add(Leg, leglist);
                        InitTreeList(tbSpot, supense);
                        num += 1;
                    }
                    // Filled after the loop so txsum lists every leg built above.
                    BindtgSum();
                    // Editing panel for the right half of the split, given the saved config and
                    // legMap plus a back-reference to this form. The newSymbol path passes null
                    // for both.
                    var new_p11 = new SaveasNewPro(Symbol.OptionConfigs, legMap);
                    new_p11.Dock = DockStyle.Fill;
                    new_p11.NewProductUI = this;//添加保存目标 
                    tableLayoutPanel4.Controls.Add(new_p11);
                }

            }
            else
            {

                newSymbol();
            }
            // Runs after either build path, so keylist already holds every leg.
            BindtgIndex();

            // Expands all rows so each leg's field rows are visible at once.
            ExpandTreelist();
            if (Symbol.OptionConfigs != null)
            {
                // transFlag encoding shared with btSave_Click: 1 means ckTZ, 2 means ckZZ, 3 means
                // both. Any other value leaves both boxes unchecked.
                if (Symbol.OptionConfigs.transFlag == 1)
                {
                    ckTZ.Checked = true;
                }
                else if (Symbol.OptionConfigs.transFlag == 2)
                {
                    ckZZ.Checked = true;
                }
                else if (Symbol.OptionConfigs.transFlag == 3)
                {
                    ckTZ.Checked = true;
                    ckZZ.Checked = true;
                }

                // Saved rule texts are set only after the combos were filled by BindField,
                // BindtgSum and BindtgIndex.
                if (Symbol.OptionConfigs.rules != null)
                {
                    this.tgIndex.Text = Symbol.OptionConfigs.rules.targetIndex;
                    this.tgField.Text = Symbol.OptionConfigs.rules.targetField;
                    this.txsum.Text = Symbol.OptionConfigs.rules.changeleg;
                    this.cgField.Text = Symbol.OptionConfigs.rules.changeField;
                    this.cgFieldValue.Text = Symbol.OptionConfigs.rules.changeFieldValue;
                }
                // A saved risk factor is restored only if its short name is still in riskMap.
                // Otherwise comRisk stays blank and textEdit3 empty.
                if (!string.IsNullOrEmpty(Symbol.OptionConfigs.riskFactor))
                {
                    if (riskMap.ContainsT1(Symbol.OptionConfigs.riskFactor))
                    {
                        this.comRisk.Text = Symbol.OptionConfigs.riskFactor;
                        this.textEdit3.Text = riskMap.GetT2(Symbol.OptionConfigs.riskFactor);
                    }
                }
            }



            // Remembered from the symbol and passed only in the initial UIValueChanged call.
            volsurface = Symbol.VolSurface;
            openPair = Symbol.Pair;
            // Reads the first leg, so Symbol.Legs needs at least one entry at this point.
            openSpot = Symbol.Legs[0].Spot.ToString();
            if (Symbol.OptionConfigs != null)
            {
                // With saved base data, the symbol's configs and dic are sent. Otherwise
                // optionConfigs, possibly just built by newSymbol, is sent with a null dic.
                if (Symbol.OptionConfigs.baseDatas != null)
                    UIValueChanged?.Invoke(Symbol.OptionConfigs, legMap, false, false, openPair, openSpot, volsurface, dic, null);
                else
                    UIValueChanged?.Invoke(optionConfigs, legMap, false, false, openPair, openSpot, volsurface, null, null);
            }
            else
                UIValueChanged?.Invoke(optionConfigs, legMap, false, false, openPair, openSpot, volsurface, null, null);
        }

        /// <summary>
        /// Creates a fresh OptionConfigs from the symbol and builds the tree from its live legs.
        /// Every row starts editable, the summary price starts at "0" and the premiums start empty.
        /// Each leg gets a LegConfigs entry in DicLeg under the same number as its "LegN" caption.
        /// </summary>
        private void newSymbol()
        {
            optionConfigs = new OptionConfigs();
            optionConfigs.baseDatas = new BaseDatas();
            optionConfigs.baseDatas.Pair = Symbol.Pair;
            optionConfigs.baseDatas.VolSurface = Symbol.VolSurface;
            optionConfigs.baseDatas.directionCcy = Symbol.directionCcy;
            optionConfigs.baseDatas.notionalCcy = Symbol.notionalCcy;
            optionConfigs.baseDatas.PriceType = Symbol.PriceType;
            // Filled in the leg loop below, one entry per symbol leg.
            optionConfigs.baseDatas.DicLeg = new Dictionary<int, LegConfigs>();


            // Only Show, Item and Access are given, so these rows start with no Solve text.
            TreeListNode nodeTX = m_treeList.AppendNode(new object[] { true, item.Pair, false }, null);
            nodeTX.Tag = NodeTag.Parent;

            leglist = new List<TreePo>();
            TreePo tr = new TreePo();
            tr.Item = item.Pair;
            tr.Access = false;
            tr.Values = Symbol.Pair;
            leglist.Add(tr);
            legMap.Add(item.Pair, leglist);


            TreeListNode PriceCcy = m_treeList.AppendNode(new object[] { true, item.Price, false }, null);
            PriceCcy.Tag = NodeTag.Parent;
            leglist = new List<TreePo>();
            TreePo tbPriceCcy = new TreePo();
            tbPriceCcy.Item = item.Price;
            tbPriceCcy.Access = false;
            // The summary price starts at "0" while the premiums start empty.
            tbPriceCcy.Values = "0";
            leglist.Add(tbPriceCcy);
            legMap.Add(item.Price, leglist);

            TreeListNode Premium = m_treeList.AppendNode(new object[] { true, item.Premium, false }, null);
            Premium.Tag = NodeTag.Parent;
            leglist = new List<TreePo>();
            TreePo tbPremium = new TreePo();
            tbPremium.Item = item.Premium;
            tbPremium.Access = false;
            tbPremium.Values = "";
            leglist.Add(tbPremium);
            legMap.Add(item.Premium, leglist);

            TreeListNode Premium1 = m_treeList.AppendNode(new object[] { true, item.Premium1, false }, null);
            Premium1.Tag = NodeTag.Parent;
            leglist = new List<TreePo>();
            TreePo tbPremium1 = new TreePo();
            tbPremium1.Item = item.Premium1;
            tbPremium1.Access = false;
            tbPremium1.Values = "";
            leglist.Add(tbPremium1);
            legMap.Add(item.Premium1, leglist);

            TreeListNode Premium2 = m_treeList.AppendNode(new object[] { true, item.Premium2, false }, null);
            Premium2.Tag = NodeTag.Parent;
            leglist = new List<TreePo>();
            TreePo tbPremium2 = new TreePo();
            tbPremium2.Item = item.Premium2;
            tbPremium2.Access = false;
            tbPremium2.Values = "";
            leglist.Add(tbPremium2);
            legMap.Add(item.Premium2, leglist);

            TreeListNode Premium3 = m_treeList.AppendNode(new object[] { true, item.Premium3, false }, null);
            Premium3.Tag = NodeTag.Parent;
            leglist = new List<TreePo>();
            TreePo tbPremium3 = new TreePo();
            tbPremium3.Item = item.Premium3;
            tbPremium3.Access = false;
            tbPremium3.Values = "";
            leglist.Add(tbPremium3);
            legMap.Add(item.Premium3, leglist);


            //ExpireDate TreeList
            int num = 1;
            // Each leg both builds tree rows and records a LegConfigs, so the saved template and
            // the tree stay in step.
            foreach (PublisherSymbolPo.Leg legModel1 in Symbol.Legs)
            {
                LegConfigs configModel = new LegConfigs();
                configModel.CallPut = legModel1.CallPut;
                configModel.CallPutCcy = legModel1.callPutCcy;
                configModel.Direction = legModel1.Direction;
                configModel.ExpireTenor = legModel1.ExpireTenor;
                configModel.Notional = legModel1.Notional;
                configModel.OptionType = legModel1.OptionType;
                configModel.Strike = legModel1.Strike;
                configModel.StrikeType = legModel1.StrikeType;
                configModel.Spot = legModel1.Spot.ToString();
                configModel.Forward = legModel1.Forward;


                leglist = new List<TreePo>();
                string Leg = "Leg" + num.ToString();
                keylist.Add(Leg);
                // On this path the spot date is based on the leg's callPutCcy, where the saved
                // path uses the pair's first currency.
                SpotDate_Pair = calValueDate("SPOT", legModel1.callPutCcy);

                TreeListNode node1 = m_treeList.AppendNode(new object[] { true, Leg, false }, null);
                node1.Tag = NodeTag.Parent;

                TreePo CallPutG1 = new TreePo();
                CallPutG1.Item = item.CallPut;
                CallPutG1.Access = false;
                CallPutG1.Values = legModel1.CallPut;
                leglist.Add(CallPutG1);
                InitTreeList(CallPutG1, node1);

                TreePo ExpireDate = new TreePo();
                ExpireDate.Item = item.ExpireDate;
                ExpireDate.Access = false;
                // The expiry date is also stored in configModel, so on a later reload ExpireDate
                // is present and Load skips its own tenor calculation.
                ExpireDate.Values = iFxoPricingToolBLLService.AdvanceDate(Symbol.Pair, timeToInt(SpotDate_Pair), legModel1.ExpireTenor).ToString("yyyy/MM/dd");
                configModel.ExpireDate = ExpireDate.Values;
                leglist.Add(ExpireDate);
                InitTreeList(ExpireDate, node1);

                //方向Direction
                TreePo Direction = new TreePo();
                Direction.Item = item.Direction;
                Direction.Access = false;
                // Removes the "Bank " prefix. Example: "Bank Buy" becomes "Buy".
                Direction.Values = legModel1.Direction.Replace("Bank ", "");
                leglist.Add(Direction);
                InitTreeList(Direction, node1);


                TreePo OptionType = new TreePo();
                OptionType.Item = item.OptionType;
                OptionType.Access = false;
                OptionType.Values = legModel1.OptionType.ToString();
                leglist.Add(OptionType);
                InitTreeList(OptionType, node1);

                TreePo Strike = new TreePo();
                Strike.Item = item.Strike;
                Strike.Access = false;
                Strike.Values = legModel1.Strike;
                leglist.Add(Strike);
                InitTreeList(Strike, node1);

                TreePo National = new TreePo();
                National.Item = item.National;
                National.Access = false;
                National.Values = legModel1.Notional.ToString();
                leglist.Add(National);
                InitTreeList(National, node1);

                TreePo Ccy = new TreePo();
                Ccy.Item = item.callPutCcy;
                Ccy.Access = false;
                Ccy.Values = legModel1.callPutCcy;
                leglist.Add(Ccy);
                InitTreeList(Ccy, node1);

                TreePo Spot = new TreePo();
                Spot.Item = item.S;
                Spot.Access = false;
                Spot.Values = legModel1.Spot.ToString();
                leglist.Add(Spot);
                InitTreeList(Spot, node1);

                // Forward goes into legMap only and gets no tree row, so no Solve or Read Only
                // edit ever targets it.
                TreePo Forward = new TreePo();
                Forward.Item = item.Forward;
                Forward.Access = false;
                Forward.Values = legModel1.Forward.ToString();
                leglist.Add(Forward);

                legMap.Add(Leg, leglist);

                // Any option type other than "Plain Vanilla" adds barrier fields. BindField also
                // offers Barrier and Rebate as targets, which resets both field combos to blank
                // each time it runs.
                if (!legModel1.OptionType.Equals("Plain Vanilla"))
                {
                    // BindField rebuilds tgField and cgField from scratch with Barrier and Rebate
                    // added, so it can run once per such leg without piling up duplicate entries.
                    BindField("Barrier", "Rebate");


                    TreePo Barrier = new TreePo();
                    Barrier.Item = item.Barrier;
                    Barrier.Access = false;
                    Barrier.Values = legModel1.Barrier;
                    leglist.Add(Barrier);
                    legMap.Add(Leg, leglist);
                    InitTreeList(Barrier, node1);

                    TreePo Bdirection = new TreePo();
                    Bdirection.Item = item.BarrierDirect;
                    Bdirection.Access = false;
                    Bdirection.Values = legModel1.BarrierDirect;

                    leglist.Add(Bdirection);
                    legMap.Add(Leg, leglist);
                    InitTreeList(Bdirection, node1);

                    TreePo Rebate = new TreePo();
                    Rebate.Item = item.Rebate;
                    Rebate.Access = false;
                    Rebate.Values = legModel1.Rebate.ToString();
                    leglist.Add(Rebate);
                    legMap.Add(Leg, leglist);
                    InitTreeList(Rebate, node1);
                }

                // Keyed by num so DicLeg entry N corresponds to row "LegN".
                optionConfigs.baseDatas.DicLeg.Add(num, configModel);
                num += 1;
            }

            BindtgSum();
            // Unlike the saved path, the panel gets no config or legMap here.
            var new_p1 = new SaveasNewPro(null, null);
            new_p1.Dock = DockStyle.Fill;
            new_p1.NewProductUI = this;
            tableLayoutPanel4.Controls.Add(new_p1); 
        }
        /// <summary>
        /// Returns true when layEnabled holds legid + itemName or the bare itemName. Example: legid
        /// "Leg1." with item Strike matches "Leg1.Strike" or "Strike", and a bare name marks that
        /// item read-only in every leg. A null list gives false.
        /// </summary>
        bool getAccess(string legid, string itemName)
        {
            bool isRead = false;
            if (layEnabled != null)
            {
                // The prefixed form is checked first, and the bare name only when it is absent.
                isRead = layEnabled.Contains(legid + itemName);
                if (!isRead)
                {
                    // The early return gives the same result the final return would, since isRead
                    // holds the answer either way.
                    isRead = layEnabled.Contains(itemName);
                    return isRead;
                }
            }
            else
            {
                isRead = false;
            }
            return isRead;
        }

        /// <summary>
        /// Walks every component of the risk factor message. For each one it keeps the last
        /// SHORTNAME and NAME field values and adds them to riskMap as a short-name to name pair.
        /// </summary>
        private void GetStrXmlValue(Ats.Message.ATSFeedMessage strValue)
        {
            string Key = "";
            string Name = "";
            string xml = strValue.ToXML();
            Ats.Message.IField field = null;
            Ats.Message.MessageComponent com = null;
            // FirstComponent starts the outer walk, and First restarts the field walk for each
            // component.
            strValue.FirstComponent();
            while ((com = strValue.NextComponent()) != null)
            {
                // Key and Name are not reset between components, so a component that lacks one of
                // the fields reuses the previous component's value.
                strValue.First();
                while ((field = strValue.Next()) != null)
                {
                    if (field.GetFieldName() == "SHORTNAME")
                    {

                        Key = field.GetFieldValue();
                    }
                    else if (field.GetFieldName() == "NAME")
                    {
                        Name = field.GetFieldValue();
                    }
                }
                // One riskMap entry per component, added after its fields are scanned.
                riskMap.Add(Key, Name);
            }
        }

        /// <summary>
        /// 初始化树形目录
        /// </summary>
        /// <param name="group"></param>
        /// <param name="node"></param>
        private void InitTreeList(TreePo group, TreeListNode node)
        {
            // Appends one field row under a leg or summary row with Show left null, tagged as a
            // child. Off the UI thread it only queues itself with BeginInvoke.
            if (InvokeRequired)
            {


                BeginInvoke(new Action<TreePo, TreeListNode>(InitTreeList), new object[] { group, node });
            }
            else
            {
                TreeListNode sub = null;
                // Row values follow the column order Show, Item, Access, Solve, the same as in
                // Load.
                sub = m_treeList.AppendNode(new object[] { null, group.Item, group.Access, group.Solve }, node);
                sub.Tag = NodeTag.children;
            }
        }

        private delegate void DelegateProduct();

        /// <summary>
        /// Expands every row, posting itself to the UI thread first when called from elsewhere.
        /// </summary>
        private void ExpandTreelist()
        {
            if (InvokeRequired)
            {
                DelegateProduct d2 = new DelegateProduct(ExpandTreelist);

                BeginInvoke(d2, new object[] { });
            }
            else
            {
                m_treeList.ExpandAll();
            }
        }
        /// <summary>
        /// Parent marks summary and leg rows, children marks field rows. Both tree handlers branch
        /// on it.
        /// </summary>
        private enum NodeTag
        {
            Parent,
            children
        }
        /// <summary>
        /// Syncs Read Only checkboxes with TreePo.Access. A child toggle updates its own TreePo;
        /// unchecking also unchecks the parent, while checking sets the parent only when no item in
        /// the group differs from the new value. A parent toggle copies the value to every item and
        /// child row. Whatever column changed, it then flattens dic into optionConfigs.Dic and
        /// raises UIValueChanged with isChange true.
        /// </summary>
        private void m_treeList_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            //树形目录CheckBox改变后 触发得方法
            bool isSelect = false;
            List<TreePo> list = new List<TreePo>();
            // Only the Access column of a field row takes this branch. Tag must be a NodeTag for
            // the cast to succeed.
            if (e.Node != null && (NodeTag)e.Node.Tag == NodeTag.children && e.Column.FieldName.Equals("Access"))
            {
                // The group comes from the parent row's caption, for example "Leg1".
                list = legMap.GetT2(e.Node.ParentNode.GetValue(m_treeList.Columns[1]).ToString());
                foreach (TreePo node in list)
                {
                    // The caption in column 1 is compared with TreePo.Item to find the edited
                    // field in its group.
                    if (e.Node.GetDisplayText(m_treeList.Columns[1]).Equals(node.Item))
                    {
                        if ((bool)e.Value)
                        {

                            node.Access = true;
                            e.Node.SetValue(m_treeList.Columns[2], true);
                        }
                        else
                        {
                            node.Access = false;
                            e.Node.SetValue(m_treeList.Columns[2], false);
                            if (e.Node.ParentNode != null)
                            {
                                e.Node.ParentNode.SetValue(m_treeList.Columns[2], false);
                            }
                        }
                    }
                    // The edited item was just set to the new value, so only its siblings can make
                    // isSelect true. Example: Leg1 with every other field already read-only;
                    // ticking the last one leaves isSelect false, so Leg1 gets ticked.
                    if (!node.Access.Equals((bool)e.Value) && !isSelect)
                    {
                        isSelect = true;
                    }

                }

                // Unchecking always clears the parent, because a parent is only ticked when all
                // its children are.
                if (!(bool)e.Value)
                {
                    //取消当前节点的父节点的复选框
                    if (e.Node.ParentNode != null)
                    {
                        e.Node.ParentNode.SetValue(m_treeList.Columns[2], (bool)e.Value);
                    }
                }
                else
                {
                    //当所有子节点都为true时才在父节点的CheckBox=true
                    if (!isSelect)
                    {
                        // The parent is set only after the loop has confirmed every item in the
                        // group matches.
                        if (e.Node.ParentNode != null)
                        {
                            e.Node.ParentNode.SetValue(m_treeList.Columns[2], (bool)e.Value);
                        }
                    }
                }
            }
            else if (e.Node != null && (int)e.Node.Tag == (int)NodeTag.Parent && e.Column.FieldName.Equals("Access"))
            {
                // A summary row maps to a one-item list, and a leg row maps to all of that leg's
                // fields.
                list = legMap.GetT2(e.Node.GetValue(m_treeList.Columns[1]).ToString());
                foreach (TreePo node in list)
                {
                    if ((bool)e.Value)
                    {
                        node.Access = true;

                        e.Node.SetValue(m_treeList.Columns[2], true);
                        foreach (TreeListNode childNode in e.Node.Nodes)
                        {
                            childNode.SetValue(m_treeList.Columns[2], true);
                        }
                    }
                    else
                    {
                        node.Access = false;
                        e.Node.SetValue(m_treeList.Columns[2], false);
                        foreach (TreeListNode childNode in e.Node.Nodes)
                        {
                            childNode.SetValue(m_treeList.Columns[2], false);
                        }
                    }
                }
            }
            // Merges the inner dictionaries of dic into one. For a key seen more than once, the
            // first value found is kept.
            Dictionary<string, string> dics = new Dictionary<string, string>();
            foreach(var items in dic.Keys)
            {
                foreach (var key in dic[items])
                {
                    if(!dics.ContainsKey(key.Key))
                    dics.Add(key.Key, key.Value);
                }
            }
            // optionConfigs is set on every Load path, so it is available here for any later edit.
            optionConfigs.Dic = dics;
            // Empty pair, spot and vol strings with isChange true mark this call as an edit rather
            // than the initial load.
            UIValueChanged?.Invoke(optionConfigs, legMap, false, true, "", "", "",dic,null);
        }
        private bool CheckKey(string key)
        {
            bool isSave = true;
            if (key.Contains("!"))
            {
            }
            return isSave;
        }
        /// <summary>
        /// Requires a non-blank name. It copies the solver rules, name, comments, risk factor and
        /// adjustment flags into optionConfigs and raises UIValueChanged with isSave true. When a
        /// module with that name already exists it asks first; on Cancel nothing is raised, but
        /// optionConfigs already holds the new values.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            // Stops before anything is written when the name is blank, leaving the error icon on
            // txkey.
            if (checkEmpty()) return;
            isSave = true;
            string key = txkey.Text;
            string value = txvalue.Text;
            // Blank combo texts become null, so an unset rule field is stored as absent rather
            // than as "".
            optionConfigs.rules = new Rules();
            optionConfigs.rules.targetIndex = this.tgIndex.Text.Equals("") ? null : this.tgIndex.Text;
            optionConfigs.rules.targetField = this.tgField.Text.Equals("") ? null : this.tgField.Text;
            optionConfigs.rules.changeleg = this.txsum.Text.Equals("") ? null : this.txsum.Text;
            optionConfigs.rules.changeField = this.cgField.Text.Equals("") ? null : this.cgField.Text;
            optionConfigs.rules.changeFieldValue = this.cgFieldValue.Text.Equals("") ? null : this.cgFieldValue.Text;
            optionConfigs.name = key;
            optionConfigs.comments = value.Equals("") ? null : value;
            // The risk factor text is trimmed only for the blank test; the untrimmed text is what
            // gets stored.
            optionConfigs.riskFactor = this.comRisk.Text.Trim().Equals("") ? null : this.comRisk.Text;
            // Encodes the flags as Load decodes them: both checked gives 3, only ckTZ gives 1,
            // only ckZZ gives 2, neither gives 0.
            if(ckTZ.Checked&&ckZZ.Checked)
            {
                optionConfigs.transFlag =3;
            }
            else if(ckTZ.Checked)
            {
                optionConfigs.transFlag = 1;
            }
            else if(ckZZ.Checked)
            {
                optionConfigs.transFlag = 2;
            }
            else
            {
                optionConfigs.transFlag = 0;
            }
            // A non-empty result means the name is taken, and the save is treated as an update
            // after confirmation.
            var dxModuleconfigs = iFxoPricingToolBLLService.selectModuleconfig(key);
            if (dxModuleconfigs!= null && dxModuleconfigs.Count > 0)
            {
               
                // OK also relabels the button to Update, matching how Load labels a named config.
                var result= MsgBox.InfoMsgBox("Warning", new string[] { "Are you sure to update?", "产品已存在，确定要更新吗?" }, System.Windows.Forms.MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    this.btSave.Text = "Update";
                        UIValueChanged?.Invoke(optionConfigs, legMap, isSave, false, "", "", volsurface, null, null);
                }
            }
            else
            {
                // A new name is saved without a prompt.
                UIValueChanged?.Invoke(optionConfigs, legMap, isSave, false, "", "", volsurface,null,null);
            }
        }

        /// <summary>
        /// Returns true when the name is blank after trimming. Earlier errors are cleared first, so
        /// the icon only reflects the current check.
        /// </summary>
        private bool checkEmpty()
        {
            dxErrorProvider1.ClearErrors();
            bool flag = false;
            if (string.IsNullOrEmpty((txkey.Text.Trim())))
            {
                dxErrorProvider1.SetError(txkey, LOErrorNotEmpty.DisplayCaption);
                flag = true;
            }
            return flag;
        }
        /// <summary>
        /// 计算T+N天的日期
        /// </summary>
        /// <param name="tenor">类型</param>
        /// <param name="ccy">货币对</param>
        /// <returns></returns>
        private string calValueDate(string tenor, string ccy)
        {
            // Turns today (DBTime) into a yyyyMMdd integer, has the service advance it by the
            // tenor for that currency, and formats the result as "yyyy/MM/dd". Load and newSymbol
            // pass "SPOT" as the tenor.
            string expDate = "";
            DateTime datetime = DBTime;
            int now = 0;
            int.TryParse((datetime.ToString("yyyyMMdd")), out now);
            datetime = iFxoPricingToolBLLService.AdvanceDateSimple(ccy, now, tenor);
            expDate = datetime.ToString("yyyy/MM/dd");
            return expDate;
        }
        /// <summary>
        /// 日期时间转换成整型
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public int timeToInt(string time)
        {
            // Removes "/" and "-" and keeps the first 8 characters before parsing. Example: a
            // "yyyy-MM-dd HH:mm" string becomes its yyyyMMdd digits. Null, empty or non-numeric
            // input returns 0.
            if (!string.IsNullOrEmpty(time))
            {
                if (time.Contains("/"))
                    time = time.Replace("/", "");
                if (time.Contains("-"))
                    time = time.Replace("-", "");
                if (time.Length > 8)
                    time = time.Substring(0, 8);
            }
            int i = 0;
            int.TryParse(time, out i);
            return i;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When the typed name already exists it warns and clears the field, whichever button is
        /// pressed. txkey is disabled for a named config, so this check only applies to a new name.
        /// </summary>
        private void txkey_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txkey.Text.Trim()))
            {
                var dxModules = iFxoPricingToolBLLService.selectModuleconfig(this.txkey.Text);
                if (dxModules.Count > 0)
                {
                    MsgBox.InfoMsgBox("info", new string[] { "Module name is exit,Please rename!.", "该名字已存在，请重新命名！" }, System.Windows.Forms.MessageBoxButtons.OKCancel);
                    this.txkey.Text = "";
                }
            }
        }

        /// <summary>
        /// Returns true when temp has content, false for null or empty.
        /// </summary>
        private bool IsNUll(string temp)
        {
            if (string.IsNullOrEmpty(temp))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the long name of the chosen risk factor in textEdit3. A blank choice or a short
        /// name not in riskMap leaves textEdit3 unchanged.
        /// </summary>
        private void comRisk_SelectedIndexChanged(object sender, EventArgs e)
        {
            var key = this.comRisk.Text.Trim();
            if (!"".Equals(key))
            {
                if (riskMap.ContainsT1(key))
                    this.textEdit3.Text = riskMap.GetT2(key);

            }

        }
        /// <summary>
        /// values carries two entries: the Solve key and the text entered for it.
        /// </summary>
        public delegate void textchanged(string[] values);
        public event textchanged UITextchanged;
        /// <summary>
        /// Publishes Solve edits. A field row sends its key as parent caption + "." + item, for
        /// example "Leg1.Strike". A summary row sends the bare item name. Edits in any other column
        /// are ignored.
        /// </summary>
        private void m_treeList_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            List<TreePo> list = new List<TreePo>();
            string value = e.Value.ToString();
            if (e.Node != null && e.Column.FieldName.Equals("Solve"))
            {


                string legID = (e.Node.GetValue(m_treeList.Columns[1])?.ToString() ?? "");
                if ((NodeTag)e.Node.Tag == NodeTag.children)
                {
                    list = legMap.GetT2(e.Node.ParentNode.GetValue(m_treeList.Columns[1]).ToString());
                    string legname = (e.Node.ParentNode.GetValue(m_treeList.Columns[1])?.ToString() ?? "");
                    foreach (TreePo node in list)
                    {
                        if (e.Node.GetDisplayText(m_treeList.Columns[1]).Equals(node.Item))
                        {
                            string key = (e.Node.ParentNode.GetValue(m_treeList.Columns[1])?.ToString() ?? "") + "." + node.Item;
                            string[] values = { key, value };
                            UITextchanged?.Invoke(values);
                        }
                    }
                }
                else if ((NodeTag)e.Node.Tag == NodeTag.Parent)
                {
                    list = legMap.GetT2(e.Node.GetValue(m_treeList.Columns[1]).ToString());

                    string legname = (e.Node.GetValue(m_treeList.Columns[1])?.ToString() ?? "");
                    foreach (TreePo node in list)
                    {
                        if (e.Node.GetDisplayText(m_treeList.Columns[1]).Equals(node.Item))
                        {

                            string key = node.Item;
                            string[] values = { key, value };
                            UITextchanged?.Invoke(values);
                        }
                    }

                }
            }

        }


        /// <summary>
        /// sumPirce is the value to solve for, isReset marks a reset request, and legMap holds the
        /// current tree items.
        /// </summary>
        public delegate void TrySolve(double sumPirce, bool isReset, BidirectionalMapping<string, List<TreePo>> legMap);
        public event TrySolve IsTry;
        /// <summary>
        /// Runs a trial solve with the value typed in cgFieldValue, whose mask allows an optional
        /// sign, digits, '.' and up to four decimals. Example: "1.25" sends 1.25 with isReset
        /// false. An empty field sends 0.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            double price = 0;
            if (IsTry != null)

            {

                if (!string.IsNullOrEmpty((cgFieldValue.Text)))
                {
                    price = Convert.ToDouble((cgFieldValue.Text));

                }
            }

            IsTry(price, false, legMap);
        }

        /// <summary>
        /// Requests a reset by sending 0 with isReset true, and only when someone is subscribed to
        /// IsTry.
        /// </summary>
        private void btReset_Click(object sender, EventArgs e)
        {

            if (IsTry != null)

            {
                IsTry(0, true, legMap);
            }
        }
    }
}
