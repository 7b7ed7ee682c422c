/*
 * Static header and field-name lists for cash-flow grids. Each Columns list holds display headers,
 * and its Fields partner holds property names at the same positions. For example, index 1 of
 * swapColumns, "Payments(Receive)", lines up with "PaymentsReceive" at index 1 of swapFields.
 */
using System.Collections.Generic;


namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
    public class CashFlowColumns
    {
        public CashFlowColumns()
        { }
        /// <summary>
        /// The lists are public, static and mutable, so a change made through one caller is seen by
        /// every other caller.
        /// </summary>
        public static List<string> swapColumns = new List<string>()
            { "Pay Date", "Payments(Receive)", "Payments(Pay)", "Net Payments", "Discount", "PV" };

        public static List<string> swapFields = new List<string>()
            { "PayDate", "PaymentsReceive", "PaymentsPay", "NetPayments", "Discount", "PV" };

        public static List<string> capColumns = new List<string>()
            { "Expiry", "Pay Date", "Days", "Notional", "Cap Strike", "Cap Vols", "Reset Rate", "Hedge", "Ratio", "Payments", "Discount","Intrinsic PV","Time PV", "PV" };

        /// <summary>
        /// capColumns and FloorColumns both pair with this list. They differ only at indices 4 and
        /// 5, Cap or Floor Strike and Vols, which both map to Strike and Vols here.
        /// </summary>
        public static List<string> capFloorFields = new List<string>()
            { "Expiry", "PayDate", "Days", "Notional", "Strike", "Vols", "ResetRate", "Hedge", "Ratio", "Payments", "Discount", "IntrinsicPV", "TimePV", "PV" };

        public static List<string> FloorColumns = new List<string>()
            { "Expiry", "Pay Date", "Days", "Notional", "Floor Strike", "Floor Vols", "Reset Rate", "Hedge", "Ratio", "Payments", "Discount", "Intrinsic PV", "Time PV", "PV" };

        /// <summary>
        /// This list pairs with CapFloorNetColumns: four entries each, in the order pay date, net
        /// payments, discount and PV.
        /// </summary>
        public static List<string> capFloorNetFields = new List<string>()
            { "PayDate", "Net Payments", "Discount", "PV" };

        public static List<string> CapFloorNetColumns = new List<string>()
            { "Pay Date", "Net Payments", "Discount", "PV" };
    }
}
