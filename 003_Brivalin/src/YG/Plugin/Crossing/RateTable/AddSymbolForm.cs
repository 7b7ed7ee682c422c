/*
 * Lets the user build an ordered list of symbols for the current account and save it as that
 * account's rate table rows. On load, the left list (lbSymbol) is filled from the permitted
 * symbols in IYGSymbolRtCache. A pool thread then reads the saved rows and, back on the UI thread,
 * moves them into the right list (lbSelect). The arrow buttons move items between the two lists
 * and reorder the right list. Save turns the right list's order into rows on a pool thread, writes
 * them through ICRateTableBLLService and raises SendData with matching Symbol objects.
 */
using Brivalin.Common;
using Brivalin.Common.YG.BaseData;
using Brivalin.YG.Common.Model;
using Ats.Foundation.Utils.ThreadPool;
using Ats.Model.YG;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Crossing.RateTable
{
    public partial class AddSymbolForm : XtraForm
    {
        /// <summary>
        /// The Load handler dereferences IYGSymbolRtCache and ICRateTableBLLService, so the caller
        /// must set both before the form is shown.
        /// </summary>
        public AddSymbolForm()
        {
            InitializeComponent();
            this.Load += AddSymbolForm_Load;
        }

        public IYGTerm IYGTerm { get; set; }
        /// <summary>
        /// Used on a pool thread both to read the saved rows on load and to write them on save.
        /// </summary>
        public ICRateTableBLLService ICRateTableBLLService { set; get; }

        /// <summary>
        /// Supplies the permitted symbols that seed the left list.
        /// </summary>
        public IYGSymbolRtCache IYGSymbolRtCache { set; get; }

        private void AddSymbolForm_Load(object sender, EventArgs e)
        {
            #region 初始化产品
            // If this returns null or an empty list, the left list stays empty and nothing is
            // selected.
            List<YgSymbolRt> yss = IYGSymbolRtCache.selectAllSymbolOfPerssion();
            if (yss != null && yss.Count > 0)
            {
                foreach (YgSymbolRt ygs in yss)
                {
                    lbSymbol.Items.Add(ygs.Symbol);
                }
                lbSymbol.SelectedIndex = 0;
            }
            #endregion

            #region 初始化已配置

            // Save stays disabled until the saved rows have loaded, so a list that is still
            // loading can't be written back over the stored one.
            setUIStatus(false);
            ThreadPoolHelper.QueueUserWorkItem(o =>
             {
                 try
                 {
                     // selectYgRatetable returns an empty list rather than null on failure, so
                     // reading Count here is safe.
                     List<YgRatetableCcySet> ygs = ICRateTableBLLService.selectYgRatetable(LocalEnv.UserInfo.UserName);
                     if (ygs.Count > 0)
                     {
                         List<string> symbols = new List<string>();
                         foreach (var symbol in ygs)
                         {
                             symbols.Add(symbol.Symbol);
                         }
                         // The left list was filled synchronously above, before this work item was
                         // queued, so the removals inside setComboxData find the items to take
                         // out.
                         setComboxData(lbSelect, symbols);
                     }
                 }
                 catch (Exception ex)
                 {
                     // On failure the right list stays as it was, and the finally block still
                     // re-enables Save.
                     LogHelper.Error(ex.Message);
                 }
                 finally
                 {
                     setUIStatus(true);
                 }
             });


            #endregion
        }
        /// <summary>
        /// Replaces the contents of cbe with data and removes each entry from lbSymbol, so a symbol
        /// appears in only one list. Called from a worker thread, Invoke re-runs it on the UI
        /// thread and blocks the caller until it finishes.
        /// </summary>
        private void setComboxData(ListBoxControl cbe, List<string> data)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<ListBoxControl, List<string>>(setComboxData), cbe, data);
            }
            else
            {
                cbe.Items.Clear();
                foreach (string es in data)
                {
                    cbe.Items.Add(es);
                    // Removing a symbol that isn't in the left list does nothing, so saved symbols
                    // outside the permitted list still appear on the right.
                    lbSymbol.Items.Remove(es);
                }
            }
        }
        /// <summary>
        /// Enables or disables Save and switches between the wait and default cursor, marshalling
        /// onto the UI thread when needed.
        /// </summary>
        private void setUIStatus(bool status)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(setUIStatus), status);
            }
            else
            {
                btnSave.Enabled = status;
                if (status)
                {
                    this.Cursor = Cursors.Default;
                }
                else
                    this.Cursor = Cursors.WaitCursor;
            }
        }
        /// <summary>
        /// Builds one row per right-list item, in display order, all stamped with the same account
        /// name and fixed trading style.
        /// </summary>
        private List<YgRatetableCcySet> getData()
        {
            List<YgRatetableCcySet> yrc = new List<YgRatetableCcySet>();
            int i = 0;
            foreach (string ygs in lbSelect.Items)
            {
                YgRatetableCcySet ygs1 = new YgRatetableCcySet();
                ygs1.Account = LocalEnv.UserInfo.UserName;
                ygs1.Symbol = ygs;
                // The order is the zero-based position as text; for a right list of A, B, C, the
                // rows get "0", "1" and "2".
                ygs1.Theorder = i.ToString();
                ygs1.TradingStyle = "F";
                // "HH" is a 24-hour clock, so 13:05 and 01:05 give different time text.
                ygs1.Updatetime = DateTime.Now.ToString("yyyyMMddHHmmss");
                i++;
                yrc.Add(ygs1);
            }
            return yrc;
        }
        /// <summary>
        /// Raised on the pool thread after a successful write, so any handler that touches controls
        /// must marshal to its own UI thread.
        /// </summary>
        public event Action<List<Symbol>> SendData;
        private void btnSave_Click(object sender, EventArgs e)
        {
            ThreadPoolHelper.QueueUserWorkItem(o =>
              {
                  try
                  {
                      List<YgRatetableCcySet> data = getData();
                      // If this throws, the catch below shows the error, and SendData is not
                      // raised.
                      ICRateTableBLLService.updateBatchRateTable(LocalEnv.UserInfo.UserName, data);
                      List<Symbol> symbols = new List<Symbol>();
                      foreach (YgRatetableCcySet ygr in data)
                      {
                          symbols.Add(new Symbol()
                          {
                              Shortname = ygr.Symbol,
                              Order = ygr.Theorder,
                              Tenor = "SPOT",
                              IsBrwaConfig = true
                          });
                      }
                      // Every Symbol gets tenor "SPOT" and IsBrwaConfig true, with its order
                      // copied from the row.
                      if (SendData != null)
                          SendData(symbols);
                  }
                  catch (Exception ex)
                  {
                      LogHelper.Error(ex.Message);
                      // The message is posted to the UI thread only while the form still exists,
                      // because a disposed form can't marshal calls.
                      if (!IsDisposed)
                          BeginInvoke(new Action(() => XtraMessageBox.Show(this, ex.Message)));
                  }
                  finally
                  {

                  }
              });
        }


        /// <summary>
        /// Returns true when str is not yet in the right list, which is the condition for adding
        /// it; it scans every item and compares strings exactly.
        /// </summary>
        private bool checkSelect(string str)
        {
            bool b = true;
            foreach (string s in lbSelect.Items)
            {
                if (str == s)
                {
                    b = false;
                    break;
                }
            }
            return b;
        }
        #region Right

        private void btnRight_Click(object sender, EventArgs e)
        {
            // SelectedValue gives null when nothing is selected, so no item moves.
            string value = lbSymbol.SelectedValue as string;
            // checkSelect keeps the same symbol from appearing twice in the right list.
            if (!string.IsNullOrEmpty(value) && checkSelect(value))
            {
                lbSymbol.Items.Remove(value);
                lbSelect.Items.Add(value);
            }
        }
        #endregion

        #region Left
        private void btnLeft_Click(object sender, EventArgs e)
        {
            string value = lbSelect.SelectedValue as string;
            if (!string.IsNullOrEmpty(value))
            {
                lbSelect.Items.Remove(value);
                lbSymbol.Items.Add(value);
            }
        }
        #endregion

        #region DoubleRight
        /// <summary>
        /// Moves every left-list item to the end of the right list, keeping their order, and then
        /// clears the left list.
        /// </summary>
        private void btnDoubleRight_Click(object sender, EventArgs e)
        {
            foreach (string s in lbSymbol.Items)
            {
                lbSelect.Items.Add(s);
            }
            lbSymbol.Items.Clear();
        }
        #endregion

        #region DoubleLeft

        /// <summary>
        /// Moves every right-list item back to the end of the left list and leaves the right list
        /// empty.
        /// </summary>
        private void btnDoubleLeft_Click(object sender, EventArgs e)
        {
            foreach (string s in lbSelect.Items)
            {
                lbSymbol.Items.Add(s);
            }
            lbSelect.Items.Clear();
        }
        #endregion

        #region Up
        private void btnUp_Click(object sender, EventArgs e)
        {
            string value = lbSelect.SelectedValue as string;
            int index = lbSelect.SelectedIndex;
            // Index 0 is already at the top, and -1 means nothing is selected; neither case moves
            // anything. For index 2, the item is reinserted at 1, and the selection follows it.
            if (index > 0)
            {
                lbSelect.Items.RemoveAt(index);
                lbSelect.Items.Insert(index - 1, value);
                lbSelect.SelectedIndex = index - 1;
            }
        }
        #endregion

        #region Down
        private void btnDown_Click(object sender, EventArgs e)
        {
            string value = lbSelect.SelectedValue as string;
            int index = lbSelect.SelectedIndex;
            // The item needs a successor to swap with; with 3 items, index 2 fails the check
            // because 3 is not less than 3.
            if (index >= 0 && (index + 1) < lbSelect.Items.Count)
            {
                lbSelect.Items.RemoveAt(index);
                lbSelect.Items.Insert(index + 1, value);
                lbSelect.SelectedIndex = index + 1;
            }
        }
        #endregion

        #region Top
        private void btnTop_Click(object sender, EventArgs e)
        {
            string value = lbSelect.SelectedValue as string;
            int index = lbSelect.SelectedIndex;
            // The item at index 0 is already at the top, so only a later item is moved.
            if (index > 0)
            {
                lbSelect.Items.RemoveAt(index);
                lbSelect.Items.Insert(0, value);
                lbSelect.SelectedIndex = 0;
            }
        }
        #endregion

        #region Bottom
        private void btnBottom_Click(object sender, EventArgs e)
        {
            string value = lbSelect.SelectedValue as string;
            int index = lbSelect.SelectedIndex;
            // The last item also passes this check; it is removed and added back in the same
            // place.
            if (index >= 0)
            {
                lbSelect.Items.RemoveAt(index);
                lbSelect.Items.Add(value);
                lbSelect.SelectedIndex = lbSelect.Items.Count - 1;
            }
        }
        #endregion
    }
}
