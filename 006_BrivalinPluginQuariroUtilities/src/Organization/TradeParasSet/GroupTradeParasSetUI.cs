/*
 * Builds a tabbed editor for one group's trade parameters, with one tab each for symbol groups,
 * pickup filters, submit filters, price and rate modifiers and transaction limits, and two further
 * tabs that are only filled when the user holds the matching permission. The constructor creates
 * the tab pages, fetches each child editor from SpringHelper by name and places it on its page.
 * invokeSetMethod is the entry point per group: it sets which pages show for the group type,
 * pushes shortName, location and organization into each child editor, then rebuilds the
 * permission-gated pages. The init helpers and setters re-run themselves on the UI thread through
 * Invoke when called from another thread. Leaving a tab whose editor reports unsaved changes asks
 * the user to confirm, and then either keeps the page or resets that editor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.YG.Common.TradeParas.Modifiers;
using Brivalin.YG.Common.TradeParas.Modifiers.Model;
using Brivalin.YG.Common.TradeParas.PickupFilters;
using Brivalin.YG.Common.TradeParas.SubmitFilters;
using Brivalin.YG.Common.TradeParas.SymbolGroup;
using Brivalin.YG.Common.TradeParas.DealLimit;
using Ats.DAL.Interface;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Brivalin.YG.Common.TradeParas.HR_SymbolFilter;
using Brivalin.YG.Common.TradeParas.DealAmount;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Quariro.Utils;
using Brivalin.Quariro.Utils.Handlers;
using Brivalin.Quariro.Utils.Public.Objects;


namespace Brivalin.Plugin.Quariro.Utilities.Organization.TradeParasSet
{
    /// <summary>
    /// Its base class supplies the InvokeRequired, Invoke, Controls and Dispose members used
    /// throughout this class.
    /// </summary>
    public class GroupTradeParasSetUI : Imp.IPluginDevImpl
    {

        /// <summary>
        /// Child editors fetched from SpringHelper in InitUI; they stay null until then, so no
        /// setter may run before the constructor finishes.
        /// </summary>
        private SubmitFiltersSetUI submitFiltersSetUI1;
        private PickupFiltersSetUI pickupFiltersSetUI1;
        private ModifiersSetUI rateModifiersSetUI1;
        private ModifiersSetUI priceModifiersSetUI1;
        private SymbolGroupSetUI symbolGroupSetUI1;
        /// <summary>
        /// Recreated on every invokeSetMethod call, and only when the user holds the matching
        /// permission; otherwise it stays null or keeps the previous group's instance.
        /// </summary>
        private HRSymbolFilter HRSymbolFilterUI = null ;
        private MaxDealAmountUI MaxDealAmountUI = null;
        private TransactionLimitUI transactionLimitUI;

        /// <summary>
        /// Page fields are looked up by their Name in the tab-changing handler, so the names given
        /// in InitializeComponent must match those switch cases.
        /// </summary>
        private XtraTabControl xtbTabControl1;
        private XtraTabPage xtpInstrument;
        private XtraTabPage xtpPriceModifier;
        private XtraTabPage xtpSubmitFilters;
        private XtraTabPage xtpPickupFilters;
        private XtraTabPage xtpRateModifier;
        private XtraTabPage xtraLimit;
        private XtraTabPage HrSymbol;
        private XtraTabPage DealAmount;
        private IContainer components = null;


        public GroupTradeParasSetUI()
        {
            InitializeComponent();
            // The rate modifier page is removed from the tab control right after it is built.
            // InitUI still fills it and the setters still feed its editor, but the user has no tab
            // to reach it.
            xtbTabControl1.TabPages.Remove(xtpRateModifier);
            // Must follow InitializeComponent, because InitUI adds the child editors to pages that
            // only exist after it.
            InitUI();
        }


        /// <summary>
        /// 组初始化
        /// </summary>
        private void InitUI()
        {
            if (InvokeRequired)
            {
                // Re-enters this same method on the UI thread; Invoke waits until that call has
                // finished.
                Ats.Foundation.Utils.Simple de = InitUI;
                base.Invoke(de);
            }
            else
            {
                // Each editor is requested by name and cast with "as", so if the container hands
                // back a control of another type the field becomes null and the first use of it
                // throws.
                symbolGroupSetUI1 = (SpringHelper.GetObject<Control>("SymbolGroupSetUI")) as SymbolGroupSetUI;
                // Both modifier editors are requested under the same name and are told apart only
                // by the ModifierType set afterwards. Whether they are two separate objects
                // depends on how SpringHelper serves that name.
                rateModifiersSetUI1 = (SpringHelper.GetObject<Control>("ModifiersSetUI")) as ModifiersSetUI;
                rateModifiersSetUI1.ModifierType = ModifierTypeEnum.RATE;

                priceModifiersSetUI1 = (SpringHelper.GetObject<Control>("ModifiersSetUI")) as ModifiersSetUI;
                priceModifiersSetUI1.ModifierType = ModifierTypeEnum.PRICE;

                pickupFiltersSetUI1 = (SpringHelper.GetObject<Control>("PickupFiltersSetUI")) as PickupFiltersSetUI;
                submitFiltersSetUI1 = (SpringHelper.GetObject<Control>("SubmitFiltersSetUI")) as SubmitFiltersSetUI;
                transactionLimitUI = (SpringHelper.GetObject<Control>("TransactionLimitUI")) as TransactionLimitUI;

                xtpInstrument.Controls.Add(symbolGroupSetUI1);
                xtpPickupFilters.Controls.Add(pickupFiltersSetUI1);
                xtpSubmitFilters.Controls.Add(submitFiltersSetUI1);
                xtpPriceModifier.Controls.Add(priceModifiersSetUI1);
                xtpRateModifier.Controls.Add(rateModifiersSetUI1);
                xtraLimit.Controls.Add(transactionLimitUI);
                // Only the transaction limit editor is docked to fill its page; the others keep
                // the size and docking they were created with.
                transactionLimitUI.Dock = DockStyle.Fill;
            }
        }
        /// <summary>
        /// 根据类型初始化TAG显示
        /// </summary>
        /// <param name="groupType"></param>
        private void initTag(string groupType)
        {
            // Called first by invokeSetMethod, so visibility is settled before values reach the
            // editors.
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.SimpleStr de = initTag;
                base.Invoke(de, groupType);
            }
            else
            {
                // Re-enables the five pages that setTagDisable turned off. xtraLimit's enabled
                // state is not changed here.
                xtpInstrument.PageEnabled = true;
                xtpPickupFilters.PageEnabled = true;
                xtpSubmitFilters.PageEnabled = true;
                xtpPriceModifier.PageEnabled = true;
                xtpRateModifier.PageEnabled = true;

                // Pickup filters show only for type B or L groups, and the limit page only for
                // type P. For example, "P" hides pickup and shows the limit page, while "B" shows
                // pickup and hides the limit page.
                if (ATSGroup.GROUPTYPE_B == groupType || ATSGroup.GROUPTYPE_L == groupType)
                {
                    xtpPickupFilters.PageVisible = true;
                }
                else
                {
                    xtpPickupFilters.PageVisible = false;
                }

                if (ATSGroup.GROUPTYPE_P == groupType)
                    xtraLimit.PageVisible = true;
                else
                    xtraLimit.PageVisible = false;
            }
        }
        /// <summary>
        /// 将界面设置为不可操作
        /// </summary>
        private void setTagDisable()
        {
            // Run from the catch in invokeSetMethod to lock the editing pages after a failed load.
            // HrSymbol and DealAmount are not touched.
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple de = setTagDisable;
                base.Invoke(de);
            }
            else
            {
                xtpInstrument.PageEnabled = false;
                xtpPriceModifier.PageEnabled = false;
                xtpRateModifier.PageEnabled = false;
                xtpPickupFilters.PageEnabled = false;
                xtpSubmitFilters.PageEnabled = false;
                xtraLimit.PageEnabled = false;
            }
        }

        /// <summary>
        /// Delegate whose signature matches invokeSetMethod, so the call can be passed to Invoke
        /// with all five arguments.
        /// </summary>
        delegate void de1(string shortName, string location, OrganizationEnum organization, Hashtable nodeName, string groupType);
        /// <summary>
        /// 将值赋数给对应的子页面
        /// </summary>
        /// <param name="shortName"></param>
        /// <param name="location"></param>
        /// <param name="organization"></param>
        /// <param name="nodeName"></param>
        /// <param name="groupType"></param>
        public void invokeSetMethod(string shortName, string location, OrganizationEnum organization, Hashtable nodeName,
            string groupType)
        {
            if (this.InvokeRequired)
            {
                base.Invoke(new de1
                (invokeSetMethod), shortName, location, organization, nodeName, groupType);
            }
            else
            {
                // Steps run in order, and any exception stops the rest. Pages filled before the
                // failure keep their new values, but every editing page is then disabled.
                try
                {
                    initTag(groupType);
                    setInstrumentSetUI(groupType, shortName, location, organization);
                    setPriceModifiersSetUI(groupType, shortName, location, organization);
                    setRateModifiersSetUI(groupType, shortName, location, organization);
                    setSubmitFiltersSetUI(groupType, shortName, location, organization);
                    setPickupFiltersSetUI(groupType, shortName, location, organization);
                    // The transaction limit editor receives only the short name.
                    setTransactionLimitUI(shortName);
                    AuthorisedConstants authorisedConstants = AuthorisedConstants.Instance();
                    // The HR symbol page is rebuilt on each call. Its old content is cleared and a
                    // new filter bound to the current shortName is added, with a caption localized
                    // through LanguageObject.
                    if (authorisedConstants.IsActionAuthorised("OrganizationUI", "IsEnableGroupSymbol"))
                    {
                        HrSymbol.Controls.Clear();
                        HRSymbolFilterUI = new HRSymbolFilter(shortName, HRSymbolFilter.Types.ORGANIZE);
                        var lanText4 = new LanguageObject("HrGroupSymbol Filter", "机构货币设置");
                        HrSymbol.Text = lanText4.DisplayCaption;
                        HrSymbol.Controls.Add(HRSymbolFilterUI);
                    }
                    else
                    {
                        // Without permission the page is hidden instead of being left empty.
                        HrSymbol.PageVisible = false;
                    }
                    // Same pattern as the HR symbol page: clear, create for this shortName,
                    // caption, add. Otherwise the page is hidden.
                    if (authorisedConstants.IsActionAuthorised("OrganizationUI", "IsEnableGroupAmount"))
                    {
                        DealAmount.Controls.Clear();
                        MaxDealAmountUI = new MaxDealAmountUI(shortName, MaxDealAmountUI.Types.ORGANIZE);
                        var lanText5 = new LanguageObject("MaxDealAmountSet", "最大交易量设置");
                        DealAmount.Text = lanText5.DisplayCaption;
                        DealAmount.Controls.Add(MaxDealAmountUI);
                    }
                    else
                    {
                        DealAmount.PageVisible = false;
                    }
                }
                catch (Exception e)
                {
                    // Only the exception message is logged, not its stack trace.
                    LogHelper.Error("InvokeSetMethod Error:" + e.Message);
                    setTagDisable();
                }
            }
        }

        /// <summary>
        /// Delegate matching the four-argument setters below so each can re-invoke itself on the UI
        /// thread.
        /// </summary>
        delegate void de2(string groupType, string shortName, string location, OrganizationEnum organization);
        /// <summary>
        /// 将对应的参数设置到下层UC的成员中，用于展示到UI界面
        /// </summary>
        /// <param name="groupType"></param>
        /// <param name="shortName"></param>
        /// <param name="location"></param>
        /// <param name="organization"></param>
        public void setInstrumentSetUI(string groupType, string shortName, string location, OrganizationEnum organization)
        {
            if (this.InvokeRequired)
            {
                base.Invoke(new de2
                (setInstrumentSetUI), groupType, shortName, location, organization);
            }
            else
            {
                // The symbol group editor is the only one that receives groupType. It does not
                // receive the organization.
                symbolGroupSetUI1.GroupType = groupType;
                symbolGroupSetUI1.LocationStr = location;
                symbolGroupSetUI1.ShortName = shortName;
            }
        }
        /// <summary>
        /// 将对应的参数设置到下层UC的成员中，用于展示到UI界面
        /// </summary>
        /// <param name="groupType"></param>
        /// <param name="shortName"></param>
        /// <param name="location"></param>
        /// <param name="organization"></param>
        public void setPriceModifiersSetUI(string groupType, string shortName, string location, OrganizationEnum organization)
        {
            if (this.InvokeRequired)
            {
                base.Invoke(new de2
                (setPriceModifiersSetUI), groupType, shortName, location, organization);
            }
            else
            {
                // The modifier and filter editors receive location, short name and organization.
                // The groupType argument is not used by these setters.
                priceModifiersSetUI1.m_Location = location;
                priceModifiersSetUI1.ShortName = shortName;
                priceModifiersSetUI1.OrganizationEnum = organization;
            }
        }
        /// <summary>
        /// 将对应的参数设置到下层UC的成员中，用于展示到UI界面
        /// </summary>
        /// <param name="groupType"></param>
        /// <param name="shortName"></param>
        /// <param name="location"></param>
        /// <param name="organization"></param>
        public void setRateModifiersSetUI(string groupType, string shortName, string location, OrganizationEnum organization)
        {
            if (this.InvokeRequired)
            {
                base.Invoke(new de2
                (setRateModifiersSetUI), groupType, shortName, location, organization);
            }
            else
            {
                rateModifiersSetUI1.m_Location = location;
                rateModifiersSetUI1.ShortName = shortName;
                rateModifiersSetUI1.OrganizationEnum = organization;

            }
        }
        /// <summary>
        /// 将对应的参数设置到下层UC的成员中，用于展示到UI界面
        /// </summary>
        /// <param name="groupType"></param>
        /// <param name="shortName"></param>
        /// <param name="location"></param>
        /// <param name="organization"></param>
        public void setPickupFiltersSetUI(string groupType, string shortName, string location, OrganizationEnum organization)
        {
            if (this.InvokeRequired)
            {
                base.Invoke((new de2
                (setPickupFiltersSetUI)), groupType, shortName, location, organization);
            }
            else
            {
                // Same B/L rule as initTag. For other group types the pickup editor keeps its
                // earlier values, and its page is disabled as well as hidden.
                if (ATSGroup.GROUPTYPE_B == groupType || ATSGroup.GROUPTYPE_L == groupType)
                {
                    pickupFiltersSetUI1.p_Location = location;
                    pickupFiltersSetUI1.ShortName = shortName;
                    pickupFiltersSetUI1.OrganizationEnum = organization;

                }
                else
                {
                    xtpPickupFilters.PageEnabled = false;
                }

            }
        }
        /// <summary>
        /// 将对应的参数设置到下层UC的成员中，用于展示到UI界面
        /// </summary>
        /// <param name="groupType"></param>
        /// <param name="shortName"></param>
        /// <param name="location"></param>
        /// <param name="organization"></param>
        public void setSubmitFiltersSetUI(string groupType, string shortName, string location, OrganizationEnum organization)
        {
            if (this.InvokeRequired)
            {

                base.Invoke((new de2
                (setSubmitFiltersSetUI)), groupType, shortName, location, organization);
            }
            else
            {
                submitFiltersSetUI1.s_Location = location;
                submitFiltersSetUI1.ShortName = shortName;
                submitFiltersSetUI1.OrganizationEnum = organization;
            }

        }
        /// <summary>
        ///  将对应的参数设置到下层UC的成员中，用于展示到UI界面
        /// </summary>
        /// <param name="shortName"></param>
        public void setTransactionLimitUI(string shortName)
        {
            if (this.InvokeRequired)
            {
                // Uses the shared single-string delegate, since this setter takes only shortName.
                base.Invoke(new Ats.Foundation.Utils.SimpleStr(setTransactionLimitUI), shortName);
            }
            else
            {
                transactionLimitUI.ShortName = shortName;

            }
        }

        /// <summary>
        /// 切换TAG的时候，判断当前要切换的标签页有没有本地存储的数据
        /// </summary>
        private void xtraTabControl2_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // While the Changing event runs, the selected index still points at the page being
            // left, so the unsaved check concerns the editor on that page.
            int SelectedTabPageIndex = xtbTabControl1.SelectedTabPageIndex;
            string pageName = xtbTabControl1.TabPages[SelectedTabPageIndex].Name;
            // Matches on the page Name set in InitializeComponent. The HrSymbol and DealAmount
            // pages fall to default and are never checked.
            switch (pageName)
            {
                case "xtpInstrument"://产品的保存

                    // getFlagSave returning false means the editor holds unsaved edits. OK
                    // discards them through reset and lets the switch go ahead, while Cancel keeps
                    // the user on this page with the edits intact.
                    if (!symbolGroupSetUI1.getFlagSave())
                    {
                        bool isOk = true;
                        DialogResult r =
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Warning"
                                   , new string[] { "Unsaved configuration, sure to leave the page?"
                                   , "没有保存确定要离开吗?" }
                                   , MessageBoxButtons.OKCancel);
                        if (r == DialogResult.Cancel)
                        {
                            // Cancelling the event stops the tab control from switching pages.
                            e.Cancel = true;
                            isOk = false;
                        }

                        // Reset runs only when the user agreed to leave, so confirmed edits are
                        // dropped rather than carried to the next visit.
                        if (isOk)
                            symbolGroupSetUI1.reset();
                    }
                    break;
                case "xtpPriceModifier":
                    // Same confirm-or-stay logic for the price modifier editor.
                    if (!priceModifiersSetUI1.getFlagSave())
                    {
                        bool isOk = true;
                        DialogResult r =
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Warning"
                                   , new string[] { "Unsaved configuration, sure to leave the page?"
                                   , "没有保存确定要离开吗?" }
                                   , MessageBoxButtons.OKCancel);
                        if (r == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            isOk = false;
                        }

                        if (isOk)
                            priceModifiersSetUI1.reset();
                    }
                    break;
                case "xtpRateModifier":
                    // Same logic for the rate modifier editor, which only applies while its page
                    // is part of the tab control.
                    if (!rateModifiersSetUI1.getFlagSave())
                    {
                        bool isOk = true;
                        DialogResult r =
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Warning"
                                   , new string[] { "Unsaved configuration, sure to leave the page?"
                                   , "没有保存确定要离开吗?" }
                                   , MessageBoxButtons.OKCancel);
                        if (r == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            isOk = false;
                        }
                        if (isOk)
                            rateModifiersSetUI1.reset();

                    }
                    break;
                case "xtpSubmitFilters":
                    // Same logic for the submit filters editor.
                    if (!submitFiltersSetUI1.getFlagSave())
                    {
                        bool isOk = true;
                        DialogResult r =
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Warning"
                                   , new string[] { "Unsaved configuration, sure to leave the page?"
                                   , "没有保存确定要离开吗?" }
                                   , MessageBoxButtons.OKCancel);
                        if (r == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            isOk = false;
                        }

                        if (isOk)
                            submitFiltersSetUI1.reset();
                    }
                    break;
                case "xtpPickupFilters":
                    // Same logic for the pickup filters editor.
                    if (!pickupFiltersSetUI1.getFlagSave())
                    {
                        bool isOk = true;
                        DialogResult r =
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Warning"
                                   , new string[] { "Unsaved configuration, sure to leave the page?"
                                   , "没有保存确定要离开吗?" }
                                   , MessageBoxButtons.OKCancel);
                        if (r == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            isOk = false;
                        }

                        if (isOk)
                            pickupFiltersSetUI1.reset();
                    }
                    break;
                case "xtraLimit":
                    // Same logic for the transaction limit editor.
                    if (!transactionLimitUI.getFlagSave())
                    {
                        bool isOk = true;
                        DialogResult r =
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Warning"
                                   , new string[] { "Unsaved configuration, sure to leave the page?"
                                   , "没有保存确定要离开吗?" }
                                   , MessageBoxButtons.OKCancel);
                        if (r == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                            isOk = false;
                        }

                        if (isOk)
                            transactionLimitUI.reset();
                    }
                    break;

                default:
                    break;
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Only disposes the components container when the object is being disposed explicitly,
            // not when it is reached from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the eight pages and adds them in the order instrument, pickup, submit, price,
        /// rate, limit, HR symbol, deal amount, with instrument selected. After the constructor
        /// removes the rate page, every page after price moves down one index. Captions and
        /// appearance come from resources keyed by each page name, and the tab-changing handler is
        /// attached here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GroupTradeParasSetUI));
            xtbTabControl1 = new XtraTabControl();
            xtpInstrument = new XtraTabPage();
            xtpPickupFilters = new XtraTabPage();
            xtpSubmitFilters = new XtraTabPage();
            xtpPriceModifier = new XtraTabPage();
            xtpRateModifier = new XtraTabPage();
            xtraLimit = new XtraTabPage();
            HrSymbol = new XtraTabPage();
            DealAmount = new XtraTabPage();
            ((ISupportInitialize)xtbTabControl1).BeginInit();
            xtbTabControl1.SuspendLayout();
            SuspendLayout();
            // 
            // xtbTabControl1
            // 
            resources.ApplyResources(xtbTabControl1, "xtbTabControl1");
            xtbTabControl1.Name = "xtbTabControl1";
            xtbTabControl1.SelectedTabPage = xtpInstrument;
            xtbTabControl1.TabPages.AddRange(new XtraTabPage[] {
                xtpInstrument,
                xtpPickupFilters,
                xtpSubmitFilters,
                xtpPriceModifier,
                xtpRateModifier,
                xtraLimit,
                HrSymbol,
                DealAmount});
            xtbTabControl1.SelectedPageChanging += new TabPageChangingEventHandler(xtraTabControl2_SelectedPageChanging);
            // 
            // xtpInstrument
            // 
            xtpInstrument.Appearance.PageClient.BackColor = (Color)resources.GetObject("xtpInstrument.Appearance.PageClient.BackColor");
            xtpInstrument.Appearance.PageClient.Options.UseBackColor = true;
            xtpInstrument.Name = "xtpInstrument";
            resources.ApplyResources(xtpInstrument, "xtpInstrument");
            // 
            // xtpPickupFilters
            // 
            xtpPickupFilters.Name = "xtpPickupFilters";
            resources.ApplyResources(xtpPickupFilters, "xtpPickupFilters");
            // 
            // xtpSubmitFilters
            // 
            xtpSubmitFilters.Name = "xtpSubmitFilters";
            resources.ApplyResources(xtpSubmitFilters, "xtpSubmitFilters");
            // 
            // xtpPriceModifier
            // 
            xtpPriceModifier.Name = "xtpPriceModifier";
            resources.ApplyResources(xtpPriceModifier, "xtpPriceModifier");
            // 
            // xtpRateModifier
            // 
            xtpRateModifier.Name = "xtpRateModifier";
            resources.ApplyResources(xtpRateModifier, "xtpRateModifier");
            // 
            // xtraLimit
            // 
            xtraLimit.Name = "xtraLimit";
            resources.ApplyResources(xtraLimit, "xtraLimit");
            // 
            // HrSymbol
            // 
            HrSymbol.Name = "HrSymbol";
            resources.ApplyResources(HrSymbol, "HrSymbol");
            // 
            // DealAmount
            // 
            DealAmount.Name = "DealAmount";
            resources.ApplyResources(DealAmount, "DealAmount");
            // 
            // GroupTradeParasSetUI
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(xtbTabControl1);
            Name = "GroupTradeParasSetUI";
            Controls.SetChildIndex(xtbTabControl1, 0);
            ((ISupportInitialize)xtbTabControl1).EndInit();
            xtbTabControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
