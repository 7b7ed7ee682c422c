/*
 * Builds an FX deal-entry form on a DevExpress XtraForm. The constructor wires change handlers for
 * the price, margin and point controls and hooks Load. InputUI_Load then adds an account picker,
 * resolves services by name through SpringHelper, fills the pair and deal-type lists, and selects
 * Buy or Sell from side. When the account changes, AccountType checks that the account has
 * symbol-group rights before spot, near and far points, prices and the summary are refreshed.
 * State such as pair, tenor, tenor1, side and haveDealPower lives in fields that these handlers
 * share, so callers set pair and side before the form loads.
 */
using Brivalin.Common;

using DevExpress.LookAndFeel;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.FX.Input
{
    public partial class InputUI : DevExpress.XtraEditors.XtraForm
    {
        #region money

        /// <summary>
        /// Created in InputUI_Load rather than by the designer, so it is null until the form has
        /// loaded; its valueChanged event drives the whole account-refresh path.
        /// </summary>
        private Brivalin.YG.Common.ComControl.AccountSelect.AccountUI accountUI = null;

        /// <summary>
        /// Assigned the same instance as accountUI in InputUI_Load, seen through the Plus type;
        /// accountUI_valueChanged calls noCloseAndPrompt on it and checks for null first.
        /// </summary>
        private Brivalin.YG.Common.ComControl.AccountSelect.Plus im;

        /// <summary>
        /// This setter is public, like the other service properties below, but load replaces every
        /// one of them with the object it resolves by name from SpringHelper, so any value assigned
        /// before the form loads is overwritten.
        /// </summary>
        public Brivalin.DalreTor.Plugin.Trading.Order.Maker.IMakerBLLService IMakerBLLService { get; set; }

        private UImp imp = null;

        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }

        public Brivalin.Common.Calender.ICalender ICalender { get; set; }

        public Brivalin.Common.YG.BaseData.IYGTerm IYGTerm { get; set; }

        public Brivalin.Common.YG.BaseData.IYGPair IYGPair { get; set; }

        public Brivalin.Common.YG.BaseData.IYGCurrency IYGCurrency { get; set; }

        public Brivalin.Common.YG.BaseData.IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        public Brivalin.Common.Modifier.IModifier IModifier { get; set; }

        public IFXCDealBLLService IFXCDealBLLService { get; set; }

        public Brivalin.Common.YG.BaseData.IYGSymbolGroup IYGSymbolGroup { get; set; }

        /// <summary>
        /// Holds every row returned by IYGSymbolRtCache.selectAllSymbol, which can include several
        /// rows for one symbol; setsymbolList copies only the first row per symbol into symbolList.
        /// </summary>
        public List<Ats.Model.YG.YgSymbolRt> symbolListAll = new List<Ats.Model.YG.YgSymbolRt>();

        public List<Ats.Model.YG.YgSymbolRt> symbolList = new List<Ats.Model.YG.YgSymbolRt>();

        /// <summary>
        /// Replaced in load by IFXCDealBLLService.getSymbolGroup.
        /// </summary>
        public List<Ats.Model.YG.YgSymbolGroup> symbolGroupList = new List<Ats.Model.YG.YgSymbolGroup>();

        /// <summary>
        /// Read together with YgAtsgroupSymbolgroupList by symbolGroupID when it walks up the
        /// group's parent chain.
        /// </summary>
        private List<Ats.Model.ATSGroup> ATSGroupList = new List<Ats.Model.ATSGroup>();

        private List<Ats.Model.YG.YgAtsgroupSymbolgroup> YgAtsgroupSymbolgroupList = new List<Ats.Model.YG.YgAtsgroupSymbolgroup>();

        private bool initFlag = false;
        private bool typeFlag = false;
        /// <summary>
        /// 1 makes InputUI_Load check Buy and any other value checks Sell; the same value is passed
        /// to InitControl each time the skin changes.
        /// </summary>
        public int side = 1;
        /// <summary>
        /// The four decimal counts below are set by getDPS for the current pair.
        /// </summary>
        private int SpotDps;
        private int FwdPointDps;
        private int FwdToAllinDps;
        private int PointToSpotDps;
        /// <summary>
        /// Set by getDPS from IYGPair.GetQuotation for the current pair.
        /// </summary>
        private int Quotation;
        /// <summary>
        /// Cleared at the start of each AccountType call and set to "N" for an "N" account or "U"
        /// for a "Client" account, so it stays empty when validation fails.
        /// </summary>
        private string accountType;
        /// <summary>
        /// These four strings are composite format patterns that getDPS builds from the decimal
        /// counts above.
        /// </summary>
        private string spotDps;
        private string fwdPointDps;
        private string fwdToAllinDps;
        private string pointToSpotDps;
        /// <summary>
        /// Starts true. AccountType resets it to true on each call and sets it to false when the
        /// account is empty, lacks rights or the lookup throws.
        /// </summary>
        private bool haveDealPower = true;
        private bool isFlag = false;
        public string DealCCY;
        private string fixTenor;
        private string fixDate;
        private string fixCCY;
        private string fixSource;
        private decimal? price = null, price1 = null;
        public string spotDate;
        /// <summary>
        /// Expected to be set by the caller before Load, because getDPS reads it inside load and
        /// InputUI_Load copies it into comboBoxPair.Text.
        /// </summary>
        public string pair { get; set; }
        /// <summary>
        /// When non-empty, an account change also runs getNearNewPoint.
        /// </summary>
        public string tenor;
        private string date;
        /// <summary>
        /// When non-empty, an account change also runs getFarNewPoint.
        /// </summary>
        private string tenor1;
        private string date1;
        public decimal amount1 = 0m;
        public decimal amount2 = 0m;
        public decimal amount1Far = 0m;
        public decimal amount2Far = 0m;
        /// <summary>
        /// Same text as the first deal-type item, which load selects with SelectedIndex 0.
        /// </summary>
        private string TypeText = "FXSPOT/FXFWD";
        private bool isPair = false;
        /// <summary>
        /// Stays true until the last step of InputUI_Load.
        /// </summary>
        private bool first = true;
        #region Spot & Swap
        private bool ispoint1Changed = false;
        private bool ispoint2Changed = false;
        private bool ispoint3Changed = false;
        private bool ispoint4Changed = false;
        private bool ispoint5Changed = false;
        private bool ispoint6Changed = false;
        private bool ispoint7Changed = false;
        private bool ispoint8Changed = false;
        private bool ispoint9Changed = false;
        private bool ispoint10Changed = false;
        private bool ispoint11Changed = false;
        private bool ispoint12Changed = false;
        private bool isPrice1Changed = false;
        private bool isPrice2Changed = false;
        private bool isPrice3Changed = false;
        private bool isPrice4Changed = false;
        private bool isMargin1Changed = false;
        private bool isMargin2Changed = false;
        #endregion
        decimal? BidSpot, AskSpot, BidPrice, AskPrice, BidForwardPoint, AskForwardPoint;
        decimal BidVolumeMargin = 0m, AskVolumeMargin = 0m, BidFwdSpread = 0m, AskFwdSpread = 0m;
        decimal? BidPrice2, AskPrice2, BidForwardPoint2, AskForwardPoint2;
        decimal BidFwdSpread2 = 0m, AskFwdSpread2 = 0m;
        bool isSwapAndSpotTenor = false;
        decimal? MKBidSpot, MKAskSpot, MKBidForwardPoint, MKAskForwardPoint, MKBidPrice, MKAskPrice;
        decimal MKBidVolumeMargin = 0m, MKAskVolumeMargin = 0m, MKBidFwdSpread = 0m, MKAskFwdSpread = 0m;
        decimal? MKBidForwardPoint2, MKAskForwardPoint2, MKBidPrice2, MKAskPrice2;
        decimal MKBidFwdSpread2 = 0m, MKAskFwdSpread2 = 0m;
        decimal? spotrate;
        decimal? fwdpoint;
        decimal? fwdpoint2;
        IList<Brivalin.DalreTor.Plugin.Trading.Order.Maker.SummaryRow> _dealSummary = null;
        bool isSwapFar = false;
        bool isLoad = false;
        #endregion


        /// <summary>
        /// Handlers are attached only after InitializeComponent, because the controls they
        /// subscribe to are created there.
        /// </summary>
        public InputUI()
        {

            InitializeComponent();
            this.LookAndFeel.StyleChanged += new EventHandler(LookAndFeel_StyleChanged);
            // Applies the current skin colors at once instead of waiting for the first style
            // change; field initializers have already run, so side is 1 here and InitControl
            // receives 1.
            LookAndFeel_StyleChanged(null, null);
            #region money
            // Each price, margin and point control reports its own change to a separate handler
            // named after it.
            priceControl1.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl1_PriceChanged);
            priceControl2.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl2_PriceChanged);
            priceControl3.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl3_PriceChanged);
            priceControl4.PriceChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1.PriceChangedDel(priceControl4_PriceChanged);
            marginControl1.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(marginControl1_ValueChanged);
            marginControl2.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl.ValueChangedDel(marginControl2_ValueChanged);
            pointControl1.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl1_ValueChanged);
            pointControl2.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl2_ValueChanged);
            pointControl3.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl3_ValueChanged);
            pointControl4.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl4_ValueChanged);
            pointControl5.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl5_ValueChanged);
            pointControl6.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl6_ValueChanged);
            pointControl7.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl7_ValueChanged);
            pointControl8.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl8_ValueChanged);
            pointControl9.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl9_ValueChanged);
            pointControl10.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl10_ValueChanged);
            pointControl11.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl11_ValueChanged);
            pointControl12.ValueChanged += new Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl.ValueChangedDel(pointControl12_ValueChanged);
            // Account setup and service lookup happen on Load, not during construction.
            this.Load += new EventHandler(InputUI_Load);
            #endregion
        }

        /// <summary>
        /// Recolors the summary grid column and the header labels whenever the skin changes: gray
        /// tones for a skin whose name ends in "Dark", otherwise blue text and green label
        /// backgrounds. It then re-runs InitControl and RadioColor so they are applied after the
        /// new colors.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            // Only the skin name's ending is checked, so any skin name ending in "Dark" takes this
            // branch.
            if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                gridColumn2.AppearanceCell.ForeColor = Color.FromArgb(227, 227, 227);
            }
            else
            {
                gridColumn2.AppearanceCell.ForeColor = Color.Blue;
            }

            if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                labelControl7.BackColor = Color.FromArgb(107, 107, 107);
                lbPairM.BackColor = Color.FromArgb(107, 107, 107);
                lbSpotDate.BackColor = Color.FromArgb(51, 51, 51);
                labelControl10.BackColor = Color.FromArgb(51, 51, 51);
                lbPairA.BackColor = Color.FromArgb(107, 107, 107);
                lbPairC.BackColor = Color.FromArgb(107, 107, 107);
                lbSettlType.BackColor = Color.FromArgb(51, 51, 51);
                lbValueDate.BackColor = Color.FromArgb(51, 51, 51);
                lbSettlTypeLast.BackColor = Color.FromArgb(51, 51, 51);
                lbValueDateLast.BackColor = Color.FromArgb(51, 51, 51);
            }
            else
            {
                labelControl7.BackColor = Color.FromArgb(69, 189, 108);
                lbPairM.BackColor = Color.FromArgb(69, 189, 108);
                lbSpotDate.BackColor = Color.FromArgb(69, 189, 108);
                labelControl10.BackColor = Color.FromArgb(69, 189, 108);
                lbPairA.BackColor = Color.FromArgb(69, 189, 108);
                lbPairC.BackColor = Color.FromArgb(69, 189, 108);
                lbSettlType.BackColor = Color.FromArgb(69, 189, 108);
                lbValueDate.BackColor = Color.FromArgb(69, 189, 108);
                lbSettlTypeLast.BackColor = Color.FromArgb(69, 189, 108);
                lbValueDateLast.BackColor = Color.FromArgb(69, 189, 108);
            }
            // Runs after the label colors are set and on every style change, including the call
            // made from the constructor.
            InitControl(side);
            RadioColor();
        }
        /// <summary>
        /// Sets up the form in a fixed order: account picker, services and lists, summary and data
        /// source, then the side radio, pair text and the first flag.
        /// </summary>
        private void InputUI_Load(object sender, EventArgs e)
        {
            //帐户
            accountUI = new Brivalin.YG.Common.ComControl.AccountSelect.AccountUI();
            // Subscribed before the picker is added to the layout, so any change it raises from
            // then on goes through accountUI_valueChanged.
            accountUI.valueChanged += accountUI_valueChanged;
            // Gives accountUI_valueChanged its handle for noCloseAndPrompt on this picker.
            im = accountUI;
            accountUI.Status = false;
            accountUI.Dock = DockStyle.Fill;
            accountUI.Margin = new System.Windows.Forms.Padding(0, 3, 0, 1);
            // Placed in column 1, row 0 of tableLayoutPanel3 and spread over three columns by the
            // next line.
            tableLayoutPanel3.Controls.Add(accountUI, 1, 0);
            tableLayoutPanel3.SetColumnSpan(accountUI, 3);

            // Runs before initSummary and refreshDataSource so that the services and lists are in
            // place; AccountType, for example, calls IFXCDealBLLService, which load resolves.
            load();
            initSummary();
            refreshDataSource();
            // side is read only now, so a value the caller set after construction still decides
            // the initial radio.
            if (side == 1)
                radioBuy.Checked = true;
            else
                radioSell.Checked = true;
            // Called again after the radio is checked.
            RadioColor();
            // Works only after load has filled the pair items and depends on pair being set by the
            // caller.
            comboBoxPair.Text = pair;
            // Cleared last, so first is true during every step of the initial load.
            first = false;
        }

        #region 监听区域
        /// <summary>
        /// Runs whenever the account picker's value changes. Failed validation stops the refresh
        /// only when im is set; with im null, the refresh below still runs.
        /// </summary>
        private void accountUI_valueChanged()
        {
            // AccountType also refills the pair list for a valid account, so later steps see the
            // new account's symbols.
            if (!AccountType())
            {
                if (im != null)
                {
                    // Passing true goes with a failed account check and false with a passing one;
                    // the return keeps prices from refreshing for a rejected account.
                    im.noCloseAndPrompt(true);
                    return;
                }
            }
            else
            {
                if (im != null)
                {
                    im.noCloseAndPrompt(false);
                }
            }
            // Spot is fetched first, then near and far points only for tenors that are set, and
            // then prices and the summary are rebuilt from those values.
            getNewSpot();
            if (!string.IsNullOrEmpty(tenor))
                getNearNewPoint();
            if (!string.IsNullOrEmpty(tenor1))
                getFarNewPoint();
            InitPrice();
            initSummary();
            refreshDataSource();
        }

        /// <summary>
        /// Resolves the selected account's tradable symbol groups and fills the pair list. Returns
        /// false when a chosen account has no symbol group or is neither "N" nor "Client"; an
        /// empty account number returns true but leaves haveDealPower false. Any exception is
        /// logged, clears haveDealPower and returns false.
        /// </summary>
        private bool AccountType()
        {
            try
            {
                // Reset on every call, so a rejected account does not keep the previous account's
                // type or rights.
                accountType = "";
                haveDealPower = true;
                // An empty account number skips every check, leaves haveDealPower false and still
                // returns true.
                if (!string.IsNullOrEmpty(accountUI.AccountNo))
                {
                    // "N" accounts take their symbol group from their YmClient record; "Client"
                    // accounts take it from the symbol-group mappings found by account.
                    if (accountUI.AccountType_Ori == "N")
                    {
                        // client is dereferenced without a null check, so a lookup that returns
                        // null ends in the catch block and the method returns false.
                        Ats.Model.DataManager.StaticData.YmClient client = this.IFXCDealBLLService.SelectYmClientByAccount(accountUI.AccountNo);
                        if (string.IsNullOrEmpty(client.SymbolGroupId))//如果交易员没有品种组那么不能操作
                        {
                            Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "该用户未设置交易品种权限，请重新选择");
                            haveDealPower = false;
                            return false;
                        }
                        else
                        {
                            setComboBoxPair(client.SymbolGroupId);
                        }
                        // Set only after the symbol-group check has passed.
                        accountType = "N";
                    }
                    else if (accountUI.AccountType_Ori == "Client")
                    {
                        // Never null in practice because InstitutionalClients returns an empty
                        // list when nothing is found; the null test is an extra guard.
                        List<string> clients = InstitutionalClients(accountUI.AccountNo);
                        if (clients == null || clients.Count == 0)
                        {
                            Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "该用户未设置交易品种权限，请重新选择");
                            haveDealPower = false;
                            return false;
                        }
                        // Only the first mapped symbol group feeds the pair list, even when the
                        // account has several.
                        setComboBoxPair(clients[0]);
                        accountType = "U";
                    }
                    else
                    {
                        Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox(this, "非客户类型,请重新选择");
                        haveDealPower = false;
                        return false;
                    }
                }
                else
                {
                    // Leaves accountType empty while the method still returns true.
                    haveDealPower = false;
                }
            }
            catch (Exception e)
            {
                LogHelper.Error(e);
                haveDealPower = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns each mapping's SymbolGroupId in the order the service returns them, duplicates
        /// included, and an empty list rather than null when the lookup yields null or no rows.
        /// </summary>
        private List<string> InstitutionalClients(string account)
        {
            List<string> list = new List<string>();
            List<Ats.Model.YG.YgAtsuserSymbolgroup> locs = this.IFXCDealBLLService.SelectYgAtsuserSymbolgroupByAccount(account);
            if (locs == null || locs.Count == 0)
            {
                return list;
            }
            else
            {
                foreach (Ats.Model.YG.YgAtsuserSymbolgroup yAS in locs)
                {
                    list.Add(yAS.SymbolGroupId);
                }
            }
            return list;
        }

        #endregion

        #region  业务

        /// <summary>
        /// Collects the symbol groups mapped to an ATS group at a location and, if there are none,
        /// walks up to the parent group. Example: group "B" has no mapping, and its ATSGroup row
        /// names parent "A", which maps to "SG1", so the result is ["SG1"].
        /// </summary>
        private List<string> symbolGroupID(string atsgroupshortname, string location)
        {
            List<string> list = new List<string>();
            foreach (Ats.Model.YG.YgAtsgroupSymbolgroup yAS in YgAtsgroupSymbolgroupList)
            {
                if (yAS.AtsgroupShortname == atsgroupshortname && yAS.Location == location)
                {
                    list.Add(yAS.SymbolGroupId);
                }
            }
            // The parent walk happens only when there are no direct mappings; direct mappings are
            // never merged with the parent's.
            if (list.Count == 0)
            {
                foreach (Ats.Model.ATSGroup ang in ATSGroupList)
                {
                    if (ang.Shortname == atsgroupshortname && ang.Location == location)
                    {
                        if (!string.IsNullOrEmpty(ang.Parentshortname))
                        {
                            // Only the first ATSGroup row that matches both the short name and the
                            // location is used, and its parent's result is returned as is.
                            return symbolGroupID(ang.Parentshortname, location);
                        }
                        else
                        {
                            return list;
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Fills comboBoxEdit2 with every account short name from IMakerBLLService.SelectAccount,
        /// in service order.
        /// </summary>
        private void bindAccount()
        {
            // Re-enters on the UI thread through Invoke when called from another thread, because
            // the combo box may only be touched there.
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple method = new Ats.Foundation.Utils.Simple(bindAccount);
                this.Invoke(method);
            }
            else
            {
                IList<Ats.Model.YG.YgAccount> accountlist = IMakerBLLService.SelectAccount();
                List<string> laccname = new List<string>();
                foreach (Ats.Model.YG.YgAccount a in accountlist)
                {
                    laccname.Add(a.Shortname);
                }
                comboBoxEdit2.Properties.Items.Clear();
                comboBoxEdit2.Properties.Items.AddRange(laccname);
                // Preselects the first account after the list is rebuilt.
                comboBoxEdit2.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Filled by load with the terms from IYGTerm.GetTerms.
        /// </summary>
        public List<Ats.Model.YG.YgTerm> yt = new List<Ats.Model.YG.YgTerm>();
        /// <summary>
        /// Runs on the UI thread (via Invoke when needed) and must run before anything that uses
        /// the services, since it is where they are resolved.
        /// </summary>
        private void load()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple method = new Ats.Foundation.Utils.Simple(load);
                this.Invoke(method);
            }
            else
            {
                // Each service is looked up by its registered object name; a wrong name here
                // changes which implementation the form uses.
                IExtPrice = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.Common.Price.ExtPrice.IExtPrice>("ExtPricingHandler");
                IYGPair = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.Common.YG.BaseData.IYGPair>("YGPairImpl");
                ICalender = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.Common.Calender.ICalender>("QuantLibCalendar");
                IYGTerm = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.Common.YG.BaseData.IYGTerm>("YGTermImpl");
                IYGSymbolRtCache = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.Common.YG.BaseData.IYGSymbolRtCache>("IYGSymbolRtCache");
                IMakerBLLService = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.DalreTor.Plugin.Trading.Order.Maker.IMakerBLLService>("MakerBLLService");
                IModifier = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.Common.Modifier.IModifier>("IModifier");
                IFXCDealBLLService = Brivalin.Common.Core.SpringHelper.GetObject<IFXCDealBLLService>("FXCDealBLLService");
                IYGSymbolGroup = Brivalin.Common.Core.SpringHelper.GetObject<Brivalin.Common.YG.BaseData.IYGSymbolGroup>("YGSymbolGroupImp");
                // Depends on IFXCDealBLLService, which is resolved just above.
                symbolGroupList = this.IFXCDealBLLService.getSymbolGroup();
                symbolListAll = IYGSymbolRtCache.selectAllSymbol();
                // Must follow selectAllSymbol, because it copies from symbolListAll into
                // symbolList.
                setsymbolList();
                //交易期限
                yt = IYGTerm.GetTerms();
                // Uses the pair field as it stands at load time, so the decimal counts follow the
                // pair the caller set before showing the form.
                getDPS();
                this.comboBoxPair.Properties.Items.Clear();
                DevExpress.XtraEditors.Controls.ComboBoxItemCollection items = this.comboBoxPair.Properties.Items;
                // Fills the pair list from the de-duplicated symbolList, one item per symbol.
                object[] coll = symbolList.Select(po => po.Symbol).ToArray();
                items.AddRange(coll);
                this.comboBoxType.Properties.Items.Clear();
                DevExpress.XtraEditors.Controls.ComboBoxItemCollection items2 = this.comboBoxType.Properties.Items;
                coll = new object[]
                {
                "FXSPOT/FXFWD","NDF","FXSWAP"
                };
                items2.AddRange(coll);
                // Selects "FXSPOT/FXFWD", the first of the three deal types.
                comboBoxType.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Returns true only when the current pair is one of the symbols in symbolList; a null pair
        /// returns false because Equals(null) is false.
        /// </summary>
        private bool isThisSymbolGroup()
        {
            foreach (Ats.Model.YG.YgSymbolRt ysr in symbolList)
            {
                // Equals on strings is case-sensitive and ordinal, so "eurusd" does not match
                // "EURUSD".
                if (ysr.Symbol.Equals(pair))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Rebuilds symbolList with the first row for each symbol, keeping the original order.
        /// Example: [EURUSD(a), USDJPY, EURUSD(b)] becomes [EURUSD(a), USDJPY].
        /// </summary>
        private void setsymbolList()
        {
            symbolList.Clear();
            List<string> symbols = new List<string>();
            foreach (Ats.Model.YG.YgSymbolRt ysr in symbolListAll)
            {
                // The symbols list tracks names already taken, so later rows for the same symbol
                // are skipped.
                if (!symbols.Contains(ysr.Symbol))
                {
                    symbols.Add(ysr.Symbol);
                    symbolList.Add(ysr);
                }
            }
        }

        /// <summary>
        /// Caches the current pair's decimal counts and quotation; the values go stale if pair
        /// changes and this is not called again.
        /// </summary>
        private void getDPS()
        {
            SpotDps = IYGPair.GetDps(pair);
            FwdPointDps = IYGPair.GetFwdDps(pair);
            FwdToAllinDps = IYGPair.GetFwdswaptospotadjPctg(pair);
            PointToSpotDps = IYGPair.GetpointTospotadjPctg(pair);
            // Builds a pattern such as "{0:N4}" from 4, so that string.Format(spotDps, 1.234567m)
            // gives "1.2346", with the culture's group separators.
            spotDps = "{0:N" + SpotDps.ToString() + "}";
            fwdPointDps = "{0:N" + FwdPointDps.ToString() + "}";
            fwdToAllinDps = "{0:N" + FwdToAllinDps.ToString() + "}";
            pointToSpotDps = "{0:N" + PointToSpotDps.ToString() + "}";
            // Set in the same call as the decimal counts, so all five values belong to the same
            // pair.
            Quotation = IYGPair.GetQuotation(pair);
        }




        #endregion

        /// <summary>
        /// Designer container for the form's components; the fields from here to the end are the
        /// form's controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxType;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.RadioButton radioBuy;
        private System.Windows.Forms.RadioButton radioSell;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxPair;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel24;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl lcMsg;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxGroup;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.BtSubmit btn2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Filled with account short names by bindAccount.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbLastest;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tblyMFwd;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel28;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel29;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lbPairA;
        private DevExpress.XtraEditors.LabelControl lbPairC;
        private DevExpress.XtraEditors.LabelControl lbPairM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel30;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel41;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel42;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel43;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl15;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl13;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel44;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl18;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl17;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl16;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel45;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel36;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel37;
        private DevExpress.XtraEditors.LabelControl lbSettlTypeLast;
        private DevExpress.XtraEditors.LabelControl lbValueDateLast;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel38;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl7;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl8;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel39;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl12;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl10;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel40;
        private DevExpress.XtraEditors.LabelControl lbBidAllInLast;
        private DevExpress.XtraEditors.LabelControl lbAskAllInLast;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel32;
        private DevExpress.XtraEditors.LabelControl lbValueDate;
        private DevExpress.XtraEditors.LabelControl lbSettlType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel33;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel34;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl4;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl6;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PointControl pointControl5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel35;
        private DevExpress.XtraEditors.LabelControl lbAskAllIn;
        private DevExpress.XtraEditors.LabelControl lbBidAllIn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lbSpotDate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel25;
        /// <summary>
        /// priceControl1 to priceControl4 and the two margin controls each get their own change
        /// handler in the constructor.
        /// </summary>
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl1;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel26;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl3;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.MarginControl marginControl2;
        private Brivalin.DalreTor.Plugin.Trading.FX.ComControl.PriceControl1 priceControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel27;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraGrid.GridControl gvDealSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// The cell text color of this column is set to blue or light gray by
        /// LookAndFeel_StyleChanged.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton tsbPrint;

    }
}
