/*
 * Prepares and saves the forward and swap point-spread rows shown in four grids, along with
 * price-format, staleness and throttling rows built from the editors. On save, setObject stamps
 * the pair, group, scenario and codes onto each row of bSwap, cSwap, forward and cFwd. It also
 * scales each conversion coefficient up by 10 to the power of median and turns Y/N flags into 1/0.
 * downPow and backShow later undo those two changes so the grids show the entered values again.
 * The rows are merged, checked for an empty bid or ask, converted with showToDB and written
 * through iGroupBLLService on a thread-pool thread. The other handlers copy grid edits into the
 * four lists, filter keys and ranges in the numeric editors, and supply error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Quariro.Plugin.Blender.SetUp.Group.Model;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Model.Blender;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    public partial class Forward_SwapUI : UserControl
    {
        /// <summary>
        /// Raised with false when a save starts and with true when it ends or is abandoned. The
        /// save handler only disables and later re-enables the grids when this event has
        /// subscribers. From the worker's finally block it is raised on the thread-pool thread, so
        /// handlers that touch controls have to switch to the UI thread.
        /// </summary>
        public event Action<bool> EnableGrid;

        /// <summary>
        /// Changes the rows of the four lists in place and rebuilds the three config lists. Each
        /// call must be followed by downPow and backShow before it runs again, or coefficients are
        /// scaled twice and the flags stay 1/0.
        /// </summary>
        private void setObject()
        {

            // The combo text "Percent" maps to method code "C", and every other text, including
            // empty, maps to "P"; the code is copied onto every row of all four lists.
            if (comboBoxEdit1.Text == "Percent")
            {
                calcuMethods = "C";
            }
            else
            {
                calcuMethods = "P";
            }
            // The four loops differ only in transaction code, points type and how median is read;
            // each row keeps its own bid, ask, tenor and coefficient.
            foreach (FwdSwapExpand c in cSwap)
            {
                c.CcypairEngshtnm = pair;
                c.ExrtTxnTpcd = swapCode;
                c.FltMtdcd = floatCode;
                c.OfrGrpgId = groupId;
                // getSpreadCode is called again for each row, so every row in the four lists gets
                // the spread code for the same cbeSpread text.
                c.PntdifTpcd = getSpreadCode(cbeSpread.Text);
                c.ScnId = scenid;
                // If median's text does not parse as a double, TryParse leaves pow at 0 and this
                // list's coefficients are multiplied by 1. Example: median 4 turns a coefficient
                // of 0.0001 into 1.
                double pow = 0f;
                double.TryParse(median.ToString(), out pow);
                c.PntdifCnvCeft = c.PntdifCnvCeft * Convert.ToDecimal(Math.Pow(10, pow));
                // cSwap and cFwd rows are tagged with points type "C", and bSwap and forward rows
                // with "B".
                c.Pointstype = "C";
                c.CalcuMethods = calcuMethods;
                c.CanAncZrInd = c.CanAncZrInd;
                // Y becomes 1 and N becomes 0 for storage; any other value, including one already
                // converted, is left as it is, and backShow maps them back.
                if (c.CanAncZrInd.Equals("Y"))
                {
                    c.CanAncZrInd = "1";
                }
                else if (c.CanAncZrInd.Equals("N"))
                {
                    c.CanAncZrInd = "0";
                }
                if (c.Strusind.Equals("Y"))
                {
                    c.Strusind = "1";
                }
                else if (c.Strusind.Equals("N"))
                {
                    c.Strusind = "0";
                }

            }
            foreach (FwdSwapExpand c in bSwap)
            {
                c.CcypairEngshtnm = pair;
                c.ExrtTxnTpcd = swapCode;
                c.FltMtdcd = floatCode;
                c.OfrGrpgId = groupId;
                c.PntdifTpcd = getSpreadCode(cbeSpread.Text);

                c.ScnId = scenid;
                c.PntdifCnvCeft = c.PntdifCnvCeft * Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(median)));
                c.Pointstype = "B";
                c.CanAncZrInd = c.CanAncZrInd;
                c.CalcuMethods = calcuMethods;
                if (c.CanAncZrInd.Equals("Y"))
                {
                    c.CanAncZrInd = "1";
                }
                else if (c.CanAncZrInd.Equals("N"))
                {
                    c.CanAncZrInd = "0";
                }
                if (c.Strusind.Equals("Y"))
                {
                    c.Strusind = "1";
                }
                else if (c.Strusind.Equals("N"))
                {
                    c.Strusind = "0";
                }
            }
            foreach (FwdSwapExpand c in forward)
            {
                c.CcypairEngshtnm = pair;
                // Both forward lists take forwardCode, while the two swap lists take swapCode.
                c.ExrtTxnTpcd = forwardCode;
                c.FltMtdcd = floatCode;
                c.OfrGrpgId = groupId;
                c.PntdifTpcd = getSpreadCode(cbeSpread.Text);

                c.ScnId = scenid;
                c.Pointstype = "B";
                c.PntdifCnvCeft = c.PntdifCnvCeft * Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(median)));
                c.CalcuMethods = calcuMethods;
                c.CanAncZrInd = c.CanAncZrInd;
                if (c.CanAncZrInd.Equals("Y"))
                {
                    c.CanAncZrInd = "1";
                }
                else if (c.CanAncZrInd.Equals("N"))
                {
                    c.CanAncZrInd = "0";
                }
                if (c.Strusind.Equals("Y"))
                {
                    c.Strusind = "1";
                }
                else if (c.Strusind.Equals("N"))
                {
                    c.Strusind = "0";
                }
            }
            foreach (FwdSwapExpand c in cFwd)
            {
                c.CcypairEngshtnm = pair;
                c.ExrtTxnTpcd = forwardCode;
                c.FltMtdcd = floatCode;
                c.OfrGrpgId = groupId;
                c.PntdifTpcd = getSpreadCode(cbeSpread.Text);
                c.ScnId = scenid;
                c.Pointstype = "C";
                c.PntdifCnvCeft = c.PntdifCnvCeft * Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(median)));
                c.CalcuMethods = calcuMethods;
                c.CanAncZrInd = c.CanAncZrInd;
                if (c.CanAncZrInd.Equals("Y"))
                {
                    c.CanAncZrInd = "1";
                }
                else if (c.CanAncZrInd.Equals("N"))
                {
                    c.CanAncZrInd = "0";
                }
                if (c.Strusind.Equals("Y"))
                {
                    c.Strusind = "1";
                }
                else if (c.Strusind.Equals("N"))
                {
                    c.Strusind = "0";
                }
            }
            // Each config list is rebuilt with exactly two rows, index 0 for swapCode and index 1
            // for forwardCode, sharing pair, group and scenario.
            currencyFrmt.Clear();
            for (int i = 0; i < 2; i++)
            {
                DataFrmtPrcCfgTbl data = new DataFrmtPrcCfgTbl();
                data.CcypairEngshtnm = pair;
                // Dpnbt stores median itself, the same exponent used to scale the coefficients
                // above and to unscale them in downPow.
                data.Dpnbt = median;
                if (i > 0)
                {
                    data.ExrtTxnTpcd = forwardCode;
                }
                else
                {
                    data.ExrtTxnTpcd = swapCode;
                }
                data.OfrGrpgId = groupId;
                data.PrcCrbtmodCd = getRoundCode(cbeRound.Text);
                data.ScnId = scenid;
                currencyFrmt.Add(data);
            }
            currencyOvd.Clear();
            for (int i = 0; i < 2; i++)
            {
                DataOvdCfgTbl data = new DataOvdCfgTbl();
                data.CcypairEngshtnm = pair;
                if (i > 0)
                {
                    data.ExrtTxnTpcd = forwardCode;
                }
                else
                {
                    data.ExrtTxnTpcd = swapCode;
                }
                data.OfrGrpgId = groupId;
                // The parts between colons are appended to the new row's initial value, so
                // "00:05:30" contributes "000530"; text without a colon leaves OfrVldTm at its
                // initial value.
                if (teMaxTime.Text.Contains(':'))
                {
                    String[] max = teMaxTime.Text.Split(':');
                    for (int m = 0; m < max.Length; m++)
                    {
                        data.OfrVldTm += max[m];
                    }
                }
                // The stale time goes into OvtmWarnTm in the same way, colons removed.
                if (teStaleTime.Text.Contains(':'))
                {
                    String[] stale = teStaleTime.Text.Split(':');
                    for (int n = 0; n < stale.Length; n++)
                    {
                        data.OvtmWarnTm += stale[n];
                    }
                }
                data.ScnId = scenid;
                currencyOvd.Add(data);
            }

            currencyThrt.Clear();
            for (int i = 0; i < 2; i++)
            {
                DataThrtCfgTbl data = new DataThrtCfgTbl();
                data.CcypairEngshtnm = pair;
                if (i > 0)
                {
                    data.ExrtTxnTpcd = forwardCode;
                }
                else
                {
                    data.ExrtTxnTpcd = swapCode;
                }
                decimal decimalMovement;
                decimal decimalTrigger;
                // The interval text is stored as typed, without parsing.
                data.ExecFrqVal = teMinInterval.Text;
                data.OfrGrpgId = groupId;
                // Text that does not parse as a decimal leaves OfrMinChgPnt at the new row's
                // initial value instead of failing the save; the trigger below is treated the
                // same.
                if (Decimal.TryParse(seMinMovement.Text, out decimalMovement))
                {
                    data.OfrMinChgPnt = decimalMovement;
                }
                if (Decimal.TryParse(seChangeTrigger.Text, out decimalTrigger))
                {
                    data.OfrTrgrPnt = decimalTrigger;
                }
                data.ScnId = scenid;
                currencyThrt.Add(data);
            }
        }

        private void showMessageBox()
        {
            // Called from the save worker as well; off the UI thread it re-runs itself through
            // Invoke and returns, so the dialog is shown on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.Simple(showMessageBox));
                return;
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                DialogResult messageType = MsgBox.InfoMsgBox("Info", new string[] { "Save failed!", "保存不成功！" }, MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Locks the UI, validates with checkData, builds rows with setObject, rejects the save if
        /// any merged row has an empty bid or ask, then saves on a thread-pool thread and restores
        /// rows and UI afterwards. Each of the three ways out (failed check, empty value, finished
        /// worker) calls setStatus(true) and raises EnableGrid(true).
        /// </summary>
        private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            setStatus(false);
            if (EnableGrid != null)
            {
                EnableGrid(false);
                // Enabled states are recorded before disabling so that only grids that were
                // enabled are turned back on. gcSwapStatus also covers CgcSwap and gridControl1,
                // which are re-enabled together with gcSwap.
                gcSwapStatus = gcSwap.Enabled;
                gcForwardStatus = gcForward.Enabled;
                if (gcSwap.Enabled)
                {
                    gcSwap.Enabled = false;
                }
                if (CgcSwap.Enabled)
                {
                    CgcSwap.Enabled = false;
                }
                if (gridControl1.Enabled)
                {
                    gridControl1.Enabled = false;
                }
                if (gcForward.Enabled)
                {
                    gcForward.Enabled = false;
                }
            }
            #region 验证
            // When checkData fails, setObject has not run, so the rows need no restoring and only
            // the UI is unlocked.
            if (checkData())
            {
                setObject();
                List<FwdSwapExpand> tem = merger();
                foreach (FwdSwapExpand t in tem)
                {
                    // The first row with an empty bid or ask ends the save. setObject's scaling
                    // and flag mapping are undone on all four lists, the grids are rebound and the
                    // UI is unlocked before returning.
                    if (t.BuyPntdif == null || t.SellPntdif == null)
                    {
                        DialogResult messageType = MsgBox.InfoMsgBox("Info", new string[] { "Value can't be empty!", "值不能为空！" },
                            MessageBoxButtons.OK);
                        downPow(forward);
                        downPow(cFwd);
                        downPow(bSwap);
                        downPow(cSwap);
                        backShow(bSwap);
                        backShow(cSwap);
                        backShow(forward);
                        backShow(cFwd);
                        setDataSource(bSwap, cSwap, cFwd, forward);
                        setStatus(true);
                        if (EnableGrid != null)
                        {
                            EnableGrid(true);
                            if (gcSwapStatus)
                            {
                                setGcSwapEnabled();
                            }
                            if (gcForwardStatus)
                            {
                                // This path runs on the UI thread inside the click handler, so
                                // Enabled is set directly.
                                gcForward.Enabled = true;
                            }
                        }
                        return;
                    }
                }
                //保存前需要做的事
                getTenorCodeByName(tem);

                // Each merged row is converted to its storage form; because merger always returns
                // a new list, the list is empty only when all four lists are.
                List<FwdSwapOfrPntdifSetTbl> fwdSwap_tem = new List<FwdSwapOfrPntdifSetTbl>();
                if (tem != null && tem.Count > 0)
                {
                    foreach (FwdSwapExpand FwdSwapOfrPndifSet in tem)
                    {
                        fwdSwap_tem.Add(showToDB(FwdSwapOfrPndifSet));
                    }
                }
                // The saves run off the UI thread. The worker captures tem and the four lists,
                // whose grids were disabled above while EnableGrid has subscribers.
                Ats.Foundation.Utils.ThreadPoolHelper.QueueUserWorkItem(o =>
                {
                    try
                    {
                        // All four saves run in order whatever the earlier results. The overdue
                        // and throttle lists are only saved when their group boxes are visible;
                        // otherwise they count as succeeded.
                        bool f = iGroupBLLService.saveFwdSwap(fwdSwap_tem);
                        bool saveFrmt = iGroupBLLService.saveDataFrmtPrcCfgTbl(currencyFrmt);
                        bool saveOvd = true;
                        bool saveThrt = true;
                        if (groupStaling.Visible)
                        {
                            saveOvd = iGroupBLLService.saveDataOvdCfgTbl(currencyOvd);
                        }
                        if (groupThrottling.Visible)
                        {
                            saveThrt = iGroupBLLService.saveDataThrtCfgTbl(currencyThrt);
                        }

                        // Tenor names are put back after saving, and downPow and backShow reverse
                        // setObject so the rebound grids show the values the user entered.
                        getTenorNameByCode(tem);
                        downPow(forward);
                        downPow(cFwd);
                        downPow(bSwap);
                        downPow(cSwap);

                        backShow(bSwap);
                        backShow(cSwap);
                        backShow(forward);
                        backShow(cFwd);

                        setDataSource(bSwap, cSwap, cFwd, forward);
                        // A false result from any save shows the failure dialog, which switches to
                        // the UI thread itself.
                        if (!f || !saveFrmt || !saveOvd || !saveThrt)
                        {
                            showMessageBox();
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception is only logged by its message and shows no dialog; the
                        // finally block still unlocks the UI.
                        LogHelper.Error(ex.Message);
                    }
                    finally
                    {
                        // setGcSwapEnabled and setGcForwardEnabled switch to the UI thread, unlike
                        // the direct Enabled assignments on the synchronous paths.
                        setStatus(true);
                        if (EnableGrid != null)
                        {
                            EnableGrid(true);
                            if (gcSwapStatus)
                            {
                                setGcSwapEnabled();
                            }
                            if (gcForwardStatus)
                            {
                                setGcForwardEnabled();
                            }
                        }
                    }
                });
            }
            else
            {
                setStatus(true);
                if (EnableGrid != null)
                {
                    EnableGrid(true);
                    if (gcSwapStatus)
                    {
                        gcSwap.Enabled = true;
                        CgcSwap.Enabled = true;
                        gridControl1.Enabled = true;
                    }
                    if (gcForwardStatus)
                    {
                        gcForward.Enabled = true;
                    }
                }
                showMessageBox();
            }
            #endregion
        }

        /// <summary>
        /// Re-enables gcSwap, CgcSwap and gridControl1 together. From another thread it calls
        /// itself through Invoke, which waits until the UI thread has run it.
        /// </summary>
        public void setGcSwapEnabled()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple simple = new Ats.Foundation.Utils.Simple(setGcSwapEnabled);
                this.Invoke(simple);
                return;
            }
            else
            {
                gcSwap.Enabled = true;
                CgcSwap.Enabled = true;
                gridControl1.Enabled = true;
            }
        }

        /// <summary>
        /// The same thread switch as setGcSwapEnabled, for gcForward alone.
        /// </summary>
        private void setGcForwardEnabled()
        {
            if (this.InvokeRequired)
            {
                Ats.Foundation.Utils.Simple simple = new Ats.Foundation.Utils.Simple(setGcForwardEnabled);
                this.Invoke(simple);
                return;
            }
            else
            {
                gcForward.Enabled = true;
            }
        }

        /// <summary>
        /// Reverses setObject's scaling by multiplying by 0.1 to the power of median, then cuts the
        /// decimal text just after its first '1'. Example: median 4 and a stored 100 give 100 ×
        /// 0.0001, and the cut leaves 0.01. A coefficient of 0 is set to 1 instead, and a result
        /// with no '1' in its text keeps the computed value. Null or empty lists are skipped.
        /// </summary>
        private void downPow(List<FwdSwapExpand> fwdSwap)
        {
            if (fwdSwap != null && fwdSwap.Count > 0)
            {
                foreach (FwdSwapExpand fwd in fwdSwap)
                {
                    if(fwd.PntdifCnvCeft == 0)
                    {
                        fwd.PntdifCnvCeft = 1;
                    }
                    else
                    {
                        fwd.PntdifCnvCeft = fwd.PntdifCnvCeft * Convert.ToDecimal(Math.Pow(0.1, Convert.ToDouble(median)));
                        String tem = fwd.PntdifCnvCeft.ToString();
                        if (tem.Contains('1'))
                        {
                            int index = tem.IndexOf('1');
                            tem = tem.Substring(0, index + 1);
                            decimal dectem = 0;
                            if (Decimal.TryParse(tem, out dectem))
                            {
                                fwd.PntdifCnvCeft = dectem;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inverse of the flag mapping in setObject: 1 becomes Y and 0 becomes N for both flags,
        /// and other values stay as they are. Null or empty lists are skipped.
        /// </summary>
        private void backShow(List<FwdSwapExpand> fwdSwapExpand)
        {
            if (fwdSwapExpand != null && fwdSwapExpand.Count > 0)
            {
                foreach (FwdSwapExpand fwdSwap in fwdSwapExpand)
                {
                    if (fwdSwap.CanAncZrInd.Equals("1"))
                    {
                        fwdSwap.CanAncZrInd = "Y";
                    }
                    else if (fwdSwap.CanAncZrInd.Equals("0"))
                    {
                        fwdSwap.CanAncZrInd = "N";
                    }
                    if (fwdSwap.Strusind.Equals("0"))
                    {
                        fwdSwap.Strusind = "N";
                    }
                    else if (fwdSwap.Strusind.Equals("1"))
                    {
                        fwdSwap.Strusind = "Y";
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new list in the order cFwd, forward, bSwap, cSwap. It holds the same row
        /// objects as the four lists, so changes made to its rows also appear in those lists and in
        /// the grids bound to them.
        /// </summary>
        private List<FwdSwapExpand> merger()
        {
            List<FwdSwapExpand> list = new List<FwdSwapExpand>();
            foreach (FwdSwapExpand a in cFwd)
            {
                list.Add(a);
            }
            foreach (FwdSwapExpand a in forward)
            {
                list.Add(a);
            }
            foreach (FwdSwapExpand i in bSwap)
            {
                list.Add(i);
            }
            foreach (FwdSwapExpand i in cSwap)
            {
                list.Add(i);
            }
            return list;
        }

        private void btnReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gridView1.FocusedColumn = swapTenor;
            gridView2.FocusedColumn = forwardTenor;
            gridView5.FocusedColumn = CswapTenor;
            gridView6.FocusedColumn = CfwdTenor;
            clear();
            getData();
        }

        /// <summary>
        /// Only digits, backspace (8) and '.' get through: a key marked handled is dropped, and '.'
        /// is let through afterwards although the first check rejected it. A minus sign is blocked,
        /// but a second '.' is not stopped here. base.OnKeyPress then raises this control's own
        /// KeyPress event with the same arguments.
        /// </summary>
        private void seChangeTrigger_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.')
            {
                e.Handled = false;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// The same key filter as seChangeTrigger_KeyPress, for the minimum-movement editor.
        /// </summary>
        private void seMinMovement_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.')
            {
                e.Handled = false;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// A new value that parses as a decimal is refused when below 0 or above 999999999, so the
        /// editor keeps its old value. Text that does not parse is let through here and later
        /// skipped by setObject's TryParse.
        /// </summary>
        private void seChangeTrigger_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            decimal dec;
            if (decimal.TryParse(e.NewValue.ToString().Trim(), out dec))
            {
                if (dec < 0 || (dec > 999999999))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The same range check as seChangeTrigger_EditValueChanging, for the minimum-movement
        /// editor.
        /// </summary>
        private void seMinMovement_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            decimal dec;
            if (decimal.TryParse(e.NewValue.ToString().Trim(), out dec))
            {
                if (dec < 0 || (dec > 999999999))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The error text is English only when isEnglish's DisplayCaption is exactly the string
        /// "true"; any other caption gives the Chinese message.
        /// </summary>
        private void gridView1_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = isEnglish.DisplayCaption.Equals("true") ? "Not null or empty." : "该字段不能为空";
        }

        private void gridView2_InvalidValueException(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ErrorText = isEnglish.DisplayCaption.Equals("true") ? "Not null or empty." : "该字段不能为空";
        }

        /// <summary>
        /// Copies each bid or ask edit on the swap grid into bSwap at the focused row while the
        /// cell changes. Text that does not parse as a decimal, including an empty cell, stores
        /// null, which the save then rejects as an empty value. The focused row handle is used
        /// directly as the list index, so grid rows and list entries must be in the same order.
        /// </summary>
        private void gridView1_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (gridView1.FocusedRowHandle >= 0 && gridView1.FocusedRowHandle <= bSwap.Count)
            {
                if (swapAsk == e.Column)
                {
                    decimal num;
                    if (decimal.TryParse(e.Value?.ToString() ?? "", out num))
                    {
                        bSwap[gridView1.FocusedRowHandle].SellPntdif = num;
                    }
                    else
                    {
                        bSwap[gridView1.FocusedRowHandle].SellPntdif = null;
                    }
                }
                if (swapBid == e.Column)
                {
                    decimal num;
                    if (decimal.TryParse(e.Value?.ToString() ?? "", out num))
                    {
                        bSwap[gridView1.FocusedRowHandle].BuyPntdif = num;
                    }
                    else
                    {
                        bSwap[gridView1.FocusedRowHandle].BuyPntdif = null;
                    }
                }
            }
        }

        private void gridView2_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only the bid column of the forward grid is copied into forward here; no ask column
            // is handled in this method.
            if (gridView2.FocusedRowHandle >= 0 && gridView2.FocusedRowHandle <= forward.Count)
            {
                if (forwardBid == e.Column)
                {
                    decimal num;
                    if (decimal.TryParse(e.Value?.ToString() ?? "", out num))
                    {
                        forward[gridView2.FocusedRowHandle].BuyPntdif = num;
                    }
                    else
                    {
                        forward[gridView2.FocusedRowHandle].BuyPntdif = null;
                    }
                }
            }
        }

        /// <summary>
        /// A cell cleared to null or empty text is set back to 0, so the grid keeps no blank value;
        /// the 0 written back is not empty, so this handler does not rewrite it again.
        /// </summary>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if ((e.Value?.ToString() ?? "") == "" || e.Value == null)
            {
                gridView1.SetRowCellValue(e.RowHandle, e.Column, 0);
            }
        }

        /// <summary>
        /// The same blank-to-0 rule for the forward grid.
        /// </summary>
        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if ((e.Value?.ToString() ?? "") == "" || e.Value == null)
            {
                gridView2.SetRowCellValue(e.RowHandle, e.Column, 0);
            }
        }

        /// <summary>
        /// The same blank-to-0 rule for gridView5.
        /// </summary>
        private void gridView5_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if ((e.Value?.ToString() ?? "") == "" || e.Value == null)
            {
                gridView5.SetRowCellValue(e.RowHandle, e.Column, 0);
            }
        }

        /// <summary>
        /// Copies ask and bid edits from gridView5 into cSwap at the focused row, storing null for
        /// text that does not parse.
        /// </summary>
        private void gridView5_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (gridView5.FocusedRowHandle >= 0 && gridView5.FocusedRowHandle <= cSwap.Count)
            {
                if (CswapAsk == e.Column)
                {
                    decimal num;
                    if (decimal.TryParse(e.Value?.ToString() ?? "", out num))
                    {
                        cSwap[gridView5.FocusedRowHandle].SellPntdif = num;
                    }
                    else
                    {
                        cSwap[gridView5.FocusedRowHandle].SellPntdif = null;
                    }
                }
                if (CswapBid == e.Column)
                {
                    decimal num;
                    if (decimal.TryParse(e.Value?.ToString() ?? "", out num))
                    {
                        cSwap[gridView5.FocusedRowHandle].BuyPntdif = num;
                    }
                    else
                    {
                        cSwap[gridView5.FocusedRowHandle].BuyPntdif = null;
                    }
                }
            }
        }

        /// <summary>
        /// The same blank-to-0 rule for gridView6.
        /// </summary>
        private void gridView6_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if ((e.Value?.ToString() ?? "") == "" || e.Value == null)
            {
                gridView6.SetRowCellValue(e.RowHandle, e.Column, 0);
            }
        }

        /// <summary>
        /// Copies ask and bid edits from gridView6 into cFwd at the focused row, storing null for
        /// text that does not parse.
        /// </summary>
        private void gridView6_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (gridView6.FocusedRowHandle >= 0 && gridView6.FocusedRowHandle <= cFwd.Count)
            {
                if (CfwdAsk == e.Column)
                {
                    decimal num;
                    if (decimal.TryParse(e.Value?.ToString() ?? "", out num))
                    {
                        cFwd[gridView6.FocusedRowHandle].SellPntdif = num;
                    }
                    else
                    {
                        cFwd[gridView6.FocusedRowHandle].SellPntdif = null;
                    }
                }
                if (CfwdBid == e.Column)
                {
                    decimal num;
                    if (decimal.TryParse(e.Value?.ToString() ?? "", out num))
                    {
                        cFwd[gridView6.FocusedRowHandle].BuyPntdif = num;
                    }
                    else
                    {
                        cFwd[gridView6.FocusedRowHandle].BuyPntdif = null;
                    }
                }
            }
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is only disposed on an explicit
            // Dispose call; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
