/*
 * Defines a view-model row that extends the position-detail view model with four extra string
 * columns.
 */
using Ats.DAL.Interface.YG;
using Ats.Foundation.Condition;
using Ats.Foundation.Message;
using Ats.Foundation.Utils;
using Ats.Model.YG;
using Brivalin.Common;
using Brivalin.YG.Plugin.Trading.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Trading.Crossing.ClientPositonLog
{
    /// <summary>
    /// Inherits every column of the base view and adds display fields of its own.
    /// </summary>
    class YgPositiondetailViewpo : Ats.Model.YG.YgPositiondetailView
    {
        public string TakerName { get; set; }
    public string symbolName { get; set; }

        /// <summary>
        /// Held as a string, not a number, so any formatting must be done before the value is
        /// assigned.
        /// </summary>
        public string UsedMargin { get; set; }

        public string LastforwardpointNew { get; set; }

        public string FarlastforwardpointNew { get; set; }

        public string LastqtyNew { get; set; }


    }

}
