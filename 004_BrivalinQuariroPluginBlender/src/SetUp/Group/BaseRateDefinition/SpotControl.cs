/*
 * Loads, edits and saves one currency pair's configuration records through iGroupBLLService. Init
 * stores the pair and scene and calls GetData. GetData fetches the records on a thread-pool
 * thread, caches them in the record fields, and InitControl copies them into the editors through
 * Invoke-marshalled helpers. On save, btSave_ItemClick validates with checkEmpty and copies editor
 * values back into the cached records (creating any that are null). SpotSave then writes them in
 * the background, updating or inserting each one depending on its ScnId. IGroupBLLService, GroupId
 * and MapPairDps must be set by the host before Init or a save, because they are used without
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Quariro.Plugin.Blender.Utils;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Foundation.Utils;
using Ats.Model.Blender;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    public partial class SpotControl : XtraUserControl
    {
        /// <summary>
        /// Created in the constructor around dxErrorProvider1; checkEmpty records its errors
        /// through it and then reads dxErrorProvider1.HasErrors.
        /// </summary>
        private ValidateHelper validateHelper = null;

        /// <summary>
        /// Copied into both spread records by SaveSpread; nothing in this control reads it
        /// otherwise.
        /// </summary>
        private string fltMtdcd;

        public string FltMtdcd
        {
            get { return fltMtdcd; }
            set { fltMtdcd = value; }
        }

        /// <summary>
        /// Every load and save goes through this service, and GetData calls it without a null
        /// check, so it must be assigned before Init.
        /// </summary>
        private IGroupBLLService iGroupBLLService;

        public IGroupBLLService IGroupBLLService
        {
            get { return iGroupBLLService; }
            set { iGroupBLLService = value; }
        }

        /// <summary>
        /// The spread record shown on the first tab; GetData fills it with the record whose
        /// Pointstype is not "C", or with the only record when fewer than two exist.
        /// </summary>
        private SpotOfrPntdifSetTbl spotSpread = null;

        /// <summary>
        /// The "C" spread record shown on the second tab (csp* editors, checkEdit2-5, ccbBidAsk);
        /// SaveSpread creates it when null, and SpotSpreadSave relies on that.
        /// </summary>
        private SpotOfrPntdifSetTbl CspotSpread = null;

        /// <summary>
        /// First matching record or null; null makes InitRate select the first rounding item and
        /// SaveRate create a new record that SpotRateSave inserts.
        /// </summary>
        private DataFrmtPrcCfgTbl spotRate = null;

        private DataThrtCfgTbl spotThrt = null;

        private DataOvdCfgTbl spotOvd = null;

        /// <summary>
        /// First calculation-rule record for the scene and pair; its SpotPrcAcqMtdcd of "02" puts
        /// the control into the reduced mode set up by setUIStatus(false) and skipped checks in
        /// checkEmpty.
        /// </summary>
        private OfrAcrsClcSetTbl spotOfrAcrsclc = null;

        private string pair;

        private string sceneId;

        private string groupId;

        public string GroupId
        {
            get { return groupId; }
            set { groupId = value; }
        }

        /// <summary>
        /// Used as a count of decimal places per pair: SkewValue builds cbSkew items from it and
        /// SaveRate stores it in Dpnbt.
        /// </summary>
        public BidirectionalMapping<string, decimal> MapPairDps
        {
            get { return mapPairDps; }
            set { mapPairDps = value; }
        }

        private BidirectionalMapping<string, decimal> mapPairDps = new BidirectionalMapping<string, decimal>();

        /// <summary>
        /// "C" when comboBoxEdit2 shows "Percent", otherwise "P"; ccalcuMethods does the same for
        /// comboBoxEdit1.
        /// </summary>
        private string calcuMethods;
        private string ccalcuMethods;

        /// <summary>
        /// Mirrors the last setUIStatus argument; when false, checkEmpty still marks errors in the
        /// editors but returns false, so the save goes ahead.
        /// </summary>
        private bool BoolError = false;

        public SpotControl()
        {
            InitializeComponent();
            validateHelper = new ValidateHelper(dxErrorProvider1);
            Dock = DockStyle.Fill;
            // An empty ContextMenu on each numeric and time editor replaces the editor's default
            // right-click menu.
            spAsk1.ContextMenu = new ContextMenu();
            spAsk2.ContextMenu = new ContextMenu();
            spAsk3.ContextMenu = new ContextMenu();
            spBid1.ContextMenu = new ContextMenu();
            spBid2.ContextMenu = new ContextMenu();
            spBid3.ContextMenu = new ContextMenu();
            cspAsk1.ContextMenu = new ContextMenu();
            cspAsk2.ContextMenu = new ContextMenu();
            cspAsk3.ContextMenu = new ContextMenu();
            cspBid1.ContextMenu = new ContextMenu();
            cspBid2.ContextMenu = new ContextMenu();
            cspBid3.ContextMenu = new ContextMenu();
            cspAsk4.ContextMenu = new ContextMenu();
            cspBid4.ContextMenu = new ContextMenu();
            spMin.ContextMenu = new ContextMenu();
            spTrigger.ContextMenu = new ContextMenu();
            tEMaxTime.ContextMenu = new ContextMenu();
            tEStaleTime.ContextMenu = new ContextMenu();
            tEMove.ContextMenu = new ContextMenu();
            // The second tab is hidden, but its values are still loaded by InitSpread and saved by
            // SaveSpread and SpotSpreadSave.
            xtraTabPage2.PageVisible = false;
        }

        /// <summary>
        /// ofrId is not read. The calculation-method combos are reset to their first item before
        /// loading, so the previous pair's choice does not persist if no record is found.
        /// </summary>
        public void Init(string pair, string scnid, String ofrId)
        {
            comboBoxEdit2.SelectedIndex = 0;
            comboBoxEdit2.Enabled = true;
            comboBoxEdit1.SelectedIndex = 0;
            comboBoxEdit1.Enabled = true;
            this.pair = pair;
            this.sceneId = scnid;
            clearError();
            // Enabled here only briefly; GetData disables the buttons again until loading
            // succeeds.
            setBtnEnable(true);
            GetData();
        }
        /// <summary>
        /// Like the other helpers below, it re-invokes itself on the UI thread when called from a
        /// worker, so it is safe to call from GetData's thread-pool callback.
        /// </summary>
        private void setCheckStatus(bool status)
        {
            if (InvokeRequired)
            {
                Invoke(new SimpleB(setCheckStatus), new Object[] { status });
            }
            else
            {
                ckMultired.Enabled = status;
            }
        }

        private void showMsgInfo(string[] str)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action<string[]>(showMsgInfo), new Object[] { str });
            }
            else
            {
                MsgBox.InfoMsgBox("Info", str);
            }
        }

        /// <summary>
        /// The four level check boxes and ccbBidAsk are always enabled; status drives the
        /// first-level spread editors, ckMultired, cbBidAsk and BoolError. It also drives the
        /// visibility of gBStaling and gBThrottl, and SpotSave later reads that visibility to
        /// decide whether those records are written.
        /// </summary>
        private void setUIStatus(bool status)
        {
            if (InvokeRequired)
            {
                Invoke(new SimpleBool(setUIStatus), new object[] { status });
            }
            else
            {
                checkEdit5.Enabled = true;
                checkEdit4.Enabled = true;
                checkEdit3.Enabled = true;
                checkEdit2.Enabled = true;
                spBid1.Enabled = status;
                spAsk1.Enabled = status;
                ckMultired.Enabled = status;
                this.gBStaling.Visible = status;
                this.gBThrottl.Visible = status;
                this.cbBidAsk.Enabled = status;
                this.ccbBidAsk.Enabled = true;
                BoolError = status;
            }
        }
        /// <summary>
        /// Runs the fetch on a worker thread. The buttons stay disabled unless every step succeeds
        /// up to setBtnEnable(true), so a missing rule or an exception leaves the control read-only
        /// until the next Init.
        /// </summary>
        private void GetData()
        {
            setCursor(true);
            setBtnEnable(false);
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                try
                {
                    List<OfrAcrsClcSetTbl> ofrAcrsClcSetTblList = iGroupBLLService.GetOfrAcrsClcSetTblByParams(sceneId, pair);
                    // Without a calculation-rule record nothing else is fetched and the cached
                    // spread, rate and other records keep whatever they held before.
                    if (ofrAcrsClcSetTblList == null || ofrAcrsClcSetTblList.Count == 0)
                    {
                        if (spotOfrAcrsclc != null)
                        {
                            spotOfrAcrsclc = null;
                        }
                        showMsgInfo(new String[] { "please set count rules at first!", "请先设置套算规则！" });
                        return;
                    }
                    else
                    {
                        spotOfrAcrsclc = ofrAcrsClcSetTblList[0];
                        IList<SpotOfrPntdifSetTbl> spotOfrPntdifSetTbls = iGroupBLLService.GetSpotOfrPntdifSetTblByParams(groupId, sceneId, pair);
                        // The same "01" code is written into ExrtTxnTpcd by SaveRate, SaveThrt and
                        // SaveOvd, so loaded and saved records share it.
                        IList<DataFrmtPrcCfgTbl> spotDataFrmtPrcCfgTbls = iGroupBLLService.GetDataFrmtPrcCfgTblByParams(groupId, sceneId, pair, "01");
                        IList<DataOvdCfgTbl> spotDataOvdCfgTbls = iGroupBLLService.GetDataOvdCfgTblByParams(groupId, sceneId, pair, "01");
                        IList<DataThrtCfgTbl> spotDataThrtCfgTbls = iGroupBLLService.GetDataThrtCfgTblByParams(groupId, sceneId, pair, "01");
                        // With two or more records, each "C" record goes to CspotSpread and every
                        // other record to spotSpread, the last of each kind winning. Example: [B,
                        // C] gives spotSpread=B and CspotSpread=C. With [C] alone, the C record
                        // becomes spotSpread and CspotSpread is cleared.
                        if (spotOfrPntdifSetTbls.Count >= 2)
                        {
                            foreach (var item in spotOfrPntdifSetTbls)
                            {
                                if ("C".Equals(item.Pointstype))
                                {
                                    CspotSpread = item;
                                }
                                else
                                {
                                    spotSpread = item;
                                }
                            }
                        }
                        else
                        {
                            spotSpread = spotOfrPntdifSetTbls.Count > 0 ? spotOfrPntdifSetTbls[0] : null;
                            if (CspotSpread != null) CspotSpread = null;
                        }
                        spotRate = spotDataFrmtPrcCfgTbls.Count > 0 ? spotDataFrmtPrcCfgTbls[0] : null;
                        spotOvd = spotDataOvdCfgTbls.Count > 0 ? spotDataOvdCfgTbls[0] : null;
                        spotThrt = spotDataThrtCfgTbls.Count > 0 ? spotDataThrtCfgTbls[0] : null;
                        // Called from the worker thread; InitControl uses Invoke, and each Init*
                        // step marshals itself to the UI thread.
                        InitControl();
                        if (spotOfrAcrsclc != null)
                        {
                            if (spotOfrAcrsclc.SpotPrcAcqMtdcd.Equals("02"))
                            {
                                // setVolatileEnable(false) re-enables spBid1 and spAsk1, so
                                // setUIStatus(false) must come after it to leave them disabled.
                                setVolatileEnable(false);
                                setUIStatus(false);
                            }
                            else
                            {
                                setUIStatus(true);
                            }
                        }
                        setBtnEnable(true);
                    }
                }
                catch (Exception ex)
                {
                    // Only logged; no message is shown and the buttons remain disabled.
                    LogHelper.Error(ex.Message);
                }
                finally
                {
                    // The wait cursor is restored only when a calculation-rule record is present.
                    if (this.spotOfrAcrsclc != null)
                        setCursor(false);
                }
            });

        }
        delegate void delegateIndex(int index, ComboBoxEdit com);
        /// <summary>
        /// An index beyond the combo's item count is ignored and the current selection is kept.
        /// </summary>
        private void setSpreadIndex(int index, ComboBoxEdit com)
        {
            if (this.InvokeRequired)
            {
                Invoke(new delegateIndex(setSpreadIndex), new Object[] { index, com });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (index < com.Properties.Items.Count)
                {
                    com.SelectedIndex = index;
                }
            }
        }
        delegate void delegateIndex1(int index);
        private void setRoundIndex(int index)
        {
            if (this.InvokeRequired)
            {
                Invoke(new delegateIndex1(setRoundIndex), new Object[] { index });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (this.cbRound.Properties.Items.Count > index)
                {
                    cbRound.SelectedIndex = index;
                }
            }
        }
        /// <summary>
        /// Selects item 1 of each calculation-method combo when its record's Calcumethods is "C",
        /// otherwise item 0. The Invoke call is synchronous whether the caller is the worker
        /// (GetData) or the UI thread (btReset, Clear). The four Init steps then fill the editor
        /// groups.
        /// </summary>
        private void InitControl()
        {
            Invoke(new MethodInvoker(() =>
            {
                if (spotSpread != null && spotSpread.Calcumethods == "C")
                {
                    comboBoxEdit2.SelectedIndex = 1;
                }
                else
                {
                    comboBoxEdit2.SelectedIndex = 0;
                }
                if (CspotSpread != null && CspotSpread.Calcumethods == "C")
                {
                    comboBoxEdit1.SelectedIndex = 1;
                }
                else
                {
                    comboBoxEdit1.SelectedIndex = 0;
                }
            }));

            InitSpread();
            InitRate();
            InitThrt();
            InitStal();
        }

        /// <summary>
        /// Null records produce defaults rather than leaving the previous pair's values. For the
        /// spread type, the first combo item is chosen when the rule code is "01"; otherwise
        /// "Bid/Ask" is forced.
        /// </summary>
        private void InitSpread()
        {
            if (this.InvokeRequired)
            {
                Simple delaction = new Simple(InitSpread);
                Invoke(delaction, null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (spotSpread != null)
                {
                    // PntdifTpcd "3" shows "Mid" and any other value "Bid/Ask"; SaveSpread
                    // reverses this with "Bid/Ask" -> "4" and anything else -> "3".
                    cbBidAsk.Text = spotSpread.PntdifTpcd == "3" ? "Mid" : "Bid/Ask";
                    ckMultired.Checked = spotSpread.PntdifLyrInd == "1" ? true : false;
                    spBid1.Text = spotSpread.RglrBuyPrcPntdif.ToString();
                    spAsk1.Text = spotSpread.RglrSellPrcPntdif.ToString();
                    // Layers 2 and 3 are shown only when the multi-layer flag is "1", matching
                    // SaveSpread, which stores null for them when ckMultired is unchecked.
                    if (spotSpread.PntdifLyrInd == "1")
                    {
                        spBid2.Text = spotSpread.FlctBuyPrcPntdif.ToString();
                        spAsk2.Text = spotSpread.FlctSellPrcPntdif.ToString();
                        spBid3.Text = spotSpread.HflctBuyPrcPntdif.ToString();
                        spAsk3.Text = spotSpread.HflctSellPrcPntdif.ToString();
                    }
                    else
                    {
                        spBid2.Text = "";
                        spAsk2.Text = "";
                        spBid3.Text = "";
                        spAsk3.Text = "";
                    }
                }
                else
                {
                    if (spotOfrAcrsclc != null)
                    {
                        if (spotOfrAcrsclc.SpotPrcAcqMtdcd.Equals("01"))
                            setSpreadIndex(0, this.cbBidAsk);
                        else
                            cbBidAsk.Text = "Bid/Ask";
                    }
                    ckMultired.Checked = false;
                    cbSkew.Text = "";
                    spBid1.Text = "";
                    spAsk1.Text = "";
                    spBid2.Text = "";
                    spAsk2.Text = "";
                    spBid3.Text = "";
                    spAsk3.Text = "";
                }
                if (CspotSpread != null)
                {
                    ccbBidAsk.Text = CspotSpread.PntdifTpcd == "3" ? "Mid" : "Bid/Ask";
                    cspBid1.Text = CspotSpread.RglrBuyPrcPntdif.ToString();
                    cspAsk1.Text = CspotSpread.RglrSellPrcPntdif.ToString();
                    // checkEdit5..checkEdit2 map to levels 1..4. Setting Checked raises
                    // CheckedChanged, which enables or disables that level's cspBid/cspAsk pair.
                    checkEdit5.Checked = CspotSpread.Level1InEnable == "Y" ? true : false;
                    checkEdit4.Checked = CspotSpread.Level2InEnable == "Y" ? true : false;
                    checkEdit3.Checked = CspotSpread.Level3InEnable == "Y" ? true : false;
                    checkEdit2.Checked = CspotSpread.Level4InEnable == "Y" ? true : false;
                    cspBid2.Text = CspotSpread.FlctBuyPrcPntdif.ToString();
                    cspAsk2.Text = CspotSpread.FlctSellPrcPntdif.ToString();
                    cspBid3.Text = CspotSpread.HflctBuyPrcPntdif.ToString();
                    cspAsk3.Text = CspotSpread.HflctSellPrcPntdif.ToString();
                    cspBid4.Text = CspotSpread.Level4BuyPrcPntdif.ToString();
                    cspAsk4.Text = CspotSpread.Level4SellPrcPntdif.ToString();
                }
                else
                {
                    if (spotOfrAcrsclc != null)
                    {
                        if (spotOfrAcrsclc.SpotPrcAcqMtdcd.Equals("01"))
                            setSpreadIndex(0, this.ccbBidAsk);
                        else ccbBidAsk.Text = "Bid/Ask";
                    }
                    cspBid1.Text = "";
                    cspAsk1.Text = "";
                    cspBid2.Text = "";
                    cspAsk2.Text = "";
                    cspBid3.Text = "";
                    cspAsk3.Text = "";
                    cspBid4.Text = "";
                    cspAsk4.Text = "";
                    checkEdit5.Checked = false;
                    checkEdit4.Checked = false;
                    checkEdit3.Checked = false;
                    checkEdit2.Checked = false;
                }
            }
        }
        /// <summary>
        /// An unknown PrcCrbtmodCd makes getRound return "", which leaves cbRound empty and fails
        /// the not-empty check on the next save.
        /// </summary>
        private void InitRate()
        {
            if (this.InvokeRequired)
            {
                Simple delaction = new Simple(InitRate);
                Invoke(delaction, null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (spotRate != null)
                {
                    cbRound.Text = getRound(spotRate.PrcCrbtmodCd);
                }
                else
                {
                    setRoundIndex(0);
                }
            }
        }
        /// <summary>
        /// "01" -&gt; "Truncate", "04" -&gt; "Widen", "03" -&gt; "Round"; any other code -&gt; "".
        /// setRound below is the exact inverse, so both must change together.
        /// </summary>
        private string getRound(string p)
        {
            string str = "";
            if (p == "01")
            {
                str = "Truncate";
            }
            else if (p == "04")
            {
                str = "Widen";
            }
            else if (p == "03")
            {
                str = "Round";
            }
            return str;
        }
        private string setRound(string p)
        {
            string str = "";
            if (p == "Truncate")
            {
                str = "01";
            }
            else if (p == "Widen")
            {
                str = "04";
            }
            else if (p == "Round")
            {
                str = "03";
            }
            return str;
        }
        private void InitThrt()
        {
            if (this.InvokeRequired)
            {
                Simple delaction = new Simple(InitThrt);
                Invoke(delaction, null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (spotThrt != null)
                {
                    spTrigger.Text = spotThrt.OfrTrgrPnt.ToString();
                    // ExecFrqVal goes straight into the time editor and comes back from
                    // tEMove.Text in SaveThrt, so it round-trips in the editor's display form.
                    tEMove.EditValue = spotThrt.ExecFrqVal;
                    spMin.Text = spotThrt.OfrMinChgPnt.ToString();
                }
                else
                {
                    spTrigger.Text = "";
                    tEMove.EditValue = "00:00:00";
                    spMin.Text = "";
                }

            }
        }
        private void InitStal()
        {
            if (this.InvokeRequired)
            {
                Simple delaction = new Simple(InitStal);
                Invoke(delaction, null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (spotOvd != null)
                {
                    // The two times are stored as six-digit strings and converted for display
                    // here; saveTime converts them back.
                    tEMaxTime.EditValue = getTimeDisplay(spotOvd.OfrVldTm);
                    tEStaleTime.EditValue = getTimeDisplay(spotOvd.OvtmWarnTm);
                }
                else
                {
                    tEMaxTime.EditValue = "00:00:01";
                    tEStaleTime.EditValue = "00:00:01";
                }
            }
        }
        /// <summary>
        /// Example: "000130" becomes "00:01:30". Null, empty or any length other than six gives "",
        /// which leaves the editor empty.
        /// </summary>
        private string getTimeDisplay(string temp)
        {
            string str = "";
            if (!string.IsNullOrEmpty(temp))
            {
                if (temp.Length == 6)
                {
                    str = temp.Substring(0, 2) + ":" + temp.Substring(2, 2) + ":" + temp.Substring(4, 2);
                }
            }
            return str;
        }
        /// <summary>
        /// Public so the host can rebuild the skew list after MapPairDps has an entry for the
        /// current pair; it does nothing before Init has set a pair.
        /// </summary>
        public void InitSkewValue()
        {
            if (!string.IsNullOrEmpty(pair))
            {
                decimal skew = mapPairDps.GetT2(pair);
                SkewValue(skew);
            }
        }

        /// <summary>
        /// Lists one step per decimal place, from smallest to 1. Example: dps=3 gives "0.001",
        /// "0.01", "0.1", "1". A negative dps leaves the list empty. string.Format uses the current
        /// culture, so the decimal separator follows it.
        /// </summary>
        void SkewValue(decimal dps)
        {
            if (this.InvokeRequired)
            {
                SimpleDec delaction = new SimpleDec(SkewValue);
                Invoke(delaction, new object[] { dps });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                this.cbSkew.Properties.Items.Clear();

                if (dps >= 0)
                {
                    for (decimal i = dps; i >= 0; i--)
                    {
                        double dpsNum = 1 / (Math.Pow(10, Convert.ToDouble(i)));
                        string num = string.Format("{0:f" + i.ToString() + "}", dpsNum);
                        cbSkew.Properties.Items.Add(num);

                    }
                }
            }
        }

        /// <summary>
        /// Scales a raw count by the pair's decimal places. Example: n=25 with dps=4 gives 25/10^4
        /// = "0.0025", formatted by double.ToString in the current culture.
        /// </summary>
        private String getSkewValue(decimal n)
        {
            decimal dps = mapPairDps.GetT2(pair);
            return (Convert.ToDouble(n) / (Math.Pow(10, Convert.ToDouble(dps)))).ToString();
        }

        private void showMessageBox()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Simple(showMessageBox), null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                DialogResult result = MsgBox.InfoMsgBox("Info", new String[] { "Save failed!", "保存不成功！" }, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Raised with false before a background save starts and with true in its finally block, so
        /// the host can lock its grid while writes run.
        /// </summary>
        public event System.Action<bool> EnableGrid;

        /// <summary>
        /// checkEmpty returns true when blocking errors exist, and then only the failure message is
        /// shown. An empty pair skips saving silently. The Save* steps run on the UI thread and
        /// change the cached records in place. If one throws (for example decimal.Parse on an empty
        /// first-tab editor), the later steps and SpotSave are skipped, but the records keep the
        /// values already copied.
        /// </summary>
        private void btSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!checkEmpty())
            {
                if (!string.IsNullOrEmpty(pair))
                {
                    try
                    {
                        SaveSpread();
                        SaveRate();
                        SaveThrt();
                        SaveOvd();
                        SpotSave();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                        showMessageBox();
                    }
                }
            }
            else
            {
                showMessageBox();
            }
        }

        /// <summary>
        /// Records are written in the order spread, rate, thrt, ovd. The thrt and ovd records are
        /// written only while their group boxes are visible, i.e. outside reduced mode. Exceptions
        /// are only logged, so a failed background write shows no message.
        /// </summary>
        private void SpotSave()
        {
            if (EnableGrid != null)
            {
                EnableGrid(false);
            }
            setBtnEnable(false);
            setCursor(true);
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                try
                {
                    SpotSpreadSave();
                    SpotRateSave(spotRate);
                    if (gBThrottl.Visible)
                    {
                        SpotThrtSave(spotThrt);
                    }
                    if (gBStaling.Visible)
                    {
                        SpotOvdSave(spotOvd);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
                finally
                {
                    setCursor(false);
                    setBtnEnable(true);
                    if (EnableGrid != null)
                    {
                        EnableGrid(true);
                    }
                }
            });
        }

        /// <summary>
        /// Records whose ScnId is empty or not above zero get the pair, scene and group keys
        /// assigned. Both records are then tagged "B" and "C" and sent in one batch. The batch runs
        /// in a further queued work item, so SpotSave's finally block can re-enable the UI before
        /// it completes. CspotSpread is assumed non-null because SaveSpread always creates it.
        /// </summary>
        private void SpotSpreadSave()
        {
            if (spotSpread != null)
            {
                List<SpotOfrPntdifSetTbl> polist = new List<SpotOfrPntdifSetTbl>();
                if (string.IsNullOrEmpty(spotSpread.ScnId) || !(decimal.Parse(spotSpread.ScnId) > 0))
                {
                    spotSpread.CcypairEngshtnm = pair;
                    spotSpread.ScnId = sceneId.ToString();
                    spotSpread.OfrGrpgId = groupId.ToString();

                }
                if (string.IsNullOrEmpty(CspotSpread.ScnId) || !(decimal.Parse(CspotSpread.ScnId) > 0))
                {
                    CspotSpread.CcypairEngshtnm = pair;
                    CspotSpread.ScnId = sceneId.ToString();
                    CspotSpread.OfrGrpgId = groupId.ToString();
                }
                CspotSpread.Pointstype = "C";
                spotSpread.Pointstype = "B";
                polist.Add(spotSpread);
                polist.Add(CspotSpread);
                ThreadPoolHelper.QueueUserWorkItem(o =>
                {
                    iGroupBLLService.updateBatchSpotOfrPntdifSetTbl(polist, sceneId, groupId, pair);
                });
            }
        }
        /// <summary>
        /// A record with a non-empty ScnId came from the database and is updated. Otherwise the key
        /// fields are filled from the current pair, scene and group and the record is inserted.
        /// SpotThrtSave and SpotOvdSave follow the same rule.
        /// </summary>
        private void SpotRateSave(DataFrmtPrcCfgTbl po)
        {
            if (po != null)
            {
                if (!string.IsNullOrEmpty(po.ScnId))
                {
                    iGroupBLLService.Update_DataFrmtPrcCfgTbl(po);
                }
                else
                {
                    po.CcypairEngshtnm = pair;
                    po.ScnId = sceneId;
                    po.OfrGrpgId = groupId;
                    iGroupBLLService.Insert_DataFrmtPrcCfgTbl(po);
                }
            }
        }
        private void SpotThrtSave(DataThrtCfgTbl po)
        {
            if (po != null)
            {
                if (!string.IsNullOrEmpty(po.ScnId))
                {
                    iGroupBLLService.Update_DataThrtCfgTbl(po);
                }
                else
                {
                    po.CcypairEngshtnm = pair;
                    po.ScnId = sceneId;
                    po.OfrGrpgId = groupId;
                    iGroupBLLService.Insert_DataThrtCfgTbl(po);
                }
            }
        }
        private void SpotOvdSave(DataOvdCfgTbl po)
        {
            if (po != null)
            {
                if (!string.IsNullOrEmpty(po.ScnId))
                {
                    iGroupBLLService.Update_DataOvdCfgTbl(po);
                }
                else
                {
                    po.CcypairEngshtnm = pair;
                    po.ScnId = sceneId;
                    po.OfrGrpgId = groupId;
                    iGroupBLLService.Insert_DataOvdCfgTbl(po);
                }
            }
        }

        /// <summary>
        /// Copies the editors into the two spread records, creating them if needed. First-tab
        /// values are parsed unconditionally, so empty editors throw. Second-tab values are parsed
        /// only when the editor's text is non-empty, so an empty editor keeps the record's previous
        /// value instead of clearing it.
        /// </summary>
        private void SaveSpread()
        {
            if (comboBoxEdit2.Text == "Percent")
            {
                calcuMethods = "C";
            }
            else
            {
                calcuMethods = "P";
            }
            if (comboBoxEdit1.Text == "Percent")
            {
                ccalcuMethods = "C";
            }
            else
            {
                ccalcuMethods = "P";
            }
            if (spotSpread == null)
            {
                spotSpread = new SpotOfrPntdifSetTbl();
            }
            spotSpread.CanAncZrInd = "0";
            spotSpread.FltMtdcd = FltMtdcd;
            spotSpread.PntdifCnvCeft = 1;
            spotSpread.PntdifLyrInd = this.ckMultired.Checked ? "1" : "0";
            spotSpread.PntdifTpcd = this.cbBidAsk.Text == "Bid/Ask" ? "4" : "3";
            // EditValue is converted to a string and parsed, so an empty value throws and aborts
            // the whole save in btSave_ItemClick.
            spotSpread.RglrBuyPrcPntdif = decimal.Parse(spBid1.EditValue.ToString());
            spotSpread.RglrSellPrcPntdif = decimal.Parse(spAsk1.EditValue.ToString());
            spotSpread.Calcumethods = calcuMethods;

            if (ckMultired.Checked)
            {
                spotSpread.FlctBuyPrcPntdif = decimal.Parse(spBid2.EditValue.ToString());
                spotSpread.FlctSellPrcPntdif = decimal.Parse(spAsk2.EditValue.ToString());
                spotSpread.HflctBuyPrcPntdif = decimal.Parse(spBid3.EditValue.ToString());
                spotSpread.HflctSellPrcPntdif = decimal.Parse(spAsk3.EditValue.ToString());
            }
            else
            {
                spotSpread.FlctBuyPrcPntdif = null;
                spotSpread.FlctSellPrcPntdif = null;
                spotSpread.HflctBuyPrcPntdif = null;
                spotSpread.HflctSellPrcPntdif = null;
            }

            if (CspotSpread == null)
            {
                CspotSpread = new SpotOfrPntdifSetTbl();
            }
            CspotSpread.CanAncZrInd = "0";
            CspotSpread.FltMtdcd = FltMtdcd;
            CspotSpread.PntdifCnvCeft = 1;
            CspotSpread.PntdifTpcd = this.ccbBidAsk.Text == "Bid/Ask" ? "4" : "3";
            if (!string.IsNullOrEmpty(cspBid1.Text)) CspotSpread.RglrBuyPrcPntdif = decimal.Parse(cspBid1.EditValue.ToString());
            if (!string.IsNullOrEmpty(cspAsk1.Text)) CspotSpread.RglrSellPrcPntdif = decimal.Parse(cspAsk1.EditValue.ToString());
            CspotSpread.Calcumethods = ccalcuMethods;
            CspotSpread.Level1InEnable = checkEdit5.Checked ? "Y" : "N" ;
            CspotSpread.Level2InEnable = checkEdit4.Checked ? "Y" : "N";
            CspotSpread.Level3InEnable = checkEdit3.Checked ? "Y" : "N";
            CspotSpread.Level4InEnable = checkEdit2.Checked ? "Y" : "N";
            if (!string.IsNullOrEmpty(cspBid2.Text)) CspotSpread.FlctBuyPrcPntdif = decimal.Parse(cspBid2.EditValue.ToString());
            if (!string.IsNullOrEmpty(cspAsk2.Text)) CspotSpread.FlctSellPrcPntdif = decimal.Parse(cspAsk2.EditValue.ToString());
            if (!string.IsNullOrEmpty(cspBid3.Text)) CspotSpread.HflctBuyPrcPntdif = decimal.Parse(cspBid3.EditValue.ToString());
            if (!string.IsNullOrEmpty(cspAsk3.Text)) CspotSpread.HflctSellPrcPntdif = decimal.Parse(cspAsk3.EditValue.ToString());
            if (!string.IsNullOrEmpty(cspBid4.Text)) CspotSpread.Level4BuyPrcPntdif = decimal.Parse(cspBid4.EditValue.ToString());
            if (!string.IsNullOrEmpty(cspAsk4.Text)) CspotSpread.Level4SellPrcPntdif = decimal.Parse(cspAsk4.EditValue.ToString());
        }
        private void SaveRate()
        {
            if (spotRate == null)
            {
                spotRate = new DataFrmtPrcCfgTbl();
            }
            // Dpnbt is refreshed from MapPairDps on every save, not only when the record is new.
            spotRate.Dpnbt = mapPairDps.GetT2(pair);
            spotRate.ExrtTxnTpcd = "01";
            spotRate.PrcCrbtmodCd = setRound(cbRound.Text);
        }
        private void SaveThrt()
        {
            if (spotThrt == null)
            {
                spotThrt = new DataThrtCfgTbl();

            }
            // The display text is stored as is, matching how InitThrt puts ExecFrqVal back into
            // the editor.
            spotThrt.ExecFrqVal = this.tEMove.Text;
            spotThrt.ExrtTxnTpcd = "01";
            spotThrt.OfrMinChgPnt = decimal.Parse(spMin.EditValue.ToString());
            spotThrt.OfrTrgrPnt = decimal.Parse(spTrigger.EditValue.ToString());
        }
        private void SaveOvd()
        {
            if (spotOvd == null)
            {
                spotOvd = new DataOvdCfgTbl();

            }
            spotOvd.ExrtTxnTpcd = "01";
            spotOvd.OfrVldTm = saveTime(tEMaxTime.Text);
            spotOvd.OvtmWarnTm = saveTime(tEStaleTime.Text);
        }

        /// <summary>
        /// Turns "H:m:s" text into six digits by zero-padding each one-digit part. Example:
        /// "0:1:30" gives "000130". Text that does not split into exactly three parts gives "".
        /// </summary>
        private string saveTime(string temp)
        {
            string str = "";
            if (!string.IsNullOrEmpty(temp))
            {
                string[] times = temp.Split(':');
                if (times.Length == 3)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (times[i].Length == 1)
                        {
                            times[i] = "0" + times[i];
                        }
                    }
                    str = times[0] + times[1] + times[2];
                }
            }
            return str;
        }

        /// <summary>
        /// Re-applies the cached records, which drops unsaved edits; records already changed by a
        /// failed save keep those changes.
        /// </summary>
        private void btReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            clearError();
            InitControl();
        }

        /// <summary>
        /// Drops every cached record except the calculation-rule record, shows the defaults and
        /// disables the buttons until the next Init.
        /// </summary>
        public void Clear()
        {
            clearError();
            spotSpread = null;
            CspotSpread = null;
            spotRate = null;
            spotThrt = null;
            spotOvd = null;
            setBtnEnable(false);
            InitControl();
        }

        /// <summary>
        /// Wired to both ckMultired events and to checkEdit2.Properties.CheckStateChanged; it
        /// always reads ckMultired, whichever control raised it.
        /// </summary>
        private void ckMultired_Properties_CheckStateChanged(object sender, EventArgs e)
        {
            setVolatileEnable(ckMultired.Checked);
        }

        /// <summary>
        /// The first layer is always enabled, and layers 2 and 3 follow flag.
        /// </summary>
        private void setVolatileEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool delaction = new SimpleBool(setVolatileEnable);
                Invoke(delaction, new Object[] { flag });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                spBid1.Enabled = true;
                spAsk1.Enabled = true;
                spBid2.Enabled = flag;
                spBid3.Enabled = flag;
                spAsk2.Enabled = flag;
                spAsk3.Enabled = flag;
            }
        }

        /// <summary>
        /// Returns true when saving must be blocked. In reduced mode (rule code "02") only the
        /// spread type, rounding and spTrigger checks run. The result is true only when errors were
        /// recorded and BoolError is set.
        /// </summary>
        private bool checkEmpty()
        {
            bool flag = false;
            clearError();
            validateHelper.CheckNotEmpty(cbBidAsk.Text, cbBidAsk);
            validateHelper.CheckNotEmpty(this.cbRound.Text, cbRound);
            validateHelper.CheckNotEmpty(this.spTrigger.Text, spTrigger);
            if (this.spotOfrAcrsclc == null || !"02".Equals(this.spotOfrAcrsclc.SpotPrcAcqMtdcd))
            {
                validateHelper.CheckNotEmpty(this.tEMove.Text, tEMove);
                validateHelper.CheckNotEmpty(this.tEMaxTime.Text, tEMaxTime);
                validateHelper.CheckNotEmpty(this.tEStaleTime.Text, tEStaleTime);
                validateHelper.CheckEqual(tEMaxTime.Text, tEMaxTime);
                validateHelper.CheckEqual(tEStaleTime.Text, tEStaleTime);
                // CheckGreater receives spTrigger's text and spMin's text and marks spTrigger.
                validateHelper.CheckGreater(spTrigger.Text, this.spMin.Text, this.spTrigger);
            }

            if (dxErrorProvider1.HasErrors && BoolError)
            {
                flag = true;
                return flag;
            }
            return flag;
        }
        private void clearError()
        {
            if (this.InvokeRequired)
            {
                Simple delaction = new Simple(clearError);
                Invoke(delaction, null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                dxErrorProvider1.ClearErrors();
            }
        }

        private void setBtnEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool delaction = new SimpleBool(setBtnEnable);
                Invoke(delaction, new Object[] { flag });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                btSave.Enabled = flag;
                btReset.Enabled = flag;
            }
        }
        private void setCursor(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool delaction = new SimpleBool(setCursor);
                Invoke(delaction, new Object[] { flag });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (flag)
                {
                    this.Cursor = Cursors.WaitCursor;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Buttons stay disabled from load until Init enables them.
        /// </summary>
        private void SpotControl_Load(object sender, EventArgs e)
        {
            setBtnEnable(false);
        }
        /// <summary>
        /// Cancels any change to a negative value, e.g. typing "-1"; empty values pass through.
        /// </summary>
        private void SpinEdit1_EditValueChanging(object sender, ChangingEventArgs e)
        {
            SpinEdit spinEdit = sender as SpinEdit;
            if (spinEdit != null)
            {
                if (!string.IsNullOrEmpty(e.NewValue.ToString()))
                {
                    if (decimal.Parse(e.NewValue.ToString()) < 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        /// <summary>
        /// Limits spTrigger and spMin to 0..9999999999, the ten digits their MaxLength of 10
        /// allows; for example 10000000000 is rejected.
        /// </summary>
        private void SpinEdit2_EditValueChanging(object sender, ChangingEventArgs e)
        {
            SpinEdit spinEdit = sender as SpinEdit;
            if (spinEdit != null)
            {
                if (!string.IsNullOrEmpty(e.NewValue.ToString()))
                {
                    decimal num = decimal.Parse(e.NewValue.ToString());
                    if (num < 0 || num > 9999999999)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        /// <summary>
        /// Applies one enabled state to every editor in the list; the level check boxes use it to
        /// toggle a bid/ask pair together.
        /// </summary>
        private void changeState<T>(List<T> list, Boolean state) where T : BaseEdit
        {
            foreach (T item in list)
            {
                item.Enabled = state;
            }
        }

        private void checkEdit5_CheckedChanged(object sender, EventArgs e)
        {
            changeState(new List<SpinEdit>() { cspAsk1, cspBid1 }, checkEdit5.Checked);
        }

        private void checkEdit4_CheckedChanged(object sender, EventArgs e)
        {
            changeState(new List<SpinEdit>() { cspAsk2, cspBid2 }, checkEdit4.Checked);
        }

        private void checkEdit3_CheckedChanged(object sender, EventArgs e)
        {
            changeState(new List<SpinEdit>() { cspAsk3, cspBid3 }, checkEdit3.Checked);
        }

        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            changeState(new List<SpinEdit>() { cspAsk4, cspBid4 }, checkEdit2.Checked);
        }
    }
}
