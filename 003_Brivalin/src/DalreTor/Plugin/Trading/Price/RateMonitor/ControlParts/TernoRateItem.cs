/*
 * Holds one row of display text: key, maturity date, days, and own and market ask/bid. It also
 * holds a rectangle for each cell, one for the whole row, and a mouse-entry name.
 */
using System.Drawing;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RateMonitor.ControlParts
{
    /// <summary>
    /// 显示在Terno价格图上的单个点的相关数据/
    /// </summary>
    class TernoRateItem
    {
        public string Symbol;
        public string Key;
        public string MaturityDate;
        public string Days;
        /// <summary>
        /// The four rate strings default to "N/A", while Symbol, Key, MaturityDate and Days stay
        /// null until assigned.
        /// </summary>
        public string AskRate = "N/A";
        public string BidRate = "N/A";
        public string MarketAsk = "N/A";
        public string MarketBid = "N/A";

        public Rectangle KeyRect = new Rectangle();
        public Rectangle MaturityDateRect=new Rectangle();
        public Rectangle DaysRect= new Rectangle();
        public Rectangle AskRateRect=new Rectangle();
        public Rectangle BidRateRect=new Rectangle();
        public Rectangle MarketAskRect=new Rectangle();
        public Rectangle MarketBidRect=new Rectangle();

        public Rectangle AllRectangle = new Rectangle();
        
        public string MouseEntryName = "";

        public TernoRateItem()
        { 
        }

    }
}
