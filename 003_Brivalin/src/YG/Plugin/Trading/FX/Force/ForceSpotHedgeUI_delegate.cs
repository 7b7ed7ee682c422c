/*
 * Delegate types that match the signatures of the panel's UI helpers, so each helper can pass
 * itself to Control.Invoke and run again on the UI thread when called from another thread.
 */
using System.Windows.Forms;

using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using Brivalin.DalreTor.Plugin.Trading.FX.ComControl;
using Brivalin.DalreTor.Plugin.Trading.Order.InquiryOrder;
using Brivalin.YG.Plugin.Trading.FX.Spot.Model;
using Brivalin.Common;
using Brivalin.Quariro.Utils.UI.UserControls;
using Brivalin.Common.Price.ExtPrice;
using Ats.Model.YG;
using Brivalin.Common.YG.BaseData;
using Brivalin.Common.Price;

namespace Brivalin.YG.Plugin.Trading.FX.Force
{
    public partial class ForceSpotHedgeUI
    {

        private delegate void AllInDel(string str);
        private delegate void PointDel(PointControl obj, string str);
        private delegate void SimpleBool(bool flag);
        private delegate void SimpleControl(int a);
        /// <summary>
        /// Matches RefreshPrice: control, price text and decimal places.
        /// </summary>
        private delegate void SimpleDps(PriceControl1 obj, string str1, int a);
        private delegate void SimpleLable(object obj);
        private delegate void SimplePrice(object obj);

    }
}
