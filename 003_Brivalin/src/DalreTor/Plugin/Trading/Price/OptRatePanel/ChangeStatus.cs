/*
 * Three-state change marker with explicit values 0 to 2; Equal is zero, so a default value means
 * no change.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using System.Security.Permissions;

namespace Brivalin.DalreTor.Plugin.Trading.Price.OptRatePanel
{
    public enum ChangeStatus
    {
        Equal = 0,
        Up = 1,
        Down = 2
    }
}
