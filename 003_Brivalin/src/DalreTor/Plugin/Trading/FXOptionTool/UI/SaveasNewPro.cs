/*
 * Shows one FX option product: the designer fields (pair, summed price and premium, three extra
 * text fields, description) plus one group of editors per leg, created at runtime inside the same
 * layout. Load fills the panel from a shared order when `order` is set, or else from a saved
 * OptionConfigs, and restores the saved layout. Formulas kept in `dic` copy or compute values into
 * other controls whenever a referenced editor changes. The trial routines (CombinesUI_TrySuan for
 * orders, NewProductUI_IsTry for configs) price each leg through IFxOptionPricing and solve for
 * the single empty strike, notional or premium, then SetColor highlights that target. Saving
 * through NewProductUI_UIValueChanged writes the editors back into the configs and stores them
 * through the BLL service on a pool thread; NewProductUI, CombinesUI and `order` must be assigned
 * before the control loads, because Load subscribes to their events and chooses the data source.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Price;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Ats.Foundation.Message;
using Ats.Foundation.Utils;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Terms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DX.Common.Option;
using Ats.Foundation.Utils.Calculator;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using Ats.Model.DX;
using System.IO;
using System.Threading;
using Ats.Model.Common;
using System.Linq;
using System.Drawing;
using Ats.Model.Pricing;
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public partial class SaveasNewPro : UserControl
    {
        /// <summary>
        /// Backing field for NewProductUI. Load subscribes to its UIValueChanged, IsTry and
        /// UITextchanged events only if it is already set, so it has to be assigned before the
        /// control is shown.
        /// </summary>
        NewProductUI m_NewProductUI;
        public NewProductUI NewProductUI
        {
            get { return m_NewProductUI; }
            set { m_NewProductUI = value; }
        }

        /// <summary>
        /// Backing field for CombinesUI. Load subscribes to its TrySuan event, which drives
        /// CombinesUI_TrySuan, only if this is set before the control loads.
        /// </summary>
        CombinesUI m_CombinesUI;
        public CombinesUI CombinesUI
        {
            get { return m_CombinesUI; }
            set { m_CombinesUI = value; }
        }
        /// <summary>
        /// When non-null the panel works on this shared order and most methods read
        /// `order.NoSides[0]`, so the order needs at least one side; when null the OptionConfigs
        /// path is used instead.
        /// </summary>
        public FXOptionOrder order { get; set; }
        /// <summary>
        /// 选中的Config(套利)
        /// </summary>
        public OptionConfigs OptionConfigs { get; set; }
        /// <summary>
        /// 历史释放价格-复制到一篮子用
        /// </summary>
        public OptionConfigs isoldconfig { get; set; }
        /// <summary>
        /// Provides the field-name strings (Pair, Price, Premium, Strike, National and so on) from
        /// which control names such as "Leg1." plus a field name are built and matched throughout
        /// the class.
        /// </summary>
        private ItemName item = new ItemName();
        /// <summary>
        /// 字段集合
        /// </summary>
        private List<TreePo> leglist = new List<TreePo>();
        /// <summary>
        /// 字段对应的选项集合
        /// </summary>
        public BidirectionalMapping<string, List<TreePo>> legMap = new BidirectionalMapping<string, List<TreePo>>();
        //暂存Controls下的名字和公式(例：Leg1.Premium1+Leg2.premium1)
        private Dictionary<string, Dictionary<string,string>> dic = new Dictionary<string, Dictionary<string,string>>();
        //暂存Controls下的名字和公式(例：Leg1.Premium1+Leg2.premium1)
        private Dictionary<string, string> tempdic = new Dictionary<string, string>();
        //试算目标的字段和实际字段的对应
        private BidirectionalMapping<string, string> TargetMap = new BidirectionalMapping<string, string>();
        //试算目标(true:实际字段 false:页面显示)
        public string target = "";
        //是否是历史释放价格弹窗进来的
        private bool isOld = false;
        //calType类型
        private string Qcallput = "";
        private string Qcallputccy = "";
        private string Qexpiredate = "";
        private string QDirection = "";
        private string QStrike = "";
        public string Pair = "";
        public string Spot = "";
        /// <summary>
        /// Local clock plus the configured server offset, read afresh on each use.
        /// </summary>
        public static DateTime DBTime => new DateTime(DateTime.Now.Ticks + Brivalin.Quariro.Utils.Constants.LocalParams.ADD_ServerTimeTicks);
        //是否已经执行了初始化，初始化不执行试算
        private bool init = false;
        //是否设置有不可修改的Leg
        private bool isSetAcess = false;
        /// <summary>
        /// A single formula calculator shared by jisuan and textEdit2_TextChanged; each evaluation
        /// sets its Formula and clears its Vars first, so values from one formula never leak into
        /// the next.
        /// </summary>
        private IFormulaCalculator fc = new DataTableFormulaCalculator();
        /// <summary>
        /// Collects the `$name$` placeholders that SetDescription finds. It is a field, so tokens
        /// found in earlier calls stay in the list and are applied again later.
        /// </summary>
        private List<string> deslist = new List<string>();
        /// <summary>
        /// Marks the start and end of a placeholder in the description template, e.g.
        /// `$Leg1.Strike$`.
        /// </summary>
        private char character = '$';
        //是否刷新了desctiption
        private bool isRefreshdes = false;
        //是否在设置颜色
        private bool isSetColor = false;

        //面板中所有控件的集合
        private List<string> namelist = new List<string>();
        //不能修改的Control
        private List<string> parentlist = new List<string>();
        /// <summary>
        /// Resolved in Load. getRdRf, calValueDate, getMidPric, getStrikeType and the save path all
        /// call it, so they depend on Load having run and having found the service.
        /// </summary>
        private IFxoPricingToolBLLService iFxoPricingToolBLLService;
        #region 构造函数
        /// <summary>
        /// 以OptionConfigs、legMap初始化面板
        /// </summary>
        /// <param name="OptionConfigs"></param>
        /// <param name="legMap"></param>
        public SaveasNewPro(OptionConfigs OptionConfigs,BidirectionalMapping<string, List<TreePo>> legMap)
        {
            // The legMap passed in is stored before the designer code runs. In shared-order mode
            // Load later replaces it with a map rebuilt from the order.
            this.legMap = legMap;
            this.OptionConfigs = OptionConfigs;
            InitializeComponent();
            // The panel is built in the Load handler rather than here, so callers can still set
            // order, NewProductUI and CombinesUI after construction and before the control is
            // shown.
            Load += SaveasNewPro_Load;
        }
        #endregion
        /// <summary>
        /// Description template holding `$control name$` placeholders. SetDescription fills it from
        /// the current control texts, and Reset puts it back into the Description box.
        /// </summary>
        public string PubliDescription;
        #region SaveasNewPro_Load
        /// <summary>
        /// Runs once when the control first loads. It subscribes to the host events, loads the
        /// target-type mapping, builds legMap and the leg editors from the order or the configs,
        /// restores the saved layout, fills the values and runs a first trial calculation with
        /// `init` set.
        /// </summary>
        private void SaveasNewPro_Load(object sender, EventArgs e)
        {
            // Any exception is logged, and the rest of the setup is skipped, leaving the panel
            // partly built.
            try
            {
                //事件订阅
                if (NewProductUI != null)
                {
                    // These three events let the new-product screen push configs, trial requests
                    // and formula edits into this panel after it has loaded.
                    NewProductUI.UIValueChanged += NewProductUI_UIValueChanged;
                    NewProductUI.IsTry += NewProductUI_IsTry;
                    NewProductUI.UITextchanged += NewProductUI_UITextchanged;
                    
                }
                if (CombinesUI != null)
                {
                    // TrySuan carries the reset, refresh, new-price and accept flags into
                    // CombinesUI_TrySuan.
                    CombinesUI.TrySuan += CombinesUI_TrySuan;
                }
                // If the lookup yields no service, TargetMap stays empty and later target lookups
                // find no entries.
                iFxoPricingToolBLLService = SpringHelper.GetObject<IFxoPricingToolBLLService>("IFxoPricingToolBLLService");
                if (iFxoPricingToolBLLService != null)
                {
                    // TargetMap is filled with display name as T1 and internal value as T2. GetT1
                    // therefore turns a stored TargetType code into the name used in control
                    // names, and GetT2 does the reverse when saving.
                    List<Adbchoicesvalues> list = iFxoPricingToolBLLService.GetAdbchoicesvalues("TargetType");
                    foreach (Adbchoicesvalues adbchoicesvalues in list)
                    {
                        TargetMap.Add(adbchoicesvalues.Itemdisplayname, adbchoicesvalues.Internalvalue);
                    }
                }
                if (order != null)
                {
                    //获取trialbalance
                    if (!string.IsNullOrEmpty(order.NoSides[0].TargetLeg) && !string.IsNullOrEmpty(order.NoSides[0].TargetType))
                    {
                        // A TargetLeg of "0" means the target is a panel-level field such as
                        // Premium. Otherwise the control name is built per leg: TargetLeg "2"
                        // gives "Leg2." followed by the display name of the TargetType.
                        if ("0".Equals(order.NoSides[0].TargetLeg))
                        {
                            target = TargetMap.GetT1(order.NoSides[0].TargetType);
                        }
                        else
                        {
                            target = "Leg" + order.NoSides[0].TargetLeg + "." + TargetMap.GetT1(order.NoSides[0].TargetType);
                        }
                    }
                }
                // The leg count is worked out here for both sources. When there is neither an
                // order nor configs, the method returns with the designer fields only.
                int count = 0;
                List<Legs> Legslist = new List<Legs>();
                if (order != null)//价格分享
                {
                    Pair = order.Symbol;
                    count = order.NoSides[0].Legss.Count;
                    Legslist = order.NoSides[0].Legss;
                }
                else if (OptionConfigs != null)
                {
                    count = OptionConfigs.baseDatas.DicLeg.Count;
                }
                else
                {
                    return;
                }
                int names = 1;
                if (order != null)
                {
                    // Shared-order mode: the description text, the pair and, when the description
                    // is non-empty, the template used by SetDescription are all taken from the
                    // first side.
                    Description.Text = order.NoSides[0].description;
                    Pairs.Text = order.Symbol;
                    if (!string.IsNullOrEmpty(order.NoSides[0].description))
                    {
                        PubliDescription = order.NoSides[0].description;
                    }
                    // legMap is rebuilt from the order. The six panel-level entries must be added
                    // first, because every later use treats `legMap.Count - 6` as the number of
                    // legs.
                    legMap = new BidirectionalMapping<string, List<TreePo>>();
                    //给面板赋值
                    if (order.IsFromDealLog == null)
                    {
                        // A null IsFromDealLog shows the summed premium and price. With "Y",
                        // StrikeValue is shown as the premium and Price as the price; any other
                        // value leaves both boxes untouched.
                        Premium.Text = order.NoSides[0].sumPreminum;
                        Price.Text = order.NoSides[0].sumPrice;
                    }
                    else
                    {
                        if (order.IsFromDealLog.Equals("Y"))
                        {
                            Premium.Text = order.NoSides[0].StrikeValue.ToString() ?? "";
                            Price.Text = order.NoSides[0].Price;
                        }
                    }
                    // Each panel-level entry is a one-item list whose Access flag comes from
                    // getAccess. The Premium1–Premium3 entries start with empty values.
                    leglist = new List<TreePo>();
                    TreePo PairTree = new TreePo();
                    PairTree.Item = item.Pair;
                    PairTree.Access = getAccess(item.Pairs, item.Pair);
                    PairTree.Values = order.Symbol;
                    leglist.Add(PairTree);
                    legMap.Add(item.Pair, leglist);
                    leglist = new List<TreePo>();
                    TreePo PriceTree = new TreePo();
                    PriceTree.Item = item.Price;
                    PriceTree.Access = getAccess(item.Price, item.Price);
                    PriceTree.Values = order.NoSides[0].sumPrice;
                    leglist.Add(PriceTree);
                    legMap.Add(item.Price, leglist);
                    leglist = new List<TreePo>();
                    TreePo PreminumTree = new TreePo();
                    PreminumTree.Item = item.Premium;
                    PreminumTree.Access = getAccess(item.Premium, item.Premium);
                    PreminumTree.Values = order.NoSides[0].sumPreminum;
                    leglist.Add(PreminumTree);
                    legMap.Add(item.Premium, leglist);
                    leglist = new List<TreePo>();
                    TreePo Premium1Tree = new TreePo();
                    Premium1Tree.Item = item.Premium1;
                    Premium1Tree.Access = getAccess(item.Premium1, item.Premium1);
                    Premium1Tree.Values = "";
                    leglist.Add(Premium1Tree);
                    legMap.Add(item.Premium1, leglist);
                    leglist = new List<TreePo>();
                    TreePo Premium2Tree = new TreePo();
                    Premium2Tree.Item = item.Premium2;
                    Premium2Tree.Access = getAccess(item.Premium2, item.Premium2);
                    Premium2Tree.Values = "";
                    leglist.Add(Premium2Tree);
                    legMap.Add(item.Premium2, leglist);
                    leglist = new List<TreePo>();
                    TreePo Premium3Tree = new TreePo();
                    Premium3Tree.Item = item.Premium3;
                    Premium3Tree.Access = getAccess(item.Premium3, item.Premium3);
                    Premium3Tree.Values = "";
                    leglist.Add(Premium3Tree);
                    legMap.Add(item.Premium3, leglist);
                    // One entry is added per order leg, keyed "Leg1", "Leg2" and so on in list
                    // order, each holding eight TreePo values. With two legs legMap ends up with 8
                    // entries, and 8 - 6 gives 2 leg groups.
                    foreach (Legs leg in order.NoSides[0].Legss)
                    {
                        //批价工具面板。组名Leg+名次
                        string name = "Leg" + names.ToString();
                        //批价工具面板。列名Leg+名次+字段名
                        string filedname = "Leg" + names.ToString() + ".";
                        leglist = new List<TreePo>();
                        TreePo CallPut = new TreePo();
                        CallPut.Item = item.CallPut;
                        CallPut.Access = getAccess(filedname, item.CallPut);
                        CallPut.Values = leg.CallPut;
                        leglist.Add(CallPut);
                        TreePo ExpireDate = new TreePo();
                        ExpireDate.Item = item.ExpireDate;
                        ExpireDate.Access = getAccess(filedname, item.ExpireDate);
                        ExpireDate.Values = leg.ExpireDate;
                        leglist.Add(ExpireDate);
                        TreePo Direction = new TreePo();
                        Direction.Item = item.Direction;
                        Direction.Access = getAccess(filedname, item.Direction);
                        // The "Bank " prefix is removed so a stored direction such as "Bank Buy"
                        // becomes "Buy", which matches the Buy/Sell items of the direction combo.
                        Direction.Values = leg.Direction.Replace("Bank ", "");
                        leglist.Add(Direction);
                        TreePo OptionType = new TreePo();
                        OptionType.Item = item.OptionType;
                        OptionType.Access = getAccess(filedname, item.OptionType);
                        OptionType.Values = leg.OptionType;
                        leglist.Add(OptionType);
                        TreePo Strike = new TreePo();
                        Strike.Item = item.Strike;
                        Strike.Access = getAccess(filedname, item.Strike);
                        Strike.Values = leg.Strike;
                        leglist.Add(Strike);
                        TreePo National = new TreePo();
                        National.Item = item.National;
                        National.Access = getAccess(filedname, item.National);
                        National.Values = leg.Notionals.ToString();
                        leglist.Add(National);
                        TreePo callPutCcy = new TreePo();
                        callPutCcy.Item = item.callPutCcy;
                        callPutCcy.Access = getAccess(filedname, item.callPutCcy);
                        callPutCcy.Values = leg.CallPutCcy;
                        leglist.Add(callPutCcy);
                        TreePo Spot = new TreePo();
                        Spot.Item = item.S;
                        Spot.Access = getAccess(filedname, item.S);
                        Spot.Values = leg.spot.ToString();
                        leglist.Add(Spot);
                        legMap.Add(name, leglist);
                        names++;
                    }
                    // namelist is rebuilt here so that SetColor and Reset see the per-leg National
                    // and Strike names of the rebuilt map.
                    GetName(legMap);
                }
                //创建Controls
                takerCreate(OptionConfigs, true, legMap);
                // parentlist receives the panel-level control names used when copying values and
                // access flags in and out.
                GetParentName();
                GetName(legMap);
                #region 分享->读取布局
                if (order != null)
                {
                    // The saved layout is a base64 string of the layout control's own stream
                    // format. It is restored only after the editors exist, because the restored
                    // items are matched to existing items by name.
                    MemoryStream ms = new MemoryStream(Convert.FromBase64String(order.NoSides[0].layOut.Style));
                    ms.Seek(0, SeekOrigin.Begin);
                    layoutControl1.RestoreLayoutFromStream(ms);
                }
                #endregion
                else if (OptionConfigs != null)
                {
                    #region 套利->读取布局、创建Controls
                    // Only a saved config has a layout; an unsaved one keeps the freshly built
                    // layout that shows every field.
                    if (OptionConfigs.layOut != null)//套利布局只在保存里设置。未进行过保存的布局中均有所有字段
                    {
                        MemoryStream ms = new MemoryStream(Convert.FromBase64String(OptionConfigs.layOut.Style));
                        ms.Seek(0, SeekOrigin.Begin);
                        layoutControl1.RestoreLayoutFromStream(ms);
                    }
                    #endregion
                    // Marks that the leg groups now exist, so a later open through
                    // NewProductUI_UIValueChanged does not create them a second time.
                    isOld = true;
                    //套利.获取trialbalance
                    target = OptionConfigs.trialbalance;
                    if (!string.IsNullOrEmpty(OptionConfigs.TargetLeg) && !string.IsNullOrEmpty(OptionConfigs.TargetType))
                    {
                        if ("0".Equals(OptionConfigs.TargetLeg))
                        {
                            target = TargetMap.GetT1(OptionConfigs.TargetType);
                        }
                        else
                        {
                            target = "Leg" + OptionConfigs.TargetLeg + "." + TargetMap.GetT1(OptionConfigs.TargetType);
                        }
                    }
                }

                // Second pass (init = false): copies the legMap values into the editors by name,
                // disables fields flagged by Access and applies SetColor.
                takerCreate(OptionConfigs, false, legMap);
                //给面板赋值
                if (order != null)
                {
                    // In shared-order mode the user cannot open the layout customization menu.
                    layoutControl1.AllowCustomizationMenu = false;
                    if (order.NoSides[0].Dic.Count > 0)
                    {
                        // Each stored pair of target name and formula is registered through the
                        // same routine the host uses for live formula edits.
                        foreach (KeyValuePair<string, string> keyValuePair in order.NoSides[0].Dic)
                        {
                            string[] vs = new string[] { keyValuePair.Key, keyValuePair.Value };
                            NewProductUI_UITextchanged(vs);
                        }
                    }
                    GetName(legMap);
                    if (!string.IsNullOrEmpty(order.NoSides[0].name))
                    {
                        layoutControlGroup2.Text = order.NoSides[0].name;
                    }
                    // SetColor(true) also clears the text of the target control, so the trial
                    // calculation below sees it as empty and solves for it.
                    SetColor(true);
                    if (order.IsFromDealLog != null)
                    {
                        if (order.IsFromDealLog.Equals("Y"))
                        {
                            // Deal-log orders put back the premium and price after SetColor, push
                            // Price through its formulas with jisuan, then show the filled
                            // description and lock it.
                            Premium.Text = order.NoSides[0].StrikeValue.ToString() ?? "";
                            Price.Text = order.NoSides[0].Price;
                            jisuan("Price", order.NoSides[0].Price);
                            if (!string.IsNullOrEmpty(PubliDescription))
                            {
                                Description.Text = SetDescription(PubliDescription);
                                Description.Enabled = false;
                            }
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(OptionConfigs.name))
                {
                    layoutControlGroup2.Text = OptionConfigs.name;
                    Description.Text = OptionConfigs.description;
                }
                // While `init` is true the trial calculation skips the rules-based recursion that
                // would clear and re-solve a filled field.
                init = true;
                CombinesUI_TrySuan(false, false, false, false);
                init = false;
                
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex);
            }
        }
        #endregion
        #region 获取字段不可修改的属性
        /// <summary>
        /// Returns whether a field is locked for the current order, reading `order.NoSides[0]`, so
        /// it may only be called when `order` is set. It first looks for legid plus itemName, then
        /// for itemName alone. For example legid "Leg1." and itemName "Strike" checks
        /// "Leg1.Strike", then "Strike"; with no layEnabledName it returns false.
        /// </summary>
        private bool getAccess(string legid, string itemName)
        {
            bool b = false;
            if (order.NoSides[0].layEnabledName != null)
            {
                b = order.NoSides[0].layEnabledName.Contains(legid + itemName);
                if (!b)
                {
                    b = order.NoSides[0].layEnabledName.Contains(itemName);
                    return b;
                }
            }
            else
            {
                b = false;
            }
            return b;
        }
        #endregion
        #region 文本框值更改
        /// <summary>
        /// 文本框值更改
        /// </summary>
        /// <param name="values">0->name 1->duishi</param>
        private void NewProductUI_UITextchanged(string[] values)
        {
            // `dics` is a single dictionary for the whole call. Every control matched in the loop
            // below is stored with this same instance, merged with any entries it already had.
            Dictionary<string, string> dics = new Dictionary<string, string>();
            // values[0] is the name of the control that receives a result and values[1] its
            // formula; an empty formula takes the removal branch further down.
            if (values != null && values.Count() == 2 && !string.IsNullOrEmpty(values[1]))
            {
                #region 添加
                // Every control whose name occurs in the formula gets an entry, so editing any
                // operand recalculates the target. For example `{"Premium1",
                // "Leg1.Strike+Leg2.Strike"}` registers `Premium1` under both `Leg1.Strike` and
                // `Leg2.Strike`.
                foreach (Control Control in layoutControl1.Controls)
                {
                    if (!string.IsNullOrEmpty(Control.Name))
                    {
                        if (values[1].Contains(Control.Name))
                        {
                            if (!dics.ContainsKey(values[0]))
                            {
                                // "=" is removed so a formula typed as "=a+b" reaches the
                                // calculator as "a+b". An existing entry for the same target is
                                // kept, so the first formula registered for a target wins within
                                // one control.
                                dics.Add(values[0], values[1].Replace("=", ""));
                            }
                            if (!dic.ContainsKey(Control.Name))
                            {
                                dic.Add(Control.Name, dics);
                            }
                            else
                            {
                                if (!dic[Control.Name].ContainsKey(Control.Name))
                                {
                                    foreach (KeyValuePair<string, string> pair in dic[Control.Name])
                                    {
                                        if (!dics.ContainsKey(pair.Key))
                                        {
                                            dics.Add(pair.Key, pair.Value);
                                        }
                                    }
                                    dic.Remove(Control.Name);
                                    dic.Add(Control.Name, dics);
                                }
                                else
                                {
                                    dic.Remove(Control.Name);
                                    dic.Add(Control.Name, dics);
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            else if (string.IsNullOrEmpty(values[1]))
            {
                foreach (Control Control in layoutControl1.Controls)
                {
                    if (!string.IsNullOrEmpty(Control.Name))
                    {
                        foreach (Dictionary<string, string> diction in dic.Values)
                        {
                            foreach (KeyValuePair<string, string> pair in diction)
                            {
                                if (pair.Key.Contains(values[0]) || pair.Key.Contains(values[0].ToLower()))
                                {
                                    diction.Remove(pair.Key);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region 重新给面板值传数据
        /// <summary>
        /// 重新给面板值传数据
        /// </summary>
        /// <param name="configs"></param>
        /// <param name="legMap"></param>
        /// <param name="isSave">是否是保存查看时传进来的legMap和configs</param>
        private void NewProductUI_UIValueChanged(OptionConfigs configs, BidirectionalMapping<string, List<TreePo>> legMap,bool isSave,bool isChange, string openPair, string openSpot, string DxVolsurface, Dictionary<string, Dictionary<string, string>> dic,string[] values)
        {
            // Receives configs and legMap from the new-product screen. It registers their
            // formulas, then either writes the editors back into configs (isChange or isSave),
            // persists them (isSave), or, on a plain open, builds the leg groups with their
            // values.
            try
            {
                if (configs.Dic != null)
                {
                    if (configs.Dic.Count > 0)
                    {
                        foreach (KeyValuePair<string, string> keyValuePair in configs.Dic)
                        {
                            string[] vs = new string[] { keyValuePair.Key, keyValuePair.Value };
                            NewProductUI_UITextchanged(vs);
                        }
                    }
                }
                // The description template and legMap are taken over first, so later
                // SetDescription and SetColor calls use the incoming data.
                PubliDescription = configs.description;
                this.legMap = legMap;
                // parentlist is filled only once, because GetParentName appends rather than
                // replaces.
                if (parentlist.Count == 0)
                {
                    GetParentName();
                }
                GetName(legMap);
                if (configs != null)
                {
                    Pairs.Text = configs.baseDatas.Pair;
                    if (!string.IsNullOrEmpty(configs.name))
                    {
                        isSetAcess = true;
                    }
                    // Older configs number legs from 1 while this code reads `DicLeg[j + 1]`. Keys
                    // are moved up by one starting from the highest, so no key collides: keys 1,2
                    // become 2,3 as 2 moves to 3 and then 1 moves to 2.
                    if (configs.baseDatas.DicLeg.ContainsKey(1))//兼容
                    {
                        int count = configs.baseDatas.DicLeg.Count;
                        for (int i = count; i >= 1; i--)
                        {
                            int num = i + 1;
                            configs.baseDatas.DicLeg.Add(num, configs.baseDatas.DicLeg[i]);
                            configs.baseDatas.DicLeg.Remove(i);
                        }
                    }
                    OptionConfigs = configs;
                }
                // An incoming formula map replaces the local one only if it has entries, so
                // formulas registered earlier survive an empty map.
                if (dic != null)
                {
                    if (dic.Count > 0)
                        this.dic = dic;
                }
                if (isChange | isSave)
                {
                    if (configs == null)
                    {
                        configs = new OptionConfigs();
                        configs.baseDatas = new BaseDatas();
                    }
                    // The summed price and premium are read from the editors before the layout is
                    // serialized.
                    configs.sumPrice = Price.Text;
                    configs.sumPreminum = Premium.Text;
                    layoutControlGroup2.Text = configs.name;
                    // The layout is saved to a stream and kept as base64 in
                    // `configs.layOut.Style`, the same form Load decodes with
                    // RestoreLayoutFromStream.
                    MemoryStream ms = new MemoryStream();
                    layoutControl1.SaveLayoutToStream(ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    string layout = Convert.ToBase64String(ms.ToArray());
                    // layEnabledName is rebuilt from scratch and ends up holding the name of each
                    // control whose TreePo is flagged Access. getAccess later reads this list when
                    // the config is reopened.
                    configs.layEnabledName = new List<string>();
                    configs.layOut = new LayOut();
                    configs.layOut.Style = layout;
                    int i = 2;
                    if (isChange | isSave)
                    {
                        string xuhao = "";
                        string smallxuhao = "";
                        // Leg j's editors are written into `DicLeg[j + 1]` because of the shifted
                        // numbering: Leg1 goes to key 2 and Leg2 to key 3. The same configs object
                        // is used by the option screen, so these writes are visible there at once.
                        for (int li = 0, j = 1; j <= configs.baseDatas.DicLeg.Count; j++)//通过changeOption改变的configs和option使用的configs是同一对象
                        {
                            xuhao = "Leg" + j.ToString();
                            smallxuhao = "Leg" + j.ToString() + ".";
                            li = j + 1;
                            foreach (TreePo t in legMap.GetT2(xuhao))
                            {
                                foreach (Control Control in layoutControl1.Controls)
                                {
                                    string Name = Control.Name;
                                    // A control belongs to a TreePo when its name equals "LegN."
                                    // plus the TreePo item. Each branch copies the text, applies
                                    // the lock and records locked names.
                                    if (Name.Equals(smallxuhao + t.Item))
                                    {
                                        if (Name.Equals(smallxuhao + item.OptionType))
                                        {
                                            configs.baseDatas.DicLeg[li].OptionType = Control.Text;
                                            Control.Enabled = !t.Access;
                                            if (t.Access) { configs.layEnabledName.Add(Name); }
                                        }
                                        else if (Name.Equals(smallxuhao + item.CallPut))
                                        {
                                            configs.baseDatas.DicLeg[li].CallPut = Control.Text;
                                            Control.Enabled = !t.Access;
                                            if (t.Access) { configs.layEnabledName.Add(Name); }
                                        }
                                        else if (Name.Equals(smallxuhao + item.callPutCcy))
                                        {
                                            configs.baseDatas.DicLeg[li].CallPutCcy = Control.Text;
                                            Control.Enabled = !t.Access;
                                            if (t.Access) { configs.layEnabledName.Add(Name); }
                                        }
                                        else if (Name.Equals(smallxuhao + item.Direction))
                                        {
                                            configs.baseDatas.DicLeg[li].Direction = Control.Text;
                                            Control.Enabled = !t.Access;
                                            if (t.Access) { configs.layEnabledName.Add(Name); }
                                        }
                                        else if (Name.Equals(smallxuhao + item.ExpireDate))
                                        {
                                            configs.baseDatas.DicLeg[li].ExpireDate = Control.Text;
                                            Control.Enabled = !t.Access;
                                            if (t.Access) { configs.layEnabledName.Add(Name); }
                                        }
                                        else if (Name.Equals(smallxuhao + item.National))
                                        {
                                            configs.baseDatas.DicLeg[li].Notional = Convert.ToDouble(Control.Text);
                                            Control.Enabled = !t.Access;
                                            if (t.Access) { configs.layEnabledName.Add(Name); }
                                        }
                                        else if (Name.Equals(smallxuhao + item.Strike))
                                        {
                                            configs.baseDatas.DicLeg[li].Strike = Control.Text;
                                            Control.Enabled = !t.Access;
                                            if (t.Access) { configs.layEnabledName.Add(Name); }
                                        }
                                        else if (Name.Equals(smallxuhao + item.S))
                                        {
                                            configs.baseDatas.DicLeg[li].Spot = Control.Text;
                                            Control.Enabled = !t.Access;
                                            if (t.Access) { configs.layEnabledName.Add(Name); }
                                        }
                                    }
                                }
                            }
                        }
                        // Panel-level controls are matched by exact name. Price and Premium also
                        // refresh the summed values, and every matched field gets its lock from
                        // the first TreePo of its legMap entry.
                        foreach (string name in parentlist)
                        {
                            foreach (Control control in layoutControl1.Controls)
                            {
                                string Name = control.Name;
                                if (name.Equals(control.Name))
                                {
                                    if (name.Equals(item.Price))
                                    {
                                        configs.sumPrice = control.Text;
                                        if (legMap.ContainsT1(item.Price))
                                            control.Enabled = !legMap.GetT2(item.Price)[0].Access;
                                        if (legMap.GetT2(item.Price)[0].Access) { configs.layEnabledName.Add(Name); }
                                    }
                                    else if (name.Equals(item.Premium))
                                    {
                                        configs.sumPreminum = control.Text;
                                        if (legMap.ContainsT1(item.Premium))
                                            control.Enabled = !legMap.GetT2(item.Premium)[0].Access;
                                        if (legMap.GetT2(item.Premium)[0].Access) { configs.layEnabledName.Add(Name); }
                                    }
                                    else if (name.Equals(item.Pairs))
                                    {
                                        if (legMap.ContainsT1(item.Pair))
                                            control.Enabled = !legMap.GetT2(item.Pair)[0].Access;
                                        if (legMap.GetT2(item.Pair)[0].Access) { configs.layEnabledName.Add(Name); }
                                    }
                                    else if (name.Equals(item.Premium1))
                                    {
                                        if (legMap.ContainsT1(item.Premium1))
                                            control.Enabled = !legMap.GetT2(item.Premium1)[0].Access;
                                        if (legMap.GetT2(item.Premium1)[0].Access) { configs.layEnabledName.Add(Name); }
                                    }
                                    else if (name.Equals(item.Premium2))
                                    {
                                        if (legMap.ContainsT1(item.Premium2))
                                            control.Enabled = !legMap.GetT2(item.Premium2)[0].Access;
                                        if (legMap.GetT2(item.Premium2)[0].Access) { configs.layEnabledName.Add(Name); }
                                    }
                                    else if (name.Equals(item.Premium3))
                                    {
                                        if (legMap.ContainsT1(item.Premium3))
                                            control.Enabled = !legMap.GetT2(item.Premium3)[0].Access;
                                        if (legMap.GetT2(item.Premium3)[0].Access) { configs.layEnabledName.Add(Name); }
                                    }
                                }
                            }
                        }
                    }
                }                
                // Save only: the current trial target is stored both as text (trialbalance) and as
                // a TargetLeg/TargetType pair.
                if (isSave)
                {
                    configs.trialbalance = target;
                    if (!target.Equals(""))
                    {
                        if (target.Contains("Leg"))
                        {
                            int index = target.IndexOf(".");
                            // The single character after "Leg" is the leg number, e.g.
                            // "Leg2.Strike" gives TargetLeg "2". The rest, after "Leg2." is
                            // removed, is turned into an internal TargetType code through
                            // TargetMap.
                            string num = target.Substring(3, 1);
                            string sw = "Leg" + num + ".";
                            configs.TargetLeg = num;
                            configs.TargetType = TargetMap.GetT2(target.Replace(sw, ""));
                        }
                        else
                        {
                            // A panel-level target such as Premium is stored with TargetLeg "0",
                            // the value Load checks for.
                            configs.TargetLeg = "0";
                            configs.TargetType = TargetMap.GetT2(target);
                        }
                    }
                    // The template is taken only while Description is editable. Once filled and
                    // disabled it holds substituted values rather than placeholders.
                    if (Description.Enabled)
                    {
                        configs.description = Description.Text;
                        PubliDescription = configs.description;
                    }
                    configs.baseDatas.VolSurface = DxVolsurface;
                    // The per-control formula map is flattened into target → formula. The first
                    // formula met for a target wins, and because tempdic is a field, entries from
                    // earlier saves remain.
                    foreach (string controlName in this.dic.Keys)
                    {
                        foreach (KeyValuePair<string, string> pair in this.dic[controlName])
                        {
                            if (!tempdic.ContainsKey(pair.Key))
                                tempdic.Add(pair.Key, pair.Value);
                        }
                    }
                    configs.Dic = tempdic;
                    // Persisting runs on a pool thread. The config is XML-serialized and stored
                    // under its name, updating an existing record or inserting a new one, and the
                    // outcome is reported in a message box.
                    ThreadPoolHelper.QueueUserWorkItem(delegate(object o)
                    {
                        DxModuleconfig dxModuleconfig = new DxModuleconfig();
                        dxModuleconfig.UserShortname = LocalEnv.UserInfo.UserName;
                        dxModuleconfig.Key = configs.name;
                        dxModuleconfig.Value = MsgHelper.Serializer<OptionConfigs>(configs, Ats.Foundation.Message.Serializer.MsgSerializerType.XmlSerializer);
                        dxModuleconfig.Pluginid = "FxoPricingTool";
                        dxModuleconfig.Type = "1";
                        List<DxModuleconfig> list1 = iFxoPricingToolBLLService.selectModuleconfig(dxModuleconfig.Key);
                        if (list1 != null && list1.Count > 0)
                        {
                            var b = iFxoPricingToolBLLService.update(dxModuleconfig, dxModuleconfig.Key);
                            if (b)
                            {
                                MsgBox.InfoMsgBox("info", new string[] { "Update successfully.", "更新成功。" }, MessageBoxButtons.OK);
                                Description.Enabled = false;
                            }
                            else
                            {
                                MsgBox.InfoMsgBox("info", new string[] { "Update failed.", "更新失败。" }, MessageBoxButtons.OK);
                            }
                        }
                        else
                        {
                            var a = iFxoPricingToolBLLService.insert(dxModuleconfig);
                            if (a)
                            {
                                MsgBox.InfoMsgBox("info", new string[] { "Update successfully.", "保存成功。" }, MessageBoxButtons.OK);
                            }
                            else
                            {
                                MsgBox.InfoMsgBox("info", new string[] { "Update failed.", "保存失败。" }, MessageBoxButtons.OK);
                            }
                        }
                    });
                }
                #region 历史价格
                // Only a plain open continues, taking over the pair and spot used by the pricing
                // helpers.
                if (isSave|isChange)
                    return;
                Pair = openPair;
                Spot = openSpot;
                // If the leg groups already exist from a configs-based load, nothing more is
                // built.
                if (isOld)
                    return;
                // Builds one group per leg (legMap.Count - 6) with the stored values. This path
                // also accepts the Barrier, BarrierDirect and Rebate items, which takerCreate does
                // not create.
                for (int i = 0; i < legMap.Count-6; i++)
                {
                    LayoutControlGroup layoutControlGroup3 = new LayoutControlGroup();
                    CreateLayoutControlGroup(layoutControlGroup3, "", i);
                    string name = "Leg" + (i + 1).ToString();
                    string filedname = "Leg" + (i + 1).ToString()+".";
                    foreach (TreePo treePo in legMap.GetT2("Leg" + (i + 1).ToString()))
                    {
                        ItemName strName = new ItemName();
                        if (strName.CallPut.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(name, filedname, treePo.Item, treePo.Access, treePo.Values);
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.ExpireDate.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(name, filedname, treePo.Item, treePo.Access, treePo.Values);
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.OptionType.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(name, filedname, treePo.Item, treePo.Access, treePo.Values);
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.Direction.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(name, filedname, treePo.Item, treePo.Access, treePo.Values);
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.Strike.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(name, filedname, treePo.Item, treePo.Access, treePo.Values);
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.National.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(name, filedname, treePo.Item, treePo.Access, treePo.Values);
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.callPutCcy.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(name, filedname, treePo.Item, treePo.Access, treePo.Values);
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.Barrier.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(name, filedname, treePo.Item, treePo.Access, treePo.Values);
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.BarrierDirect.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(name, filedname, treePo.Item, treePo.Access, treePo.Values);
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.Rebate.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(name, filedname, treePo.Item, treePo.Access, treePo.Values);
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.S.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(name, filedname, treePo.Item, treePo.Access, treePo.Values);
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                    }
                    ((ISupportInitialize)(layoutControlGroup3)).EndInit();
                    layoutControlGroup2.AddGroup(layoutControlGroup3);
                }
                if (configs != null)
                {
                    layoutControlGroup2.Text = configs.name; 
                }
            }
            #endregion
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        #endregion
        #region takerCreate
        /// <summary>
        /// Two passes over the leg editors. With init true it creates one group and an empty editor
        /// per recognised TreePo; with init false it writes the TreePo values into the editors by
        /// name, locks the flagged ones and colours the target.
        /// </summary>
        private void takerCreate(OptionConfigs OptionConfigs , bool init,BidirectionalMapping<string, List<TreePo>> legMap)
        {
            string name = "";
            if (init)
            {
                // With N legs the map has N + 6 entries. Groups are numbered from i = 0, so leg
                // names run from "Leg1" to "LegN".
                for (int i = 0; i < legMap.Count - 6; i++)
                {
                    LayoutControlGroup layoutControlGroup3 = new LayoutControlGroup();
                    CreateLayoutControlGroup(layoutControlGroup3, "", i);
                    name = "Leg" + (i + 1).ToString();
                    // The layout item is named without a dot ("Leg1CallPut") and the editor with
                    // one ("Leg1.CallPut"). All lookups by control name, including the formula
                    // maps, use the dotted form.
                    string filedname = "Leg" + (i + 1).ToString();
                    string filedname2 = "Leg" + (i + 1).ToString() + ".";
                    foreach (TreePo treePo in legMap.GetT2(name))
                    {
                        ItemName strName = new ItemName();
                        if (strName.CallPut.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(filedname, filedname2, treePo.Item, treePo.Access,"");
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.ExpireDate.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(filedname, filedname2, treePo.Item, treePo.Access, "");
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.OptionType.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(filedname, filedname2, treePo.Item, treePo.Access, "");
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.Direction.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(filedname, filedname2, treePo.Item, treePo.Access, "");
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.Strike.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(filedname, filedname2, treePo.Item, treePo.Access, "");
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.National.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(filedname, filedname2, treePo.Item, treePo.Access, "");
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.callPutCcy.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(filedname, filedname2, treePo.Item, treePo.Access, "");
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                        else if (strName.S.Equals(treePo.Item))
                        {
                            LayoutControlItem layoutControlItem = CreateLayoutControlItem(filedname, filedname2, treePo.Item, treePo.Access, "");
                            layoutControlGroup3.AddItem(layoutControlItem);
                        }
                    }
                    ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).EndInit();
                    layoutControlGroup2.AddGroup(layoutControlGroup3);
                }
            }
            else
            {
                #region 新建组
                int j = 0;
                int name1 = 0;
                // name2 is one past the leg count, so the loop covers legs 1 to N inclusive.
                int name2 = legMap.Count - 6 + 1;

                name1 = 1;
                name2 = legMap.Count-6+1;
                for (int i = name1; i < name2; i++)
                {
                    name = "Leg" + i.ToString();
                    foreach (TreePo treePo in legMap.GetT2(name))
                    {
                        foreach (Control control in layoutControl1.Controls)
                        {
                            string filedname = string.Format("{0}.{1}", name, treePo.Item);
                            string Name = control.Name;
                            if (Name.Equals(filedname))
                            {
                                control.Text = treePo.Values;
                                // Fields are only ever disabled here, never re-enabled, so an
                                // editor already locked stays locked even if its TreePo is not
                                // flagged.
                                if(treePo.Access)
                                    control.Enabled = !treePo.Access;
                            }
                        }
                    }
                }
                foreach (string controlname in parentlist)
                {
                    if (legMap.ContainsT1(controlname))
                    {
                        // The string indexer of the control collection returns null for an unknown
                        // name, so panel fields missing from the layout are skipped.
                        if (layoutControl1.Controls[controlname] != null)
                        {
                            layoutControl1.Controls[controlname].Text = legMap.GetT2(controlname)[0].Values;
                            if (legMap.GetT2(controlname)[0].Access)
                                layoutControl1.Controls[controlname].Enabled = !legMap.GetT2(controlname)[0].Access;
                        }
                    }
                        
                }
                // isInit false: the target keeps its text and is only highlighted.
                SetColor(false);
                #endregion
            }
        }
        #endregion
        #region CreateLayoutControlItem
        /// <summary>
        /// Creates one layout item and its editor. `Leg` names the layout item and `leg` (with its
        /// dot) names the editor, which is added to the layout control so that name lookups through
        /// `layoutControl1.Controls` find it.
        /// </summary>
        private LayoutControlItem CreateLayoutControlItem(string Leg,string leg, string filedname, bool Access, string Values)
        {
            LayoutControlItem layoutControlItem = new LayoutControlItem();
            layoutControlItem.CustomizationFormText = Leg + filedname;
            layoutControlItem.Name = Leg + filedname;
            layoutControlItem.Text = filedname;
            layoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem.MaxSize = new Size(200, 24);
            layoutControlItem.MinSize = new Size(200, 24);
            // The field name decides the editor: fixed-choice combos for CallPut, Type, Direction
            // and BarrierDirect, a date editor for ExpireDate, and a plain text box otherwise.
            if ("CallPut".Equals(filedname) || "Type".Equals(filedname) || "Direction".Equals(filedname) || "BarrierDirect".Equals(filedname))
            {
                ComboBoxEdit comboBoxEdit = new ComboBoxEdit();
                comboBoxEdit.Name = leg + filedname;
                comboBoxEdit.StyleController = layoutControl1;
                if ("CallPut".Equals(filedname))
                {
                    comboBoxEdit.Properties.Items.AddRange(new object[]{"Call","Put"});
                }
                else if ("Type".Equals(filedname))
                {
                    comboBoxEdit.Properties.Items.AddRange(new object[] { "Plina Vanilla", "Knock In", "Knock Out" });
                }
                else if ("Direction".Equals(filedname))
                {
                    comboBoxEdit.Properties.Items.AddRange(new object[] { "Buy", "Sell" });
                }
                else if ("BarrierDirect".Equals(filedname))
                {
                    comboBoxEdit.Properties.Items.AddRange(new object[] { "Down In", "Down Out" });
                }
                // The value is set before the change handler is attached, so filling a new editor
                // does not trigger formula propagation.
                comboBoxEdit.EditValue = Values;
                comboBoxEdit.EditValueChanged += comboBoxEdit1_EditValueChanged;
                layoutControl1.Controls.Add(comboBoxEdit);
                layoutControlItem.Control = comboBoxEdit;
                ((System.ComponentModel.ISupportInitialize)(comboBoxEdit.Properties)).EndInit();
            }
            else if ("ExpireDate".Equals(filedname))
            {
                DateEdit dateEdit = new DateEdit();
                dateEdit.Name = leg + filedname;
                dateEdit.StyleController = layoutControl1;
                dateEdit.EditValue = Values;
                // Dates are shown, edited and masked as yyyy/MM/dd, the same form
                // DateEdit1_EditValueChanged writes into target fields.
                dateEdit.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
                dateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                dateEdit.Properties.EditFormat.FormatString = "yyyy/MM/dd";
                dateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                dateEdit.Properties.Mask.EditMask = "yyyy/MM/dd";
                dateEdit.Properties.VistaDisplayMode = DefaultBoolean.True;
                dateEdit.EditValueChanged += DateEdit1_EditValueChanged;
                layoutControlItem.Control = dateEdit;
                layoutControl1.Controls.Add(dateEdit);
                ((System.ComponentModel.ISupportInitialize)(dateEdit.Properties)).EndInit();
            }
            else
            {
                TextEdit textEdit = new TextEdit();
                textEdit.Name = leg + filedname;
                textEdit.StyleController = layoutControl1;
                // As with the combos, the text is set before TextChanged is wired, so the initial
                // value causes no recalculation.
                textEdit.Text = Values;
                textEdit.TextChanged += textEdit2_TextChanged;
                layoutControlItem.Control = textEdit;
                layoutControl1.Controls.Add(textEdit);
                ((System.ComponentModel.ISupportInitialize)(textEdit.Properties)).EndInit();
            }
            // isSetAcess is set by NewProductUI_UIValueChanged when a named config arrives. Before
            // that, editors are created enabled whatever their Access flag.
            if (isSetAcess)
            {
                layoutControlItem.Control.Enabled = !Access;
            }
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem)).EndInit();
            return layoutControlItem;
        }
        #endregion
        #region CreateLayoutControlGroup
        /// <summary>
        /// Group names continue after the designer's own groups: i = 0 gives "layoutControlGroup3"
        /// with the title "Leg1".
        /// </summary>
        private LayoutControlGroup CreateLayoutControlGroup(LayoutControlGroup layoutControlGroup3, string name,int i)
        {
            layoutControlGroup3.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            layoutControlGroup3.CustomizationFormText = "layoutControlGroup" + (i + 3).ToString();
            layoutControlGroup3.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            layoutControlGroup3.ExpandButtonVisible = true;
            layoutControlGroup3.Name = "layoutControlGroup" + (i + 3).ToString();
            layoutControlGroup3.Text = "Leg" + (i + 1).ToString();
            return layoutControlGroup3;
        }
        #endregion
        #region 计算StrikeType
        /// <summary>
        /// Works out a strike type from the Q* fields: bid and ask implied vols for the strike,
        /// their rounded mid, the vol picked by direction, and the days from the spot value date to
        /// expiry. With QStrike empty it returns "" at once; any failure is logged and yields "".
        /// </summary>
        private string getStrikeType()
        {
            string strikeType = "";
            if (string.IsNullOrEmpty(QStrike))
                return "";
            try
            {
                // The pair must have the form "CCY1/CCY2", e.g. "EUR/USD"; the first currency is
                // used to compute the spot value date.
                string pair1 = Pair.Split('/')[0];
                string pair2 = Pair.Split('/')[1];
                string valueDate = calValueDate("SPOT", pair1);
                DateTime dtMaturity = DateTime.Now;
                // Separators are removed so that yyyy/MM/dd or yyyy-MM-dd both parse as yyyyMMdd.
                string expireDateTimeString = Qexpiredate.Replace("/", "").Replace("-", "");
                DateTime dtExpire = DateTime.ParseExact(expireDateTimeString, "yyyyMMdd",
                                                        System.Globalization.CultureInfo.CurrentUICulture);
                InterestRate rfrd = getRdRf(Pair, Qexpiredate);
                PricPo PricPo = getMidPric(Pair);
                // The bid vol is requested with DealDirection.Spot and the ask vol with
                // DealDirection.Forward, the same Buy/Sell mapping getFxArguments uses.
                double bidV = iFxoPricingToolBLLService.GetImpliedVolByPair(Pair, DealDirection.Spot, Qcallput, PricPo.Bid, rfrd.Rd / 100, rfrd.Rf / 100, Double.Parse(QStrike), DateTime.Now.ToString("yyyyMMdd"), Qexpiredate, "S");
                double askV = iFxoPricingToolBLLService.GetImpliedVolByPair(Pair, DealDirection.Forward, Qcallput, PricPo.Ask, rfrd.Rd / 100, rfrd.Rf / 100, Double.Parse(QStrike), DateTime.Now.ToString("yyyyMMdd"), Qexpiredate, "S");
                PricPo midImpliedvol = new PricPo();
                midImpliedvol.Bid = bidV;
                midImpliedvol.Ask = askV;
                midImpliedvol.Mid = toDouble((midImpliedvol.Bid + midImpliedvol.Ask) / 2, 4);
                double pric = getPricByName(midImpliedvol, QDirection);
                string days = "";
                if (DateTime.TryParse(valueDate, out dtMaturity))
                {
                    // The day count is a tenor string, e.g. 30 days between value date and expiry
                    // gives "30D".
                    days = (dtExpire - dtMaturity).Days.ToString() + "D";
                }
                strikeType = iFxoPricingToolBLLService.CalTypebyStrike(null, double.Parse(QStrike), Qcallput, Double.Parse(Spot), rfrd.Rd, rfrd.Rf, pric, DateTime.Now.ToString("yyyyMMdd"), days).ToString();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return strikeType;
        }
        /// <summary>
        /// Returns the same "nD" day count as getStrikeType, from the spot value date of the pair's
        /// first currency to the given expiry; an empty date returns "".
        /// </summary>
        private string ToConvert(string Date)
        {
            string days = "";
            if (!string.IsNullOrEmpty(Date))
            {
                DateTime dtMaturity = DateTime.Now;
                string expireDateTimeString = Date.Replace("/", "").Replace("-", "");
                DateTime dtExpire = DateTime.ParseExact(expireDateTimeString, "yyyyMMdd",
                                                        CultureInfo.InvariantCulture);
                InterestRate rfrd = getRdRf(Pair, Date);
                string pair1 = Pair.Split('/')[0];
                string pair2 = Pair.Split('/')[1];
                string valueDate = calValueDate("SPOT", pair1);
                if (DateTime.TryParse(valueDate, out dtMaturity))
                {
                    days = (dtExpire - dtMaturity).Days.ToString() + "D";
                }
            }
            return days;
        }
        /// <summary>
        /// Advances today's server-adjusted date by the tenor through the BLL service and returns
        /// it as yyyy/MM/dd. A "." in the currency argument becomes "/", so "EUR.USD" is passed as
        /// "EUR/USD".
        /// </summary>
        public virtual string calValueDate(string tenor, string ccy)
        {
            string res = "";
            DateTime MatDate = DBTime;
            int todayDate = 0;
            int.TryParse(MatDate.ToString("yyyyMMdd"), out todayDate);
            MatDate = iFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), todayDate, tenor);
            res = MatDate.ToString("yyyy/MM/dd");
            return res;
        }
        #region rd,rf
        /// <summary>
        /// rd,rf
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="expireDate"></param>
        /// <returns></returns>
        public InterestRate getRdRf(string pair, string expireDate)
        {
            InterestRate ir = new InterestRate();
            DxVolsurface DxVolsurface = iFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (DxVolsurface != null)
            {
                string depocurve1 = DxVolsurface.Ccy1depocurve;
                string depocurve2 = DxVolsurface.Ccy2depocurve;
                int Ntoday = 0;
                int Nexpiry = 0;
                int.TryParse(DateTime.Now.ToString("yyyyMMdd"), out Ntoday);
                int.TryParse(expireDate.Replace("/", "").Replace("-", ""), out Nexpiry);
                ir.Rf = iFxoPricingToolBLLService.GetFloatingRate(depocurve1, Ntoday, Nexpiry);
                ir.Rd = iFxoPricingToolBLLService.GetFloatingRate(depocurve2, Ntoday, Nexpiry);
                //精确到6位小数，原数据已从百分之提取出来
                ir.Rf = Math.Round(ir.Rf, 6, MidpointRounding.AwayFromZero);
                ir.Rd = Math.Round(ir.Rd, 6, MidpointRounding.AwayFromZero);
                ir.Rd = ir.Rd * 100;
                ir.Rf = ir.Rf * 100;
            }
            return ir;
        }
        #endregion

        #region Mid
        /// <summary>
        /// Mid
        /// </summary>
        /// <param name="CurrencyPair"></param>
        /// <returns></returns>
        public virtual PricPo getMidPric(string CurrencyPair)
        {
            double mid = 0;
            PricPo pric = new PricPo();
            string date = DateTime.Now.ToString("yyy/MM/dd");
            PriceParas pp = toPric(date, CurrencyPair);
            OfrRate newprice = iFxoPricingToolBLLService.GetNewPrice(pp);
            if (newprice != null)
            {
                List<MDEntrie> MDEntrie = newprice.NOMDEntries;
                foreach (MDEntrie midPrice in MDEntrie)
                {
                    LogHelper.Info(midPrice.BySlDrc_Cd);
                    mid += (double)midPrice.Ofr_Prc.Value;
                    if (midPrice.BySlDrc_Cd == "B")
                    {
                        pric.Bid = Math.Round((double)midPrice.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                    else if (midPrice.BySlDrc_Cd == "S")
                    {
                        pric.Ask = Math.Round((double)midPrice.Ofr_Prc.Value, 4, MidpointRounding.AwayFromZero);
                    }
                }

                // With no usable prices the sum stays 0 and Mid keeps its initial value.
                if (mid > 0)
                {
                    mid = Math.Round(mid / 2, 4, MidpointRounding.AwayFromZero);
                    pric.Mid = mid;
                }
            }

            return pric;
        }
        /// <summary>
        /// Builds the price request: the date without separators, the pair as symbol, and the
        /// user's group, location and role from the local environment.
        /// </summary>
        private PriceParas toPric(string date, String CurrencyPair)
        {
            PriceParas p = new PriceParas();
            p.Date = date.Replace("/", "").Replace("-", "");
            p.Instrument = "1";
            p.Symbol = CurrencyPair;
            p.IsCache = true;
            p.Type = "01";
            p.UserGroup = LocalEnv.UserInfo.GroupName;
            p.UserLocation = Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM;
            p.UserRole = LocalEnv.UserInfo.RoleName;
            return p;
        }
        /// <summary>
        /// Any side containing "B" takes the bid, so "Buy" picks Bid; anything else, such as
        /// "Sell", picks Ask.
        /// </summary>
        public virtual double getPricByName(PricPo PricPo, string side)
        {
            double pric = 0;
            if (side.Contains("B"))
            {
                pric = PricPo.Bid;
            }
            else
            {
                pric = PricPo.Ask;
            }
            return pric;
        }
        #endregion
        /// <summary>
        /// Parses the object's string form and rounds half away from zero to `len` places, e.g.
        /// 0.123456 with len 4 gives 0.1235. Unparsable input or NaN gives 0.
        /// </summary>
        public virtual Double toDouble(Object o, int len)
        {
            double doubled = 0;
            Double.TryParse(o + "", out doubled);
            if (Double.IsNaN(doubled)) return 0;
            return Math.Round(doubled, len, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// Turns a date string into a yyyyMMdd integer: separators are removed and anything after
        /// the first eight characters (a time part) is dropped. Empty or unparsable input gives 0.
        /// </summary>
        public int timeToInt(String time)
        {
            if (!string.IsNullOrEmpty(time))
            {
                if (time.Contains("/"))
                    time = time.Replace("/", "");
                if (time.Contains("-"))
                    time = time.Replace("-", "");
                //处理掉时分秒
                if (time.Length > 8)
                    time = time.Substring(0, 8);
            }
            int result = 0;
            int.TryParse(time, out result);
            return result;
        }
        #endregion
        #region jisuan
        /// <summary>
        /// jisuan（计算试算字段之间的关系）
        /// </summary>
        private void jisuan(String name, String text)
        {
            // SetColor rewrites control texts just to repaint them, and this guard keeps those
            // writes from starting a recalculation.
            if (isSetColor)
                return;
            string strName = name;
            setOrderList(strName, text);
            if (dic.ContainsKey(strName))
            {
                foreach (KeyValuePair<string, string> pair in dic[strName])
                {
                    fc.Formula = pair.Value;
                    fc.Vars.Clear();
                    foreach (Control Control in layoutControl1.Controls)
                    {
                        string name2 = Control.Name;
                        Console.WriteLine(name2 + ":" + Control.Visible.ToString());
                        string str = "";
                        // Each control whose name occurs in the formula becomes a variable holding
                        // its decimal value, or 0 if its text does not parse. For example
                        // "Leg1.Strike+Leg2.Strike" with texts "7.1" and "" evaluates to 7.1.
                        if (!string.IsNullOrEmpty(name2) && pair.Value.Contains(name2))
                        {
                            if (layoutControl1.Controls.ContainsKey(name2))
                            {
                                str = layoutControl1.Controls[name2].Text;
                            }
                            else
                            {
                                str = "0";
                            }
                            decimal stra;
                            stra = 0;
                            if (decimal.TryParse(str, out stra))
                            {
                                fc.Vars.Add(name2, stra);
                            }
                            else
                            {
                                fc.Vars.Add(name2, decimal.Zero);
                            }
                        }
                    }
                    decimal val = fc.Calculate();
                    // A locked target is enabled only for the write and disabled again afterwards,
                    // so the computed value still reaches a field the user may not edit.
                    if (!layoutControl1.Controls[pair.Key].Enabled)
                    {
                        layoutControl1.Controls[pair.Key].Enabled = true;
                        layoutControl1.Controls[pair.Key].Text = Math.Round(val, 4, MidpointRounding.AwayFromZero).ToString() ?? "";
                        layoutControl1.Controls[pair.Key].Enabled = false;
                    }
                    else
                    {
                        layoutControl1.Controls[pair.Key].Text = Math.Round(val, 4, MidpointRounding.AwayFromZero).ToString() ?? "";
                    }
                }
            }
            // In configs mode the description is refilled from the template after each
            // recalculation and locked against editing.
            if (OptionConfigs != null)
            {
                if (!string.IsNullOrEmpty(PubliDescription))
                {
                    Description.Text = SetDescription(PubliDescription);
                    Description.Enabled = false;
                }
            }
        }
        #endregion
        #region textEdit2_TextChanged
        /// <summary>
        /// textEdit2_TextChanged
        /// </summary>
        private void textEdit2_TextChanged(object sender, EventArgs e)
        {
            // Same guard as in jisuan: the repaint writes made by SetColor must not recalculate.
            if (isSetColor)
                return;
            Control Control = sender as Control;
            string strName = Control.Name;
            setOrderList(strName, Control.Text);
            if (dic.ContainsKey(strName))
            {
                foreach (KeyValuePair<string, string> pair in dic[strName])
                {
                    // Only text editors run the formula calculator; combo and date editors
                    // propagate through their own handlers.
                    if (Control is TextEdit)
                    {
                        fc.Formula = pair.Value;
                        fc.Vars.Clear();
                        foreach (Control control in layoutControl1.Controls)
                        {
                            string name2 = control.Name;
                            Console.WriteLine(name2 + ":" + control.Visible.ToString());
                            string str = "";
                            if (!string.IsNullOrEmpty(name2) && pair.Value.Contains(name2))
                            {
                                if (layoutControl1.Controls.ContainsKey(name2))
                                {
                                    str = layoutControl1.Controls[name2].Text;
                                }
                                else
                                {
                                    str = "0";
                                }
                                decimal stra;
                                stra = 0;
                                if (decimal.TryParse(str, out stra))
                                {
                                    fc.Vars.Add(name2, stra);
                                }
                                else
                                {
                                    fc.Vars.Add(name2, decimal.Zero);
                                }
                            }
                        }
                        // A formula that fails to evaluate is logged and skipped, and the other
                        // formulas for this control still run.
                        try
                        {
                            decimal data = fc.Calculate();
                            if (!layoutControl1.Controls[pair.Key].Enabled)
                            {
                                layoutControl1.Controls[pair.Key].Enabled = true;
                                layoutControl1.Controls[pair.Key].Text = Math.Round(data, 4, MidpointRounding.AwayFromZero).ToString() ?? "";
                                layoutControl1.Controls[pair.Key].Enabled = false;
                            }
                            else
                            {
                                layoutControl1.Controls[pair.Key].Text = Math.Round(data, 4, MidpointRounding.AwayFromZero).ToString() ?? "";
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error(ex);
                        }

                    }
                }
            }
            if (OptionConfigs != null)
            {
                if (!string.IsNullOrEmpty(PubliDescription))
                {
                    Description.Text = SetDescription(PubliDescription);
                    Description.Enabled = false;
                }
            }
        }
        #endregion
        #region SetDescription
        /// <summary>
        /// Replaces each `$name$` placeholder with the text of the control of that name. "Strike
        /// $Leg1.Strike$" with Leg1.Strike holding "7.1" gives "Strike 7.1". Placeholders naming no
        /// control, or a control with empty text, stay as written, and an unclosed trailing "$..."
        /// is ignored.
        /// </summary>
        private string SetDescription(string destext)
        {
            char[] chars = destext.ToArray();
            string res = destext;
            string mystr = "";
            bool startStatus = false;
            foreach (char c in chars)
            {
                if (c.Equals(character))
                {
                    // A '$' only opens a token. Closing is detected below once the collected text
                    // is longer than one character and ends in '$'.
                    if (!startStatus)
                        startStatus = !startStatus;
                }
                if (startStatus)
                {
                    mystr = mystr + c.ToString();
                    string lastch = mystr.Substring(mystr.Length - 1, 1);
                    string firstch = mystr.Substring(0, 1);
                    if (mystr.Length > 1 && lastch.Equals("$") && firstch.Equals("$"))
                    {
                        deslist.Add(mystr);
                        mystr = "";
                        startStatus = !startStatus;
                    }
                }
            }
            if (deslist.Count > 0)
            {
                foreach (string var in deslist)
                {
                    string cut = var.Replace("$", "");
                    if (layoutControl1.Controls.ContainsKey(cut))
                    {
                        if(!string.IsNullOrEmpty(layoutControl1.Controls[cut].Text))
                            res = res.Replace(var, layoutControl1.Controls[cut].Text);
                    }
                }
            }
            return res;
        }
        #endregion
        /// <summary>
        /// comboBoxEdit1_EditValueChanged
        /// </summary>
        private void comboBoxEdit1_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                var sendar = sender as ComboBoxEdit;
                string name = sendar.Name;
                string value = "";
                // The new value is written into the order leg before any propagation.
                setOrderList(name, sendar.Text);
                if (dic.ContainsKey(name))
                {
                    foreach (KeyValuePair<string, string> pair in dic[name])
                    {
                        if (sendar != null)
                        {
                            foreach (Control Control in layoutControl1.Controls)
                            {
                                string name2 = Control.Name;
                                Console.WriteLine(name2 + ":" + Control.Visible.ToString());
                                // Only the sender itself passes this test, and only when its name
                                // contains CallPut or Direction, so Type and BarrierDirect combos
                                // record their value but push nothing to other fields.
                                if (!string.IsNullOrEmpty(name2) && name.Equals(name2) && (name2.Contains("CallPut") || name2.Contains("Direction")))
                                {
                                    value = sendar.EditValue.ToString();
                                    if (pair.Value.Contains("!"))
                                    {
                                        if (value.Equals("Buy"))
                                        {
                                            if (!layoutControl1.Controls[pair.Key].Enabled)
                                            {
                                                layoutControl1.Controls[pair.Key].Enabled = true;
                                                layoutControl1.Controls[pair.Key].Text = "Sell";
                                                layoutControl1.Controls[pair.Key].Enabled = false;
                                            }
                                            else
                                            {
                                                layoutControl1.Controls[pair.Key].Text = "Sell";
                                            }
                                        }
                                        else if (value.Equals("Sell"))
                                        {
                                            if (!layoutControl1.Controls[pair.Key].Enabled)
                                            {
                                                layoutControl1.Controls[pair.Key].Enabled = true;
                                                layoutControl1.Controls[pair.Key].Text = "Buy";
                                                layoutControl1.Controls[pair.Key].Enabled = false;
                                            }
                                            else
                                            {
                                                layoutControl1.Controls[pair.Key].Text = "Buy";
                                            }
                                        }
                                        else if (value.Equals("Call"))
                                        {
                                            if (!layoutControl1.Controls[pair.Key].Enabled)
                                            {
                                                layoutControl1.Controls[pair.Key].Enabled = true;
                                                layoutControl1.Controls[pair.Key].Text = "Put";
                                                layoutControl1.Controls[pair.Key].Enabled = false;
                                            }
                                            else
                                            {
                                                layoutControl1.Controls[pair.Key].Text = "Put";
                                            }
                                        }
                                        else if (value.Equals("Put"))
                                        {
                                            if (!layoutControl1.Controls[pair.Key].Enabled)
                                            {
                                                layoutControl1.Controls[pair.Key].Enabled = true;
                                                layoutControl1.Controls[pair.Key].Text = "Call";
                                                layoutControl1.Controls[pair.Key].Enabled = false;
                                            }
                                            else
                                            {
                                                layoutControl1.Controls[pair.Key].Text = "Call";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A formula without "!" copies the chosen text as is,
                                        // using the same enable/write/disable step for locked
                                        // targets.
                                        if (!layoutControl1.Controls[pair.Key].Enabled)
                                        {
                                            layoutControl1.Controls[pair.Key].Enabled = true;
                                            layoutControl1.Controls[pair.Key].Text = value;
                                            layoutControl1.Controls[pair.Key].Enabled = false;
                                        }
                                        else
                                        {
                                            layoutControl1.Controls[pair.Key].Text = value;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex);
            }

        }
        /// <summary>
        /// DateEdit1_EditValueChanged
        /// </summary>
        private void DateEdit1_EditValueChanged(object sender, EventArgs e)
        {
            var sendar = sender as DateEdit;
            string name = sendar.Name;
            string value = "";
            setOrderList(name, sendar.Text);
            if (dic.ContainsKey(name))
            {
                foreach (KeyValuePair<string, string> pair in dic[name])
                {
                    if (sendar != null)
                    {
                        foreach (Control Control in layoutControl1.Controls)
                        {
                            string name2 = Control.Name;
                            Console.WriteLine(name2 + ":" + Control.Visible.ToString());
                            if (!string.IsNullOrEmpty(name2) && name.Equals(name2))
                            {
                                try
                                {
                                    // '+' is checked first; a formula with neither sign copies the
                                    // date unchanged.
                                    if (pair.Value.Contains("+"))
                                    {
                                        int index = pair.Value.IndexOf("+");
                                        // The text after the sign must be an integer. Otherwise
                                        // the error is logged and the value computed so far (empty
                                        // at first) is still written to the target.
                                        int num = Convert.ToInt32(pair.Value.Substring(index + 1, pair.Value.Length - 1 - index));
                                        var date1 = sendar.DateTime;
                                        date1 = date1.AddDays(num);
                                        value = date1.ToString("yyyy/MM/dd");
                                    }
                                    else if (pair.Value.Contains("-"))
                                    {
                                        int index = pair.Value.IndexOf("-");
                                        int num = Convert.ToInt32(pair.Value.Substring(index + 1, pair.Value.Length - 1 - index));
                                        var date1 = sendar.DateTime;
                                        date1 = date1.AddDays(-num);
                                        value = date1.ToString("yyyy/MM/dd");
                                    }
                                    else
                                    {
                                        var date1 = sendar.DateTime;
                                        value = date1.ToString("yyyy/MM/dd");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.Error(ex);
                                }
                            }
                        }
                        if (!layoutControl1.Controls[pair.Key].Enabled)
                        {
                            layoutControl1.Controls[pair.Key].Enabled = true;
                            layoutControl1.Controls[pair.Key].Text = value;
                            layoutControl1.Controls[pair.Key].Enabled = false;
                        }
                        else
                        {
                            layoutControl1.Controls[pair.Key].Text = value;
                        }
                    }
                }
            }
        }
        #region 设置订单中的Leg数据

        /// <summary>
        /// Copies an edited leg field into `order.Legss`. The leg index comes from the name without
        /// dots: "Leg2.Strike" becomes "Leg2Strike", its first four characters "Leg2" give 2, and 1
        /// is subtracted to get 1.
        /// </summary>
        private void setOrderList(string name, string text)
        {
            try
            {
                // Nothing is recorded for an empty name or text, or when there is no order
                // (configs mode).
                if ((!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(text)) && order != null)
                {
                    string nameKey = name.Replace(".", "");
                    // For panel-level names such as Price the four characters are not a leg
                    // number. The conversion throws, the catch logs it, and no order field
                    // changes.
                    int i = Convert.ToInt32(nameKey.Substring(0, 4).Replace("Leg", "")) - 1;

                    if (nameKey.Contains(item.CallPut))
                    {
                        order.Legss[i].CallPut = text;
                    }
                    if (nameKey.Contains(item.ExpireDate))
                    {
                        order.Legss[i].ExpireDate = text;
                    }
                    if (nameKey.Contains(item.Direction))
                    {
                        order.Legss[i].Direction = text;
                    }
                    if (nameKey.Contains(item.OptionType))
                    {
                        order.Legss[i].OptionType = text;
                    }
                    if (nameKey.Contains(item.Strike))
                    {
                        order.Legss[i].Strike = text;
                    }
                    if (nameKey.Contains(item.National))
                    {
                        // Notional and spot are parsed as numbers, so a non-numeric entry throws
                        // and is logged, leaving the earlier value in the order.
                        order.Legss[i].Notionals = decimal.Parse(text);
                    }
                    if (nameKey.Contains(item.callPutCcy))
                    {
                        order.Legss[i].CallPutCcy = text;
                    }
                    if (nameKey.Contains(item.S))
                    {
                        order.Legss[i].spot = Convert.ToDouble(text);
                    }
                }
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex);
            }
        }
        #endregion
        #region 从公式中截取key
        /// <summary>
        /// Returns the operand before the first operator, checking '+', '-', '*' and '/' in that
        /// order. "Leg1.Strike+5" gives "Leg1.Strike", "Leg1.Strike+" gives "", and text with no
        /// operator is returned whole.
        /// </summary>
        private string getkey(string solve)
        {
            string key = "";
            int index = 0;
            bool flag = false;
            if (solve.Contains("+"))
            {
                index = solve.IndexOf("+");
                key = solve.Substring(0, index);
                flag = true;
            }
            else if (solve.Contains("-"))
            {
                index = solve.IndexOf("-");
                key = solve.Substring(0, index);
                flag = true;
            }
            else if (solve.Contains("*"))
            {
                index = solve.IndexOf("*");
                key = solve.Substring(0, index);
                flag = true;
            }
            else if (solve.Contains("/"))
            {
                index = solve.IndexOf("/");
                key = solve.Substring(0, index);
                flag = true;
            }
            if (flag)
            {
                if (solve.Length <= index + 1)
                    return "";
            }
            else
            {
                key = solve;
            }
            return key;
        }
        #endregion
        #region Reset
        /// <summary>
        /// Clears the trial fields listed in namelist (each leg's National and Strike, plus
        /// Premium) when they are visible and editable. In configs mode it also unlocks Description
        /// and restores its template text.
        /// </summary>
        private void Reset()
        {
            foreach (string name in namelist)
            {
                bool b = false;
                // An item in the layout's hidden list counts as not shown, so its editor keeps its
                // text.
                foreach (LayoutControlItem layoutControlItem in layoutControl1.HiddenItems)
                {
                    if (name.Equals(layoutControlItem.ControlName))
                    {
                        b = true;
                    }
                }
                if (!b)
                {
                    if(layoutControl1.Controls[name].Enabled)
                        layoutControl1.Controls[name].Text = null;
                }
            }
            if (OptionConfigs != null)
            {
                Description.Enabled = true;
                Description.Text = PubliDescription;
            }
        }
        #endregion

        /// <summary>
        /// Copies the leg editors back into `order.Legss` in list order: "Leg1" editors go to the
        /// first leg and so on. Premium goes to StrikeValue and Price to NoSides[0].Price, and
        /// isNullElement is set when any of these fields is empty.
        /// </summary>
        private void Refresh()
        {
            List<string> lis = new List<string>();
            for (int i = 0; i < order.Legss.Count; i++)
            {
                string LegKey = "Leg" + (i + 1).ToString();
                Legs leg = order.Legss[i];
                foreach (Control Control in layoutControl1.Controls)
                {
                    string name = Control.Name;
                    // Editors are matched by substring, so each editor whose name contains the leg
                    // key feeds that leg. The panel-level branch runs again for every leg.
                    if (name.Contains(LegKey))
                    {
                        if (name.Contains(item.CallPut))
                        {
                            if (!string.IsNullOrEmpty(Control.Text))
                            {
                                leg.CallPut = Control.Text;
                            }
                            else
                            {
                                if (!lis.Contains(Control.Name))
                                    lis.Add(Control.Name);
                            }
                        }
                        if (name.Contains(item.callPutCcy))
                        {
                            if (!string.IsNullOrEmpty(Control.Text))
                            {
                                leg.CallPutCcy = Control.Text;
                            }
                            else
                            {
                                if (!lis.Contains(Control.Name))
                                    lis.Add(Control.Name);
                            }
                        }
                        if (name.Contains(item.Direction))
                        {
                            if (!string.IsNullOrEmpty(Control.Text))
                            {
                                leg.Direction = Control.Text;
                            }
                            else
                            {
                                if (!lis.Contains(Control.Name))
                                    lis.Add(Control.Name);
                            }
                        }
                        if (name.Contains(item.ExpireDate))
                        {
                            if (!string.IsNullOrEmpty(Control.Text))
                            {
                                leg.ExpireDate = Control.Text;
                            }
                            else
                            {
                                if (!lis.Contains(Control.Name))
                                    lis.Add(Control.Name);
                            }
                        }
                        if (name.Contains(item.National))
                        {
                            if (!string.IsNullOrEmpty(Control.Text))
                            {
                                leg.Notionals = Convert.ToDecimal(Control.Text);
                            }
                            else
                            {
                                if (!lis.Contains(Control.Name))
                                    lis.Add(Control.Name);
                            }
                        }
                        if (name.Contains(item.OptionType))
                        {
                            if (!string.IsNullOrEmpty(Control.Text))
                            {
                                leg.OptionType = Control.Text;
                            }
                            else
                            {
                                if (!lis.Contains(Control.Name))
                                    lis.Add(Control.Name);
                            }
                        }
                        if (name.Contains(item.S))
                        {
                            if (!string.IsNullOrEmpty(Control.Text))
                            {
                                leg.spot = Convert.ToDouble(Control.Text);
                            }
                            else
                            {
                                if (!lis.Contains(Control.Name))
                                    lis.Add(Control.Name);
                            }
                        }
                        if (name.Contains(item.Strike))
                        {
                            if (!string.IsNullOrEmpty(Control.Text))
                            {
                                leg.Strike = Control.Text;
                            }
                            else
                            {
                                if (!lis.Contains(Control.Name))
                                    lis.Add(Control.Name);
                            }
                        }
                    }
                    else
                    {
                        if (name.Equals(item.Premium))
                        {
                            if (!string.IsNullOrEmpty(Control.Text))
                            {
                                // Premium is stored in StrikeValue, the same field Load shows as
                                // the premium for deal-log orders.
                                order.NoSides[0].StrikeValue = Convert.ToDecimal(Control.Text);
                            }
                            else
                            {
                                if (!lis.Contains(Control.Name))
                                    lis.Add(Control.Name);
                            }
                        }
                        if (name.Contains(item.Price))
                        {
                            if (!string.IsNullOrEmpty(Control.Text))
                            {
                                order.NoSides[0].Price = Control.Text;
                            }
                        }
                    }
                }
            }
            if (lis.Count > 0)
            {
                order.NoSides[0].isNullElement = true;
            }
            else
            {
                order.NoSides[0].isNullElement = false;
            }
        }

        /// <summary>
        /// Writes the order's solved value back into the target field. With TargetLeg "0" that is
        /// Premium (2 places) and Price (4 places); otherwise the target leg's Strike or Notional,
        /// e.g. TargetLeg "2" reads `order.Legss[1]`. It then refills and locks the description.
        /// </summary>
        private void setNewPrice()
        {
            if (!string.IsNullOrEmpty(order.NoSides[0].TargetLeg) && !string.IsNullOrEmpty(order.NoSides[0].TargetType))
            {
                if ("0".Equals(order.NoSides[0].TargetLeg))
                {
                    layoutControl1.Controls[item.Premium].Text = Math.Round(order.NoSides[0].StrikeValue, 2, MidpointRounding.AwayFromZero).ToString();
                    double price = 0;
                    if (double.TryParse(order.NoSides[0].Price, out price))
                    {
                        layoutControl1.Controls[item.Price].Text = Math.Round(price, 4, MidpointRounding.AwayFromZero).ToString() ?? "";
                    }
                }
                else
                {
                    int num = Convert.ToInt32(order.NoSides[0].TargetLeg);
                    // The control name is rebuilt from TargetLeg and the display name that
                    // TargetMap gives for TargetType.
                    string Targetname = string.Format("Leg{0}.{1}", order.NoSides[0].TargetLeg, TargetMap.GetT1(order.NoSides[0].TargetType));
                    if (Targetname.Contains(item.Strike))
                    {
                        layoutControl1.Controls[Targetname].Text = order.Legss[num - 1].Strike;
                    }
                    else if (Targetname.Contains(item.National))
                    {
                        layoutControl1.Controls[Targetname].Invalidate();
                        layoutControl1.Controls[Targetname].Text = order.Legss[num-1].Notionals.ToString();
                    }
                }
                if (!string.IsNullOrEmpty(PubliDescription))
                {
                    Description.Text = SetDescription(PubliDescription);
                    Description.Enabled = false;
                }
            }
        }

        #region CombinesUI_TrySuan
        /// <summary>
        /// 试算
        /// </summary>
        /// <param name="isReset">是否重置</param>
        private void CombinesUI_TrySuan(bool isReset,bool isRefresh,bool isNewPrice,bool isAccept)
        {
            try
            {
                isRefreshdes = false;
                // Nothing happens without an order, and deal-log orders are shown read-only, with
                // no recalculation.
                if (order == null)
                    return;
                if (order.IsFromDealLog != null)
                {
                    if (order.IsFromDealLog.Equals("Y"))
                        return;
                }
                if (isReset)
                {
                    Reset();
                    return;
                }
                if (isRefresh|isAccept)
                {
                    Refresh();
                    return;
                }
                if (isNewPrice)
                {
                    setNewPrice();
                    return;
                }
                double sumPrices = 0;
                double sumPremium = 0;
                int num = 0;
                int year = 0;
                double price = 0;
                double Premiums = 0;
                if (sumPrices != double.NaN)
                {
                    Premiums = sumPrices;
                }
                double strike = 0;
                int num3 = 0;
                List<LegConfigs> legConfigss;
                BidirectionalMapping<int, List<LegConfigs>> legConfigMap = new BidirectionalMapping<int, List<LegConfigs>>();
                List<string> names = new List<string>();
                // The pricing engine is looked up on every trial call.
                IFxOptionPricing pricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
                int legcount = 0;
                if (order.Legss != null)
                {
                    legcount = order.Legss.Count;
                }
                string key = "";
                // One LegConfigs is filled per order leg from the editors whose names contain
                // "LegN". Each empty field is added to `names`, and `num` keeps the leg of the
                // last empty strike or notional.
                for (int legKey = 1; legKey <= legcount; legKey++)
                {
                    key = "Leg" + legKey.ToString();

                    legConfigss = new List<LegConfigs>();
                    LegConfigs legConfigs = new LegConfigs();
                    foreach (Control control in layoutControl1.Controls)
                    {
                        string name = control.Name;
                        if (name.Contains(key))
                        {
                            if (name.Contains(item.CallPut))
                            {
                                if (!string.IsNullOrEmpty(control.Text))
                                {
                                    legConfigs.CallPut = control.Text;
                                }
                                else
                                {
                                    if (!names.Contains(control.Name))
                                        names.Add(control.Name);
                                }
                            }
                            if (name.Contains(item.callPutCcy))
                            {
                                if (!string.IsNullOrEmpty(control.Text))
                                {
                                    legConfigs.CallPutCcy = control.Text;
                                }
                                else
                                {
                                    if (!names.Contains(control.Name))
                                        names.Add(control.Name);
                                }
                            }
                            if (name.Contains(item.Direction))
                            {
                                if (!string.IsNullOrEmpty(control.Text))
                                {
                                    legConfigs.Direction = control.Text;
                                }
                                else
                                {
                                    if (!names.Contains(control.Name))
                                        names.Add(control.Name);
                                }
                            }
                            if (name.Contains(item.ExpireDate))
                            {
                                if (!string.IsNullOrEmpty(control.Text))
                                {
                                    legConfigs.ExpireDate = control.Text;
                                }
                                else
                                {
                                    if (!names.Contains(control.Name))
                                        names.Add(control.Name);
                                }
                            }
                            if (name.Contains(item.National))
                            {
                                if (!string.IsNullOrEmpty(control.Text))
                                {
                                    legConfigs.Notional = Convert.ToDouble(control.Text);
                                }
                                else
                                {
                                    num = legKey;
                                    if (!names.Contains(control.Name))
                                        names.Add(control.Name);
                                }
                            }
                            if (name.Contains(item.S))
                            {
                                if (!string.IsNullOrEmpty(control.Text))
                                {
                                    legConfigs.Spot = control.Text;
                                }
                                else
                                {
                                    if (!names.Contains(control.Name))
                                        names.Add(control.Name);
                                }
                            }
                            if (name.Contains(item.Strike))
                            {
                                if (!string.IsNullOrEmpty(control.Text))
                                {
                                    legConfigs.Strike = control.Text;
                                }
                                else
                                {
                                    num = legKey;
                                    if (!names.Contains(control.Name))
                                        names.Add(control.Name);
                                }
                            }
                        }
                    }
                    legConfigss.Add(legConfigs);
                    legConfigMap.Add(legKey, legConfigss);
                }
                // More than one empty field means the target is ambiguous, so nothing is solved.
                // isRefreshdes stops the description refresh at the end.
                if (names.Count > 1)
                {
                    MsgBox.InfoMsgBox("存在一个以上的试算目标，不能进行试算！");
                    isRefreshdes = true;
                }
                else if (names.Count == 1)//唯一试算目标
                {
                    // Solving a strike or notional needs the total premium as input.
                    if(Premium.Text.Equals(""))
                    {
                        MsgBox.InfoMsgBox("请输入期权费！");
                        isRefreshdes = true;
                        return;
                    }
                    // Strike solve: the entered premium is adjusted by each priced leg (Buy legs
                    // subtract price × notional, Sell legs add it), then divided by the target
                    // leg's notional. For example, premium 1000 with a Buy leg at 0.02 × 10000
                    // leaves 800; over a notional of 40000 that is 0.02 per unit, from which the
                    // strike is solved.
                    if (names[0].Contains(item.Strike))
                    {
                        target = names[0];
                        double premiumv = Convert.ToDouble(Premium.Text);
                        double Premiumvs = 0;
                        for (int i = 1; i <= legConfigMap.Count; i++)
                        {
                            foreach (LegConfigs config in legConfigMap.GetT2(i))
                            {
                                // The target leg has an empty strike and is skipped here. ToChange
                                // fills the other empty fields from the order leg and changes the
                                // config in place.
                                if (!string.IsNullOrEmpty(config.Strike))
                                {
                                    LegConfigs legConfigs1 = ToChange(config,order.Legss[i-1]);
                                    FxArguments fxArguments = getFxArguments(legConfigs1, 0);
                                    FxGreeks fxGreeks = pricing.CalAll(fxArguments);
                                    price = fxGreeks.P;
                                    if (legConfigs1.Direction.Contains("Buy"))
                                    {
                                        Premiumvs = -price * fxArguments.NotionalAmount;
                                    }
                                    else
                                    {
                                        Premiumvs = price * fxArguments.NotionalAmount;
                                    }
                                    premiumv += Premiumvs;
                                }
                            }
                        }
                        double result = premiumv / legConfigMap.GetT2(num)[0].Notional;
                        LegConfigs legConfigs2 = ToChange(legConfigMap.GetT2(num)[0], order.Legss[num-1]);
                        // ToChange has just copied the order leg's strike into the target. It is
                        // cleared again so the engine solves for it from the premium passed in P.
                        legConfigs2.Strike = "";
                        // The engine receives the absolute per-unit premium, so a negative net
                        // premium solves the same strike as its positive amount.
                        if (result < 0) result = result * -1;
                        FxArguments FxArguments = getFxArguments(legConfigs2, result);
                        pricing.CalStrikePriceByPremium(FxArguments);
                        strike = FxArguments.K;
                        string name = names[0].ToString().Replace(".", "");
                        if (strike != double.NaN || !strike.ToString().Equals("非数字"))
                            layoutControl1.Controls[names[0]].Text = Math.Round(strike, 4, MidpointRounding.AwayFromZero).ToString();
                    }
                    else if (names[0].Contains(item.National))
                    {
                        // Notional solve: the signed premiums of legs with a non-zero notional
                        // (Buy negative, Sell positive) are taken from the entered premium, and
                        // the rest is divided by the target leg's unit price. For example, 1000
                        // minus a Sell leg's 0.01 × 20000 leaves 800; at 0.02 per unit that gives
                        // 40000, shown to 2 places.
                        target = names[0];
                        double premiumv = Convert.ToDouble(Premium.Text);
                        double Premiumvs = 0;
                        for (int i = 1; i <= legConfigMap.Count; i++)
                        {
                            foreach (LegConfigs config in legConfigMap.GetT2(i))
                            {
                                if (config.Notional != 0)
                                {
                                    LegConfigs legConfigs1 = ToChange(config, order.Legss[i - 1]);
                                    FxArguments fxArguments = getFxArguments(legConfigs1, 0);
                                    FxGreeks fxGreeks = pricing.CalAll(fxArguments);
                                    price = fxGreeks.P;
                                    if (legConfigs1.Direction.Contains("Buy"))
                                    {
                                        Premiumvs -= price * legConfigs1.Notional;
                                    }
                                    else
                                    {
                                        Premiumvs += price * legConfigs1.Notional;
                                    }
                                }
                            }
                        }
                        premiumv -= Premiumvs;
                        LegConfigs legConfigs2 = ToChange(legConfigMap.GetT2(num)[0], order.Legss[num - 1]);
                        FxArguments fxArguments2 = getFxArguments(legConfigs2, 0);
                        FxGreeks fxGreeks2 = pricing.CalAll(fxArguments2);
                        double price2 = fxGreeks2.P;
                        double result = premiumv / price2;
                        if (result < 0) result = result * -1;
                        if (result != double.NaN || !result.ToString().Equals("非数字"))
                            layoutControl1.Controls[names[0]].Text = Math.Round(result, 2, MidpointRounding.AwayFromZero).ToString();
                    }
                    else
                    {
                        // Only strike and notional fields can be solved; any other single empty
                        // field is rejected with a message.
                        MsgBox.InfoMsgBox("该值不能作为试算目标！");
                        isRefreshdes = true;
                    }
                }
                else if (names.Count == 0)
                {
                    double premium = 0;
                    // With every leg filled and Premium empty, the premium is the signed sum of
                    // price × notional and the price the signed sum of unit prices. Buy 0.02 ×
                    // 10000 plus Sell 0.01 × 10000 gives premium -100 and price -0.01.
                    if (Premium.Text.Equals(""))
                    {
                        target = Premium.Name;
                        for (int i = 1; i <= legConfigMap.Count; i++)
                        {
                            foreach (LegConfigs config in legConfigMap.GetT2(i))
                            {
                                LegConfigs legConfigs1 = ToChange(config, order.Legss[i - 1]);
                                FxArguments fxArguments = getFxArguments(legConfigs1, 0);
                                FxGreeks fxGreeks = pricing.CalAll(fxArguments);
                                price = fxGreeks.P;
                                if (legConfigs1.Direction.Contains("Buy"))
                                {
                                    sumPremium -= price * legConfigs1.Notional;
                                    sumPrices -= price;
                                }
                                else
                                {
                                    sumPremium += price * legConfigs1.Notional;
                                    sumPrices += price;
                                }
                            }
                        }
                        Premium.Text = Math.Round(sumPremium, 2, MidpointRounding.AwayFromZero).ToString();
                        Price.Text = Math.Round(sumPrices, 4, MidpointRounding.AwayFromZero).ToString();
                        // The new Price is pushed through any formulas that depend on it.
                        jisuan(item.Price, Price.Text);
                        
                    }
                    else
                    {
                        // With nothing empty, the order's rules name the target: its field is
                        // cleared and the method calls itself once, so the cleared field becomes
                        // the single empty one. This is skipped during Load, where `init` is true.
                        if (order.NoSides[0].rules != null)
                        {
                            if (!string.IsNullOrEmpty(order.NoSides[0].rules.targetIndex) && !string.IsNullOrEmpty(order.NoSides[0].rules.targetField))
                            {
                                if (!init)
                                {
                                    //获取trialbalance
                                    if (!string.IsNullOrEmpty(order.NoSides[0].rules.targetIndex) && !string.IsNullOrEmpty(order.NoSides[0].rules.targetField))
                                    {
                                        // The target is the rule's leg index plus field, e.g.
                                        // "Leg2." followed by the field. Premium targets are
                                        // stored as TargetLeg "0" with TargetType "P".
                                        target = order.NoSides[0].rules.targetIndex + "." + order.NoSides[0].rules.targetField;
                                        if (!target.Contains(item.Premium))
                                        {
                                            order.NoSides[0].TargetLeg = order.NoSides[0].rules.targetIndex.Replace("Leg", "");
                                            order.NoSides[0].TargetType = TargetMap.GetT2(order.NoSides[0].rules.targetField);
                                        }
                                        else
                                        {
                                            target = item.Premium;
                                            order.NoSides[0].TargetLeg = "0";
                                            order.NoSides[0].TargetType = "P";
                                        }
                                        layoutControl1.Controls[target].Text = null;
                                        CombinesUI_TrySuan(false, false, false,false);
                                    }
                                }
                            }
                            else
                            {
                                MsgBox.InfoMsgBox("不存在试算目标！");
                                isRefreshdes = true;
                            }
                        }
                        else
                        {
                            MsgBox.InfoMsgBox("不存在试算目标！");
                            isRefreshdes = true;
                        }
                    }
                }
                // Whatever target was used is written back to the order: "Leg2" plus a field gives
                // TargetLeg "2" and a TargetType code from TargetMap, while a panel field gives
                // TargetLeg "0".
                if (!string.IsNullOrEmpty(target))
                {
                    if (target.Contains("Leg"))
                    {
                        int index = target.IndexOf(".");
                        order.NoSides[0].TargetLeg = target.Substring(0, index).Replace("Leg", "");
                        string sw = "Leg" + order.NoSides[0].TargetLeg + ".";
                        order.NoSides[0].TargetType = TargetMap.GetT2(target.Replace(sw, ""));
                    }
                    else
                    {
                        order.NoSides[0].TargetLeg = "0";
                        order.NoSides[0].TargetType = TargetMap.GetT2(target);
                    }
                }
                // Colouring runs on every pass, including those that showed a message.
                SetColor(false);
                if (!isRefreshdes)
                {
                    if (!string.IsNullOrEmpty(PubliDescription))
                    {
                        Description.Text = SetDescription(PubliDescription);
                        Description.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex);
            }
        }
        #endregion
        #region NewProductUI_IsTry（历史释放价格中的计算）
        /// <summary>
        /// Trial calculation for a saved configs product, opened from the history-price screen. It
        /// uses the same steps as CombinesUI_TrySuan, but the leg count comes from legMaps and
        /// missing leg values come from `OptionConfigs.baseDatas.DicLeg[i + 1]` through ToValue.
        /// </summary>
        private void NewProductUI_IsTry(double sumPrices, bool isReset, BidirectionalMapping<string, List<TreePo>> legMaps)
        {
            try
            {
                if (isReset)
                {
                    Reset();
                    return;
                }
                int num = 0;
                int year = 0;
                double price = 0;
                double Premiums = 0;
                if (sumPrices != double.NaN)
                {
                    Premiums = sumPrices;
                }
                double strike = 0;
                int num3 = 0;
                List<LegConfigs> legConfigss;
                BidirectionalMapping<int, List<LegConfigs>> legConfigMap = new BidirectionalMapping<int, List<LegConfigs>>();
                List<string> names = new List<string>();
                IFxOptionPricing pricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
                int legcount = 0;
                // A map with six entries or fewer has no legs, and every branch below then works
                // on zero legs.
                if (legMaps.Count > 6)
                {
                    legcount = legMaps.Count - 6;
                }
                string key = "";
                for (int legKey = 1; legKey <= legcount; legKey++)
                {
                    key = "Leg" + legKey.ToString();
                    legConfigss = new List<LegConfigs>();
                    LegConfigs legConfigs = new LegConfigs();
                    foreach (Control control in layoutControl1.Controls)
                    {
                        // The field checks sit inside a loop over the leg's TreePo entries, so
                        // they repeat once per entry. The values written and the names added stay
                        // the same because duplicates are skipped.
                        foreach (TreePo t in legMaps.GetT2(key))
                        {
                            string name = control.Name;
                            if (name.Contains(key))
                            {
                                if (name.Contains(item.CallPut))
                                {
                                    if (!string.IsNullOrEmpty(control.Text))
                                    {
                                        legConfigs.CallPut = control.Text;
                                    }
                                    else
                                    {
                                        if (!names.Contains(control.Name))
                                            names.Add(control.Name);
                                    }
                                }
                                if (name.Contains(item.callPutCcy))
                                {
                                    if (!string.IsNullOrEmpty(control.Text))
                                    {
                                        legConfigs.CallPutCcy = control.Text;
                                    }
                                    else
                                    {
                                        if (!names.Contains(control.Name))
                                            names.Add(control.Name);
                                    }
                                }
                                if (name.Contains(item.Direction))
                                {
                                    if (!string.IsNullOrEmpty(control.Text))
                                    {
                                        legConfigs.Direction = control.Text;
                                    }
                                    else
                                    {
                                        if (!names.Contains(control.Name))
                                            names.Add(control.Name);
                                    }
                                }
                                if (name.Contains(item.ExpireDate))
                                {
                                    if (!string.IsNullOrEmpty(control.Text))
                                    {
                                        legConfigs.ExpireDate = control.Text;
                                    }
                                    else
                                    {
                                        if (!names.Contains(control.Name))
                                            names.Add(control.Name);
                                    }
                                }
                                if (name.Contains(item.National))
                                {
                                    if (!string.IsNullOrEmpty(control.Text))
                                    {
                                        legConfigs.Notional = Convert.ToDouble(control.Text);
                                    }
                                    else
                                    {
                                        num = legKey;
                                        if (!names.Contains(control.Name))
                                            names.Add(control.Name);
                                    }
                                }
                                
                                if (name.Contains(item.S))
                                {
                                    if (!string.IsNullOrEmpty(control.Text))
                                    {
                                        legConfigs.Spot = control.Text;
                                    }
                                    else
                                    {
                                        if (!names.Contains(control.Name))
                                            names.Add(control.Name);
                                    }
                                }
                                if (name.Contains(item.Strike))
                                {
                                    if (!string.IsNullOrEmpty(control.Text))
                                    {
                                        legConfigs.Strike = control.Text;
                                    }
                                    else
                                    {
                                        num = legKey;
                                        if (!names.Contains(control.Name))
                                            names.Add(control.Name);
                                    }
                                }
                            }
                        }
                    }
                    legConfigss.Add(legConfigs);
                    legConfigMap.Add(legKey, legConfigss);
                }
                price = 0;
                Premiums = 0;
                double sumPremium = 0;
                double sumPrice = 0;
                double vas = 0;
                if (names.Count > 1)
                {
                    MsgBox.InfoMsgBox("存在一个以上的试算目标，不能进行试算！");
                }
                else if (names.Count == 1)
                {
                    if (Premium.Text.Equals(""))
                    {
                        MsgBox.InfoMsgBox("请输入期权费！");
                        return;
                    }
                    else
                    {
                        vas = Convert.ToDouble(Premium.Text);
                        if (names[0].Contains(item.Strike))
                        {
                            target = names[0];
                            for (int i = 1; i <= legConfigMap.Count; i++)
                            {
                                foreach (LegConfigs config in legConfigMap.GetT2(i))
                                {
                                    if (!string.IsNullOrEmpty(config.Strike))
                                    {
                                        // Leg i reads its defaults from key i + 1, matching the
                                        // shifted numbering applied in
                                        // NewProductUI_UIValueChanged.
                                        LegConfigs legConfigs = ToValue(config, OptionConfigs.baseDatas.DicLeg[i + 1]);
                                        FxArguments fxArguments = getFxArguments(legConfigs, 0);
                                        FxGreeks fxGreeks = pricing.CalAll(fxArguments);
                                        price = fxGreeks.P;
                                        if (legConfigs.Direction.Contains("Buy"))
                                        {
                                            Premiums -= price * fxArguments.NotionalAmount;
                                        }
                                        else
                                        {
                                            Premiums += price * fxArguments.NotionalAmount;
                                        }
                                    }
                                }
                            }
                            // Here the signed sum (Buy negative, Sell positive) is subtracted from
                            // the entered premium before dividing by the target leg's notional.
                            vas -= Premiums;
                            double result = vas / legConfigMap.GetT2(num)[0].Notional;
                            LegConfigs legConfigs1 = ToValue(legConfigMap.GetT2(num)[0],  OptionConfigs.baseDatas.DicLeg[num + 1]);
                            // ToValue copied the saved strike into the target leg. It is cleared
                            // so that CalStrikePriceByPremium solves for it.
                            legConfigs1.Strike = "";
                            if (result < 0)
                                result = result * -1;
                            FxArguments FxArguments = getFxArguments(legConfigs1, result);
                            pricing.CalStrikePriceByPremium(FxArguments);
                            strike = FxArguments.K;
                            string name = names[0].ToString().Replace(".", "");
                            if (strike != double.NaN || !strike.ToString().Equals("非数字"))
                                layoutControl1.Controls[names[0]].Text = Math.Round(strike, 4, MidpointRounding.AwayFromZero).ToString();
                        }
                        else if (names[0].Contains(item.National))
                        {
                            target = names[0];
                            for (int i = 1; i <= legConfigMap.Count; i++)
                            {
                                foreach (LegConfigs config in legConfigMap.GetT2(i))
                                {
                                    if (config.Notional != 0)
                                    {
                                        LegConfigs legConfigs = ToValue(config,  OptionConfigs.baseDatas.DicLeg[i + 1]);
                                        FxArguments fxArguments = getFxArguments(legConfigs, 0);
                                        FxGreeks fxGreeks = pricing.CalAll(fxArguments);
                                        price = fxGreeks.P;
                                        if (legConfigs.Direction.Contains("Buy"))
                                        {
                                            Premiums -= price * legConfigs.Notional;
                                        }
                                        else
                                        {
                                            Premiums += price * legConfigs.Notional;
                                        }
                                    }
                                }
                            }
                            vas -= Premiums;
                            LegConfigs legConfigs1 = ToValue(legConfigMap.GetT2(num)[0],  OptionConfigs.baseDatas.DicLeg[num + 1]);
                            FxArguments FxArguments = getFxArguments(legConfigs1, 0);
                            FxGreeks fxGreeks2 = pricing.CalAll(FxArguments);
                            double price2 = fxGreeks2.P;
                            double result = 0;
                            // The remaining premium divided by the target leg's unit price gives
                            // its notional, made positive and shown to 2 places.
                            result = vas / price2;
                            if (result < 0)
                                result = result * -1;
                            if (result != double.NaN || !result.ToString().Equals("非数字"))
                                layoutControl1.Controls[names[0]].Text = Math.Round(result, 2, MidpointRounding.AwayFromZero).ToString();
                        }
                    }
                }
                else if (names.Count == 0)
                {

                    if (Premium.Text.Equals(""))
                    {
                        target = item.Premium;
                        #region 已知所有
                        // With every field known, the premium and price are the signed sums over
                        // all legs, as in the shared-order path.
                        for (int i = 1; i <= legConfigMap.Count; i++)
                        {
                            foreach (LegConfigs config in legConfigMap.GetT2(i))
                            {
                                LegConfigs legConfigs = ToValue(config,  OptionConfigs.baseDatas.DicLeg[i + 1]);
                                FxArguments fxArguments = getFxArguments(legConfigs, 0);
                                FxGreeks fxGreeks = pricing.CalAll(fxArguments);
                                price = fxGreeks.P;
                                if (legConfigs.Direction.Contains("Buy"))
                                {
                                    sumPremium -= price * legConfigs.Notional;
                                    sumPrice -= price;
                                }
                                else
                                {
                                    sumPremium += price * legConfigs.Notional;
                                    sumPrice += price;
                                }
                            }
                        }
                        Premium.Text = Math.Round(sumPremium, 2, MidpointRounding.AwayFromZero).ToString();
                        Price.Text = Math.Round(sumPrice, 4, MidpointRounding.AwayFromZero).ToString();
                        jisuan(item.Price, Price.Text);
                        #endregion
                    }
                    else
                    {
                        if (OptionConfigs.rules != null)
                        {
                            if (!string.IsNullOrEmpty(OptionConfigs.rules.targetIndex) && !string.IsNullOrEmpty(OptionConfigs.rules.targetField))
                            {
                                if (!init)
                                {
                                    //获取trialbalance
                                    if (!string.IsNullOrEmpty(OptionConfigs.rules.targetIndex) && !string.IsNullOrEmpty(OptionConfigs.rules.targetField))
                                    {
                                        target = OptionConfigs.rules.targetIndex + "." + OptionConfigs.rules.targetField;
                                        if (!target.Contains(item.Premium))
                                        {
                                            // The leg number is the single character after "Leg",
                                            // e.g. "Leg2.Strike" gives "2", and TargetType comes
                                            // from the rest through TargetMap.
                                            OptionConfigs.TargetLeg = target.Substring(3, 1);
                                            string sw = "Leg" + OptionConfigs.TargetLeg + ".";
                                            OptionConfigs.TargetType = TargetMap.GetT2(target.Replace(sw, ""));
                                        }
                                        else
                                        {
                                            OptionConfigs.TargetLeg = "0";
                                            OptionConfigs.TargetType = "P";
                                            target = item.Premium;
                                        }
                                        layoutControl1.Controls[target].Text = null;
                                        // The cleared field is solved by a second call, with 0
                                        // passed as the summed price.
                                        NewProductUI_IsTry(0, false, legMaps);
                                    }
                                }
                            }
                            else
                            {
                                MsgBox.InfoMsgBox("不存在试算目标！");
                            }
                        }
                        else
                        {
                            MsgBox.InfoMsgBox("不存在试算目标！");
                        }
                    }
                }
                
                SetColor(false);
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// Highlights the trial fields. The target is painted yellow, and in init mode its text is
        /// cleared; every other editable field in namelist is painted sky blue. For example, with
        /// target "Leg2.Strike" on two legs, Leg2.Strike is yellow and Leg1.National, Leg1.Strike,
        /// Leg2.National and Premium are sky blue when enabled.
        /// </summary>
        private void SetColor(bool isInit)
        {
            // Without a target no colours change.
            if (string.IsNullOrEmpty(target))
                return;
            foreach (Control control in layoutControl1.Controls)
            {
                foreach (string name in namelist)
                {
                    if (name.Equals(control.Name))
                    {
                        // The previous highlight is reset first, so a field that stops being the
                        // target loses its yellow.
                        control.ResetBackColor();
                        if (name.Equals(target))
                        {
                            control.BackColor = Color.Yellow;
                            if (isInit)
                            {
                                control.Text = null;
                            }
                        }
                        else
                        {
                            if(control.Enabled)
                                control.BackColor = Color.SkyBlue;
                        }
                        control.Invalidate();
                        control.Refresh();
                        // The text is blanked and restored to force a repaint. isSetColor is set
                        // meanwhile so the text handlers return without recalculating.
                        isSetColor = true;
                        string text = control.Text;
                        control.Text = "";
                        control.Invalidate();
                        control.Text = text;
                        isSetColor = false;
                    }
                }
            }
        }

        #region GetName
        /// <summary>
        /// Rebuilds namelist with each leg's National and Strike names plus Premium, the fields
        /// that can be trial targets and that SetColor and Reset act on. Two legs give five names.
        /// </summary>
        private void GetName(BidirectionalMapping<string, List<TreePo>> legMap)
        {
            namelist.Clear();
            int count = 0;
            count = legMap.Count - 6;
            for (int i = 1; i <= count; i++)
            {
                namelist.Add("Leg" + i.ToString() + "." + item.National);
                namelist.Add("Leg" + i.ToString() + "." + item.Strike);
            }
            namelist.Add(Premium.Name);
        }
        /// <summary>
        /// Adds the panel-level field names to parentlist. It appends without clearing, so callers
        /// add them once by checking for an empty list.
        /// </summary>
        private void GetParentName()
        {
                parentlist.Add(item.Pairs);
                parentlist.Add(item.Premium);
                parentlist.Add(item.Premium1);
                parentlist.Add(item.Premium2);
                parentlist.Add(item.Premium3);
                parentlist.Add(item.Price);
            parentlist.Add(item.Description);
        }
        #endregion

        #region ToValue
        /// <summary>
        /// 把套利中的某些为空的值付给po
        /// </summary>
        /// <param name="po"></param>
        /// <param name="leg"></param>
        /// <returns></returns>
        private LegConfigs ToValue(LegConfigs po, LegConfigs leg)
        {
            if (string.IsNullOrEmpty(po.Spot))
            {
                po.Spot = leg.Spot;
            }
            if (string.IsNullOrEmpty(po.Strike))
            {
                po.Strike = leg.Strike;
            }
            if (string.IsNullOrEmpty(po.CallPut))
            {
                po.CallPut = leg.CallPut;
            }
            if (string.IsNullOrEmpty(po.Direction))
            {
                po.Direction = leg.Direction;
            }
            if (string.IsNullOrEmpty(po.ExpireDate))
            {
                po.ExpireDate = leg.ExpireDate.Replace("/", "").Replace("-", "");
            }
            else
            {
                po.ExpireDate = po.ExpireDate.Replace("/", "").Replace("-", "");
            }
            if (po.Notional == 0)
            {
                po.Notional = leg.Notional;
            }
            if (string.IsNullOrEmpty(po.OptionType))
            {
                po.OptionType = leg.OptionType;
            }
            if (string.IsNullOrEmpty(po.CallPutCcy))
            {
                po.CallPutCcy = leg.CallPutCcy;
            }
            return po;
        }
        #endregion
        #region ToChange
        /// <summary>
        /// Fills each empty field of the edited leg from the order leg and changes `po` in place.
        /// Spot comes from the order's first side rather than the leg, and the expiry keeps its
        /// separators, which getFxArguments strips.
        /// </summary>
        private LegConfigs ToChange(LegConfigs po, Legs leg)
        {
            if (string.IsNullOrEmpty(po.Spot))
            {
                po.Spot = order.NoSides[0].Spot;
            }
            if (string.IsNullOrEmpty(po.Strike))
            {
                po.Strike = leg.Strike;
            }
            if (string.IsNullOrEmpty(po.CallPut))
            {
                po.CallPut = leg.CallPut;
            }
            if (string.IsNullOrEmpty(po.Direction))
            {
                po.Direction = leg.Direction;
            }
            if (string.IsNullOrEmpty(po.ExpireDate))
            {
                po.ExpireDate = leg.ExpireDate;
            }
            if (po.Notional == 0)
            {
                // The decimal notional is converted through its string form to the double used by
                // LegConfigs.
                po.Notional = Convert.ToDouble(leg.Notionals.ToString()); 
            }
            if (string.IsNullOrEmpty(po.OptionType))
            {
                po.OptionType = leg.OptionType;
            }
            if (string.IsNullOrEmpty(po.CallPutCcy))
            {
                po.CallPutCcy = leg.CallPutCcy;
            }
            return po;
        }
        #endregion
        #region calPrice
        /// <summary>
        /// Turns a unit option price P into the quote convention named by `ccy`. If ccy contains
        /// the pair's first currency: P / Spot × 10⁴ / Strike for pips, else P / Spot × 100.
        /// Otherwise P × 10⁴ for pips, else P / Strike × 100. For "EUR/USD", a ccy containing "USD"
        /// and "Pips" with P 0.0125 gives 125.
        /// </summary>
        public double calPrice(double P, string ccy, PricingData pd)
        {
            double result = 0;
            string pair1 = Pair.Split('/')[0];
            string pair2 = Pair.Split('/')[1];

            if (ccy.Contains(pair1))
            {
                if (ccy.Contains("Pips"))
                {
                    double decimals = Math.Pow(10, 4);
                    result = P / pd.Spot * decimals / pd.Strike ;
                }
                else
                {
                    result = P / pd.Spot * 100;
                }
            }
            else
            {
                if (ccy.Contains("Pips"))
                {
                    double decimals = Math.Pow(10, 4);
                    result = P * decimals;
                }
                else
                {
                    result = P / pd.Strike * 100;
                }
            }
            return result;
        }
        #endregion
        #region getFxArguments
        /// <summary>
        /// Builds vanilla pricing input for one leg: its type, today as trade date, the expiry
        /// without separators, strike and spot (0 when empty), the rates turned from percent into
        /// fractions, the notional, and P (0 for plain pricing, the per-unit premium for a strike
        /// solve).
        /// </summary>
        private FxArguments getFxArguments(LegConfigs po, double P)
        {
            FxArguments FxArguments = new FxArguments();
            try
            {
                FxArguments.OptionType = OptionType.Vanilla;
                FxArguments.Type = po.CallPut;
                FxArguments.TradeDate = DateTime.Now.ToString("yyyyMMdd");
                FxArguments.ExpiryDate = po.ExpireDate.Replace("/", "").Replace("-", "");
                FxArguments.K = string.IsNullOrEmpty(po.Strike) ? 0 : Convert.ToDouble(po.Strike);
                FxArguments.Pair = Pair;
                FxArguments.P = P;
                // Sell legs are priced with DealDirection.Forward and all others with
                // DealDirection.Spot.
                FxArguments.DealDirection = po.Direction.Contains("Sell") ? DealDirection.Forward : DealDirection.Spot;
                FxArguments.S = (po.Spot.Equals("")) ? 0 : Convert.ToDouble(po.Spot);
                InterestRate ir = getRdRf(Pair, po.ExpireDate);
                FxArguments.rd = ir.Rd / 100;
                FxArguments.rf = ir.Rf / 100;
                PricPo pd = getMidPric(Pair);
                FxArguments.NotionalAmount = po.Notional;
                // Volatility is passed as NaN. An exception while filling is logged, and the
                // arguments set so far are returned.
                FxArguments.V = Double.NaN;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return FxArguments;
        }
        #endregion
    }
}
