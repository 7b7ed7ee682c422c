/*
 * Contract for a maker response panel bound to an IInquiryOrder, with value validation, enable
 * toggling, a title-change event and a deal summary list.
 */
using System.Collections.Generic;

namespace Brivalin.DalreTor.Plugin.Trading.Order.Maker
{
    /// <summary>
    /// 响应页面
    /// </summary>
    public interface IMakerPanel
    {
        string SecurityType
        {
            get;
        }

        InquiryOrder.IInquiryOrder InquiryOrder { get; set; }

        bool ValidateValues(bool flag);

        void SetEnable(bool flag);

        event ChangedStrDel ChangeTitle;

        //prvider one wrapper for deal.
        IList<SummaryRow> DealSummary { get; }

        void Lastest();

        /// <summary>
        /// 完成后更改title，去掉主路径\
        /// </summary>
        void changeTitlePrice();

        /// <summary>
        /// Size is settable here, unlike the read-only OrderHeight and OrderWidth of IInquiryMaker.
        /// </summary>
        int OrderHeight { get; set; }

        int OrderWidth { get; set; }
    }
}
