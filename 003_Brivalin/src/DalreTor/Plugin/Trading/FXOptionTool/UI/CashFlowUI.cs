using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.FX.IrsCrs.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Brivalin.DX.Common.IrOption;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// 现金流: the cash-flow view beside a swaption, cap/floor or IRS/CRS sheet. When it is given the sheet (baseSwapUI) and
    /// each time the sheet reports a change (UIChangeEvent), the deal is priced and its cash flows shown.
    /// </summary>
    public class CashFlowUI : FX.IrsCrs.UI.CashFlowUI
    {
        private IIrOptionPricing iIrOptionPricing = SpringHelper.GetObject<IIrOptionPricing>("IrOptionPricing");
        private BaseSwaptionUI swapUI;

        public BaseSwaptionUI baseSwapUI
        {
            get { return swapUI; }
            set
            {
                if (swapUI != null) swapUI.UIChangeEvent -= swapUI_UIChangeEvent;
                swapUI = value;
                if (swapUI != null) swapUI.UIChangeEvent += swapUI_UIChangeEvent;
                // a sheet already filled shows its cash flows at once
                if (swapUI != null && swapUI.dt != null && swapUI.dt.Rows.Count > 0) swapUI_UIChangeEvent(swapUI.getCashFlowPo());
            }
        }

        void swapUI_UIChangeEvent(CashFlowPo cashFlow)
        {
            if (cashFlow == null) return;
            IrArgument argument = swapUI.Po2IrArgument(cashFlow);
            CashFlowUIPo po = new CashFlowUIPo();
            po.Type = cashFlow.type;
            po.PricingDate = cashFlow.pricingDate;
            po.Ccy1 = argument.Leg1Ccy;
            po.Ccy2 = argument.Leg2Ccy;
            po.Result = iIrOptionPricing.Cal(argument);
            setUIData(po);
        }
    }
}
