/*
 * Builds a pricing screen inside a split container when the control loads, choosing the left-hand
 * editor from the asset group short name and the option type. Interest rate products get a
 * BaseSwaptionUI-derived editor with a CashFlowUI beside it. Every other group gets a
 * BasePricingUI-derived editor with a PayOffUI that shares the same editor instance. The chosen
 * editor receives the customer type, option type, service and asset type, and its ModuleKey and
 * ToCombinedValue events are relayed outward through this control's own events. Because the work
 * happens in Load, the public fields must be assigned before the control is shown.
 */
using System;

using System.Data;
using System.Windows.Forms;
using Brivalin.DX.Common.Option;
using Ats.Foundation.Utils;
using Brivalin.Common.Core;
using Ats.DAL.Interface;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// 定价工具界面
    /// </summary>
    public partial class DealUI : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Passed on to whichever editor is built at load, so assigning it afterwards does not
        /// reach an editor that already exists.
        /// </summary>
        public IFxoPricingToolBLLService iFxoPricingToolBLLService;
        public event Simple ModuleKey;
        public event SimpleObj ToCombinedValue;
        /// <summary>
        /// Resolved from SpringHelper under the key "FxOptionPricing" when each DealUI is
        /// constructed, and later handed only to the PayOffUI.
        /// </summary>
        private IFxOptionPricing iFxOptionPricing = SpringHelper.GetObject<IFxOptionPricing>("FxOptionPricing");
        private string customerType;
        
        public AssetType AssetType;
        public string OptionType;
        public CombinedPo CombinedPo;
        /// <summary>
        /// Stays null until load and on the interest rate path, which is why getDataTable and the
        /// CustomerType setter test it before use.
        /// </summary>
        public BasePricingUI basePriceUI = null;
        public BaseSwaptionUI swaptionUI = null;
        public DealUI()
        {
            InitializeComponent();
            this.Load += DealUI_Load;
        }
        public string CustomerType
        {
            get { return customerType; }
            // Forwards the new value only to basePriceUI, so a swaption editor keeps the value it
            // was given at load.
            set
            {
                customerType = value;
                if (basePriceUI != null)
                    basePriceUI.CustomerType = customerType;
            }
        }

        /// <summary>
        /// Returns null before load and on the interest rate path, where no BasePricingUI is
        /// created.
        /// </summary>
        public DataTable getDataTable
        {
            get
            {
                if (basePriceUI != null)
                    return basePriceUI.getDataTable();
                return null;
            }
        }

        /// <summary>
        /// Handles Load, so the editor is chosen with whatever AssetType, OptionType, CombinedPo,
        /// customer type and service hold at that moment.
        /// </summary>
        private void DealUI_Load(object sender, EventArgs e)
        {
            // Set only in the interest rate branch, and it selects which editor and companion
            // panel are wired up below.
            bool isSwaption = false;
            if (AssetType.FxoGroupShortname == "FxOption")
            {
                switch (OptionType)
                {
                    case "Plain Vanilla":
                        basePriceUI = new VanillaUI();
                        break;
                    // Both butterfly variants share ButterflyUI, and OptionType is still copied to
                    // it below.
                    case "Butterfly":
                    case "Vega Neutral Butterfly":
                        basePriceUI = new ButterflyUI();
                        break;
                    case "Combined":
                        basePriceUI = new CombinedUI();
                        break;
                    // Any other FxOption type falls back to the generic PricingUI.
                    default:
                        basePriceUI = new PricingUI();
                        break;
                }
            }
            else if (AssetType.FxoGroupShortname == "OtcOption")
            {
                switch (OptionType)
                {
                    case "Plain Vanilla(Otc)":
                        basePriceUI = new CommodityOptionUI();
                        break;
                    case "Bull Spread(Otc)":
                        basePriceUI = new CommodityPricingUI();
                        break;
                    case "Box Spread(Otc)":
                        basePriceUI = new CommodityButterflyUI();
                        break;
                }
            }
            else if (AssetType.FxoGroupShortname == "OtcExotic") {
                switch (OptionType)
                {
                    case "Standard Barrier(Otc)":
                        basePriceUI = new CommodityStandardBarrier();
                        break;
                    case "Digital(Otc)":
                        basePriceUI = new CommodityDigitalUI();
                        break;
                    case "Double No Touch(Otc)":
                        basePriceUI = new CommodityDoubleTouchUI();
                        break;
                }
            }
            else if (AssetType.FxoGroupShortname == "Exotic")
            {
                switch (OptionType)
                {
                    case "Standard Barrier":
                        basePriceUI = new StandardBarrier();
                        break;
                    case "Double Barrier":
                        basePriceUI = new DoubleBarrier();
                        break;
                    // KIKO uses the same DoubleBarrier editor as "Double Barrier".
                    case "KIKO Barrier":
                        basePriceUI = new DoubleBarrier();
                        break;
                    case "Digital":
                        basePriceUI = new DigitalUI();
                        break;
                    // The three touch variants share OneTouchUI and differ only by the constructor
                    // argument 1, 2 or 3.
                    case "One Touch":
                        basePriceUI = new OneTouchUI(1);
                        break;
                    case "No Touch":
                        basePriceUI = new OneTouchUI(2);
                        break;
                    case "Double No Touch":
                        basePriceUI = new OneTouchUI(3);
                        break;
                    default:
                        // AssetType is set here and again in the common wiring below.
                        basePriceUI = new CombinedUI();
                        basePriceUI.AssetType = AssetType;
                        break;
                }
            }
            else if (AssetType.FxoGroupShortname == "Interest Rate Option")
            {
                isSwaption = true;
                switch (OptionType)
                {
                    case "Swaption":
                        swaptionUI = new IrsSwaptionUI();
                        break;
                    case "Floor":
                    case "Cap":
                        swaptionUI = new CapFloorUI();
                        break;
                    case "IRS":
                        swaptionUI = new IRSUI(1);
                        break;
                    case "CRS":
                        swaptionUI = new IRSUI(2);
                        break;
                }
            }
            else {
                // An unknown group gets a CombinedUI; a BaseSwaptionUI is also created, but with
                // isSwaption false it is never added to the panels.
                basePriceUI = new CombinedUI();
                basePriceUI.AssetType = AssetType;
                swaptionUI = new BaseSwaptionUI();
            }
            if (isSwaption)
            {
                // The editor fills Panel1, and a CashFlowUI, initialised after its OptionType is
                // set, fills Panel2 and holds a reference back to the editor.
                swaptionUI.Dock = DockStyle.Fill;
                swaptionUI.CustomerType = CustomerType;
                swaptionUI.OptionType = OptionType;
                swaptionUI.IFxoPricingToolBLLService = iFxoPricingToolBLLService;
                swaptionUI.AssetType = AssetType;
                this.splitContainerControl1.Panel1.Controls.Add(swaptionUI);
                CashFlowUI cashFlowUI = new CashFlowUI();
                cashFlowUI.OptionType = OptionType;
                cashFlowUI.InitInterface();
                cashFlowUI.Dock = DockStyle.Fill;
                cashFlowUI.baseSwapUI = swaptionUI;
                this.splitContainerControl1.Panel2.Controls.Add(cashFlowUI);
            }
            else {
                // These values are copied once at load, so later changes to the public fields do
                // not reach this editor, except CustomerType through its setter.
                basePriceUI.Dock = DockStyle.Fill;
                basePriceUI.CustomerType = CustomerType;
                basePriceUI.OptionType = OptionType;
                basePriceUI.IFxoPricingToolBLLService = iFxoPricingToolBLLService;
                basePriceUI.AssetType = AssetType;

                // When an existing CombinedPo is supplied, only ModuleKey is relayed; otherwise
                // ToCombinedValue is relayed as well.
                if (CombinedPo != null)
                {
                    basePriceUI.CombinedPo = CombinedPo;
                    basePriceUI.ModuleKey += basePriceUI_ModuleKey;
                }
                else
                {
                    basePriceUI.ToCombinedValue += basePriceUI_ToCombinedValue;
                    basePriceUI.ModuleKey += basePriceUI_ModuleKey;
                }
                // Clearing first leaves each panel holding only the controls added here.
                this.splitContainerControl1.Panel1.Controls.Clear();
                this.splitContainerControl1.Panel1.Controls.Add(basePriceUI);
                // PayOffUI gets the pricing service resolved at construction and the same editor
                // instance that fills Panel1.
                PayOffUI payOffUI = new PayOffUI();
                payOffUI.Dock = DockStyle.Fill;
                payOffUI.iFxOptionPricing = this.iFxOptionPricing;
                payOffUI.BasePricingUI = basePriceUI;
                this.splitContainerControl1.Panel2.Controls.Clear();
                this.splitContainerControl1.Panel2.Controls.Add(payOffUI);
            }
        }

        /// <summary>
        /// Relays the editor's ModuleKey to this control's subscribers, and does nothing when none
        /// are attached.
        /// </summary>
        void basePriceUI_ModuleKey()
        {
            if (ModuleKey != null)
            {
                ModuleKey();
            }
        }

        /// <summary>
        /// 构建组合模块 数据
        /// </summary>
        /// <param name="o"></param>
        void basePriceUI_ToCombinedValue(object o)
        {
            // The as cast yields null for any argument that is not a CombinedPo, and that null is
            // still passed to subscribers.
            CombinedPo combinedPo = o as CombinedPo;
            if (ToCombinedValue != null)
            {
                this.ToCombinedValue(combinedPo);
            }
        }
    }
}
