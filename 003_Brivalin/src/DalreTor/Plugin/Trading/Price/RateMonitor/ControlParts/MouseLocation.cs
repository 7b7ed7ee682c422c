/*
 * Internal enum of mouse hit locations, visible only inside this assembly; None is zero, so a
 * default value means no location is set.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using System.Security.Permissions;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models;


namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    internal enum MouseLocation
    {
        None = 0,
        MinOrMax,
        ASK,
        BID,
        CaptureAmount,
        CaptureCcy,
        CaptureVolume
    }
}
