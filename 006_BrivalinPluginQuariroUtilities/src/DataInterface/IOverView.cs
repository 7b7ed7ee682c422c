/*
 * Defines a read-only summary of one deal: its id, event type, pair, two amounts, rate points, two
 * margins, counterparty and maturity. Each type of deal exposes these through the same members.
 * OverViewType is the only member with a setter, so its category can be assigned after the object
 * is built.
 */
namespace Brivalin.Plugin.Quariro.Utilities.DataInterface
{
    public interface IOverView
    {
        string OverView_DealId { get; }

        // Dir
        string OverView_TypeOfEvent { get; }

        string OverView_Pair { get; }
        // 成交货币1
        decimal OverView_Amount2Cur1 { get; }
        // 成交货币2
        decimal OverView_Amount2Cur2 { get; }
        // 汇率
        // Spot 既期 Forward 远期 FXSwap SWAP Points
        decimal OverView_Points { get; }

        // 既期准备金 Wings+ 5X
        decimal OverView_SpotMargin { get; }

        // 远期准备金
        decimal OverView_FarMargin { get; }

        // 机构
        string OverView_Cpty { get; }

        /// <summary>
        /// A string rather than a DateTime, so each implementer picks the date format.
        /// </summary>
        string OverView_MatDate { get; }

        OverViewTypeEnum OverViewType { get; set; }

    }

    /// <summary>
    /// None is zero and is the default for any category that is never set.
    /// </summary>
    public enum OverViewTypeEnum
    {
        None = 0,
        Original = 1,
        Rollover_Rollback = 2,
        Hedge = 3
    }
}
