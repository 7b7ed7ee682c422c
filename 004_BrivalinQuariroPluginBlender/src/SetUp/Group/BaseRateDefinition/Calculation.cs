/*
 * Edits how one pair's spot and forward method codes are stored for a group: either taken straight
 * from a single selected pair, or crossed from two leg pairs using the method picked on the
 * ckBidAsk or ckMid radio. Init stores the pair, scene and ofrId keys and loads the stored row
 * into ofrAcrsPo, which InitControl maps onto the radios and combo boxes. Calculation_Load and
 * Reload fill the currency, unit and pair lookups on a pool thread. Saving validates the input,
 * checks that the legs can form the pair, and writes the row plus copies for the related rows
 * through CalculateSave. Methods that touch controls re-enter themselves through Invoke when
 * called off the UI thread.
 */
using Ats.Foundation.Utils;
using Ats.Model.Blender;
using Ats.Model.DataManager.StaticData;
using Brivalin.Common;
using Brivalin.Quariro.Plugin.Blender.SetUp.Groups;
using Brivalin.Quariro.Plugin.Blender.Utils;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    public partial class Calculation : UserControl
    {
        #region ##########################################################  field  ##########################################################
        /// <summary>
        /// Every load and save goes through this service, so it must be assigned through
        /// IGroupBLLService before the control loads or Init is called.
        /// </summary>
        private IGroupBLLService iGroupBLLService = null;
        /// <summary>
        /// Holds DataParm rows for any group; BindPair, InitControl and the save loops only look at
        /// rows whose GroupId equals groupId. The setter ignores null and keeps the previous list.
        /// </summary>
        private IList<DataParm> dataParms = new List<DataParm>();

        /// <summary>
        /// groupId comes from the GroupId property; sceneId, pair and ofrId are set by Init. The
        /// pair must contain a '/', because chechCalculate splits it on '/' and reads both halves.
        /// </summary>
        private string groupId;
        private string sceneId;
        private string pair;
        private string ofrId;
        /// <summary>
        /// Wraps dxErrorProvider1, so checkEmpty can tell whether CheckNotEmpty flagged a box by
        /// reading HasErrors on the provider afterwards.
        /// </summary>
        private ValidateHelper validateHelper = null;

        /// <summary>
        /// English codes of the currencies whose PmInd is "1". BindControlInformation fills this on
        /// a pool thread, and chechCalculate reads it on the UI thread during a save.
        /// </summary>
        private List<string> goldCcy = new List<string>();

        /// <summary>
        /// Keys run from 1 to n in the order GetUnits returns them. Each value is the two-element
        /// array { Pm1Ccycd, Pm2Ccycd }, and checkExist scans all of them.
        /// </summary>
        private BidirectionalMapping<int, string[]> mapUnit = new BidirectionalMapping<int, string[]>();
        /// <summary>
        /// Maps CcyEngCd to Ccycd, so checkExist can turn English codes into the codes stored in
        /// the unit rows.
        /// </summary>
        private BidirectionalMapping<string, string> mapCcy = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Distinct pair names from the group's scene definitions. GetData and
        /// BindControlInformation rebuild it, and BindPair appends the group's DataParm pairs to it
        /// in place.
        /// </summary>
        private List<string> listPair = new List<string>();

        /// <summary>
        /// Shown after a leg's pair name when that leg's stored row does not have the direct code
        /// "01".
        /// </summary>
        private LanguageObject LOErrorSymbolSetUp = new LanguageObject("Please configure the straight plate of currency pairs", "请先配置直盘货币对");
        private LanguageObject LOErrorSymbol = new LanguageObject("Incorrect Symbol", "不正确的货币对");
        private LanguageObject LOErrorCalculate = new LanguageObject("Can't Calculate", "不能套算");
        private LanguageObject LONotSelect1 = new LanguageObject("Please Select Calculation Method", "请选择计算方式");
        private LanguageObject LONotSelect2 = new LanguageObject("Please Select Cross Method", "请选择套算方法");
        /// <summary>
        /// The row being edited: the first row returned for sceneId and pair, or null when there is
        /// none. CalculateSave replaces it with the inserted row, so a later save updates that row
        /// instead of inserting again.
        /// </summary>
        private OfrAcrsClcSetTbl ofrAcrsPo = null;
        /// <summary>
        /// Rows returned for pair and ofrId. It is reloaded on every save before any rows are
        /// written, and each of its rows gets a copy of the new settings.
        /// </summary>
        private IList<OfrAcrsClcSetTbl> listAllScene = null;
        #endregion

        #region ##########################################################  property / indexer  ##########################################################
        public IList<DataParm> DataParms
        {
            get { return dataParms; }
            set
            {
                // A null assignment is dropped, so DataParms never becomes null through this
                // setter.
                if (value != null)
                {
                    dataParms = value;
                }
            }
        }

        public IGroupBLLService IGroupBLLService { get => iGroupBLLService; set => iGroupBLLService = value; }
        public string GroupId { get => groupId; set => groupId = value; }

        #endregion
        #region ##########################################################  construction / destruction ##########################################################
        /// <summary>
        /// validateHelper is created after InitializeComponent because it needs dxErrorProvider1,
        /// which only exists once the designer code has run.
        /// </summary>
        public Calculation()
        {
            InitializeComponent();
            validateHelper = new ValidateHelper(dxErrorProvider1);
        }
        #endregion
        #region ##########################################################  event  ##########################################################
        /// <summary>
        /// Raised on the UI thread by the save: false when saving starts, true on every exit path.
        /// </summary>
        public event Action<bool> EnableGrid;
        #endregion
        #region ##########################################################  method  ##########################################################

        /// <summary>
        /// Refills the three combo boxes with the same sorted list: listPair plus every pair named
        /// by this group's DataParm rows.
        /// </summary>
        public void BindPair()
        {
            if (InvokeRequired)
            {
                this.Invoke(new Simple(BindPair), null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                try
                {
                    cbSymbol.Properties.Items.Clear();
                    cbSymbol1.Properties.Items.Clear();
                    cbSymbol2.Properties.Items.Clear();
                    // This is the same list object as listPair, not a copy, so the DataParm pairs
                    // added below stay in listPair until it is next cleared.
                    var listPairTemp = this.listPair;
                    if (dataParms != null && dataParms.Count > 0)
                    {
                        foreach (DataParm dp in dataParms)
                        {
                            // A CcypairEngshtnm of "A/B,C/D" adds two entries, "A/B" and "C/D". A
                            // value without a comma is added whole. Duplicates already in the list
                            // are skipped either way.
                            if (!string.IsNullOrEmpty(dp.CcypairEngshtnm) && dp.GroupId.Equals(groupId))
                            {
                                if (dp.CcypairEngshtnm.Contains(','))
                                {
                                    string[] ccypairs = dp.CcypairEngshtnm.Split(',');
                                    for (int i = 0; i < ccypairs.Length; i++)
                                    {
                                        if (!listPairTemp.Contains(ccypairs[i])) listPairTemp.Add(ccypairs[i]);
                                    }
                                }
                                else
                                {
                                    if (!listPairTemp.Contains(dp.CcypairEngshtnm)) listPairTemp.Add(dp.CcypairEngshtnm);
                                }

                            }
                        }
                    }

                    if (listPairTemp != null && listPairTemp.Count > 0)
                    {
                        // Uses culture-sensitive string CompareTo, so the list order matches the
                        // alphabetical order the Sorted combo boxes show.
                        listPairTemp.Sort((string pair1, string pair2) => { return pair1.CompareTo(pair2); });
                        foreach (string pair in listPairTemp)
                        {
                            cbSymbol.Properties.Items.Add(pair);
                            cbSymbol1.Properties.Items.Add(pair);
                            cbSymbol2.Properties.Items.Add(pair);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the message is logged. The boxes keep whatever items were added before
                    // the exception.
                    LogHelper.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// Must run on the UI thread or with Invoke available. It blocks while GetData calls the
        /// service, then shows the stored settings for the given pair and scene.
        /// </summary>
        public void Init(string pair, string scnId, string ofrId)
        {
            this.pair = pair;
            this.sceneId = scnId;
            this.ofrId = ofrId;
            // Clears errors left over from the previous pair, so they do not appear against the
            // newly loaded values.
            clearError();
            setBtnEnable(true);
            GetData();
        }
        
        /// <summary>
        /// Rebuilds the pair list, reloads ofrAcrsPo and repaints the controls. The buttons stay
        /// disabled and the wait cursor shows until the finally block runs, even if a service call
        /// throws.
        /// </summary>
        private void GetData()
        {
            setCursor(true);
            setBtnEnable(false);
            try
            {
                // Fetches the group's scene definitions with the code "01" and two empty filters.
                // Only their pair names are kept.
                var listScnDef = iGroupBLLService.GetScnDefTblByParams(groupId, "", "", "01");
                listPair.Clear();
                foreach (ScnDefTbl sdt in listScnDef)
                {
                    if (!listPair.Contains(sdt.CcypairEngshtnm))
                    {
                        listPair.Add(sdt.CcypairEngshtnm);
                    }
                }
                // BindPair has to run after listPair is rebuilt, because it reads and extends that
                // list.
                BindPair();
                // If several rows match, only the first one is edited; the rest are reached only
                // through listAllScene at save time.
                var list = iGroupBLLService.GetOfrAcrsClcSetTblByParams(sceneId, pair);
                if (list.Count > 0)
                {
                    ofrAcrsPo = list[0];
                }
                else
                {
                    ofrAcrsPo = null;
                }
                InitControl();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            finally
            {
                setBtnEnable(true);
                setCursor(false);
            }
        }

        private void clearError()
        {
            if (InvokeRequired)
            {
                this.Invoke(new Simple(clearError), null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                dxErrorProvider1.ClearErrors();
            }
        }

        /// <summary>
        /// Maps ofrAcrsPo onto the controls. A row with code "01" selects direct mode with its
        /// first pair; any other code selects crossed mode with both legs. A null row resets the
        /// control to direct mode with no pair.
        /// </summary>
        private void InitControl()
        {
            if (InvokeRequired)
            {
                this.Invoke(new Simple(InitControl), null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (ofrAcrsPo != null)
                {
                    if (ofrAcrsPo.SpotPrcAcqMtdcd == "01")
                    {
                        // Checking this radio runs SetMethod and then SetEnable(false), which
                        // clears both leg boxes. That is why the pair text is written only after
                        // the radio is set.
                        ckDirect.Checked = true;
                        this.cbSymbol.Text = ofrAcrsPo.Ccypair1Engshtnm;
                        foreach (DataParm dp in dataParms)
                        {
                            if (groupId == dp.GroupId)
                            {
                                if (dp.CcypairEngshtnm == this.ofrAcrsPo.Ccypair1Engshtnm)
                                {
                                    this.cbSymbol.Text = ofrAcrsPo.Ccypair1Engshtnm;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Through SetMethod this calls SetEnable(true), which clears cbSymbol and
                        // checks ckBidAsk by default. Code "4" keeps ckBidAsk checked, code "3"
                        // checks ckMid (which unchecks ckBidAsk), and any other code leaves the
                        // default ckBidAsk selection.
                        ckCrossed.Checked = true;
                        if (ofrAcrsPo.Spotacrsexrtclcmthcd == "4")
                        {
                            ckBidAsk.Checked = true;
                        }
                        else if (ofrAcrsPo.Spotacrsexrtclcmthcd == "3")
                        {
                            ckMid.Checked = true;
                        }
                        // The legs are filled after the radios are set, because SetEnable has
                        // already cleared them by this point.
                        this.cbSymbol1.Text = ofrAcrsPo.Ccypair1Engshtnm;
                        foreach (DataParm dp in dataParms)
                        {
                            if (groupId == dp.GroupId)
                            {
                                if (dp.CcypairEngshtnm == this.ofrAcrsPo.Ccypair1Engshtnm)
                                {
                                    this.cbSymbol1.Text = ofrAcrsPo.Ccypair1Engshtnm;
                                }
                            }
                        }
                        this.cbSymbol2.Text = ofrAcrsPo.Ccypair2Engshtnm;
                        foreach (DataParm dp in dataParms)
                        {
                            if (groupId == dp.GroupId)
                            {
                                if (dp.CcypairEngshtnm == this.ofrAcrsPo.Ccypair2Engshtnm)
                                {
                                    this.cbSymbol2.Text = ofrAcrsPo.Ccypair2Engshtnm;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // ckCrossed is unchecked explicitly here as well as through the handler. The
                    // empty cbSymbol makes the next save fail checkEmpty until a pair is picked.
                    ckDirect.Checked = true;
                    ckCrossed.Checked = false;
                    cbSymbol.Text = "";
                    SetEnable(false);
                }
            }
        }

        /// <summary>
        /// Reacts only when a box becomes checked. The unchecks done inside SetMethod raise this
        /// handler again but fall through without doing anything.
        /// </summary>
        private void ckMethod_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit ck = sender as CheckEdit;
            if (ck != null)
            {
                if (ck.Checked)
                {
                    // The control's Name selects the branch, so renaming one of these radios in
                    // the designer stops its branch from running.
                    SetMethod(ck.Name);
                }
            }
        }

        /// <summary>
        /// Keeps ckMid and ckBidAsk exclusive, and ckDirect and ckCrossed exclusive. Switching
        /// between direct and crossed mode also clears errors and resets the editors through
        /// SetEnable.
        /// </summary>
        private void SetMethod(string method)
        {
            if (InvokeRequired)
            {
                this.Invoke(new SimpleStr(SetMethod), method);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (method == "ckMid")
                {
                    ckBidAsk.Checked = false;
                }
                else if (method == "ckBidAsk")
                {
                    ckMid.Checked = false;
                }
                if (method == "ckDirect")
                {
                    clearError();
                    this.ckCrossed.Checked = false;
                    SetEnable(false);
                }
                else if (method == "ckCrossed")
                {
                    clearError();
                    this.ckDirect.Checked = false;
                    SetEnable(true);
                }
            }
        }

        /// <summary>
        /// status false means direct mode: both method radios and both legs are cleared. status
        /// true means crossed mode: cbSymbol is cleared and ckBidAsk is checked, which unchecks
        /// ckMid through the handler.
        /// </summary>
        private void SetEnable(bool status)
        {
            if (InvokeRequired)
            {
                this.Invoke(new SimpleBool(SetEnable), status);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                if (!status)
                {
                    ckBidAsk.Checked = status;
                    ckMid.Checked = status;
                    this.cbSymbol1.Text = "";
                    this.cbSymbol2.Text = "";
                }
                else
                {
                    this.cbSymbol.Text = "";
                    ckBidAsk.Checked = true;
                }
                // Only cbSymbol is editable in direct mode, and only the legs and ckBidAsk in
                // crossed mode. The enabled state of ckMid is not changed here.
                this.cbSymbol.Enabled = !status;
                this.ckBidAsk.Enabled = status;
                this.cbSymbol1.Enabled = status;
                this.cbSymbol2.Enabled = status;
            }
        }

        /// <summary>
        /// Shows the generic save-failure box, marshalled onto the UI thread.
        /// </summary>
        private void showMessageBox()
        {
            if (InvokeRequired)
            {
                this.Invoke(new Simple(showMessageBox), null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                DialogResult dr = MsgBox.InfoMsgBox("Info", "Save failed!", "保存不成功！", MessageBoxButtons.OK);
            }
        }
        #endregion

        #region ##########################################################  UI event  ##########################################################
        /// <summary>
        /// The whole save is posted to the UI thread with BeginInvoke and runs there after the
        /// click returns, as it reads and focuses the controls and shows its boxes itself. Without
        /// a pair nothing is saved and only the failure box is shown.
        /// </summary>
        private void btSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!string.IsNullOrEmpty(pair))
            {
                this.BeginInvoke(new MethodInvoker(() =>
                 {
                     try
                     {
                     // Handlers get false here and true again on every return below, so they can
                     // lock the grid while rows are written.
                     if (EnableGrid != null)
                     {
                         EnableGrid(false);
                     }
                     setBtnEnable(false);
                     // checkEmpty returns true when input is missing. In that case it has already
                     // flagged the box or shown its own message, and the else branch below adds
                     // the failure box.
                     if (!checkEmpty())
                     {
                         // Loaded before any write. The loops below copy the new settings into
                         // each of these rows.
                         listAllScene = iGroupBLLService.GetOfrAcrsClcSetTblAllByParams(pair, ofrId);
                         // With no stored row, a blank one is created. Its empty keys make
                         // CalculateSave insert it using this control's pair, scene and group.
                         if (ofrAcrsPo == null)
                         {
                             ofrAcrsPo = new OfrAcrsClcSetTbl();
                         }
                         // Focus moves to the radio, so any combo box still being edited commits
                         // its text before it is read.
                         if (ckDirect.Checked)
                         {
                             ckDirect.Focus();
                             // In direct mode the chosen pair must be the edited pair itself. For
                             // pair "EUR/USD", picking "EUR/JPY" is rejected here.
                             if (cbSymbol.Text.Trim() != pair)
                             {
                                 MsgBox.InfoMsgBox(LOErrorSymbol.DisplayCaption);
                                 setCursor(false);
                                 setBtnEnable(true);
                                 if (EnableGrid != null)
                                 {
                                     EnableGrid(true);
                                 }
                                 return;
                             }

                             // "01" is the code InitControl reads back as direct mode. The second
                             // pair is blanked below.
                             ofrAcrsPo.SpotPrcAcqMtdcd = "01";
                             ofrAcrsPo.FwdPrcAcqMtdcd = "01";
                             ofrAcrsPo.Ccypair1Engshtnm = cbSymbol.Text.Trim();
                             // The pair stays the trimmed text whether or not a DataParm row
                             // matches it.
                             foreach (DataParm dp in dataParms)
                             {
                                 if (groupId == dp.GroupId)
                                 {
                                     if (dp.CcypairEngshtnm == this.cbSymbol.Text.Trim())
                                     {
                                         ofrAcrsPo.Ccypair1Engshtnm = cbSymbol.Text.Trim();
                                     }
                                 }
                             }
                             ofrAcrsPo.Ccypair2Engshtnm = "";

                             // Written first, so that if it is inserted, ofrAcrsPo holds the new
                             // row before the copies are saved.
                             CalculateSave(ofrAcrsPo);
                             // Every stored row gets a new object with the direct settings and
                             // that row's own keys and methods. A row with keys is updated; a row
                             // without them is inserted under this control's keys.
                             foreach (OfrAcrsClcSetTbl scene in listAllScene)
                             {
                                 OfrAcrsClcSetTbl scene1 = new OfrAcrsClcSetTbl();
                                 scene1.SpotPrcAcqMtdcd = "01";
                                 scene1.FwdPrcAcqMtdcd = "01";
                                 scene1.Ccypair1Engshtnm = cbSymbol.Text.Trim();
                                 foreach (DataParm dp in dataParms)
                                 {
                                     if (groupId == dp.GroupId)
                                     {
                                         if (dp.CcypairEngshtnm == this.cbSymbol.Text.Trim())
                                         {
                                             scene1.Ccypair1Engshtnm = cbSymbol.Text.Trim();
                                         }
                                     }
                                 }
                                 scene1.Ccypair2Engshtnm = "";
                                 // Taking CcypairEngshtnm and ScnId from the stored row is what
                                 // makes CalculateSave update that row rather than insert one.
                                 scene1.CcypairEngshtnm = scene.CcypairEngshtnm;
                                 scene1.Fwdacrsexrtclcmthcd = scene.Fwdacrsexrtclcmthcd;
                                 scene1.OfrGrpgId = scene.OfrGrpgId;
                                 scene1.ScnId = scene.ScnId;
                                 scene1.SeqNo = scene.SeqNo;
                                 scene1.Spotacrsexrtclcmthcd = scene.Spotacrsexrtclcmthcd;
                                 CalculateSave(scene1);
                             }

                         }
                         else if (ckCrossed.Checked)
                         {
                             ckCrossed.Focus();
                             // Rejects two identical legs, or a leg equal to the pair itself. For
                             // "EUR/USD", legs "EUR/JPY" and "EUR/JPY" fail here, and so does a
                             // leg of "EUR/USD".
                             if ((cbSymbol1.Text.Trim() == cbSymbol2.Text.Trim()) || cbSymbol1.Text.Trim() == pair || cbSymbol2.Text.Trim() == pair)
                             {
                                 MsgBox.InfoMsgBox(LOErrorCalculate.DisplayCaption);
                                 setCursor(false);
                                 setBtnEnable(true);
                                 if (EnableGrid != null)
                                 {
                                     EnableGrid(true);
                                 }
                                 return;
                             }
                             // Checks that the two legs can be combined into the pair. See
                             // chechCalculate for the rules and a worked example.
                             if (chechCalculate(pair, cbSymbol1.Text.Trim(), cbSymbol2.Text.Trim()))
                             {
                                 #region
                                 // Each leg must already have a stored row for ofrId, and its
                                 // first row must carry the direct code "01" that a direct save
                                 // writes. A leg saved as crossed is refused.
                                 List<OfrAcrsClcSetTbl> list1 = iGroupBLLService.GetOfrAcrsClcSetTblAllByParams(cbSymbol1.Text.Trim(), ofrId);
                                 List<OfrAcrsClcSetTbl> list2 = iGroupBLLService.GetOfrAcrsClcSetTblAllByParams(cbSymbol2.Text.Trim(), ofrId);
                                 if (list1.Count > 0 && list2.Count > 0)
                                 {
                                     if (list1[0].SpotPrcAcqMtdcd != "01")
                                     {
                                         MsgBox.InfoMsgBox(list1[0].CcypairEngshtnm + LOErrorSymbolSetUp.DisplayCaption);
                                         setCursor(false);
                                         setBtnEnable(true);
                                         if (EnableGrid != null)
                                         {
                                             EnableGrid(true);
                                         }
                                         return;
                                     }
                                     if (list2[0].SpotPrcAcqMtdcd != "01")
                                     {
                                         MsgBox.InfoMsgBox(list2[0].CcypairEngshtnm + LOErrorSymbolSetUp.DisplayCaption);
                                         setCursor(false);
                                         setBtnEnable(true);
                                         if (EnableGrid != null)
                                         {
                                             EnableGrid(true);
                                         }
                                         return;
                                     }
                                 }
                                 else
                                 {
                                     // This branch runs when either leg has no stored row. The
                                     // message has no pair name in front of it.
                                     MsgBox.InfoMsgBox(LOErrorSymbolSetUp.DisplayCaption);
                                     setCursor(false);
                                     setBtnEnable(true);
                                     if (EnableGrid != null)
                                     {
                                         EnableGrid(true);
                                     }
                                     return;
                                 }
                                 #endregion
                                 // "02" is the crossed code. Both spot and forward get the same
                                 // method: "4" when ckBidAsk is checked, otherwise "3".
                                 ofrAcrsPo.SpotPrcAcqMtdcd = "02";
                                 ofrAcrsPo.Spotacrsexrtclcmthcd = ckBidAsk.Checked ? "4" : "3";
                                 ofrAcrsPo.FwdPrcAcqMtdcd = "02";
                                 ofrAcrsPo.Fwdacrsexrtclcmthcd = ckBidAsk.Checked ? "4" : "3";
                                 ofrAcrsPo.Ccypair1Engshtnm = cbSymbol1.Text.Trim();
                                 foreach (DataParm dp in dataParms)
                                 {
                                     if (groupId == dp.GroupId)
                                     {
                                         if (dp.CcypairEngshtnm == this.cbSymbol1.Text.Trim())
                                         {
                                             ofrAcrsPo.Ccypair1Engshtnm = cbSymbol1.Text.Trim();
                                         }
                                     }
                                 }
                                 ofrAcrsPo.Ccypair2Engshtnm = cbSymbol2.Text.Trim();
                                 foreach (DataParm dp in dataParms)
                                 {
                                     if (groupId == dp.GroupId)
                                     {
                                         if (dp.CcypairEngshtnm == this.cbSymbol2.Text.Trim())
                                         {
                                             ofrAcrsPo.Ccypair2Engshtnm = cbSymbol2.Text.Trim();
                                         }
                                     }
                                 }
                                 CalculateSave(ofrAcrsPo);
                                 // Unlike direct mode, the copies are written only when more than
                                 // one related row exists.
                                 if (listAllScene.Count > 1)
                                 {
                                     foreach (OfrAcrsClcSetTbl scene in listAllScene)
                                     {
                                         OfrAcrsClcSetTbl scene1 = new OfrAcrsClcSetTbl();
                                         scene1.SpotPrcAcqMtdcd = "02";
                                         scene1.FwdPrcAcqMtdcd = "02";
                                         scene1.Spotacrsexrtclcmthcd = ckBidAsk.Checked ? "4" : "3";
                                         scene1.Fwdacrsexrtclcmthcd = ckBidAsk.Checked ? "4" : "3";
                                         scene1.Ccypair1Engshtnm = cbSymbol1.Text.Trim();
                                         foreach (DataParm dp in dataParms)
                                         {
                                             if (groupId == dp.GroupId)
                                             {
                                                 if (dp.CcypairEngshtnm == this.cbSymbol1.Text.Trim())
                                                 {
                                                     scene1.Ccypair1Engshtnm = cbSymbol1.Text.Trim();
                                                 }
                                             }
                                         }
                                         scene1.Ccypair2Engshtnm = cbSymbol2.Text.Trim();
                                         foreach (DataParm dp in dataParms)
                                         {
                                             if (groupId == dp.GroupId)
                                             {
                                                 if (dp.CcypairEngshtnm == this.cbSymbol2.Text.Trim())
                                                 {
                                                     scene1.Ccypair2Engshtnm = cbSymbol2.Text.Trim();
                                                 }
                                             }
                                         }
                                         // Only the key fields come from the stored row; it
                                         // keeps the legs and the method chosen above.
                                         scene1.CcypairEngshtnm = scene.CcypairEngshtnm;
                                         scene1.OfrGrpgId = scene.OfrGrpgId;
                                         scene1.ScnId = scene.ScnId;
                                         scene1.SeqNo = scene.SeqNo;
                                         CalculateSave(scene1);
                                     }
                                 }
                             }
                             else
                             {
                                 // No return here. Control continues to the common re-enable block
                                 // below, so EnableGrid(true) is raised twice on this path.
                                 MsgBox.InfoMsgBox(LOErrorCalculate.DisplayCaption);
                                 setCursor(false);
                                 setBtnEnable(true);
                                 if (EnableGrid != null)
                                 {
                                     EnableGrid(true);
                                 }
                             }
                         }
                     }
                     else
                     {
                         // The failure box shows after checkEmpty's own message or error marks.
                         showMessageBox();
                         setCursor(false);
                         setBtnEnable(true);
                         if (EnableGrid != null)
                         {
                             EnableGrid(true);
                         }
                     }
                     // Success and fall-through paths both end here, which restores the cursor,
                     // the buttons and the grid.
                     setCursor(false);
                     setBtnEnable(true);
                     if (EnableGrid != null)
                     {
                         EnableGrid(true);
                     }
                     }
                     catch (Exception ex)
                     {
                         // Only the message is logged. Rows written before the exception stay
                         // written.
                         LogHelper.Error(ex.Message);
                         setCursor(false);
                         setBtnEnable(true);
                         if (EnableGrid != null)
                         {
                             EnableGrid(true);
                         }
                     }
                 }));
            }
            else
            {
                showMessageBox();
            }
        }

        /// <summary>
        /// Updates po when it carries both CcypairEngshtnm and ScnId. Otherwise it stamps po with
        /// this control's pair, sceneId and groupId and inserts it. Failures show the failure box
        /// instead of throwing; a null po is ignored.
        /// </summary>
        private void CalculateSave(OfrAcrsClcSetTbl po)
        {
            if (po != null)
            {
                setCursor(true);
                try
                {
                    if (!string.IsNullOrEmpty(po.CcypairEngshtnm) && !string.IsNullOrEmpty(po.ScnId))
                    {
                        if (!iGroupBLLService.Update_OfrAcrsClcSetTbl(po))
                        {
                            showMessageBox();
                        }
                    }
                    else
                    {
                        // These assignments change the caller's object, so a blank ofrAcrsPo gets
                        // its keys filled in even if the insert fails.
                        po.CcypairEngshtnm = pair;
                        po.ScnId = sceneId;
                        po.OfrGrpgId = groupId;
                        OfrAcrsClcSetTbl scene = iGroupBLLService.Insert_OfrAcrsClcSetTbl(po);
                        // A failed insert comes back as an empty row.
                        if (string.IsNullOrEmpty(scene.ScnId))
                        {
                            showMessageBox();
                        }
                        // A SeqNo of zero or more is treated as a real row and becomes ofrAcrsPo,
                        // so the next save of this pair takes the update branch.
                        if (scene.SeqNo >= 0) ofrAcrsPo = scene;
                    }
                    
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                    showMessageBox();
                }
            }
        }

        /// <summary>
        /// Returns true as soon as one of the pair or method fields differs, checking leg 1, leg 2,
        /// spot code, spot method, forward code and forward method in that order. Null and "" count
        /// as equal for the leg 2 and method fields. A null Ccypair1Engshtnm, SpotPrcAcqMtdcd or
        /// FwdPrcAcqMtdcd on po1 throws.
        /// </summary>
        private bool Compare(OfrAcrsClcSetTbl po1, OfrAcrsClcSetTbl po2)
        {
            bool flag = false;
            if (!po1.Ccypair1Engshtnm.Equals(po2.Ccypair1Engshtnm))
            {
                flag = true;
                return flag;
            }
            string p2 = string.IsNullOrEmpty(po1.Ccypair2Engshtnm) ? "" : po1.Ccypair2Engshtnm;
            string sp2 = string.IsNullOrEmpty(po2.Ccypair2Engshtnm) ? "" : po2.Ccypair2Engshtnm;
            if (!p2.Equals(sp2))
            {
                flag = true;
                return flag;
            }
            if (!po1.SpotPrcAcqMtdcd.Equals(po2.SpotPrcAcqMtdcd))
            {
                flag = true;
                return flag;
            }
            string sa2 = string.IsNullOrEmpty(po1.Spotacrsexrtclcmthcd) ? "" : po1.Spotacrsexrtclcmthcd;
            string ssa2 = string.IsNullOrEmpty(po2.Spotacrsexrtclcmthcd) ? "" : po2.Spotacrsexrtclcmthcd;
            if (!sa2.Equals(ssa2))
            {
                flag = true; 
                return flag;
            }
            if (!po1.FwdPrcAcqMtdcd.Equals(po2.FwdPrcAcqMtdcd))
            {
                flag = true;
                return flag;
            }
            string ba2 = string.IsNullOrEmpty(po1.Fwdacrsexrtclcmthcd) ? "" : po1.Fwdacrsexrtclcmthcd;
            string bba2 = string.IsNullOrEmpty(po2.Fwdacrsexrtclcmthcd) ? "" : po2.Fwdacrsexrtclcmthcd;
            if (!ba2.Equals(bba2))
            {
                flag = true;
                return flag;
            }
            return flag;
        }

        /// <summary>
        /// Returns true when legs symbol1 and symbol2 can form symbol. A symbol with no '/' throws
        /// on symbols[1], and the save's catch logs it. When either side of symbol is in goldCcy,
        /// the gold rule reads the legs from the combo boxes and checks them against mapUnit.
        /// </summary>
        private bool chechCalculate(string symbol, string symbol1, string symbol2)
        {
            bool flag = true;
            string[] symbols = symbol.Split('/');
            if (goldCcy.Contains(symbols[0]) || goldCcy.Contains(symbols[1]))
            {
                if (goldCcy.Contains(symbols[0]))
                {
                    // With gold G in "G/USD", legs "G/EUR" and "EUR/USD" give getGoldCcy "USD/G",
                    // and stripping "USD" leaves "G". checkExist("G", "G") then looks for a unit
                    // whose two codes are both G's code.
                    string gold = getGoldCcy(cbSymbol1.Text.Trim(), cbSymbol2.Text.Trim(), symbols[1]);
                    if (!string.IsNullOrEmpty(gold))
                    {
                        flag = checkExist(symbols[0], gold);
                    }
                    else
                    {
                        flag = false;
                    }
                }
                else if (goldCcy.Contains(symbols[1]))
                {
                    string gold = getGoldCcy(cbSymbol1.Text.Trim(), cbSymbol2.Text.Trim(), symbols[0]);
                    if (!string.IsNullOrEmpty(gold))
                    {
                        flag = checkExist(symbols[1], gold);
                    }
                    else
                    {
                        flag = false;
                    }
                }
            }
            else if (((symbol1.Contains(symbols[0]) && symbol2.Contains(symbols[1])) || (symbol2.Contains(symbols[0]) && symbol1.Contains(symbols[1]))))
            {
                // The match uses substring Contains. For "EUR/USD" with legs "EUR/JPY" and
                // "USD/JPY", removing "EUR" and "/" from the first leg and "USD" and "/" from the
                // second both leave "JPY", so the shared currency matches and the result is true.
                if (symbol1.Contains(symbols[0]) && symbol2.Contains(symbols[1]))
                {
                    string s1 = symbol1.Replace(symbols[0], "").Replace("/", "");
                    string s2 = symbol2.Replace(symbols[1], "").Replace("/", "");
                    if (s1 != s2)
                    {
                        flag = false;
                    }
                }
                else
                {
                    string s1 = symbol1.Replace(symbols[1], "").Replace("/", "");
                    string s2 = symbol2.Replace(symbols[0], "").Replace("/", "");
                    if (s1 != s2)
                    {
                        flag = false;
                    }
                }
            }
            else
            {
                // Neither leg holds one currency of the pair while the other leg holds the other
                // one.
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Builds the cross implied by the two legs: the currency left in symbol2 once the shared
        /// one is removed, then the part of symbol1 that is not shared. It then strips ccy and the
        /// slash. If the legs share no currency, a stays "" and the result is empty.
        /// </summary>
        private string getGoldCcy(string symbol1, string symbol2, string ccy)
        {
            string a = "";
            string[] symbols = symbol1.Split('/');
            if (symbol2.Contains(symbols[0]) || symbol2.Contains(symbols[1]))
            {
                if (symbol2.Contains(symbols[0]))
                {
                    string s = symbol2.Replace(symbols[0], "").Replace("/", "");
                    a = s + "/" + symbols[1];
                }
                else if (symbol2.Contains(symbols[1]))
                {
                    string s = symbol2.Replace(symbols[1], "").Replace("/", "");
                    a = s + "/" + symbols[0];
                }
            }
            // Example: legs "H/USD" and "G/H" share H, so a is "G/USD". Removing ccy "USD" and the
            // slash returns "G".
            a = a.Replace(ccy, "").Replace("/", "");
            return a;
        }

        /// <summary>
        /// Turns both English codes into codes through mapCcy, then returns true if any unit holds
        /// those two codes in either order. It stays false when mapUnit is still empty.
        /// </summary>
        private bool checkExist(string ccy1, string ccy2)
        {
            bool flag = false;
            string b1 = this.mapCcy.GetT2(ccy1);
            string b2 = this.mapCcy.GetT2(ccy2);
       
            foreach (int i in mapUnit.GetAllT1())
            {
                string[] s = mapUnit.GetT2(i);
                // Order does not matter: a unit stored as { b2, b1 } matches as well as { b1, b2
                // }.
                if ((s[0].Equals(b1) && s[1].Equals(b2))
                    || (s[0].Equals(b2) && s[1].Equals(b1))
                    )
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }
        /// <summary>
        /// Returns true when the save must stop. In direct mode that means an empty cbSymbol. In
        /// crossed mode it means no method radio is checked or a leg is empty. With neither mode
        /// checked, it shows a message and stops.
        /// </summary>
        private bool checkEmpty()
        {
            bool flag = false;
            dxErrorProvider1.ClearErrors();
            if (ckDirect.Checked)
            {
                validateHelper.CheckNotEmpty(cbSymbol.Text, cbSymbol);
                if (dxErrorProvider1.HasErrors)
                {
                    flag = true;
                    return flag;
                }
            }
            else if (ckCrossed.Checked)
            {
                // The method check comes before the leg checks, so a missing method is reported by
                // a message box rather than an error mark.
                if (!ckBidAsk.Checked && !ckMid.Checked)
                {
                    MsgBox.InfoMsgBox(LONotSelect2.DisplayCaption);
                    flag = true;
                    return flag;
                }
                validateHelper.CheckNotEmpty(cbSymbol1.Text, cbSymbol1);
                validateHelper.CheckNotEmpty(cbSymbol2.Text, cbSymbol2);
                if (dxErrorProvider1.HasErrors)
                {
                    flag = true;
                    return flag;
                }
            }
            else
            {
                MsgBox.InfoMsgBox(LONotSelect1.DisplayCaption);
                flag = true;
                return flag;
            }
            return flag;
        }

        /// <summary>
        /// Drops unsaved edits by repainting from ofrAcrsPo without calling the service again.
        /// </summary>
        private void btReset_ItemClick(object sender, ItemClickEventArgs e)
        {
            clearError();
            InitControl();
            InitControl();
        }
        /// <summary>
        /// Leaves the control in direct mode with no pair and no row. The buttons stay disabled
        /// until Init runs again.
        /// </summary>
        public void Clear()
        {
            clearError();
            ofrAcrsPo = null;
            setBtnEnable(false);
            InitControl();
        }
        #endregion

        /// <summary>
        /// Buttons stay off until Init or GetData re-enables them, since a save needs the lookups
        /// and keys that are not loaded yet.
        /// </summary>
        private void Calculation_Load(object sender, EventArgs e)
        {
            setBtnEnable(false);
            BindControlInformation();
        }
        #region ##########################################################  form / control method  ##########################################################

        /// <summary>
        /// Save and Reset are always switched together.
        /// </summary>
        private void setBtnEnable(bool flag)
        {
            if (InvokeRequired)
            {
                this.Invoke(new SimpleBool(setBtnEnable), flag);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                this.btSave.Enabled = flag;
                this.btReset.Enabled = flag;
            }
        }

        private void setCursor(bool flag)
        {
            if (InvokeRequired)
            {
                this.Invoke(new SimpleBool(setCursor), flag);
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
        /// Runs on a pool thread and returns immediately. It fills mapCcy and goldCcy from GetCcys,
        /// numbers the units into mapUnit, and rebuilds the pair list when groupId is already set.
        /// A save started before it finishes sees partly filled lookups.
        /// </summary>
        private void BindControlInformation()
        {
            ThreadPoolHelper.QueueUserWorkItem(new WaitCallback(o =>
            {
                var list2 = iGroupBLLService.GetCcys();
                goldCcy.Clear();
                foreach (CcyTbl ccy in list2)
                {
                    // mapCcy is never cleared, so Reload adds every currency again.
                    mapCcy.Add(ccy.CcyEngCd, ccy.Ccycd);
                    if (ccy.PmInd == "1")
                    {
                        if (!goldCcy.Contains(ccy.CcyEngCd))
                        {
                            goldCcy.Add(ccy.CcyEngCd);
                        }
                    }
                }

                var list = iGroupBLLService.GetUnits();
                // Keys start at 1. checkExist only walks the values, so the numbering carries no
                // other meaning.
                int index = 1;
                mapUnit.Clear();
                foreach (var u in list)
                {
                    string[] A = new string[2] { u.Pm1Ccycd, u.Pm2Ccycd };
                    mapUnit.Add(index, A);
                    index++;
                }
                // Without a group, the pair list is left for GetData to build when Init is called.
                if (!string.IsNullOrEmpty(groupId))
                {
                    var listScnDef = iGroupBLLService.GetScnDefTblByParams(groupId, "", "", "01");
                    listPair.Clear();
                    foreach (ScnDefTbl sdt in listScnDef)
                    {
                        if (!listPair.Contains(sdt.CcypairEngshtnm))
                        {
                            listPair.Add(sdt.CcypairEngshtnm);
                        }
                    }
                    BindPair();
                }

            }));
        }

        /// <summary>
        /// Reruns the background lookup load, for example after the currencies, units or scene
        /// definitions change.
        /// </summary>
        public void Reload()
        {
            BindControlInformation();
        }
        #endregion
    }
}
