/*
 * Backs a settings panel for one scene of a group: check boxes for its spot data sources, radios
 * for its forward sources, a tolerance grid row per checked spot source, spot and forward method
 * radios, and a weight or volume grid chosen by the spot method. Load fills the source id-to-name
 * map. Init then reads the scene's links, tolerance records and method config on a pool thread and
 * rebuilds every control. Edits stay in DataTables until Save diffs them by row state and writes
 * them through IGroupBLLService in a fixed order. Helpers that touch controls re-invoke themselves
 * on the UI thread when needed.
 */
using Brivalin.Common;
using Brivalin.Quariro.Plugin.Blender.Utils;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ats.Foundation.Utils;
using Ats.Model.Blender;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.FeedProcess
{
    public partial class Process : UserControl
    {
        #region Variables 
        /// <summary>
        /// Service used for every query and write. It must be set before Load or Init, because both
        /// reach it from pool-thread work items.
        /// </summary>
        private IGroupBLLService iGroupBLLService;
        /// <summary>
        /// Copied into the FltMtdcd cell of each tolerance row that addNewRow creates for a source
        /// with no stored record.
        /// </summary>
        private string fltMtdcd;
        /// <summary>
        /// Scene key for all queries and writes. When it is empty, Save does nothing and initBlend
        /// empties the weight and volume tables instead of loading them. Clear sets it to empty.
        /// </summary>
        private string sceneID;
        /// <summary>
        /// Method configuration of the scene, or null when the scene has none. saveConfig creates
        /// one on Save; ConfigSave inserts it while its ScnId is still empty and updates it
        /// otherwise.
        /// </summary>
        private OfrBldAlgrCfgTbl configPo;
        /// <summary>
        /// Caption of the checked spot radio. It is compared directly against "VWAP" and "weighted
        /// average" throughout, and saveConfig maps it to a code through typeSpot.
        /// </summary>
        private string spotTypeSelect;
        /// <summary>
        /// Caption of the checked forward radio, mapped to a code through typeForward in
        /// saveConfig.
        /// </summary>
        private string forwardTypeSelect;
        /// <summary>
        /// Editable rows for the weight grid, one per checked spot source, with the weight shown as
        /// a whole-number percentage. InitPre rebuilds it.
        /// </summary>
        private DataTable preTable;
        /// <summary>
        /// Editable rows for the volume grid, one per checked spot source, with buy, sell and
        /// weight cells. InitVwap rebuilds it.
        /// </summary>
        private DataTable vwapTable;
        /// <summary>
        /// Every data source definition, loaded by BindControlInformation and used only to fill
        /// mapFeed.
        /// </summary>
        private IList<DtsrDefTbl> feedList = null;
        /// <summary>
        /// Column error for an empty tolerance cell. LOError below is used instead for the two VWAP
        /// totals.
        /// </summary>
        private LanguageObject LOErrorNotEmpty = new LanguageObject("Can't Be Empty", "不能为空");
        /// <summary>
        /// Titles for the spot tab: LOLable1 goes above the weight grid and LOLable2 above the
        /// volume grid.
        /// </summary>
        private LanguageObject LOLable1 = new LanguageObject("Percentage Weighted Average - Weighted Factor", "加权平均 - 权重因子");
        private LanguageObject LOLable2 = new LanguageObject("VWAP - Default Data Source Volume", "VWAP - 默认数据源交易量");
        private LanguageObject LOError = new LanguageObject("Can't be empty and the value must greate than zero.", "不能为空并且值大于零");
        private ValidateHelper validateHelper = null;
        /// <summary>
        /// Id-to-name map for all data sources. Names from it are matched against check-box
        /// captions when saving links and when restoring saved weights.
        /// </summary>
        private BidirectionalMapping<decimal, string> mapFeed = new BidirectionalMapping<decimal, string>();
        /// <summary>
        /// Weight records loaded from the service for the scene. After saveConfig they are rebuilt
        /// from preTable for SpotSave to insert.
        /// </summary>
        private List<OfrBldWgtPrmtbl> prmList = new List<OfrBldWgtPrmtbl>();
        /// <summary>
        /// Volume records loaded from the service for the scene. After saveConfig they are rebuilt
        /// from vwapTable for SpotSave to insert.
        /// </summary>
        private List<OfrBldvwapWgtTbl> vwaplist = new List<OfrBldvwapWgtTbl>();
        /// <summary>
        /// Tolerance rows shown by the four grids. Columns built from property names are
        /// string-typed, so numbers written into them are stored as text; only Enable is bool. Each
        /// row's RowState drives the add, delete and update lists on Save.
        /// </summary>
        private DataTable dataTable = null;
        /// <summary>
        /// View over dataTable that is bound to the grids. saveTolerance swaps in a new view after
        /// AcceptChanges, and refreshGridControl binds it again.
        /// </summary>
        private DataView dataView = null;
        /// <summary>
        /// Ids of spot sources already linked to the scene, split out by UpdateFeedSelect. They
        /// decide which boxes start checked and whether stored tolerance values are reused.
        /// </summary>
        private List<decimal> feedSelect = new List<decimal>();
        /// <summary>
        /// Spot sources of the group (entries whose TrmCd is empty), mapped id to name. One check
        /// box is created per entry.
        /// </summary>
        private BidirectionalMapping<decimal, string> totalFeed = new BidirectionalMapping<decimal, string>();
        private List<decimal> feedSelectFwd = new List<decimal>();
        /// <summary>
        /// Forward sources of the group (entries with a TrmCd), mapped id to name and shown as
        /// radios in panel5.
        /// </summary>
        private BidirectionalMapping<decimal, string> totalFeedFwd = new BidirectionalMapping<decimal, string>();
        /// <summary>
        /// Tolerance records of the scene as last read from the service. They fill new grid rows
        /// with stored values and identify records to insert or delete.
        /// </summary>
        private List<OfrTlrChkTbl> tollist = new List<OfrTlrChkTbl>();
        /// <summary>
        /// Spot source check boxes in panel4, kept in totalFeed order.
        /// </summary>
        private List<CheckEdit> cklist = new List<CheckEdit>();
        /// <summary>
        /// Forward source radios in panel5.
        /// </summary>
        private List<CheckEdit> ckFwdlist = new List<CheckEdit>();
        /// <summary>
        /// The extra radio, plus any currency labels and combo boxes placed after the forward
        /// source radios. They are removed as plain BaseControls.
        /// </summary>
        private List<BaseControl> ckFwdSpecialList = new List<BaseControl>();
        /// <summary>
        /// Spot and forward method radios, built once by InitRadioGroup.
        /// </summary>
        private List<CheckEdit> ckSpotlist = new List<CheckEdit>();
        private List<CheckEdit> ckForwardlist = new List<CheckEdit>();
        /// <summary>
        /// Map from spot method code to caption, set by the host. InitType builds the spot radios
        /// from its captions.
        /// </summary>
        private BidirectionalMapping<string, string> typeSpot = new BidirectionalMapping<string, string>();
        private BidirectionalMapping<string, string> typeForward = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Scene key used only when DataSourceSave reloads tollist. Init copies it from sceneID.
        /// </summary>
        private string ScnId = "";
        /// <summary>
        /// init and initFwd record that check boxes were built once, so the next rebuild first
        /// removes the old ones from their panel.
        /// </summary>
        private bool init = false;
        private bool initFwd = false;
        /// <summary>
        /// Currency pair text. When it is longer than six characters, its first three characters
        /// and its characters five to seven label the forward curve selectors.
        /// </summary>
        private string pair = null;
        /// <summary>
        /// configChange and typeChange are the triggers that let initBlend reload weight or volume
        /// data. The background work clears both after a reload.
        /// </summary>
        private bool configChange = false;
        /// <summary>
        /// Set after the method radios are built, so InitRadioGroup builds them only once.
        /// </summary>
        private bool initTypelist = false;
        /// <summary>
        /// True while Init runs; typeSpot_CheckedChanged ignores changes during that time.
        /// </summary>
        private bool isInit = false;
        private bool typeChange = false;
        /// <summary>
        /// Set when the user picks a spot method, so that initBlend returns focus to panel2 after
        /// reloading.
        /// </summary>
        private bool focuse = false;
        /// <summary>
        /// Raised while a box is checked during creation, so that tempCk_CheckedChanged adds no
        /// rows for it.
        /// </summary>
        private bool initCheckEdit = false;
        private LanguageObject lobldAlgr = new LanguageObject("The algorithm saved is not successful", "算法保存不成功");
        /// <summary>
        /// Tolerance records gathered by saveTolerance from the table's row states and written by
        /// ToleranceSave.
        /// </summary>
        private List<OfrTlrChkTbl> addlist = new List<OfrTlrChkTbl>();
        private List<OfrTlrChkTbl> deletelist = new List<OfrTlrChkTbl>();
        private List<OfrTlrChkTbl> updatelist = new List<OfrTlrChkTbl>();

        #endregion

        #region Public Fields and Constructor

        public IGroupBLLService IGroupBLLService
        {
            get { return iGroupBLLService; }
            set { iGroupBLLService = value; }
        }

        /// <summary>
        /// Filter method code copied into tolerance rows created by addNewRow.
        /// </summary>
        public string FltMtdcd
        {
            get { return fltMtdcd; }
            set { fltMtdcd = value; }
        }

        /// <summary>
        /// Scene used by every load and write. The host sets it before Init, because
        /// UpdateFeedSelect and the save steps read it.
        /// </summary>
        public string SceneID
        {
            get { return sceneID; }
            set { sceneID = value; }
        }
        /// <summary>
        /// Set by the host before InitType. On Save, spotTypeSelect captions are mapped back to
        /// codes through it.
        /// </summary>
        public BidirectionalMapping<string, string> TypeSpot
        {
            get { return typeSpot; }
            set { typeSpot = value; }
        }
        public BidirectionalMapping<string, string> TypeForward
        {
            get { return typeForward; }
            set { typeForward = value; }
        }
        /// <summary>
        /// Builds the designer controls, ties validation to dxErrorProvider1 and hides the three
        /// extra tolerance tabs. Each numeric editor gets an empty ContextMenu in place of its own
        /// menu.
        /// </summary>
        public Process()
        {
            InitializeComponent();
            validateHelper = new ValidateHelper(dxErrorProvider1);
            textEdit1.ContextMenu = new ContextMenu();
            textEdit2.ContextMenu = new ContextMenu();
            tx199.ContextMenu = new ContextMenu();
            txLimit.ContextMenu = new ContextMenu();
            txPer.ContextMenu = new ContextMenu();
            VolumeEdit.ContextMenu = new ContextMenu();

            SceneDisplay g = new SceneDisplay();
            xtraTabPage2.PageVisible = false;
            xtraTabPage3.PageVisible = false;
            xtraTabPage4.PageVisible = false;
        }
        #endregion


        #region Public Methods and UI
        /// <summary>
        /// Raised with true at the end of every Init, including one whose failure was only logged.
        /// </summary>
        public event Action<bool> EventLoad;

        /// <summary>
        /// Loads one group and scene in the background. Controls are disabled and the wait cursor
        /// set first. The work item then splits the group's sources into spot and forward maps,
        /// reads the scene's selections, tolerance records and config, and rebuilds every control.
        /// The finally block re-enables everything and raises EventLoad whatever happened. Names
        /// come from mapFeed, which BindControlInformation fills after Load.
        /// </summary>
        public void Init(string pair, string scnId, string groupId)
        {
            this.pair = pair;
            // ScnId takes the sceneID field that the host set through SceneID. The scnId argument
            // is used for the tolerance and config queries below.
            ScnId = sceneID;
            setCursor(true);
            SetCheckEditEnable(false);
            setBtnEnable(false);
            // Set before queuing, so that radio changes made by InitConfig inside the work item
            // skip typeSpot_CheckedChanged.
            this.isInit = true;
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                try
                {
                    var groupDefList = this.iGroupBLLService.GetOfrGrpgDefTblsByParams(
                        groupId, 0, pair, "");

                    this.totalFeed.Clear();
                    this.totalFeedFwd.Clear();

                    // An entry with an empty TrmCd goes to the spot map and any other entry to the
                    // forward map. Both store the name looked up in mapFeed.
                    foreach (var item in groupDefList)
                    {
                        if (string.IsNullOrEmpty(item.TrmCd))
                            this.totalFeed.Add(item.DtsrSn, this.mapFeed.GetT2(item.DtsrSn));
                        else
                            this.totalFeedFwd.Add(item.DtsrSn, this.mapFeed.GetT2(item.DtsrSn));
                    }

                    // Runs after the maps are filled, so the selections are known before
                    // InitControl creates the check boxes.
                    this.UpdateFeedSelect();

                    tollist = iGroupBLLService.GetOfrTlrChkTblByParams(scnId, 0);
                    var configlist = this.iGroupBLLService.GetOfrBldAlgrCfgTblByParams(scnId);
                    // Only the first config record is used. With none, configPo is null and
                    // InitConfig checks the first radio of each group.
                    if (configlist.Count > 0)
                    {
                        configPo = configlist[0];
                    }
                    else
                    {
                        configPo = null;
                    }
                    this.InitControl();
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
                finally
                {
                    isInit = false;

                    SetCheckEditEnable(true);

                    setBtnEnable(true);
                    setCursor(false);
                    if (this.EventLoad != null)
                    {
                        this.EventLoad.Invoke(true);
                    }
                }
            });
        }

        /// <summary>
        /// Rebuilds feedSelect and feedSelectFwd from the scene's source links. Type "S" goes to
        /// spot and every other type to forward. An id already in its list is skipped, so each list
        /// holds distinct ids.
        /// </summary>
        private void UpdateFeedSelect()
        {
            var selectList = this.iGroupBLLService.GetOfrScnDtsrTblByParams(sceneID, 0, "");
            this.feedSelect.Clear();
            this.feedSelectFwd.Clear();

            foreach (var item in selectList)
            {
                if (item.DtsrSnTp == "S")
                {
                    if (!this.feedSelect.Contains(item.DtsrSn))
                        this.feedSelect.Add(item.DtsrSn);
                }
                else
                {
                    if (!this.feedSelectFwd.Contains(item.DtsrSn))
                        this.feedSelectFwd.Add(item.DtsrSn);
                }
            }
        }

        /// <summary>
        /// Rebuilds in a fixed order: spot boxes, forward radios, tolerance table, then method
        /// config. Each step marshals its own control work, so this can run on a pool thread (Init)
        /// or on the UI thread (Reset, Clear). An exception escaping one step is logged and skips
        /// the later ones.
        /// </summary>
        private void InitControl()
        {
            try
            {
                InitDataSource();
                InitDataSourceFwd();
                InitTolerance();
                InitConfig();
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Restores the method radios and VWAP totals from configPo on the UI thread. For each
        /// group, the first radio whose caption equals the caption mapped from the stored code is
        /// checked. Code "5" enables the totals editors and shows stored totals with N0, so 1500000
        /// appears as "1,500,000". Code "4" only enables the weight tab.
        /// </summary>
        private void InitConfig()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Simple(this.InitConfig));
                }
                else
                {
                    CheckThread.EnsureMainGuiThread();
                    dxErrorProvider1.ClearErrors();
                    this.spotTypeSelect = "";
                    this.forwardTypeSelect = "";
                    this.textEdit1.EditValue = "";
                    this.textEdit2.EditValue = "";
                    this.textEdit1.Enabled = false;
                    this.textEdit2.Enabled = false;
                    this.xtpSpot.PageEnabled = false;
                    // Forces the closing initBlend to reload, even when no radio change happened.
                    configChange = true;
                    if (configPo != null)
                    {
                        // Checking a radio raises typeSpot_CheckedChanged. During Init, isInit
                        // makes that handler return early, so spotTypeSelect is also set here.
                        foreach (var item in ckSpotlist)
                        {
                            if (item.Properties.Caption == this.typeSpot.GetT2(this.configPo.SpotOfrIntegMtdcd))
                            {
                                item.Checked = true;
                                this.spotTypeSelect = item.Properties.Caption;
                                break;
                            }
                        }
                        foreach (var item in ckForwardlist)
                        {
                            if (item.Properties.Caption == this.typeForward.GetT2(this.configPo.FwdOfrIntegMtdcd))
                            {
                                item.Checked = true;
                                this.forwardTypeSelect = item.Properties.Caption;
                                break;
                            }
                        }
                        // setTableLayoutPanel reads spotTypeSelect, so it has to come after the
                        // loop above.
                        this.setTableLayoutPanel();
                        if (this.configPo.SpotOfrIntegMtdcd == "5")
                        {
                            this.xtpSpot.PageEnabled = true;

                            this.textEdit1.Enabled = true;
                            this.textEdit2.Enabled = true;

                            if (configPo.VwapBuyTnumVal.HasValue)
                            {
                                this.textEdit1.Text = string.Format("{0:N0}", configPo.VwapBuyTnumVal);
                            }
                            if (configPo.VwapSellTnumVal.HasValue)
                            {
                                this.textEdit2.Text = string.Format("{0:N0}", configPo.VwapSellTnumVal);
                            }
                        }
                        if (this.configPo.SpotOfrIntegMtdcd == "4")
                        {
                            this.xtpSpot.PageEnabled = true;

                        }
                    }
                    else
                    {
                        // With no stored config, the first radio of each group becomes the
                        // default. During Init the spot handler is muted, so spotTypeSelect stays
                        // empty and saveConfig turns it into code "1".
                        foreach (var item in ckSpotlist)
                        {
                            item.Checked = false;
                        }
                        if (ckSpotlist != null && ckSpotlist.Count > 0)
                        {
                            ckSpotlist[0].Checked = true;
                        }
                        foreach (var item in ckForwardlist)
                        {
                            item.Checked = false;
                        }
                        if (ckForwardlist != null && ckForwardlist.Count > 0)
                        {
                            ckForwardlist[0].Checked = true;
                        }

                    }
                    // Reloads weight or volume rows for the selected spot method. It acts because
                    // configChange was set above.
                    this.initBlend();
                }
            }
            catch (Exception ex)
            {

                LogHelper.Error(ex.Message);
            }

        }

        /// <summary>
        /// Loads all data source definitions on a pool thread and hands them to bindFeed for the
        /// id-to-name map. EnableGrid is raised with false before the load and with true after it.
        /// </summary>
        private void BindControlInformation()
        {
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                if (EnableGrid != null)
                {
                    EnableGrid.Invoke(false);
                }
                feedList = this.iGroupBLLService.SelectDtsrDefTbls();

                bindFeed();
                if (EnableGrid != null)
                {
                    EnableGrid.Invoke(true);
                }
            });

        }

        /// <summary>
        /// Fills mapFeed from feedList on the UI thread, one id and name per definition. mapFeed is
        /// not cleared first.
        /// </summary>
        private void bindFeed()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(this.bindFeed));
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                foreach (var item in this.feedList)
                {
                    this.mapFeed.Add(item.DtsrSn, item.DtsrNm);
                }
            }
           
        }

        /// <summary>
        /// Builds the method radios from the caption lists. "VWAP" is moved to the end of the spot
        /// list, so its radio is last and the totals panel placed under it covers no other radio.
        /// </summary>
        public void InitType()
        {
            var list1 = typeSpot.GetAllT2();
            if (list1.Contains("VWAP"))
            {
                list1.Remove("VWAP");
                list1.Add("VWAP");
            }
            this.InitRadioGroup(list1, typeForward.GetAllT2());
        }

        /// <summary>
        /// Creates the spot and forward radios only on the first call; later calls do nothing.
        /// Numbering starts at 1, so the first radio sits at y 25 and each next one 22 pixels
        /// lower.
        /// </summary>
        private void InitRadioGroup(List<string> list1, List<string> list2)
        {
            if (!this.initTypelist)
            {
                ckSpotlist.Clear();
                ckForwardlist.Clear();

                var i = 1;
                var l = 1;
                this.gBSpot.SuspendLayout();
                this.gBForward.SuspendLayout();

                foreach (var type in list1)
                {
                    this.CreateCheckEditForSpot(i, type);
                    i++;
                }

                foreach (var t in list2)
                {
                    this.CreateCheckEditForFwd(l, t);
                    l++;
                }

                this.gBSpot.ResumeLayout();
                this.gBForward.ResumeLayout();
                this.initTypelist = true;
            }

        }

        /// <summary>
        /// Adds one forward method radio to panel3 at x 7, y (n-1)*22+25. RadioGroupIndex 1 makes
        /// it exclusive with the other forward radios. It starts disabled until SetCheckEditEnable
        /// turns it on. Nothing is created when the control is disposed or has no handle yet.
        /// </summary>
        private void CreateCheckEditForFwd(int n, string s)
        {
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<int, string>(this.CreateCheckEditForFwd), n, s);
                }
                else
                {
                    CheckEdit checkEdit = new CheckEdit();
                    checkEdit.Enabled = false;
                    checkEdit.CheckedChanged += new EventHandler(typeForward_CheckedChanged);
                    checkEdit.Location = new Point(7, (n - 1) * 22 + 25);
                    checkEdit.Name = "ck" + n.ToString();
                    checkEdit.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
                    checkEdit.Properties.Appearance.Options.UseForeColor = false;
                    checkEdit.Properties.Caption = s;
                    checkEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
                    checkEdit.Properties.RadioGroupIndex = 1;
                    checkEdit.Size = new Size(130, 19);
                    addControl(new object[] { checkEdit, "Forward" });
                    ckForwardlist.Add(checkEdit);
                }
            }
        }

        /// <summary>
        /// Adds one spot method radio to panel2, laid out like the forward ones. RadioGroupIndex 0
        /// makes it exclusive only with the other spot radios. When the caption is "VWAP", the
        /// totals panel is moved under it.
        /// </summary>
        private void CreateCheckEditForSpot(int m, string s)
        {
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<int, string>(this.CreateCheckEditForSpot), m, s);
                }
                else
                {

                    CheckEdit checkEdit = new CheckEdit();
                    checkEdit.Enabled = false;
                    checkEdit.CheckedChanged += new EventHandler(typeSpot_CheckedChanged);
                    checkEdit.Location = new Point(7, (m - 1) * 22 + 25);
                    checkEdit.Name = "ck" + m.ToString();
                    checkEdit.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
                    checkEdit.Properties.Appearance.Options.UseForeColor = false;
                    checkEdit.Properties.Caption = s;
                    checkEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
                    checkEdit.Properties.RadioGroupIndex = 0;
                    if (s == "VWAP")
                    {
                        this.SetLocation(m);
                    }
                    checkEdit.Size = new Size(130, 19);
                    addControl(new object[] { checkEdit, "Spot" });
                    ckSpotlist.Add(checkEdit);
                }
            }

        }

        /// <summary>
        /// Places panel1, which holds the two totals editors, 17 pixels below the top of radio m
        /// and shows it. For m = 4 the radio is at y 91 and the panel at y 108.
        /// </summary>
        private void SetLocation(int m)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleInt(this.SetLocation), m);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                this.panel1.Location = new Point(5, m * 22 + 20);
                this.panel1.Visible = true;
            }
        }

        /// <summary>
        /// Reacts to the user picking a spot method; the radio being unchecked reports false and is
        /// ignored. It clears errors and disables the totals editors. "VWAP" then enables them and
        /// shows only the volume grid row; "weighted average" shows only the weight grid row; any
        /// other caption disables the spot tab. typeChange and focuse make the closing initBlend
        /// reload and then refocus panel2.
        /// </summary>
        private void typeSpot_CheckedChanged(object sender, EventArgs e)
        {
            if (isInit)
                return;
            var ckDevice = sender as CheckEdit;
            var radioChecked = (bool)ckDevice.EditValue;
            if (null != sender && radioChecked)
            {
                typeChange = true;
                focuse = true;
                dxErrorProvider1.ClearErrors();
                spotTypeSelect = ckDevice.Properties.Caption;
                textEdit1.Enabled = false;
                textEdit2.Enabled = false;
                if (spotTypeSelect == "VWAP" || spotTypeSelect == "weighted average")
                {
                    xtpSpot.PageEnabled = true;
                    if (spotTypeSelect == "VWAP")
                    {
                        this.lbTitle.Text = this.LOLable2.DisplayCaption;
                        textEdit1.Enabled = true;
                        textEdit2.Enabled = true;
                        // Row 1 holds the weight grid and row 2 the volume grid. A height of 0
                        // collapses a row, so only one of the two grids is visible.
                        this.tableLayoutPanel3.RowStyles[1].Height = 0;
                        this.tableLayoutPanel3.RowStyles[2].Height = 100;
                    }
                    else
                    {
                        this.lbTitle.Text = this.LOLable1.DisplayCaption;
                        this.tableLayoutPanel3.RowStyles[1].Height = 100;
                        this.tableLayoutPanel3.RowStyles[2].Height = 0;
                    }
                }
                else
                {
                    xtpSpot.PageEnabled = false;
                }

                this.initBlend();
            }
        }

        /// <summary>
        /// The same layout switch as typeSpot_CheckedChanged, driven by the spotTypeSelect that
        /// InitConfig just set. For other captions it changes nothing and leaves the disabled state
        /// InitConfig set.
        /// </summary>
        private void setTableLayoutPanel()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(this.setTableLayoutPanel));
            }
            else
            {
                CheckThread.EnsureMainGuiThread();

                if (spotTypeSelect == "VWAP" || spotTypeSelect == "weighted average")
                {
                    this.xtpSpot.PageEnabled = true;
                    if (spotTypeSelect == "VWAP")
                    {
                        this.lbTitle.Text = this.LOLable2.DisplayCaption;
                        this.textEdit1.Enabled = true;
                        this.textEdit2.Enabled = true;
                        this.tableLayoutPanel3.RowStyles[1].Height = 0;
                        this.tableLayoutPanel3.RowStyles[2].Height = 100;
                    }
                    else
                    {
                        this.lbTitle.Text = this.LOLable1.DisplayCaption;
                        this.tableLayoutPanel3.RowStyles[1].Height = 100;
                        this.tableLayoutPanel3.RowStyles[2].Height = 0;
                    }
                }

            }
        }

        /// <summary>
        /// Enables or disables panel2, which holds the spot radios and the totals panel, from any
        /// thread.
        /// </summary>
        private void setControlStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleBool(this.setControlStatus), status);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                this.panel2.Enabled = status;
            }
        }

        /// <summary>
        /// Keeps forwardTypeSelect equal to the caption of the checked forward radio. Unlike the
        /// spot handler it has no isInit guard, so it also runs while InitConfig restores the
        /// selection.
        /// </summary>
        private void typeForward_CheckedChanged(object sender, EventArgs e)
        {
            var ckDevice = sender as CheckEdit;
            var radioChecked = (bool)ckDevice.EditValue;
            if (null != sender && radioChecked)
            {
                forwardTypeSelect = ckDevice.Properties.Caption;
            }
        }

        /// <summary>
        /// Rebuilds the tolerance table from tollist. Columns come from OfrTlrChkTbl's property
        /// names by reflection, plus a bool Enable column and the extra columns shown on the other
        /// tabs; every column except Enable is string-typed. Each row turns RefOfrSndInd "1" into
        /// "Y" and anything else into "N", and sets Enable to Strusind == "1".
        /// </summary>
        private void InitTolerance()
        {
            try
            {
                dataTable = new DataTable();
                foreach (var item in typeof(OfrTlrChkTbl).GetProperties())
                {
                    DataColumn column = new DataColumn(item.Name);
                    if (!dataTable.Columns.Contains(item.Name))
                    {
                        dataTable.Columns.Add(column);
                    }

                }
                // The only typed column. The check editor in gcEnable works on a bool value, and
                // GetPoFromDataRow casts it back to bool.
                DataColumn col11 = new DataColumn("Enable");
                col11.DataType = typeof(bool);

                if (!dataTable.Columns.Contains("Enable"))
                {
                    dataTable.Columns.Add(col11);
                }

                if (!dataTable.Columns.Contains("GZ"))
                {
                    dataTable.Columns.Add("GZ");
                }
                if (!dataTable.Columns.Contains("YJ"))
                {
                    dataTable.Columns.Add("YJ");
                }
                if (!dataTable.Columns.Contains("ZDS"))
                {
                    dataTable.Columns.Add("ZDS");
                }
                if (!dataTable.Columns.Contains("ZDC"))
                {
                    dataTable.Columns.Add("ZDC");
                }
                if (!dataTable.Columns.Contains("ZDH"))
                {
                    dataTable.Columns.Add("ZDH");
                }
                if (!dataTable.Columns.Contains("YJ2"))
                {
                    dataTable.Columns.Add("YJ2");
                }
                if (!dataTable.Columns.Contains("ZD2"))
                {
                    dataTable.Columns.Add("ZD2");
                }
                if (!dataTable.Columns.Contains("ZDH2"))
                {
                    dataTable.Columns.Add("ZDH2");
                }
                if (!dataTable.Columns.Contains("GZ3"))
                {
                    dataTable.Columns.Add("GZ3");
                }
                if (!dataTable.Columns.Contains("YB"))
                {
                    dataTable.Columns.Add("YB");
                }
                if (!dataTable.Columns.Contains("Level"))
                {
                    dataTable.Columns.Add("Level");
                }
                if (!dataTable.Columns.Contains("High"))
                {
                    dataTable.Columns.Add("High");
                }
                if (!dataTable.Columns.Contains("ZD3"))
                {
                    dataTable.Columns.Add("ZD3");
                }
                if (!dataTable.Columns.Contains("ZDH3"))
                {
                    dataTable.Columns.Add("ZDH3");
                }
                foreach (var item in tollist)
                {
                    DataRow row = dataTable.NewRow();
                    row["DtsrSn"] = item.DtsrSn;
                    row["FltMtdcd"] = item.FltMtdcd;
                    row["MaxRngCnt"] = item.MaxRngCnt;
                    row["RefOfrSndInd"] = item.RefOfrSndInd == "1" ? "Y" : "N";
                    row["ScnId"] = item.ScnId;
                    row["Strusind"] = item.Strusind;
                    row["Vldjdgmtrnginnrcnt"] = item.Vldjdgmtrnginnrcnt;
                    row["VldRngPnt"] = item.VldRngPnt;
                    row["Enable"] = item.Strusind == "1";

                    // Fixed values for the extra columns shown on the other tabs; GetPoFromDataRow
                    // never reads them back into a record.
                    row["GZ"] = 20;
                    row["YJ"] = 30;
                    row["ZDS"] = 0;
                    row["ZDC"] = 600;
                    row["ZDH"] = "Y";
                    row["YJ2"] = 100;
                    row["ZD2"] = 2000;
                    row["ZDH2"] = "Y";
                    row["GZ3"] = 5;
                    row["YB"] = 30;
                    row["Level"] = 1;
                    row["High"] = 4;
                    row["ZD3"] = 8;
                    row["ZDH3"] = "Y";

                    dataTable.BeginLoadData();
                    dataTable.Rows.Add(row);
                    dataTable.EndLoadData();
                }
                // Marks every loaded row Unchanged, so Save sees only edits made afterwards.
                dataTable.AcceptChanges();
                this.dataView = new DataView(dataTable);
                refreshGridControl();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Recreates one check box per spot source in panel4. If boxes were built before, they are
        /// removed from panel4 first and the list is cleared. With no spot sources, existing boxes
        /// are only removed. Boxes are numbered from 1, so their x positions run 34, 106, 178 and
        /// onward in steps of 72.
        /// </summary>
        private void InitDataSource()
        {
            try
            {
                if (totalFeed.Count > 0)
                {
                    if (init)
                    {
                        if (cklist.Count > 0)
                        {
                            for (int i = 0; i < cklist.Count; i++)
                            {
                                deleteControl(new object[] { cklist[i], "DataSource" });
                            }
                        }
                    }
                    int num = 1;
                    cklist.Clear();
                    panel4.SuspendLayout();
                    foreach (var item in totalFeed.GetAllT1())
                    {
                        CreateCheckEditForList(num, item);
                        num++;
                    }
                    panel4.ResumeLayout(false);
                    init = true;
                }
                else
                {
                    if (init)
                    {
                        if (cklist.Count > 0)
                        {
                            for (int i = 0; i < cklist.Count; i++)
                            {
                                deleteControl(new object[] { cklist[i], "DataSource" });
                            }
                        }
                        cklist.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Does the same as InitDataSource for forward sources in panel5, using radios instead of
        /// boxes. After the last source, one extra radio is added at the next position, followed by
        /// currency selectors when the pair is long enough. Removal covers both the source radios
        /// and those extra controls.
        /// </summary>
        private void InitDataSourceFwd()
        {
            try
            {
                if (totalFeedFwd.Count > 0)
                {
                    if (initFwd)
                    {
                        if (ckFwdlist.Count > 0)
                        {
                            for (int i = 0; i < ckFwdlist.Count; i++)
                            {
                                deleteControl(new object[] { ckFwdlist[i], "DataSourceFwd" });
                            }
                        }
                        if (ckFwdSpecialList.Count > 0)
                        {
                            for (int i = 0; i < ckFwdSpecialList.Count; i++)
                            {
                                deleteControlSpecial(new object[] { ckFwdSpecialList[i] });
                            }
                        }

                    }
                    int num = 1;
                    ckFwdlist.Clear();
                    ckFwdSpecialList.Clear();
                    panel5.SuspendLayout();
                    foreach (var item in totalFeedFwd.GetAllT1())
                    {
                        CreateCheckEditFwdForList(num, item);
                        num++;
                    }
                    // num is one past the last source here, so the extra radio lands in the next
                    // slot. The method does not use its id argument.
                    CreateCheckEditFwdSpecial(num, -1);
                    panel5.ResumeLayout(false);
                    initFwd = true;
                }
                else
                {
                    if (initFwd)
                    {
                        if (ckFwdlist.Count > 0)
                        {
                            for (int i = 0; i < ckFwdlist.Count; i++)
                            {
                                deleteControl(new object[] { ckFwdlist[i], "DataSourceFwd" });
                            }
                        }
                        if (ckFwdSpecialList.Count > 0)
                        {
                            for (int i = 0; i < ckFwdSpecialList.Count; i++)
                            {
                                deleteControlSpecial(new object[] { ckFwdSpecialList[i] });
                            }
                        }
                        ckFwdlist.Clear();
                        ckFwdSpecialList.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Creates the box for spot source id at x 34+(i-1)*72, captioned with its name. A box for
        /// a source already linked to the scene starts checked. The CheckedChanged handler is
        /// attached only afterwards, so that initial check adds no rows.
        /// </summary>
        private void CreateCheckEditForList(int i, decimal id)
        {
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<int, decimal>(this.CreateCheckEditForList), i, id);
                }
                else
                {
                    CheckEdit checkEdit = new CheckEdit();
                    checkEdit.Location = new Point(34 + (i - 1) * 72, 22);
                    checkEdit.Name = "ck" + i.ToString();
                    checkEdit.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
                    checkEdit.Properties.Appearance.Options.UseForeColor = false;
                    checkEdit.Properties.Caption = totalFeed.GetT2(id);
                    if (feedSelect.Contains(id))
                    {
                        initCheckEdit = true;
                        checkEdit.Checked = true;
                        initCheckEdit = false;
                    }
                    checkEdit.CheckedChanged += new EventHandler(tempCk_CheckedChanged);
                    checkEdit.Size = new Size(75, 19);

                    addControl(new object[] { checkEdit, "DataSource" });
                    cklist.Add(checkEdit);
                }
            }
        }

        /// <summary>
        /// Forward sources are radios in group 1, so at most one forward source, or the extra
        /// radio, is checked at a time. The radio for a linked source starts checked.
        /// </summary>
        private void CreateCheckEditFwdForList(int i, decimal id)
        {
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<int, decimal>(this.CreateCheckEditFwdForList), i, id);
                }
                else
                {
                    CheckEdit checkEdit = new CheckEdit();
                    checkEdit.Location = new Point(34 + (i - 1) * 72, 22);
                    checkEdit.Name = "ckFwd" + i.ToString();
                    checkEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
                    checkEdit.Properties.RadioGroupIndex = 1;
                    checkEdit.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
                    checkEdit.Properties.Appearance.Options.UseForeColor = false;
                    checkEdit.Properties.Caption = totalFeedFwd.GetT2(id);
                    if (feedSelectFwd.Contains(id))
                    {
                        checkEdit.Checked = true;
                    }
                    checkEdit.Size = new Size(75, 19);

                    addControl(new object[] { checkEdit, "DataSourceFwd" });
                    ckFwdlist.Add(checkEdit);
                }
            }

        }

        /// <summary>
        /// Adds the fixed-caption radio at slot i. For a pair longer than six characters it also
        /// adds a label with the first three characters, a rate combo box, a label with characters
        /// five to seven, and a second combo box; for "EUR/USD" the labels read "EUR" and "USD".
        /// Their x offsets from the radio are 92, 119, 219 and 245. Each combo starts on its first
        /// item.
        /// </summary>
        private void CreateCheckEditFwdSpecial(int i, decimal id)
        {
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<int, decimal>(this.CreateCheckEditFwdSpecial), i, id);
                }
                else
                {
                    CheckEdit checkEdit = new CheckEdit();
                    checkEdit.Location = new Point(34 + (i - 1) * 72, 22);
                    checkEdit.Name = "ckFwd" + i.ToString();
                    checkEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
                    checkEdit.Properties.RadioGroupIndex = 1;
                    checkEdit.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
                    checkEdit.Properties.Appearance.Options.UseForeColor = false;
                    checkEdit.Properties.Caption = "收益率曲线";
                    checkEdit.Size = new Size(87, 19);

                    addControl(new object[] { checkEdit, "DataSourceFwd" });
                    ckFwdSpecialList.Add(checkEdit);
                    if (pair != null && pair.Length > 6)
                    {
                        LabelControl leftCcyLabel = new LabelControl();
                        leftCcyLabel.Text = pair.Substring(0, 3);
                        leftCcyLabel.Location = new Point(34 + (i - 1) * 72 + 92, 22);
                        leftCcyLabel.Size = new Size(41, 19);
                        // Added to panel5 directly, because addControl accepts only CheckEdit
                        // instances.
                        panel5.Controls.Add(leftCcyLabel);
                        ckFwdSpecialList.Add(leftCcyLabel);

                        ComboBoxEdit leftCcyCombox = new ComboBoxEdit();
                        leftCcyCombox.Properties.Items.Add("LIBOR3M");
                        leftCcyCombox.Properties.Items.Add("LIBOR6M");
                        leftCcyCombox.Properties.Items.Add("SHIBOR1M");
                        leftCcyCombox.Properties.Items.Add("SHIBOR6M");
                        leftCcyCombox.SelectedIndex = 0;
                        leftCcyCombox.Location = new Point(34 + (i - 1) * 72 + 119, 22);
                        leftCcyCombox.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
                        leftCcyCombox.Properties.Appearance.Options.UseForeColor = false;
                        leftCcyCombox.Size = new Size(97, 19);
                        panel5.Controls.Add(leftCcyCombox);
                        ckFwdSpecialList.Add(leftCcyCombox);

                        LabelControl rightCcyLabel = new LabelControl();
                        rightCcyLabel.Text = pair.Substring(4, 3);
                        rightCcyLabel.Location = new Point(34 + (i - 1) * 72 + 219, 22);
                        rightCcyLabel.Size = new Size(41, 19);
                        panel5.Controls.Add(rightCcyLabel);
                        ckFwdSpecialList.Add(rightCcyLabel);

                        ComboBoxEdit rightCcyCombox = new ComboBoxEdit();
                        rightCcyCombox.Properties.Items.Add("LIBOR3M");
                        rightCcyCombox.Properties.Items.Add("LIBOR6M");
                        rightCcyCombox.Properties.Items.Add("SHIBOR1M");
                        rightCcyCombox.Properties.Items.Add("SHIBOR6M");
                        rightCcyCombox.SelectedIndex = 0;
                        rightCcyCombox.Location = new Point(34 + (i - 1) * 72 + 245, 22);
                        rightCcyCombox.Properties.Appearance.ForeColor = Color.FromArgb(32, 31, 53);
                        rightCcyCombox.Properties.Appearance.Options.UseForeColor = false;
                        rightCcyCombox.Size = new Size(97, 19);
                        panel5.Controls.Add(rightCcyCombox);
                        ckFwdSpecialList.Add(rightCcyCombox);
                    }


                }

            }

        }

        /// <summary>
        /// Sets Enabled on every spot source box, marshaling to the UI thread. It does nothing when
        /// the control is disposed or has no handle.
        /// </summary>
        private void SetDataSourceEnable(bool flag)
        {
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SimpleB(this.SetDataSourceEnable), flag);
                }
                else
                {
                    try
                    {
                        foreach (var item in this.cklist)
                        {
                            item.Enabled = flag;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Turns the two source panels and both method radio groups on or off together, locking
        /// input while loads and saves run. Exceptions are logged.
        /// </summary>
        private void SetCheckEditEnable(bool flag)
        {
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<bool>(this.SetCheckEditEnable), flag);
                }
                else
                {
                    try
                    {
                        this.panel4.Enabled = flag;
                        this.panel5.Enabled = flag;
                        foreach (var item in ckSpotlist)
                        {
                            item.Enabled = flag;
                        }
                        foreach (var item in ckForwardlist)
                        {
                            item.Enabled = flag;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Binds the current dataView to all four tolerance grids and refreshes them. saveTolerance
        /// replaces dataView, so this must run after Save for the grids to show the new view. From
        /// a pool thread it does nothing when the control is disposed or has no handle.
        /// </summary>
        private void refreshGridControl()
        {
            if (this.InvokeRequired)
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke(new Simple(this.refreshGridControl));
                }
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                try
                {
                    gridControl1.DataSource = dataView;
                    gridControl4.DataSource = dataView;
                    gridControl5.DataSource = dataView;
                    gridControl6.DataSource = dataView;
                    gridControl1.RefreshDataSource();
                    gridControl4.RefreshDataSource();
                    gridControl5.RefreshDataSource();
                    gridControl6.RefreshDataSource();
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            }

        }

        /// <summary>
        /// Keeps the tables in step with the spot source boxes. Checking a box adds a tolerance row
        /// plus a weight or volume row for the active method, each taken from saved data when
        /// present and from defaults otherwise. Unchecking marks the source's tolerance rows
        /// deleted and removes its weight or volume row. saveTolerance later reads the added and
        /// deleted row states.
        /// </summary>
        private void tempCk_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!initCheckEdit)
                {
                    CheckEdit checkEdit = sender as CheckEdit;
                    if (null != checkEdit)
                    {
                        string caption = checkEdit.Properties.Caption;
                        bool check = (bool)checkEdit.EditValue;
                        if (check)
                        {
                            // Stored values are looked up only when the source was linked to the
                            // scene at load time; a newly linked source always gets defaults.
                            if (feedSelect.Contains(totalFeed.GetT1(caption)))
                            {
                                bool find = false;
                                DataRow row = dataTable.NewRow();
                                foreach (var item in tollist)
                                {
                                    if (item.DtsrSn == totalFeed.GetT1(caption))
                                    {
                                        row["DtsrSn"] = item.DtsrSn;
                                        row["FltMtdcd"] = item.FltMtdcd;
                                        row["MaxRngCnt"] = item.MaxRngCnt;
                                        row["RefOfrSndInd"] = item.RefOfrSndInd == "1" ? "Y" : "N";
                                        row["ScnId"] = item.ScnId;
                                        row["Strusind"] = item.Strusind;
                                        row["Vldjdgmtrnginnrcnt"] = item.Vldjdgmtrnginnrcnt;
                                        row["VldRngPnt"] = item.VldRngPnt;
                                        row["Enable"] = item.Strusind == "1";

                                        row["GZ"] = 20;
                                        row["YJ"] = 30;
                                        row["ZDS"] = 0;
                                        row["ZDC"] = 600;
                                        row["ZDH"] = "Y";
                                        row["YJ2"] = 100;
                                        row["ZD2"] = 2000;
                                        row["ZDH2"] = "Y";
                                        row["GZ3"] = 5;
                                        row["YB"] = 30;
                                        row["Level"] = 1;
                                        row["High"] = 4;
                                        row["ZD3"] = 8;
                                        row["ZDH3"] = "Y";
                                        dataTable.BeginLoadData();
                                        dataTable.Rows.Add(row);
                                        dataTable.EndLoadData();
                                        find = true;
                                        break;
                                    }
                                }
                                if (!find)
                                {
                                    addNewRow(caption);
                                }
                            }
                            else
                            {
                                addNewRow(caption);
                            }

                            // The added row follows the spot method selected now. With any other
                            // method, neither the weight nor the volume table changes.
                            if (spotTypeSelect == "weighted average")
                            {
                                bool find = false;
                                DataRow row = preTable.NewRow();
                                foreach (var item1 in prmList)
                                {
                                    if (item1.DtsrSn == totalFeed.GetT1(caption))
                                    {
                                        row["DtsrSn"] = item1.DtsrSn;
                                        // The stored weight is a fraction and the grid shows a
                                        // whole percentage, so 0.25 becomes "25".
                                        row["OfrBldWtagCeft"] = string.Format("{0:N0}", item1.OfrBldWtagCeft * 100);
                                        preTable.BeginLoadData();
                                        preTable.Rows.Add(row);
                                        preTable.EndLoadData();
                                        find = true;
                                        break;
                                    }
                                }
                                if (!find)
                                {
                                    addNewPreRow(caption);
                                }
                            }
                            else if (spotTypeSelect == "VWAP")
                            {
                                bool find = false;
                                DataRow row = vwapTable.NewRow();
                                foreach (var item1 in vwaplist)
                                {
                                    if (item1.DtsrSn == totalFeed.GetT1(caption))
                                    {
                                        row["DtsrSn"] = item1.DtsrSn;
                                        row["VwapBuyWgtFctrVal"] = item1.VwapBuyWgtFctrVal;
                                        row["Vwapsellwgtfctrval"] = item1.Vwapsellwgtfctrval;
                                        vwapTable.BeginLoadData();
                                        vwapTable.Rows.Add(row);
                                        vwapTable.EndLoadData();
                                        find = true;
                                        break;
                                    }
                                }
                                if (!find)
                                {
                                    addNewVwapRow(caption);
                                }
                            }
                        }
                        else
                        {
                            decimal feedId = 0;
                            foreach (DataRowView row in dataView)
                            {
                                if (decimal.TryParse(row["DtsrSn"]?.ToString() ?? "", out feedId))
                                {
                                    // Delete only marks a loaded row Deleted and keeps it in the
                                    // table for saveTolerance. A row added since the last
                                    // AcceptChanges is removed outright.
                                    if (totalFeed.GetT1(caption) == feedId)
                                        row.Delete();
                                }
                            }
                            if (spotTypeSelect == "weighted average")
                            {

                                decimal feedId1 = 0;
                                foreach (DataRow row in preTable.Rows)
                                {
                                    if (decimal.TryParse(row["DtsrSn"]?.ToString() ?? "", out feedId1))
                                    {
                                        if (totalFeed.GetT1(caption) == feedId1)
                                        {
                                            // The loop stops at the first match, because a foreach
                                            // over Rows cannot continue after Remove. Save
                                            // rebuilds its lists from whatever rows remain.
                                            preTable.Rows.Remove(row);
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (spotTypeSelect == "VWAP")
                            {

                                decimal feedId1 = 0;
                                foreach (DataRow row in vwapTable.Rows)
                                {
                                    if (decimal.TryParse(row["DtsrSn"]?.ToString() ?? "", out feedId1))
                                    {
                                        if (totalFeed.GetT1(caption) == feedId1)
                                        {
                                            vwapTable.Rows.Remove(row);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Default tolerance row for a source with no stored record: MaxRngCnt 3,
        /// Vldjdgmtrnginnrcnt 3, VldRngPnt 10, RefOfrSndInd "Y" and Enable false. GetPoFromDataRow
        /// writes Enable false back as Strusind "0", whatever the Strusind cell holds.
        /// </summary>
        private void addNewRow(string feed)
        {
            DataRow row = dataTable.NewRow();
            row["DtsrSn"] = totalFeed.GetT1(feed);
            row["FltMtdcd"] = FltMtdcd;
            row["MaxRngCnt"] = 3;
            row["RefOfrSndInd"] = "Y";
            row["ScnId"] = sceneID;
            row["Strusind"] = "N";
            row["Vldjdgmtrnginnrcnt"] = 3;
            row["VldRngPnt"] = 10;
            row["Enable"] = false;
            dataTable.BeginLoadData();
            dataTable.Rows.Add(row);
            dataTable.EndLoadData();
        }

        /// <summary>
        /// The default weight row shows 100, which getPreList saves as a factor of 1.
        /// </summary>
        private void addNewPreRow(string feed)
        {
            DataRow row = preTable.NewRow();
            row["DtsrSn"] = totalFeed.GetT1(feed);
            row["OfrBldWtagCeft"] = 100;
            preTable.BeginLoadData();
            preTable.Rows.Add(row);
            preTable.EndLoadData();
        }

        /// <summary>
        /// Volume row with empty buy, sell and weight cells. getVwapList saves the empty buy and
        /// sell cells as null.
        /// </summary>
        private void addNewVwapRow(string feed)
        {
            DataRow row = vwapTable.NewRow();
            row["DtsrSn"] = totalFeed.GetT1(feed);
            row["VwapBuyWgtFctrVal"] = null;
            row["Vwapsellwgtfctrval"] = null;
            row["VwapWeight"] = null;
            vwapTable.BeginLoadData();
            vwapTable.Rows.Add(row);
            vwapTable.EndLoadData();
        }

        /// <summary>
        /// Lets Invoke return the list built on the UI thread.
        /// </summary>
        private delegate List<string> delegateDataSource();

        /// <summary>
        /// 获取所选中的所有被勾选的数据源
        /// </summary>
        private List<string> getDataSource()
        {
            // Returns the Text of every checked spot source box. From a pool thread the same
            // method runs through Invoke, and its result is passed back.
            List<string> list = new List<string>();
            if (this.InvokeRequired)
            {
                list = (List<string>)this.Invoke(new delegateDataSource(this.getDataSource));
            }
            else
            {
                if (cklist.Count > 0)
                {
                    foreach (var item in cklist)
                    {
                        if (item.Checked)
                        {
                            list.Add(item.Text);
                        }
                    }
                }
            }
            return list;
        }

        private List<string> getDataSourceFwd()
        {
            // Returns the Text of every checked forward source radio, marshaled the same way as
            // getDataSource.
            List<string> list = new List<string>();
            if (this.InvokeRequired)
            {
                list = (List<string>)this.Invoke(new delegateDataSource(this.getDataSourceFwd));
            }
            else
            {
                if (ckFwdlist.Count > 0)
                {
                    foreach (var item in ckFwdlist)
                    {
                        if (item.Checked)
                        {
                            list.Add(item.Text);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Adds the box in objs[0] to the panel named by objs[1]: "Spot" to panel2, "Forward" to
        /// panel3, "DataSource" to panel4, and any other string, such as "DataSourceFwd", to
        /// panel5. Anything that is not a CheckEdit with a string tag is ignored.
        /// </summary>
        private void addControl(object[] objs)
        {
            if (this.InvokeRequired)
            {
                // The array is wrapped once more, so Invoke passes it as a single argument instead
                // of spreading it as the parameter list.
                this.Invoke(new SimpleObjs(this.addControl), new object[] { objs });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                var checkEdit = objs[0] as CheckEdit;
                var str = objs[1] as string;
                if (null != checkEdit && null != str)
                {
                    if (str == "Spot")
                    {
                        this.panel2.Controls.Add(checkEdit);
                    }
                    else if (str == "Forward")
                    {
                        this.panel3.Controls.Add(checkEdit);
                    }
                    else if (str == "DataSource")
                    {
                        this.panel4.Controls.Add(checkEdit);
                    }
                    else
                    {

                        this.panel5.Controls.Add(checkEdit);
                    }
                }
            }

        }

        /// <summary>
        /// Removes a box from the panel chosen by the same tags addControl uses.
        /// </summary>
        private void deleteControl(object[] objs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleObjs(this.deleteControl), new object[] { objs });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                var checkEdit = objs[0] as CheckEdit;
                var str = objs[1] as string;
                if (null != checkEdit && null != str)
                {
                    if (str == "Spot")
                    {
                        this.panel2.Controls.Remove(checkEdit);
                    }
                    else if (str == "Forward")
                    {
                        this.panel3.Controls.Remove(checkEdit);
                    }
                    else if (str == "DataSource")
                    {
                        this.panel4.Controls.Remove(checkEdit);
                    }
                    else
                    {
                        this.panel5.Controls.Remove(checkEdit);
                    }
                }
            }
        }

        /// <summary>
        /// Removes any control in objs[0] from panel5. This covers the extra forward controls, not
        /// all of which are CheckEdits.
        /// </summary>
        private void deleteControlSpecial(object[] objs)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleObjs(this.deleteControlSpecial), new object[] { objs });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                var str = objs[0] as BaseControl;
                if (null != str)
                {
                    this.panel5.Controls.Remove(str);
                }
            }
        }

        /// <summary>
        /// Shown when checkEmpty reports a problem; the text is given in both languages.
        /// </summary>
        private void showMessageBox()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(this.showMessageBox));
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                DialogResult dialogResult = MsgBox.InfoMsgBox("Info", new string[] { "Save failed!", "保存不成功！" }, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Raised with false before sources are loaded or saved and with true afterwards, so a host
        /// can lock its own grid meanwhile.
        /// </summary>
        public event Action<bool> EnableGrid;

        #endregion

        #region UI Events

        /// <summary>
        /// Saves only when a scene is set and the source boxes were built. It first commits any
        /// pending grid edit and then validates with checkEmpty. On success it locks the UI and
        /// runs the save steps on a pool thread; the finally block unlocks the UI and binds the
        /// grids again even if a step failed.
        /// </summary>
        private void btSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!string.IsNullOrEmpty(this.sceneID))
            {
                if (this.init)
                {
                    // Moving focus to the read-only first columns, and to a neighbouring row and
                    // back, makes the grids post a value still held in an open cell editor. With 3
                    // rows and row 2 focused, focus goes to 1 and back to 2. With row 0 focused,
                    // it goes to 1 and back. With one row, it only resets to 0.
                    gridView1.FocusedColumn = gcFeed;
                    gridView2.FocusedColumn = gcFeedPer;
                    gridView3.FocusedColumn = gcData;
                    int focusedRowHandle = gridView1.FocusedRowHandle;
                    var count = dataTable.Rows.Count;
                    var len = count - 1;
                    if (focusedRowHandle <= len)
                    {
                        if (focusedRowHandle == len)
                        {
                            if (focusedRowHandle > 0)
                            {
                                gridView1.FocusedRowHandle = focusedRowHandle - 1;
                            }
                        }
                        else
                        {
                            gridView1.FocusedRowHandle = focusedRowHandle + 1;
                        }
                        gridView1.FocusedRowHandle = focusedRowHandle;

                    }
                    if (!checkEmpty())
                    {
                        if (EnableGrid != null)
                        {
                            EnableGrid.Invoke(false);
                        }

                        this.SetCheckEditEnable(false);

                        setBtnEnable(false);
                        setCursor(true);
                        setControlStatus(false);


                        ThreadPoolHelper.QueueUserWorkItem(o =>
                        {

                            try
                            {
                                // Grids 1 to 3 are unbound while the tables change and are bound
                                // again in finally.
                                setGridControlNull();
                                // Order matters. saveTolerance and saveConfig first turn the
                                // tables into record lists. DataSourceSave then links sources and
                                // may insert stored tolerance records, so ToleranceSave checks for
                                // an existing record before each insert. SpotSave runs after
                                // ConfigSave, which clears configPo on a failed insert and so
                                // skips the weight writes.
                                saveTolerance();
                                saveConfig();
                                var sourceList = getDataSource();
                                var delSourceList = getDelDataSource();
                                var sourceListFwd = getDataSourceFwd();
                                var delSourceListFwd = getDelDataSourceFwd();
                                this.DataSourceSave(sourceList, delSourceList, sourceListFwd, delSourceListFwd);
                                this.ToleranceSave(deletelist, addlist, updatelist);
                                this.ConfigSave(configPo);
                                this.SpotSave(configPo);
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Error(ex);
                            }
                            finally
                            {
                                refreshGridControl();
                                refreshGridControl2();
                                refreshGridControl3();
                                setControlStatus(true);
                                setCursor(false);
                                this.SetCheckEditEnable(true);
                                this.setBtnEnable(true);

                                if (EnableGrid != null)
                                {
                                    EnableGrid.Invoke(true);
                                }
                            }
                        });

                    }
                    else
                    {
                        this.showMessageBox();
                    }
                }

            }
        }

        /// <summary>
        /// Texts of unchecked spot boxes. DataSourceSave deletes the tolerance records of these
        /// sources.
        /// </summary>
        private List<string> getDelDataSource()
        {
            List<string> delSourceList = new List<string>();
            if (cklist.Count > 0)
            {
                foreach (var item in cklist)
                {
                    if (!item.Checked)
                    {
                        delSourceList.Add(item.Text);
                    }
                }
            }
            return delSourceList;
        }

        /// <summary>
        /// Texts of unchecked forward radios. Each one has its "F" link deleted, whether or not
        /// such a link exists.
        /// </summary>
        private List<string> getDelDataSourceFwd()
        {
            List<string> delSourceList = new List<string>();
            if (ckFwdlist.Count > 0)
            {
                foreach (var item in ckFwdlist)
                {
                    if (!item.Checked)
                    {
                        delSourceList.Add(item.Text);
                    }
                }
            }
            return delSourceList;
        }

        /// <summary>
        /// Switches between the wait cursor and the default cursor from any thread.
        /// </summary>
        private void setCursor(bool flag)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleBool(this.setCursor), flag);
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
        /// Writes the source selections. Each checked spot source gets an "S" link if it has none,
        /// and, when it has no tolerance record yet, the matching records from tollist. tollist is
        /// then reloaded; tolerance records of unchecked sources are deleted, as is the "S" link of
        /// every group spot source whose name is not checked. Forward radios get the same link step
        /// with type "F", plus a delete for each unchecked radio.
        /// </summary>
        private void DataSourceSave(List<string> sourceList, List<string> delSourceList, List<string> sourceListFwd, List<string> delSourceListFwd)
        {
            foreach (var item in sourceList)
            {
                var list = iGroupBLLService.GetOfrScnDtsrTblByParams(sceneID, mapFeed.GetT1(item), "S");
                if (list.Count == 0)
                {
                    OfrScnDtsrTbl po = new OfrScnDtsrTbl();
                    po.ScnId = sceneID;
                    po.DtsrSnTp = "S";
                    po.DtsrSn = mapFeed.GetT1(item);
                    this.iGroupBLLService.Insert_OfrScnDtsrTbl(po);
                }
                var existList = iGroupBLLService.GetOfrTlrChkTblByParams(sceneID, mapFeed.GetT1(item));
                if (existList.Count == 0)
                {
                    // Only records already in tollist can be inserted here. A newly added source
                    // gets its tolerance record from ToleranceSave's add list instead.
                    foreach (var item1 in this.tollist)
                    {
                        if (item1.DtsrSn == totalFeed.GetT1(item))
                        {
                            bool v = this.iGroupBLLService.Insert_OfrTlrChkTbl(item1);
                        }
                    }
                }
            }
            // Reloaded so the delete loop below also sees the records just inserted.
            this.tollist = this.iGroupBLLService.GetOfrTlrChkTblByParams(ScnId, 0);
            if (delSourceList.Count > 0)
            {
                foreach (var item in delSourceList)
                {
                    foreach (var item1 in tollist)
                    {
                        if (item1.DtsrSn == totalFeed.GetT1(item))
                        {
                            this.iGroupBLLService.Delete_OfrTlrChkTbl(item1);
                        }
                    }
                }
                delSourceList.Clear();
            }
            foreach (var item in totalFeed.GetAllT1())
            {
                if (!sourceList.Contains(this.mapFeed.GetT2(item)))
                {
                    OfrScnDtsrTbl po = new OfrScnDtsrTbl();
                    po.ScnId = sceneID;
                    po.DtsrSnTp = "S";
                    po.DtsrSn = item;
                    this.iGroupBLLService.Delete_OfrScnDtsrTbl(po);
                }
            }


            foreach (var item in sourceListFwd)
            {
                var list = iGroupBLLService.GetOfrScnDtsrTblByParams(sceneID, mapFeed.GetT1(item), "F");
                if (list.Count == 0)
                {
                    OfrScnDtsrTbl po = new OfrScnDtsrTbl();
                    po.ScnId = sceneID;
                    po.DtsrSnTp = "F";
                    po.DtsrSn = mapFeed.GetT1(item);
                    this.iGroupBLLService.Insert_OfrScnDtsrTbl(po);
                }
            }
            foreach (var item in delSourceListFwd)
            {
                OfrScnDtsrTbl po = new OfrScnDtsrTbl();
                po.ScnId = sceneID;
                po.DtsrSnTp = "F";
                po.DtsrSn = mapFeed.GetT1(item);
                this.iGroupBLLService.Delete_OfrScnDtsrTbl(po);
            }
            // feedSelect and feedSelectFwd now match the stored links, so a later Reset or
            // check-box change treats these sources as linked.
            this.UpdateFeedSelect();
        }

        /// <summary>
        /// Applies the diff from saveTolerance: deletes first, then inserts only for ids that have
        /// no record in the scene, then updates. tollist is reloaded afterwards, so later checks
        /// and saves start from stored data. An exception is logged and stops the remaining writes.
        /// </summary>
        private void ToleranceSave(List<OfrTlrChkTbl> deletelist, List<OfrTlrChkTbl> addlist, List<OfrTlrChkTbl> updatelist)
        {
            try
            {
                foreach (var item in deletelist)
                {
                    this.iGroupBLLService.Delete_OfrTlrChkTbl(item);
                }
                foreach (var item in addlist)
                {
                    var list = iGroupBLLService.GetOfrTlrChkTblByParams(sceneID, item.DtsrSn);
                    if (list.Count == 0)
                    {
                        this.iGroupBLLService.Insert_OfrTlrChkTbl(item);
                    }
                }
                foreach (var item in updatelist)
                {
                    this.iGroupBLLService.Update_OfrTlrChkTbl(item);
                }
                tollist = this.iGroupBLLService.GetOfrTlrChkTblByParams(sceneID, 0);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }

        }

        /// <summary>
        /// An empty ScnId marks a config that was never stored: it takes sceneID and is inserted.
        /// Otherwise it is updated. A failed insert shows an error and sets configPo to null, so
        /// the next Save starts a fresh record.
        /// </summary>
        private void ConfigSave(OfrBldAlgrCfgTbl po)
        {
            if (po != null)
            {
                if (!string.IsNullOrEmpty(po.ScnId))
                {
                    this.iGroupBLLService.Update_OfrBldAlgrCfgTbl(po);
                }
                else
                {
                    po.ScnId = sceneID;
                    bool v = this.iGroupBLLService.Insert_OfrBldAlgrCfgTbl(po);
                    if (!v)
                    {
                        MsgBox.ErrorMsgBox(lobldAlgr.DisplayCaption);
                        configPo = null;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the scene's weight and volume records, then re-inserts only the list for the
        /// saved code: prmList for "4" and vwaplist for "5". Any other code leaves both tables
        /// empty for the scene.
        /// </summary>
        private void SpotSave(OfrBldAlgrCfgTbl po)
        {
            if (po != null)
            {
                this.iGroupBLLService.Delete_OfrBldWgtPrmtbl(sceneID);
                this.iGroupBLLService.Delete_OfrBldvwapWgtTbl(sceneID);
                if (po.SpotOfrIntegMtdcd == "4")
                {
                    if (prmList != null && prmList.Count > 0)
                    {
                        foreach (var item in prmList)
                        {
                            iGroupBLLService.Insert_OfrBldWgtPrmtbl(item);
                        }
                    }
                }
                else if (po.SpotOfrIntegMtdcd == "5")
                {
                    if (vwaplist != null && vwaplist.Count > 0)
                    {
                        foreach (var item in vwaplist)
                        {
                            iGroupBLLService.Insert_OfrBldvwapWgtTbl(item);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 获取配置信息
        /// </summary>
        private void saveConfig()
        {
            // Fills configPo from the radios and creates it when absent. An empty selection maps
            // to code "1". For code "5" the volume rows are collected and the two totals parsed; a
            // total that does not parse keeps its previous value. Other codes clear both totals.
            // Code "4" collects the weight rows.
            if (configPo == null)
            {
                configPo = new OfrBldAlgrCfgTbl();
            }
            configPo.SpotOfrIntegMtdcd = string.IsNullOrEmpty(spotTypeSelect) ? "1" : typeSpot.GetT1(spotTypeSelect);
            configPo.FwdOfrIntegMtdcd = string.IsNullOrEmpty(forwardTypeSelect) ? "1" : typeForward.GetT1(forwardTypeSelect);
            if (configPo.SpotOfrIntegMtdcd == "5")
            {
                this.saveVwap();
                decimal decVal;
                if (decimal.TryParse(this.textEdit1.EditValue?.ToString() ?? "", out decVal))
                    configPo.VwapBuyTnumVal = decVal;
                decimal secVal;
                if (decimal.TryParse(this.textEdit2.EditValue?.ToString() ?? "", out secVal))
                    configPo.VwapSellTnumVal = secVal;
            }
            else
            {
                configPo.VwapBuyTnumVal = null;
                configPo.VwapSellTnumVal = null;
            }
            if (configPo.SpotOfrIntegMtdcd == "4")
            {
                this.savePre();
            }


        }

        /// <summary>
        /// Replaces prmList with records built from preTable. Without a table, the previous list
        /// stays.
        /// </summary>
        private void savePre()
        {
            if (preTable != null)
            {
                this.prmList.Clear();
                this.prmList = getPreList(preTable);
            }
        }

        /// <summary>
        /// Replaces vwaplist with records built from vwapTable. Without a table, the previous list
        /// stays.
        /// </summary>
        private void saveVwap()
        {
            if (vwapTable != null)
            {
                this.vwaplist.Clear();
                this.vwaplist = getVwapList(vwapTable);
            }
        }

        /// <summary>
        /// Turns each weight row into a record for the scene. The grid holds a percentage, so the
        /// value is divided by 100: "25" gives 0.25, and "1,500" gives 15 because the default
        /// decimal parse accepts group separators. An empty cell gives 1, the same as 100 percent.
        /// Text that does not parse leaves the property unset.
        /// </summary>
        private List<OfrBldWgtPrmtbl> getPreList(DataTable dataTable)
        {
            List<OfrBldWgtPrmtbl> list = new List<OfrBldWgtPrmtbl>();
            foreach (DataRow dr in dataTable.Rows)
            {

                OfrBldWgtPrmtbl element = new OfrBldWgtPrmtbl();
                element.ScnId = sceneID;
                decimal decVal;
                if (decimal.TryParse(dr["DtsrSn"]?.ToString() ?? "", out decVal))
                    element.DtsrSn = decVal;
                if (string.IsNullOrEmpty(dr["OfrBldWtagCeft"]?.ToString() ?? ""))
                {
                    element.OfrBldWtagCeft = 1;
                }
                else
                {
                    decimal num;
                    if (decimal.TryParse(dr["OfrBldWtagCeft"]?.ToString() ?? "", out num))
                        element.OfrBldWtagCeft = num / 100;
                }

                list.Add(element);
            }
            return list;
        }

        /// <summary>
        /// Turns each volume row into a record for the scene. An empty buy or sell cell becomes
        /// null, and a parsed number is kept as it is.
        /// </summary>
        private List<OfrBldvwapWgtTbl> getVwapList(DataTable dataTable)
        {
            List<OfrBldvwapWgtTbl> list = new List<OfrBldvwapWgtTbl>();
            foreach (DataRow dr in dataTable.Rows)
            {

                OfrBldvwapWgtTbl element = new OfrBldvwapWgtTbl();
                element.ScnId = sceneID;
                decimal decVal;
                if (decimal.TryParse(dr["DtsrSn"]?.ToString() ?? "", out decVal))
                    element.DtsrSn = decVal;
                if (string.IsNullOrEmpty(dr["VwapBuyWgtFctrVal"]?.ToString() ?? ""))
                {
                    element.VwapBuyWgtFctrVal = null;
                }
                else
                {
                    decimal num;
                    if (decimal.TryParse(dr["VwapBuyWgtFctrVal"]?.ToString() ?? "", out num))
                        element.VwapBuyWgtFctrVal = num;
                }
                if (string.IsNullOrEmpty(dr["Vwapsellwgtfctrval"]?.ToString() ?? ""))
                {
                    element.Vwapsellwgtfctrval = null;
                }
                else
                {
                    decimal num;
                    if (decimal.TryParse(dr["Vwapsellwgtfctrval"]?.ToString() ?? "", out num))
                        element.Vwapsellwgtfctrval = num;
                }

                list.Add(element);
            }
            return list;
        }

        /// <summary>
        /// 保存容差
        /// </summary>
        private void saveTolerance()
        {
            // Sorts the tolerance rows by row state: Added rows go to addlist, Deleted rows (read
            // through their original values) to deletelist, and changed rows to updatelist. When
            // exactly one row remains in the table, it is also put in updatelist, changed or not.
            try
            {
                addlist.Clear();
                deletelist.Clear();
                updatelist.Clear();
                dataView.RowStateFilter = DataViewRowState.Added;
                if (dataView.Count > 0)
                {
                    AddView(dataView);
                }
                dataView.RowStateFilter = DataViewRowState.Deleted;
                if (dataView.Count > 0)
                {
                    DeleteView(dataView);
                }
                dataView.RowStateFilter = DataViewRowState.ModifiedCurrent;
                if (dataView.Count > 0)
                {
                    UpdateView(dataView);
                }
                dataView.RowStateFilter = DataViewRowState.CurrentRows;
                if (dataView.Count == 1)
                {
                    if (dataView[0] != null)
                    {
                        updatelist.Add(GetPoFromDataRow(dataView[0]));
                    }
                }
                // After this every row is Unchanged and deleted rows are gone, so a second Save
                // without edits produces empty add and delete lists. A new view replaces dataView.
                dataTable.AcceptChanges();
                this.dataView = new DataView(dataTable);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
        }

        /// <summary>
        /// Converts every row visible in the Added view into a record for addlist.
        /// </summary>
        private void AddView(DataView view)
        {
            for (int i = 0; i < view.Count; i++)
            {
                if (view[i] != null)
                {
                    addlist.Add(GetPoFromDataRow(view[i]));
                }
            }
        }

        /// <summary>
        /// Converts every row visible in the Deleted view into a record for deletelist.
        /// </summary>
        private void DeleteView(DataView view)
        {
            for (int i = 0; i < view.Count; i++)
            {
                if (view[i] != null)
                {
                    deletelist.Add(GetPoFromDataRow(view[i]));
                }
            }
        }

        /// <summary>
        /// Converts every row visible in the modified view into a record for updatelist.
        /// </summary>
        private void UpdateView(DataView view)
        {
            for (int i = 0; i < view.Count; i++)
            {
                if (view[i] != null)
                {
                    updatelist.Add(GetPoFromDataRow(view[i]));
                }
            }
        }

        /// <summary>
        /// Builds a record from one row. Numbers are parsed from the text cells and set only when
        /// parsing succeeds. RefOfrSndInd "Y" becomes "1" and any other text "0". Strusind comes
        /// from Enable as "1" or "0", not from the row's Strusind cell. ScnId is always the current
        /// sceneID.
        /// </summary>
        private OfrTlrChkTbl GetPoFromDataRow(DataRowView row)
        {
            OfrTlrChkTbl po = new OfrTlrChkTbl();
            decimal decVal;
            if (decimal.TryParse(row["DtsrSn"]?.ToString() ?? "", out decVal))
                po.DtsrSn = decVal;
            if (!string.IsNullOrEmpty(row["FltMtdcd"]?.ToString() ?? ""))
            {
                po.FltMtdcd = row["FltMtdcd"]?.ToString() ?? "";
            }
            decimal decVal1;
            if (decimal.TryParse(row["MaxRngCnt"]?.ToString() ?? "", out decVal1))
                po.MaxRngCnt = decVal1;
            if (!string.IsNullOrEmpty(row["RefOfrSndInd"]?.ToString() ?? ""))
            {
                po.RefOfrSndInd = (row["RefOfrSndInd"]?.ToString() ?? "") == "Y" ? "1" : "0";
            }
            decimal decVal2;
            if (decimal.TryParse(row["Vldjdgmtrnginnrcnt"]?.ToString() ?? "", out decVal2))
                po.Vldjdgmtrnginnrcnt = decVal2;
            decimal decVal3;
            if (decimal.TryParse(row["VldRngPnt"]?.ToString() ?? "", out decVal3))
                po.VldRngPnt = decVal3;
            if (row["Enable"] != null)
                po.Strusind = (bool)row["Enable"] ? "1" : "0";
            po.ScnId = sceneID;
            return po;
        }
        #endregion



        #region UI Events

        /// <summary>
        /// Shows the source name in place of its id. The id cell holds text because the column is
        /// string-typed, so the as-string parse succeeds and the id is looked up in totalFeed.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue != null && gcFeed != null && e.Column != null)
            {
                if (e.Column.Equals(gcFeed))
                {
                    decimal feed;
                    if (decimal.TryParse(e.CellValue as string, out feed))
                    {
                        e.DisplayText = this.totalFeed.GetT2(feed);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the source name in place of its id in the weight grid.
        /// </summary>
        private void gridView2_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue != null && gcFeedPer != null && e.Column != null)
            {
                if (e.Column.Equals(gcFeedPer))
                {
                    decimal feed;
                    if (decimal.TryParse(e.CellValue as string, out feed))
                    {
                        e.DisplayText = this.totalFeed.GetT2(feed);
                    }
                }
            }
        }

        /// <summary>
        /// Besides the name lookup, a bid or ask cell holding a number is shown with N0, so 2500000
        /// appears as "2,500,000". Empty cells keep their default text.
        /// </summary>
        private void gridView3_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue != null && e.Column != null && gcData != null)
            {
                if (e.Column.Equals(gcData))
                {
                    decimal feed;
                    if (decimal.TryParse(e.CellValue as string, out feed))
                    {
                        e.DisplayText = this.totalFeed.GetT2(feed);
                    }
                }
                if (gcBid != null && gcAsk != null)
                {
                    if (e.Column.Equals(gcBid) || e.Column.Equals(gcAsk))
                    {
                        if (string.IsNullOrEmpty(e.CellValue as string))
                        {
                            return;
                        }
                        decimal num;
                        if (decimal.TryParse(e.CellValue as string, out num))
                        {
                            e.DisplayText = string.Format("{0:N0}", num);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shows the source name in place of its id on the second tolerance tab.
        /// </summary>
        private void gridView4_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.Equals(gcFeed2))
            {
                decimal feed;
                if (decimal.TryParse(e.CellValue as string, out feed))
                {
                    e.DisplayText = this.totalFeed.GetT2(feed);
                }
            }
        }
        /// <summary>
        /// Shows the source name in place of its id on the third tolerance tab.
        /// </summary>
        private void gridView5_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.Equals(gcFeed3))
            {
                decimal feed;
                if (decimal.TryParse(e.CellValue as string, out feed))
                {
                    e.DisplayText = this.totalFeed.GetT2(feed);
                }
            }
        }
        /// <summary>
        /// Shows the source name in place of its id on the fourth tolerance tab.
        /// </summary>
        private void gridView7_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.Equals(gcFeed4))
            {
                decimal feed;
                if (decimal.TryParse(e.CellValue as string, out feed))
                {
                    e.DisplayText = this.totalFeed.GetT2(feed);
                }
            }
        }


        /// <summary>
        /// Discards unsaved edits by rebuilding every control on the UI thread from the values last
        /// loaded or saved (tollist, configPo and the feed selections). Only the weight or volume
        /// rows are read again, through initBlend. Errors on the form and on the grid are cleared
        /// first.
        /// </summary>
        private void btReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                setCursor(true);
                setBtnEnable(false);
                SetCheckEditEnable(false);
                setControlStatus(false);
                dxErrorProvider1.ClearErrors();
                gridView1.ClearColumnErrors();
                InitControl();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            finally
            {
                setCursor(false);
                setControlStatus(true);

                this.SetCheckEditEnable(true);

                setBtnEnable(true);
            }
        }

        /// <summary>
        /// Returns true when something blocks saving and false when Save may go on. With VWAP
        /// selected, each totals editor that is empty, or parses to zero or less, gets an error and
        /// focus, and any error ends the check. Tolerance rows are then checked in grid order. The
        /// first empty VldRngPnt, Vldjdgmtrnginnrcnt, MaxRngCnt or RefOfrSndInd cell gets focus and
        /// a column error, and the check stops.
        /// </summary>
        private bool checkEmpty()
        {
            var result = false;
            //清除一下列错误
            gridView1.ClearColumnErrors();
            dxErrorProvider1.ClearErrors();
            if (this.spotTypeSelect == "VWAP")
            {
                if (string.IsNullOrEmpty(this.textEdit1.Text))
                {
                    dxErrorProvider1.SetError(this.textEdit1, LOError.DisplayCaption);
                    this.textEdit1.Focus();
                }
                if (string.IsNullOrEmpty(this.textEdit2.Text))
                {
                    dxErrorProvider1.SetError(this.textEdit2, LOError.DisplayCaption);
                    this.textEdit2.Focus();
                }
                decimal num1;
                decimal num2;
                if (decimal.TryParse(this.textEdit1.Text, out num1))
                {
                    if (num1 <= 0)
                    {
                        dxErrorProvider1.SetError(this.textEdit1, LOError.DisplayCaption);
                        this.textEdit1.Focus();
                    }
                }
                if (decimal.TryParse(this.textEdit2.Text, out num2))
                {
                    if (num2 <= 0)
                    {
                        dxErrorProvider1.SetError(this.textEdit2, LOError.DisplayCaption);
                        this.textEdit2.Focus();
                    }
                }
                if (dxErrorProvider1.HasErrors)
                {
                    result = true;
                    return result;
                }
            }
            var len = dataView.Count;
            try
            {
                for (int i = 0; i < len; i++)
                {
                    // GetDataRow takes a row handle, here 0 up to the view count. Cells are read
                    // as strings, which works because these columns are string-typed.
                    DataRow row = gridView1.GetDataRow(i);
                    if (row != null)
                    {
                        if (string.IsNullOrEmpty(row["VldRngPnt"] as string))
                        {
                            gridView1.FocusedRowHandle = i;
                            gridView1.FocusedColumn = gcLimit;
                            gridView1.SetColumnError(gcLimit, LOErrorNotEmpty.DisplayCaption);
                            result = true;
                            return result;
                        }
                        if (string.IsNullOrEmpty(row["Vldjdgmtrnginnrcnt"] as string))
                        {
                            gridView1.FocusedRowHandle = i;
                            gridView1.FocusedColumn = gcNewRangeCount;
                            gridView1.SetColumnError(gcNewRangeCount, LOErrorNotEmpty.DisplayCaption);
                            result = true;
                            return result;
                        }
                        if (string.IsNullOrEmpty(row["MaxRngCnt"] as string))
                        {
                            gridView1.FocusedRowHandle = i;
                            gridView1.FocusedColumn = gcMaxTrace;
                            gridView1.SetColumnError(gcMaxTrace, LOErrorNotEmpty.DisplayCaption);
                            result = true;
                            return result;
                        }
                        if (string.IsNullOrEmpty(row["RefOfrSndInd"] as string))
                        {
                            gridView1.FocusedRowHandle = i;
                            gridView1.FocusedColumn = gcMakeIndicative;
                            gridView1.SetColumnError(gcMakeIndicative, LOErrorNotEmpty.DisplayCaption);
                            result = true;
                            return result;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Enables or disables Save and Reset together from any thread.
        /// </summary>
        private void setBtnEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleBool(this.setBtnEnable), flag);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                btSave.Enabled = flag;
                btReset.Enabled = flag;
            }
        }

        /// <summary>
        /// Shorthand for large numbers. Typing M or m appends six zeros and K or k appends three,
        /// by sending the 0 key through SendKeys ({0 6} repeats the key six times); the letter
        /// itself is swallowed. At the start of the text nothing is sent, so "5m" gives 5000000
        /// while a leading "m" gives nothing. A key already handled elsewhere is left alone.
        /// </summary>
        private void textEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            var textBox = sender as TextEdit;
            if (textBox != null)
            {
                if (e.Handled)
                {
                    return;
                }
                switch (e.KeyChar)
                {
                    case 'M':
                    case 'm':
                        {
                            e.Handled = true;
                            if (textBox.SelectionStart != 0)
                            {
                                SendKeys.SendWait("{0 6}");
                            }
                        }
                        break;
                    case 'K':
                    case 'k':
                        {
                            e.Handled = true;
                            if (textBox.SelectionStart != 0)
                            {
                                SendKeys.SendWait("{0 3}");
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Shows a numeric value with N0 grouping, so 1234567 appears as "1,234,567" in a culture
        /// that groups with commas. Empty values and non-numbers keep their text.
        /// </summary>
        private void textEdit_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (string.IsNullOrEmpty(e.Value?.ToString() ?? ""))
            {
                return;
            }
            decimal num;
            if (decimal.TryParse(e.Value?.ToString() ?? "", out num))
                e.DisplayText = string.Format("{0:N0}", num);
        }

        /// <summary>
        /// Rebuilds preTable from the checked spot boxes, with columns taken from OfrBldWgtPrmtbl's
        /// properties. Each checked source whose name matches a saved weight in prmList gets that
        /// weight as a percentage. A source with no saved weight gets addNewPreRow's default.
        /// Existing rows are scanned before each add, so each source id appears once. The grid is
        /// bound again at the end.
        /// </summary>
        private void InitPre()
        {
            preTable = new DataTable();
            preTable.Clear();
            foreach (var item in typeof(OfrBldWgtPrmtbl).GetProperties())
            {
                DataColumn column = new DataColumn(item.Name);
                if (!preTable.Columns.Contains(item.Name))
                {
                    preTable.Columns.Add(column);
                }
            }
            var list = this.getDataSource();
            lock (preTable)
            {
                foreach (var item in list)
                {
                    bool find = false;
                    if (prmList.Count > 0)
                    {
                        bool continueFind = false;
                        foreach (var item1 in prmList)
                        {
                            if (item == mapFeed.GetT2(item1.DtsrSn))
                            {

                                foreach (DataRow row1 in preTable.Rows)
                                {
                                    if ((row1["DtsrSn"]?.ToString() ?? "").Equals(item1.DtsrSn.ToString() ?? ""))
                                        find = true;
                                }
                                if (!find)
                                {
                                    DataRow row = preTable.NewRow();
                                    row["DtsrSn"] = item1.DtsrSn;
                                    row["OfrBldWtagCeft"] = string.Format("{0:N0}", item1.OfrBldWtagCeft * 100);
                                    preTable.Rows.Add(row);
                                    continueFind = true;
                                    break;
                                }

                            }
                        }
                        if (!continueFind)
                        {
                            foreach (DataRow row1 in preTable.Rows)
                            {
                                if ((row1["DtsrSn"]?.ToString() ?? "").Equals(totalFeed.GetT1(item).ToString() ?? ""))
                                    find = true;

                            }
                            if (!find)
                                addNewPreRow(item);
                        }
                    }
                    else
                    {
                        foreach (DataRow row1 in preTable.Rows)
                        {
                            if ((row1["DtsrSn"]?.ToString() ?? "").Equals(totalFeed.GetT1(item).ToString() ?? ""))
                                find = true;
                        }

                        if (!find)
                            addNewPreRow(item);
                    }
                }
            }

            refreshGridControl2();
        }

        /// <summary>
        /// Binds preTable to the weight grid on the UI thread.
        /// </summary>
        private void refreshGridControl2()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(this.refreshGridControl2));
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                gridControl2.DataSource = this.preTable;
                gridControl2.RefreshDataSource();
            }
        }

        /// <summary>
        /// Rebuilds vwapTable from the checked spot boxes. The first vwaplist record whose source
        /// name matches supplies the buy, sell and weight values; otherwise addNewVwapRow adds an
        /// empty row.
        /// </summary>
        private void InitVwap()
        {
            vwapTable = new DataTable();
            foreach (var item in typeof(OfrBldvwapWgtTbl).GetProperties())
            {
                DataColumn column = new DataColumn(item.Name);
                if (!vwapTable.Columns.Contains(item.Name))
                {
                    vwapTable.Columns.Add(column);
                }
            }
            var list = this.getDataSource();
            foreach (var item in list)
            {
                if (vwaplist.Count > 0)
                {
                    bool find = false;
                    foreach (var item1 in vwaplist)
                    {
                        if (item == this.mapFeed.GetT2(item1.DtsrSn))
                        {

                            DataRow row = vwapTable.NewRow();
                            row["DtsrSn"] = item1.DtsrSn;
                            row["VwapBuyWgtFctrVal"] = item1.VwapBuyWgtFctrVal;
                            row["Vwapsellwgtfctrval"] = item1.Vwapsellwgtfctrval;
                            row["VwapWeight"] = item1.VwapWeight;
                            vwapTable.Rows.Add(row);
                            find = true;
                            break;
                        }
                    }
                    if (!find)
                    {
                        this.addNewVwapRow(item);
                    }
                }
                else
                {
                    this.addNewVwapRow(item);
                }

            }

            refreshGridControl3();
        }

        /// <summary>
        /// Binds vwapTable to the volume grid on the UI thread.
        /// </summary>
        private void refreshGridControl3()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(this.refreshGridControl3));
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                gridControl3.DataSource = this.vwapTable;
                gridControl3.RefreshDataSource();
            }
        }

        /// <summary>
        /// Unbinds the volume, tolerance and weight grids on the UI thread. The grids on the other
        /// tolerance tabs stay bound.
        /// </summary>
        private void setGridControlNull()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(this.setGridControlNull));
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                gridControl3.DataSource = null;
                gridControl3.RefreshDataSource();
                gridControl1.DataSource = null;
                gridControl1.RefreshDataSource();
                gridControl2.DataSource = null;
                gridControl2.RefreshDataSource();
            }
        }

        /// <summary>
        /// Reloads weight or volume data for the selected spot method when configChange or
        /// typeChange is set. The work runs on a pool thread with the panel, buttons and cursor
        /// locked. "weighted average" loads prmList and rebuilds preTable, "VWAP" loads vwaplist
        /// and rebuilds vwapTable, and any other method only clears the flags. The flags reset only
        /// after a successful reload. With no scene, both tables are emptied.
        /// </summary>
        private void initBlend()
        {
            if (!string.IsNullOrEmpty(this.sceneID))
            {
                if (this.configChange || this.typeChange)
                {
                    setCursor(true);
                    setControlStatus(false);
                    setBtnEnable(false);
                    ThreadPoolHelper.QueueUserWorkItem(o =>
                    {
                        try
                        {
                            if (this.spotTypeSelect == "weighted average")
                            {
                                this.prmList.Clear();
                                this.prmList = iGroupBLLService.GetOfrBldWgtPrmtblByParams(sceneID);
                                vwaplist.Clear();
                                // These log lines record whether the work runs on a pool thread,
                                // along with the thread's name and id. They do not affect the
                                // result.
                                var b = Thread.CurrentThread.IsThreadPoolThread;
                                if (b)
                                    LogHelper.Info("true");
                                else
                                    LogHelper.Info("false");
                                LogHelper.Info("currency thread name:" + Thread.CurrentThread.Name + ", id:" +
                                               Thread.CurrentThread.ManagedThreadId);
                                this.InitPre();
                            }
                            else if (this.spotTypeSelect == "VWAP")
                            {
                                vwaplist.Clear();
                                this.vwaplist = iGroupBLLService.GetOfrBldvwapWgtTblByParams(sceneID);
                                prmList.Clear();

                                this.InitVwap();
                            }
                            this.configChange = false;
                            this.typeChange = false;
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error(ex.Message);
                        }
                        finally
                        {
                            setControlStatus(true);
                            setBtnEnable(true);
                            setCursor(false);
                            // Focus returns to panel2 only after a reload the user started by
                            // picking a method.
                            if (focuse)
                            {
                                setFocuse();
                                focuse = false;
                            }
                        }
                    });
                }
                else
                    focuse = false;
            }
            else
            {
                if (preTable != null)
                {
                    preTable.Rows.Clear();
                }
                if (vwapTable != null)
                {
                    vwapTable.Rows.Clear();
                }
                focuse = false;
            }
        }

        /// <summary>
        /// Does the same reload as initBlend's work item, but on the calling thread and without
        /// cursor, button or focus handling.
        /// </summary>
        private void initData()
        {
            if (!string.IsNullOrEmpty(this.sceneID))
            {
                if (this.configChange || this.typeChange)
                {
                    try
                    {
                        if (this.spotTypeSelect == "weighted average")
                        {
                            this.prmList.Clear();
                            this.prmList = iGroupBLLService.GetOfrBldWgtPrmtblByParams(sceneID);
                            vwaplist.Clear();
                            var b = Thread.CurrentThread.IsThreadPoolThread;
                            if (b)
                                LogHelper.Info("1 true");
                            else
                                LogHelper.Info("1 false");
                            LogHelper.Info("1 currency thread name:" + Thread.CurrentThread.Name + ", id:" +
                                           Thread.CurrentThread.ManagedThreadId);
                            this.InitPre();
                        }
                        else if (this.spotTypeSelect == "VWAP")
                        {
                            vwaplist.Clear();
                            this.vwaplist = iGroupBLLService.GetOfrBldvwapWgtTblByParams(sceneID);
                            prmList.Clear();

                            this.InitVwap();
                        }
                        this.configChange = false;
                        this.typeChange = false;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                    }

                }
                else
                {
                    focuse = false;
                }
            }
            else
            {
                if (preTable != null)
                {
                    preTable.Rows.Clear();
                }
                if (vwapTable != null)
                {
                    vwapTable.Rows.Clear();
                }
                focuse = false;
            }
        }

        /// <summary>
        /// Moves focus to panel2 on the UI thread.
        /// </summary>
        private void setFocuse()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(this.setFocuse));
            }
            else
            {
                CheckThread.EnsureMainGuiThread();
                this.panel2.Focus();
            }
        }

        private void textEdit1_Properties_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps Save and Reset off until Init completes, and starts loading the source names that
        /// Init needs for its spot and forward maps.
        /// </summary>
        private void Process_Load(object sender, EventArgs e)
        {
            this.setBtnEnable(false);
            this.BindControlInformation();
        }

        /// <summary>
        /// Loads the source definitions again and adds them to mapFeed.
        /// </summary>
        public void Reload()
        {
            this.BindControlInformation();
        }

        /// <summary>
        /// Resets the panel. With no scene, no spot sources and no config, InitControl removes the
        /// spot boxes, builds an empty tolerance table, selects the first method radios and empties
        /// the weight and volume tables. Save and Reset stay disabled until a later Init.
        /// </summary>
        public void Clear()
        {
            this.sceneID = "";
            this.totalFeed.Clear();
            this.tollist.Clear();
            this.configPo = null;
            this.setBtnEnable(false);
            this.InitControl();
        }

        /// <summary>
        /// The value in textEdit3 can be edited only while checkEdit2 is checked.
        /// </summary>
        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            this.textEdit3.Enabled = this.checkEdit2.Checked;
        }

        /// <summary>
        /// Accepts values from 0.01 to 0.5 inclusive. "0.6", "0" or text that is not a number sets
        /// an error on dxErrorProvider2; a value in range clears all of that provider's errors.
        /// checkEmpty looks only at dxErrorProvider1, so this error does not block Save.
        /// </summary>
        private void textEdit3_EditValueChanged(object sender, EventArgs e)
        {
            double value;
            if (!double.TryParse(this.textEdit3.Text, out value) || value < 0.01 || value > 0.5)
            {
                this.dxErrorProvider2.SetError(this.textEdit3, "限制输入范围为:0.01-0.5");
            }
            else
            {
                this.dxErrorProvider2.ClearErrors();
            }
        }
        #endregion
    }
}
