/*
 * A context menu listing seven fixed currency pairs, each with a submenu of T+0, T+1 and T+2 dates
 * counted from the clicked day. The dates come from the IDateCalculator given to the constructor;
 * MDTScheduler passes itself.
 */
using System;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Utilities.Scheduler.Utils
{
    public class MDTSchedulerMenu : ContextMenuStrip
    {
        private IDateCalculator m_dateCalculator = null;
        private DateTime m_originDate;

        public MDTSchedulerMenu(IDateCalculator _IDateCalculator)
        {
            m_dateCalculator = _IDateCalculator;
            this.ShowImageMargin = false;
        }

        /// <summary>
        /// The rebuild is skipped when the day matches the last one built. Only the date part is
        /// compared, so a different time on the same day reuses the items. m_originDate starts at
        /// DateTime.MinValue.
        /// </summary>
        public void InitItems(DateTime _originDate)
        {
            if (_originDate.Date == m_originDate.Date) return;

            m_originDate = _originDate;
            Items.Clear();

            InitSubItems("USD", "CNY");
            InitSubItems("EUR", "USD");
            InitSubItems("USD", "JPY");
            InitSubItems("GBP", "USD");
            InitSubItems("USD", "CHF");
            InitSubItems("AUD", "USD");
            InitSubItems("USD", "CAD");
        }

        public void InitSubItems(string _Ccy1, string _Ccy2)
        {
            ToolStripItem _Item = Items.Add(string.Format("{0}/{1}", _Ccy1, _Ccy2));
            AddSubItem(_Item, ref _Ccy1, ref _Ccy2, 0);
            AddSubItem(_Item, ref _Ccy1, ref _Ccy2, 1);
            AddSubItem(_Item, ref _Ccy1, ref _Ccy2, 2);
        }

        /// <summary>
        /// The item text shows the offset and the computed date, such as "T + 2 : " followed by the
        /// date as yyyy-MM-dd. The cast holds because Items.Add(string) creates a
        /// ToolStripMenuItem.
        /// </summary>
        public void AddSubItem(ToolStripItem _Item, ref string _Ccy1, ref string _Ccy2, int _span)
        {
            DateTime _DateI = m_dateCalculator.GetTplusX(m_originDate, _span, _Ccy1, _Ccy2);
            string _Text = string.Format("T + {0} : {1:yyyy-MM-dd}", _span, _DateI);
            ((ToolStripDropDownItem)_Item).DropDownItems.Add(_Text);
        }
    }
}
