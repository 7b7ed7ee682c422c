/*
 * Loads forward and swap point-difference settings for one scenario and currency pair, then shows
 * them in a WinForms user control with four grids and several dropdown and time fields. getData
 * disables the form on the calling thread and queues the loading work on a thread-pool worker.
 * That worker fetches the static lists, the cross-calculation rule, the output tenors, the point
 * rows and the throttle, override and format settings. Each helper that touches a control checks
 * InvokeRequired and re-invokes itself, so the worker can call it directly. Rows are copied into
 * FwdSwapExpand objects, split into swap and forward lists, sorted, given tenor names and then
 * divided into B and C lists before binding. The rest converts between database and display
 * objects, validates the inputs before saving, and maps option names to codes and back through the
 * spread and round lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common;
using Ats.DAL.Interface;
using Ats.Model.Blender;
using Ats.Model.Common;
using Ats.Foundation.Utils;
using Ats.Model.DataManager.StaticData;
using Brivalin.UI;
using DevExpress.XtraEditors;
using Brivalin.Quariro.Plugin.Blender.SetUp.Group.Model;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    public partial class Forward_SwapUI : UserControl
    {
        /// <summary>
        /// Restores or sets only the cursor. Unlike setStatus, it leaves the enabled state of the
        /// controls unchanged, which is why the finally block of getData can always call it.
        /// </summary>
        private void setCurorStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling worker until the UI thread has run this same method
                // with the same argument.
                this.Invoke(new delegateStatus(setCurorStatus), new object[] { status });
            }
            else
            {
                if (status)
                    this.Cursor = Cursors.Default;
                else
                    this.Cursor = Cursors.WaitCursor;
            }
        }

        #region BLL

        /// <summary>
        /// Runs in two stages. The first stage runs on the calling thread: it disables the controls
        /// and collects the tenors whose StdDdlnInd equals isStandard into ddlnDefTbls. The second
        /// stage runs on a worker and does all database reads and grid preparation. Steps inside
        /// the worker depend on each other: spread and round must be loaded before refreshSpread
        /// and refreshForm turn stored codes into names, and swap and forward must be filled and
        /// renamed before changePo and changeFwdPo split them.
        /// </summary>
        private void getData()
        {
            // Disabling the controls here, before any work is queued, keeps the user from saving
            // or resetting while the worker is still filling the form.
            setStatus(false);

            //获取管理画面的数据
            List<DdlnDefTbl> tenors = tenor.GetAllTenors();

            // A null or empty tenor list adds nothing here, but the list is still passed to
            // tenorToMap.
            if (tenors != null && tenors.Count > 0)
            {
                foreach (DdlnDefTbl ten in tenors)
                {
                    if (ten.StdDdlnInd.Equals(isStandard))
                    {
                        ddlnDefTbls.Add(ten);
                    }
                }
            }

            tenorToMap(tenors);
            // Everything in this lambda runs off the UI thread, so every control update in it goes
            // through an Invoke-based helper or an explicit Invoke.
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                bool failed = false;
                try
                {
                    //获取下拉菜单选项
                    loadStaticData();

                    //设置下拉菜单选项
                    setUIData();

                    // Only the first returned rule is used. An empty result clears fwdOfrAcrsclc,
                    // which also makes checkData skip its trigger and time checks.
                    List<OfrAcrsClcSetTbl> ofrAcrsclcs = iGroupBLLService.GetOfrAcrsClcSetTblByParams(scenid, pair);

                    // When no rule is found, the return exits the lambda, and the finally block
                    // then leaves the controls disabled because fwdOfrAcrsclc is null.
                    if (ofrAcrsclcs == null || ofrAcrsclcs.Count == 0)
                    {
                        if (fwdOfrAcrsclc != null)
                        {
                            fwdOfrAcrsclc = null;
                        }
                        showMsgInfo(new string[] { "please set count rules at first!", "请先设置套算规则！" });
                        return;
                    }

                    fwdOfrAcrsclc = ofrAcrsclcs[0];

                    List<OtptDataCfgTbl> otptDataCfgTbls = iGroupBLLService.getOtptDataCfgTbl(
                        pair, groupId);

                    // pairTenor is read right after this call to decide whether the grids are
                    // shown at all.
                    checkTenor(otptDataCfgTbls);

                    // An empty pairTenor hides the UI and stops loading before any point rows are
                    // read.
                    if (pairTenor != null && pairTenor.Count > 0)
                    {
                        setUIVisible(true);
                    }
                    else
                    {
                        setUIVisible(false);
                        return;
                    }

                    //获取此场景下远、近端的报价调整
                    List<FwdSwapOfrPntdifSetTbl> fwdSwaps = iGroupBLLService.getFwdSwapOfrPntdifSetTbl(type, scenid);

                    //获取配置表中的值
                    loadData();

                    LogHelper.Info("get data end.");

                    //设置配置表的值
                    refreshSpread(fwdSwaps);
                    // The three configuration lists come from the loadData call just above, so
                    // this line must run after it.
                    refreshForm(currencyThrt, currencyOvd, currencyFrmt);

                    //设置Grid控件
                    List<FwdSwapExpand> fwdSwapExpands = new List<FwdSwapExpand>();
                    // DBToShow never returns null; a null row becomes an empty FwdSwapExpand.
                    foreach (FwdSwapOfrPntdifSetTbl item in fwdSwaps)
                    {
                        FwdSwapExpand fwdSwapExpand = DBToShow(item);

                        fwdSwapExpands.Add(fwdSwapExpand);
                    }

                    LogHelper.Info("tenorMap's size:" + tenorMap.Count.ToString() +
                        ", pairTenor's size:" + pairTenor.Count.ToString());

                    LogHelper.Info("after DB, fwdSwapExpands's size:" + fwdSwapExpands.Count.ToString());

                    //根据左远端、右远端、左近端、右近端将数据进行分类

                    splitData(fwdSwapExpands);

                    // 过滤数据，如果此场景有的话，过滤掉。
                    filterData(swap);
                    // Both lists are filtered before sorting, so the sort and the later name
                    // conversion only see rows that remain.
                    filterData(forward);


                    // List.Sort uses FwdSwapExpand's own ordering, which the placeholder rows
                    // built later also rely on through TenorSeq.
                    swap.Sort();
                    forward.Sort();

                    // 根据下面的条件设置skew值：
                    // 市场目录 ---- 货币对
                    //         -----之前的菜单
                    setSkewValue(Pair);

                    //因为公用远端需要用code表示
                    getTenorNameByCode(swap);
                    // Tenor codes are replaced with display names in place. From here on TrmCd
                    // holds names, so running this on the same list again would look names up as
                    // codes.
                    getTenorNameByCode(forward);

                    downPow(swap);
                    downPow(forward);
                    // Runs after the name conversion, so the rows that changePo copies into bSwap
                    // and cSwap already carry names. Its placeholder rows start with codes and are
                    // converted inside changePo.
                    changePo(swap);

                    // Reads the forward list and the cFwd field rather than taking parameters, and
                    // may remove rows from forward.
                    changeFwdPo();

                    // Sets the calculation-method dropdown on the UI thread. Index 1 is chosen
                    // only when the first B swap row has CalcuMethods "C"; an empty bSwap or any
                    // other value selects index 0.
                    this.Invoke(new MethodInvoker(() =>
                    {

                        if (bSwap.Count > 0 && bSwap[0].CalcuMethods == "C")
                        {
                            comboBoxEdit1.SelectedIndex = 1;
                        }
                        else
                        {
                            comboBoxEdit1.SelectedIndex = 0;
                        }
                    }));
                    //更新界面
                    setDataSource(bSwap, cSwap, cFwd, forward);


                    // Spot price method "02" disables the controls through
                    // setControlStatus(false); any other code enables them. This matches
                    // checkData, which checks the trigger and time fields only under "01".
                    if (fwdOfrAcrsclc != null)
                    {
                        if (fwdOfrAcrsclc.SpotPrcAcqMtdcd.Equals("02"))
                            setControlStatus(false);
                        else
                            setControlStatus(true);
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is logged; the stack trace is dropped.
                    LogHelper.Error(ex.Message);
                    // Read by the finally block so that a failed load leaves the form disabled.
                    failed = true;
                }
                finally
                {
                    // After an exception the controls also stay disabled, so a partially loaded
                    // form cannot be saved.
                    // When no cross-calculation rule was found, fwdOfrAcrsclc is null here, so the
                    // controls stay disabled and only the cursor is restored. When no pair tenor
                    // was found, the early return still reaches this point and re-enables the
                    // controls.
                    if (fwdOfrAcrsclc != null && !failed)
                        setStatus(true);
                    setCurorStatus(true);
                }
            });
        }

        ///<summary>
        ///处理cFwd/forward
        ///</summary>
        private void changeFwdPo()
        {
            // Moves forward rows with Pointstype "C" into cFwd. If there are none, it fills cFwd
            // with one placeholder row per pair tenor. If there are some, it removes them from
            // forward so that each row shows in only one grid.
            if (forward != null && forward.Count > 0)
            {
                foreach (var item in forward)
                {
                    if ("C".Equals(item.Pointstype))
                    {
                        cFwd.Add(item);
                    }
                }

                // cFwd is only appended to here, so this check is true only when no C row was
                // found and nothing was already in cFwd.
                if (cFwd.Count <= 0)
                {
                    if (pairTenor != null && pairTenor.Count > 0)
                    {
                        for (int i = 0; i < pairTenor.Count; i++)
                        {
                            // Placeholder rows have CanAncZrInd and Strusind set to "Y", and TrmCd
                            // holds the pair tenor code. TenorSeq is left at its default when the
                            // tenor code is unknown.
                            FwdSwapExpand fse = new FwdSwapExpand();
                            fse.TrmCd = pairTenor[i];
                            fse.CanAncZrInd = "Y";
                            fse.Strusind = "Y";

                            if (tenor.GetTenorByCode(pairTenor[i]) != null)
                                fse.TenorSeq = tenor.GetTenorByCode(pairTenor[i]).SeqNo.Value;

                            cFwd.Add(fse);
                        }
                        // Sorted while TrmCd still holds codes, then converted to names by the
                        // next line. For example, a pairTenor code becomes its display name only
                        // after it has its sorted position.
                        cFwd.Sort();

                        getTenorNameByCode(cFwd);
                        downPow(cFwd);
                    }
                }
                else
                {
                    // Iterates from the end so that RemoveAt does not shift the rows not yet
                    // visited.
                    for (int i = forward.Count - 1; i >= 0; i--)
                    {
                        if ("C".Equals(forward[i].Pointstype))
                        {
                            forward.RemoveAt(i);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 处理swap
        /// </summary>
        private void changePo(List<FwdSwapExpand> swap)
        {
            // Every row ends up in exactly one list: rows with Pointstype "C" go to cSwap, and all
            // others, including a null Pointstype, go to bSwap.
            foreach (var item in swap)
            {
                if ("C".Equals(item.Pointstype))
                {
                    cSwap.Add(item);
                }
                else
                {
                    bSwap.Add(item);
                }
            }

            // When no C swap row exists, the C grid is still filled, with one placeholder per pair
            // tenor, built the same way as in changeFwdPo.
            if (cSwap == null || cSwap.Count <= 0)
            {
                if (pairTenor != null && pairTenor.Count > 0)
                {
                    for (int i = 0; i < pairTenor.Count; i++)
                    {
                        FwdSwapExpand fse = new FwdSwapExpand();
                        fse.TrmCd = pairTenor[i];
                        fse.CanAncZrInd = "Y";
                        fse.Strusind = "Y";
                        if (tenor.GetTenorByCode(pairTenor[i]) != null)
                            fse.TenorSeq = tenor.GetTenorByCode(pairTenor[i]).SeqNo.Value;

                        cSwap.Add(fse);
                    }
                    cSwap.Sort();

                    getTenorNameByCode(cSwap);
                    downPow(cSwap);
                }
            }
        }

        //将公用数据层中的名字转成代号
        private void getTenorCodeByName(List<FwdSwapExpand> fwdSwap)
        {
            if (fwdSwap != null && fwdSwap.Count > 0)
            {
                foreach (FwdSwapExpand item in fwdSwap)
                {
                    // Reverses getTenorNameByCode. The TrmCd values are overwritten in place
                    // rather than copied.
                    item.TrmCd = tenor.GetCodeByName(item.TrmCd);
                }
            }
        }

        //将公用数据层中的代号转成名字
        private void getTenorNameByCode(List<FwdSwapExpand> fwdSwap)
        {
            if (fwdSwap != null && fwdSwap.Count > 0)
            {
                foreach (FwdSwapExpand item in fwdSwap)
                {
                    // Rows are changed in place, so every grid bound to the same objects shows the
                    // new names.
                    item.TrmCd = tenor.GetNameByCode(item.TrmCd);
                }
            }
        }

        //加载静态数据
        private void loadStaticData()
        {
            // The spread and round lists are kept in fields. The name and code lookups at the end
            // of this file read them, so they are empty lookups until this has run.
            spread = iGroupBLLService.GetStmCdParvalTblByParam("Method");
            round = iGroupBLLService.GetStmCdParvalTblByParam("RoundingMethod");
        }

        //初始化菜单项
        private void setUIData()
        {
            // Must run before refreshSpread and refreshForm, which select entries by text or by
            // index in these dropdowns.
            setSpread(spread);
            setRound(round);
            // allow_zero is used as it stands; it is not loaded in loadStaticData.
            setAllowZero(allow_zero);
        }

        //设置Spread的值
        private void refreshSpread(List<FwdSwapOfrPntdifSetTbl> fwdSwap)
        {
            if (this.InvokeRequired)
            {
                // delegateSpread wraps this method so the worker thread can hand the point rows to
                // the UI thread.
                this.Invoke(new delegateSpread(refreshSpread), new object[] { fwdSwap });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (fwdSwap != null && fwdSwap.Count > 0)
                {
                    // The stored code of the first row sets the dropdown text. If the code is not
                    // in the spread list, the text becomes empty and checkData later reports that
                    // a spread must be selected.
                    cbeSpread.Text = getSpreadName(fwdSwap[0].PntdifTpcd);
                }
                else
                {
                    // No rows means index 0 is selected, if the dropdown has any entry.
                    setSpreadInitValue(0);
                }
            }
        }

        //刷新窗体上的值
        private void refreshForm(List<DataThrtCfgTbl> thrt, List<DataOvdCfgTbl> ovd, List<DataFrmtPrcCfgTbl> frmt)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateRefresh(refreshForm), new object[] { thrt, ovd, frmt });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (thrt != null && thrt.Count > 0)
                {
                    // Only the first throttle row is used. Without any row, only the minimum
                    // interval is reset, and the trigger and movement fields keep their current
                    // text.
                    seChangeTrigger.Text = thrt[0].OfrTrgrPnt.ToString();
                    teMinInterval.EditValue = thrt[0].ExecFrqVal;
                    seMinMovement.Text = thrt[0].OfrMinChgPnt.ToString();
                }
                else
                {
                    teMinInterval.EditValue = "00:00:00";
                }

                if (ovd != null && ovd.Count > 0)
                {
                    // Stored times are digit strings without separators. For example, "013000"
                    // becomes "01:30:00" after the two Insert calls. A value of four characters or
                    // fewer leaves the editor unchanged.
                    if (!string.IsNullOrEmpty(ovd[0].OfrVldTm) && ovd[0].OfrVldTm.Length > 4)
                    {
                        string temp = ovd[0].OfrVldTm.Insert(2, ":").Insert(5, ":");
                        teMaxTime.EditValue = temp;
                    }
                    if (!string.IsNullOrEmpty(ovd[0].OvtmWarnTm) && ovd[0].OvtmWarnTm.Length > 4)
                    {
                        string temp = ovd[0].OvtmWarnTm.Insert(2, ":").Insert(5, ":");
                        teStaleTime.EditValue = temp;
                    }
                }
                else
                {
                    // One second is the default for both times when no override row exists,
                    // because checkData rejects a zero time.
                    teMaxTime.EditValue = "00:00:01";
                    teStaleTime.EditValue = "00:00:01";
                }

                if (frmt != null && frmt.Count > 0)
                {
                    // An unknown round code gives empty text, which checkData then reports as a
                    // missing round value.
                    cbeRound.Text = getRoundName(frmt[0].PrcCrbtmodCd);
                }
                else
                {
                    setRoundInitValue(0);
                }
            }
        }

        //初始化Spread菜单项的值
        private void setSpreadInitValue(int i)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setInitValue(setSpreadInitValue), new object[] { i });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                // The bound check keeps an empty dropdown, for example when the static list failed
                // to load, from getting an out-of-range index.
                if (i < cbeSpread.Properties.Items.Count)
                {
                    cbeSpread.SelectedIndex = i;
                }
            }
        }

        //初始化Round菜单项的值
        private void setRoundInitValue(int i)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setInitValue(setRoundInitValue), new object[] { i });
            }
            else
            {
                // Same bound check as setSpreadInitValue, for the round dropdown.
                if (i < cbeRound.Properties.Items.Count)
                {
                    cbeRound.SelectedIndex = i;
                }
            }
        }

        //加载配置表的数据
        private void loadData()
        {
            // These three results are kept in fields and passed to refreshForm by getData, so this
            // must run first.
            currencyFrmt = iGroupBLLService.getDataFrmPrcCfgTbl(type, scenid);
            currencyOvd = iGroupBLLService.getDataOvdCfgTbl(type, scenid);
            currencyThrt = iGroupBLLService.getDataThrtCfgTbl(type, scenid);
        }

        //设置窗体状态
        private void setStatus(bool status)
        {
            // Called with false from the UI thread at the start of getData and with true from the
            // worker's finally block. The InvokeRequired check covers both cases.
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateStatus(setStatus), new object[] { status });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (status)
                {
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                }
                // Besides the cursor, it toggles the save and reset buttons and the five editable
                // setting fields. The spread dropdown and the grids are not toggled here.
                btnSave.Enabled = status;
                btnReset.Enabled = status;
                teMaxTime.Enabled = status;
                teStaleTime.Enabled = status;
                teMinInterval.Enabled = status;
                seChangeTrigger.Enabled = status;
                seMinMovement.Enabled = status;
                cbeRound.Enabled = status;
            }
        }

        //通知窗体更新数据
        private void setDataSource(List<FwdSwapExpand> bSwap, List<FwdSwapExpand> cSwap,
            List<FwdSwapExpand> cFwd, List<FwdSwapExpand> forward)
        {
            // Binds the four lists in a fixed pairing: B swap to gcSwap, C swap to CgcSwap, C
            // forward to gridControl1 and the remaining forward rows to gcForward.
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateGridControl(setDataSource), new object[] { bSwap, cSwap, cFwd, forward });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                gcSwap.DataSource = bSwap;
                // RefreshDataSource makes the grid redraw when the same list object is assigned
                // again with new contents.
                gcSwap.RefreshDataSource();
                gridView1.FocusedColumn = swapTenor;

                CgcSwap.DataSource = cSwap;
                CgcSwap.RefreshDataSource();
                gridView5.FocusedColumn = CswapTenor;

                gridControl1.DataSource = cFwd;
                gridControl1.RefreshDataSource();
                gridView6.FocusedColumn = CfwdTenor;

                gcForward.DataSource = forward;
                gcForward.RefreshDataSource();
                gridView2.FocusedColumn = forwardTenor;
            }
        }

        //设置Spread菜单项
        private void setSpread(List<StmCdParvalTbl> stmCdParvalTbl)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateStaticData(setSpread), new object[] { stmCdParvalTbl });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                // Clearing first keeps the options from piling up when data is loaded again.
                cbeSpread.Properties.Items.Clear();
                if (stmCdParvalTbl != null && stmCdParvalTbl.Count > 0)
                {
                    foreach (StmCdParvalTbl item in stmCdParvalTbl)
                    {
                        // Items are added only while the editor is not disposed, so a control
                        // closed during loading does not throw here.
                        if (!cbeSpread.IsDisposed)
                        {
                            cbeSpread.Properties.Items.Add(item.ParmNm);
                        }
                    }
                    // No entry is selected here; refreshSpread chooses one afterwards by text or
                    // by index.
                    cbeSpread.SelectedIndex = -1;
                }
            }
        }

        //设置Round菜单项
        private void setRound(List<StmCdParvalTbl> stmCdParvalTbl)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateStaticData(setRound), new object[] { stmCdParvalTbl });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                cbeRound.Properties.Items.Clear();
                if (stmCdParvalTbl != null && stmCdParvalTbl.Count > 0)
                {
                    foreach (StmCdParvalTbl item in stmCdParvalTbl)
                    {
                        if (!cbeRound.IsDisposed)
                        {
                            cbeRound.Properties.Items.Add(item.ParmNm);
                        }
                    }
                    cbeRound.SelectedIndex = -1;
                }
            }
        }

        //是否允许零点浮动
        private void setAllowZero(List<StmCdParvalTbl> stmCdParvalTbl)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateStaticData(setAllowZero), new object[] { stmCdParvalTbl });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                // The four allow and zero dropdowns get the same options: the names from the
                // static list followed by "Y" and then "N". "Y" and "N" are added even when the
                // list is null or empty.
                cbeSwapAllow.Items.Clear();
                cbeSwapZero.Items.Clear();
                cbeForwardAllow.Items.Clear();
                cbeForwardZero.Items.Clear();
                if (stmCdParvalTbl != null && stmCdParvalTbl.Count > 0)
                {
                    foreach (StmCdParvalTbl item in stmCdParvalTbl)
                    {
                        cbeSwapAllow.Items.Add(item.ParmNm);
                        cbeForwardAllow.Items.Add(item.ParmNm);
                        cbeSwapZero.Items.Add(item.ParmNm);
                        cbeForwardZero.Items.Add(item.ParmNm);
                    }
                }
                cbeSwapAllow.Items.Add("Y");
                cbeForwardAllow.Items.Add("Y");
                cbeSwapZero.Items.Add("Y");
                cbeForwardZero.Items.Add("Y");

                cbeSwapAllow.Items.Add("N");
                cbeForwardAllow.Items.Add("N");
                cbeSwapZero.Items.Add("N");
                cbeForwardZero.Items.Add("N");
            }
        }

        //设置SwapSkew的值
        private void setSkewValue(string pair)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(setSkewValue), new object[] { pair });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                // Every pair whose CcypairEngshtnm matches calls setNumber, so when several pairs
                // match, the last match sets the options.
                if (pairList != null && pairList.Count > 0)
                {
                    foreach (CcypairTbl item in pairList)
                    {
                        if (item.CcypairEngshtnm.Equals(pair))
                        {
                            setNumber((decimal)item.FwdPrcDecdgtVal);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置小数点保留的位数
        /// </summary>
        private void setNumber(decimal n)
        {
            // median keeps the number of forward decimal places. The options run from 1 down to
            // one unit in the last decimal place, with n + 1 entries. For example, n = 2 gives 1,
            // 0.1 and 0.01.
            median = n;
            cbeSwapSkewValue.Items.Clear();
            cbeForwardSkewValue.Items.Clear();
            for (int i = 0; i <= n; i++)
            {
                // Math.Pow works in double. Convert.ToDecimal rounds the result to 15 significant
                // digits, so 0.1 squared shows as 0.01.
                decimal temp = Convert.ToDecimal(Math.Pow(0.1, Convert.ToDouble(i)));
                cbeForwardSkewValue.Items.Add(temp);
                cbeSwapSkewValue.Items.Add(temp);
            }
        }
        #endregion

        #region DBToShow

        //数据库中的对象转成窗体中显示的对象，因为两者做了一些调整
        private FwdSwapExpand DBToShow(FwdSwapOfrPntdifSetTbl fwdSwap)
        {
            // Copies the fields one by one into a new display object. A null input returns an
            // empty object instead of null, so callers can add the result without a check.
            FwdSwapExpand fwp = new FwdSwapExpand();
            if (fwdSwap != null)
            {
                fwp.BuyPntdif = fwdSwap.BuyPntdif;
                fwp.CanAncZrInd = fwdSwap.CanAncZrInd;
                fwp.CcypairEngshtnm = fwdSwap.CcypairEngshtnm;
                fwp.ExrtTxnTpcd = fwdSwap.ExrtTxnTpcd;
                fwp.FltMtdcd = fwdSwap.FltMtdcd;
                fwp.OfrGrpgId = fwdSwap.OfrGrpgId;
                fwp.PntdifCnvCeft = fwdSwap.PntdifCnvCeft;
                fwp.PntdifTpcd = fwdSwap.PntdifTpcd;
                fwp.ScnId = fwdSwap.ScnId;
                fwp.SellPntdif = fwdSwap.SellPntdif;
                fwp.SeqNo = fwdSwap.SeqNo;
                fwp.Strusind = fwdSwap.Strusind;
                fwp.TrmCd = fwdSwap.TrmCd;
                fwp.Pointstype = fwdSwap.Pointstype;
                fwp.CalcuMethods = fwdSwap.CalcuMethods;
            }
            return fwp;
        }

        //窗体显示的对象转成数据库中的对象
        private FwdSwapOfrPntdifSetTbl showToDB(FwdSwapExpand fwdSwap)
        {
            // Mirror of DBToShow with the same field list. A property added to one of the two
            // methods has to be added to the other as well.
            FwdSwapOfrPntdifSetTbl fwp = new FwdSwapOfrPntdifSetTbl();
            if (fwdSwap != null)
            {
                fwp.BuyPntdif = fwdSwap.BuyPntdif;
                fwp.CanAncZrInd = fwdSwap.CanAncZrInd;
                fwp.CcypairEngshtnm = fwdSwap.CcypairEngshtnm;
                fwp.ExrtTxnTpcd = fwdSwap.ExrtTxnTpcd;
                fwp.FltMtdcd = fwdSwap.FltMtdcd;
                fwp.OfrGrpgId = fwdSwap.OfrGrpgId;
                fwp.PntdifCnvCeft = fwdSwap.PntdifCnvCeft;
                fwp.PntdifTpcd = fwdSwap.PntdifTpcd;
                fwp.ScnId = fwdSwap.ScnId;
                fwp.SellPntdif = fwdSwap.SellPntdif;
                fwp.SeqNo = fwdSwap.SeqNo;
                fwp.Strusind = fwdSwap.Strusind;
                fwp.TrmCd = fwdSwap.TrmCd;
                fwp.Pointstype = fwdSwap.Pointstype;
                fwp.CalcuMethods = fwdSwap.CalcuMethods;
            }
            return fwp;
        }

        //检查数据是否有错误
        private bool checkData()
        {
            bool result = true;

            // Errors from an earlier call are cleared first, so only the current problems are
            // shown.
            dxErrorProvider1.ClearErrors();
            gridView1.ClearColumnErrors();
            gridView2.ClearColumnErrors();

            //此处判断Spread是否为空
            if (string.IsNullOrEmpty(cbeSpread.Text))
            {
                // Every check runs even after one fails, so several errors can show at once. The
                // last failing control keeps the focus. The message language follows whether
                // isEnglish.DisplayCaption is the text "true".
                dxErrorProvider1.SetError(cbeSpread, isEnglish.DisplayCaption.Equals("true")
                ? "please select a value!" : "请选择一个值");
                result = false;
                cbeSpread.Focus();
            }

            //判断Round是否为空
            if (string.IsNullOrEmpty(cbeRound.Text))
            {
                dxErrorProvider1.SetError(cbeRound, isEnglish.DisplayCaption.Equals("true")
                ? "please select a value!" : "请选择一个值");
                result = false;
                cbeRound.Focus();
            }

            //此处判断Change Trigger是否为空
            // 1.空值及格式判断
            // 2.取值范围判断，不小于0
            // 3.和Min Movement的值进行比较
            if (fwdOfrAcrsclc != null)
            {
                // The trigger, interval, movement and time checks apply only when the spot price
                // method is "01". With no rule, or with another code, only spread and round are
                // required.
                if (fwdOfrAcrsclc.SpotPrcAcqMtdcd.Equals("01"))
                {
                    // checkNumber accepts an optional minus sign and digits with an optional
                    // fractional part. "-1.5" passes, while "1." and ".5" fail.
                    if (!checkNumber(seChangeTrigger.Text))
                    {
                        dxErrorProvider1.SetError(seChangeTrigger, isEnglish.DisplayCaption.Equals("true")
                        ? "Is empty or incorrectly formatted!" : "空值或格式不正确");
                        seChangeTrigger.Focus();
                        result = false;
                    }
                    else
                    {
                        decimal n;
                        if (decimal.TryParse(seChangeTrigger.Text, out n))
                        {
                            if (n < 0)
                            {
                                dxErrorProvider1.SetError(seChangeTrigger, isEnglish.DisplayCaption.Equals("true")
                                ? "The value must be greater than zero!" : "值必须大于零");
                                seChangeTrigger.Focus();
                                result = false;
                            }
                        }
                    }

                    //此处判断Min Interval是否为空
                    if (string.IsNullOrEmpty(teMinInterval.Text))
                    {
                        dxErrorProvider1.SetError(teMinInterval, isEnglish.DisplayCaption.Equals("true")
                        ? "please set a value!" : "请输入值");
                        teMinInterval.Focus();
                        result = false;
                    }

                    //此处判断Min Movement是否为空
                    if (!checkNumber(seMinMovement.Text))
                    {
                        dxErrorProvider1.SetError(seMinMovement, isEnglish.DisplayCaption.Equals("true")
                        ? "Is empty or incorrectly formatted!" : "空值或格式不正确");
                        seMinMovement.Focus();
                        result = false;
                    }
                    else
                    {
                        decimal n;
                        if (decimal.TryParse(seMinMovement.Text, out n))
                        {
                            if (n < 0)
                            {
                                dxErrorProvider1.SetError(seMinMovement, isEnglish.DisplayCaption.Equals("true")
                                ? "The value must be greater than zero!" : "值必须大于零");
                                seMinMovement.Focus();
                                result = false;
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(teMaxTime.Text))
                    {
                        dxErrorProvider1.SetError(teMaxTime, isEnglish.DisplayCaption.Equals("true")
                        ? "please set a value!" : "请输入值");
                        teMaxTime.Focus();
                        result = false;
                    }
                    else
                    {
                        string s = teMaxTime.Text;
                        // Only these two exact strings count as zero. A zero time written in
                        // another format passes this check.
                        if (s.Equals("00:00:00") || s.Equals("0:00:00"))
                        {
                            dxErrorProvider1.SetError(teMaxTime, isEnglish.DisplayCaption.Equals("true")
                            ? "Time can not be zero." : "时间不能为零");
                            teMaxTime.Focus();
                            result = false;
                        }
                    }

                    if (string.IsNullOrEmpty(teStaleTime.Text))
                    {
                        dxErrorProvider1.SetError(teStaleTime, isEnglish.DisplayCaption.Equals("true")
                        ? "please set a value!" : "请输入值");
                        teStaleTime.Focus();
                        result = false;
                    }
                    else
                    {
                        string s = teStaleTime.Text;
                        if (s.Equals("00:00:00") || s.Equals("0:00:00"))
                        {
                            dxErrorProvider1.SetError(teStaleTime, isEnglish.DisplayCaption.Equals("true")
                            ? "Time can not be zero." : "时间不能为零");
                            teStaleTime.Focus();
                            result = false;
                        }
                    }

                    //判断触发变动，和最小变动进行比较
                    if (!string.IsNullOrEmpty(seChangeTrigger.Text) && !string.IsNullOrEmpty(seMinMovement.Text))
                    {
                        decimal a = 0;
                        decimal min = 0;
                        if (decimal.TryParse(seChangeTrigger.Text, out a))
                        {
                            if (decimal.TryParse(seMinMovement.Text, out min))
                            {
                                // The trigger must be strictly larger than the minimum movement.
                                // For example, trigger 5 with movement 5 fails, and trigger 5 with
                                // movement 3 passes.
                                if (a <= min)
                                {
                                    dxErrorProvider1.SetError(seChangeTrigger, isEnglish.DisplayCaption.Equals("true")
                                ? "Changes must be greater than the minimum trigger changes." : "触发变动要大于最小变动");
                                    seChangeTrigger.Focus();
                                    result = false;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        //检查是否是数字
        private bool checkNumber(string number)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(number))
            {
                // The pattern is anchored at both ends, so spaces or exponent notation such as
                // "1e3" make the input fail.
                string pattern = @"^(-?\d+)(\.\d+)?$";
                result = System.Text.RegularExpressions.Regex.IsMatch(number, pattern);
            }
            return result;
        }

        //将子菜单栏显示的值转成Code码
        private string getRoundCode(string shortName)
        {
            // Returns the code whose display name matches. If several entries share the name, the
            // last one wins, and no match gives an empty string.
            string result = "";
            if (!string.IsNullOrEmpty(shortName))
            {
                if (round != null && round.Count > 0)
                {
                    foreach (StmCdParvalTbl item in round)
                    {
                        if (item.ParmNm.Equals(shortName))
                        {
                            result = item.Parval;
                        }
                    }
                }
            }
            return result;
        }

        //将子菜单栏显示的值转成Code码
        private string getSpreadCode(string shortName)
        {
            // Same lookup as getRoundCode, but over the spread list loaded by loadStaticData.
            string result = "";
            if (!string.IsNullOrEmpty(shortName))
            {
                if (spread != null && spread.Count > 0)
                {
                    foreach (StmCdParvalTbl item in spread)
                    {
                        if (item.ParmNm.Equals(shortName))
                        {
                            result = item.Parval;
                        }
                    }
                }
            }
            return result;
        }

        //对代码转换值进行转换
        private string getRoundName(string shortName)
        {
            // Reverse lookup from code to display name over the round list. The result is assigned
            // directly to cbeRound.Text by refreshForm.
            string result = "";
            if (!string.IsNullOrEmpty(shortName))
            {
                if (round != null && round.Count > 0)
                {
                    foreach (StmCdParvalTbl item in round)
                    {
                        if (item.Parval.Equals(shortName))
                        {
                            result = item.ParmNm;
                        }
                    }
                }
            }

            return result;
        }

        //对代码转换值进行转换
        private string getSpreadName(string shortName)
        {
            // Reverse lookup from code to display name over the spread list. An empty or unknown
            // code gives an empty string.
            string result = "";
            if (!string.IsNullOrEmpty(shortName))
            {
                if (spread != null && spread.Count > 0)
                {
                    foreach (StmCdParvalTbl item in spread)
                    {
                        if (item.Parval.Equals(shortName))
                        {
                            result = item.ParmNm;
                        }
                    }
                }
            }
            return result;
        }
        #endregion
    }
}
