/*
 * Shows value-at-risk figures for the report chosen in VarGUI as a tree in m_treeList, grouped by
 * portfolio structure, by pair or by type of instrument. A report change or a combo-box change
 * shows the loading overlay and queues work on the thread pool. That work takes the lock on dic,
 * fetches rows through IVarBLLService and builds a flat list of NewVarpos rows whose Id and
 * ParentId form the tree, then hands it to refreshDl, which binds it on the UI thread. The fields
 * Value, sample, Confidence and Group hold the current selection and are read by every rebuild,
 * and because the Load handler wires the events, VarGUI and VarConfig must be assigned before the
 * control loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using PO = Ats.Model.RiskManager.Varposconfig;
using Ats.Foundation.Utils;
using Ats.Pingo;
using System.Threading;
using DevExpress.XtraTreeList;
using Ats.Message;
using System.Data;
using DevExpress.XtraEditors;
using Ats.Model.RiskManager;
using Brivalin.Common;
using Brivalin.Quariro.Utils;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.Var
{
    public partial class OverViewUI : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Source of every query in this control: totals, overview, pair and instrument-type rows,
        /// and the fx revaluation details used to fill missing profit and loss.
        /// </summary>
        public IVarBLLService IVarBLLService { get; set; }
        /// <summary>
        /// Supplies the ReportChanged event wired in the Load handler and the Varposconfig that
        /// SetControl reads to fill the combo boxes.
        /// </summary>
        public VarGUI VarGUI { get; set; }
        /// <summary>
        /// Replaced with VarGUI.Varposconfig on every SetControl call, so a value set from outside
        /// lasts only until the next report change.
        /// </summary>
        public PO Varposconfig { get; set; }
        /// <summary>
        /// Used here only to wire its ConfigChanged event during Load.
        /// </summary>
        public VarConfig VarConfig { get; set; }

        /// <summary>
        /// Current report value, set by VarGUI_ReportChanged before the worker is queued. It is the
        /// outer key of dic, and GetGroup returns without building anything while it is empty.
        /// </summary>
        public string Value;
        /// <summary>
        /// The outer key is the report value and the inner key is Portfolio+sample+confidence. A
        /// report's rows are fetched once and reused for every later selection. Each rebuild holds
        /// its lock, so rebuilds queued by quick changes run one at a time over the shared lists.
        /// </summary>
        private Dictionary<string, Dictionary<string, VarposOverviewView>> dic = new Dictionary<string, Dictionary<string, VarposOverviewView>>();

        TreeListNode m_Root = null;
        string confidence = "";
        /// <summary>
        /// Sample-size code such as "6M", turned back from the display text "6 Month" in
        /// SetControl, the sample handler and changeDisDs.
        /// </summary>
        string sample = "";
        /// <summary>
        /// Scratch row holding the result of the last GetVar call. The tree builders overwrite it
        /// for each node they create.
        /// </summary>
        public VarposOverviewView Varpos;

        /// <summary>
        /// Pairs each sample code from the configuration with its display text, for example "6M"
        /// with "6 Month" and "1Y" with "1 Years". The display side fills the sample combo box.
        /// </summary>
        public BidirectionalMapping<string, string> SampleMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Pairs each confidence level with its display text, for example "99" with "99%".
        /// </summary>
        public BidirectionalMapping<string, string> ConfidenceMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Sample sizes met while the last GetGroup ran. It is cleared at the start of each
        /// GetGroup call.
        /// </summary>
        List<string> Infodata = new List<string>();

        /// <summary>
        /// Current grouping name. Both "Portfolio" and the empty string select the branch,
        /// portfolio and folder tree in GetGroup.
        /// </summary>
        string Group = "";
        /// <summary>
        /// Totals rows from getVarSum for the current report, sample and confidence. In pair and
        /// instrument-type mode, the first row gives the Var2 and Cvar2 of the Totals node, and an
        /// empty list leaves them null.
        /// </summary>
        List<VarposOverviewView> sum = new List<VarposOverviewView>();
        /// <summary>
        /// Points at the inner dictionary of dic for the current report, and GetVar looks rows up
        /// in it.
        /// </summary>
        public Dictionary<string, VarposOverviewView> dicValue = new Dictionary<string, VarposOverviewView>();//Key:Portfolio + samplesize + confidence
        /// <summary>
        /// Confidence level without the percent sign, for example "99" for "99%". It is the third
        /// part of the dicValue key.
        /// </summary>
        public string Confidence = "";
        /// <summary>
        /// XML snapshots of the portfolio and folder lists, refreshed on each report change.
        /// changeDisDs and SetPortfoliolAndFolder1 parse them again on every rebuild instead of
        /// calling the server again.
        /// </summary>
        private string PortfoliosCache;
        private string FolderCache;

        /// <summary>
        /// Message objects parsed from the cached XML. Both are reassigned inside
        /// SetPortfoliolAndFolder1, and msg is also reassigned in changeDisDs.
        /// </summary>
        private Ats.Message.ATSFeedMessage result = new ATSFeedMessage();
        private Ats.Message.ATSFeedMessage msg = new ATSFeedMessage();

        /// <summary>
        /// Overlay drawn over m_treeList while a rebuild runs. setUIStatus shows and hides it.
        /// </summary>
        Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();

        /// <summary>
        /// Running Id counter for changeDisDs and SetPortfoliolAndFolder1. It is reset to 0 at the
        /// start of each rebuild, so Ids are unique within one bound list.
        /// </summary>
        int increment = 0;
        /// <summary>
        /// Sub-portfolios and folders collected by SetPortfoliolAndFolder1 during one changeDisDs
        /// run. changeDisDs replaces it with a new list before each build.
        /// </summary>
        List<NewVarpos> disListFolder = new List<NewVarpos>();
        /// <summary>
        /// Final list bound to the tree by changeDisDs after pruning.
        /// </summary>
        List<NewVarpos> disList2 = new List<NewVarpos>();
        /// <summary>
        /// Portfolios found under branches, appended by changeDisDs.
        /// </summary>
        List<NewVarpos> disPort = new List<NewVarpos>();

        /// <summary>
        /// File name used by the Excel export. It is replaced by the module display name whenever
        /// one is found.
        /// </summary>
        string moduleName = "VaR";

        /// <summary>
        /// Delegate used by refreshDl to re-invoke itself on the UI thread with the list to bind.
        /// </summary>
        private delegate void ActionPotion(List<NewVarpos> List);

        /// <summary>
        /// Wires the combo-box change handlers on the repository items, so each selection change
        /// triggers ReloadGroup.
        /// </summary>
        public OverViewUI()
        {
            InitializeComponent();
            this.Load += new EventHandler(OverViewUI_Load);
            ComboBoxGroup.EditValueChanged += new EventHandler(ComboBoxGroup_EditValueChanged);
            ComboBoxConfidence.EditValueChanged += new EventHandler(ComboBoxConfidence_EditValueChanged);
            ComboBoxsample.EditValueChanged += new EventHandler(ComboBoxsample_EditValueChanged);

            // NewVarpos rows are linked by Id and ParentId. A row whose ParentId matches no Id,
            // such as Totals with 0, becomes a root.
            m_treeList.KeyFieldName = "Id";
            m_treeList.ParentFieldName = "ParentId";
        }

        /// <summary>
        /// Does nothing with the changed configuration. The combo boxes are refilled from
        /// VarGUI.Varposconfig only on the next report change.
        /// </summary>
        private void VarConfig_ConfigChanged(PO po)
        {

        }
        /// <summary>
        /// Shows the overlay, stores the new report value, then on a worker thread snapshots
        /// portfolios and folders and runs GetInitData. An error there is logged and shown in a
        /// message box, and the overlay is hidden either way.
        /// </summary>
        private void VarGUI_ReportChanged(string Value, string Id)
        {
            try
            {
                setUIStatus(false);
                this.Value = Value;
                // Value is assigned before the work item is queued, so the worker and any rebuild
                // it triggers read the new report.
                ThreadPool.QueueUserWorkItem(o =>
                {
                    try
                    {
                        // Both lists are read once per report change and kept as XML text, so the
                        // tree builders can parse them as often as they need.
                        PortfoliosCache = Ats.Pingo.DataManager.StaticData.BookStructure.PortfoliosServer.Select().ToXML();
                        FolderCache = Ats.Pingo.DataManager.StaticData.Folder.FolderServer.Select().ToXML();
                        GetInitData();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex);
                        Brivalin.Quariro.Utils.UI.Dialog.MsgBox.ErrorMsgBox(ex.Message);
                    }
                    finally
                    {
                        // In finally so the overlay is hidden after a failure too.
                        setUIStatus(true);
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// Wires the report and configuration events when the control loads. If VarGUI or VarConfig
        /// is still null here, the exception is only logged and no report change will ever reach
        /// this control.
        /// </summary>
        private void OverViewUI_Load(object sender, EventArgs e)
        {
            try
            {
                VarGUI.ReportChanged += new VarGUI.ReportIdChanged(VarGUI_ReportChanged);
                VarConfig.ConfigChanged += new VarConfig.Config(VarConfig_ConfigChanged);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        /// <summary>
        /// Runs the same cache refresh and initial build as a report change, through
        /// ThreadPoolHelper, but without the overlay and without its own error handling.
        /// </summary>
        private void Init()
        {
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                PortfoliosCache = Ats.Pingo.DataManager.StaticData.BookStructure.PortfoliosServer.Select().ToXML();
                FolderCache = Ats.Pingo.DataManager.StaticData.Folder.FolderServer.Select().ToXML();
                GetInitData();
            });
        }
        /// <summary>
        /// Fills the grouping, sample and confidence combo boxes from VarGUI.Varposconfig and
        /// selects the first entry of each. It sets Group, sample and Confidence to match. When
        /// called from a worker it re-invokes itself on the UI thread, and Invoke waits for that to
        /// finish, so the caller reads the updated fields afterwards.
        /// </summary>
        private void SetControl()
        {
            if (InvokeRequired)
            {
                Simple ss = new Simple(SetControl);
                Invoke(ss);
            }
            else
            {
                Varposconfig = VarGUI.Varposconfig;
                if (Varposconfig != null)
                {
                    // Items and maps are cleared first, so a new report's configuration replaces
                    // the old choices instead of adding to them.
                    ComboBoxGroup.Items.Clear();
                    ComboBoxsample.Items.Clear();
                    ComboBoxConfidence.Items.Clear();
                    SampleMap.Clear();
                    ConfidenceMap.Clear();

                    //设置分组
                    if (!string.IsNullOrEmpty(Varposconfig.DimensionGroupby))
                    {
                        // Groupings are separated by '|'. A name that matches no case in GetGroup
                        // leaves the tree as it was.
                        string[] groupby = Varposconfig.DimensionGroupby.Split('|');
                        ComboBoxGroup.Items.AddRange(groupby);
                    }
                    if (ComboBoxGroup.Items.Count > 0)
                    {
                        string g = ComboBoxGroup.Items[0] as string;
                        comGroup.EditValue = g;
                        // Setting the bar item raises no change handler, so the rebuild that
                        // follows reads the grouping, sample and confidence set here.
                        Group = g;
                    }

                    //设置时间
                    string[] VarSamplesizes = Varposconfig.VarSamplesize.Split('|');
                    // Each '|'-separated sample code gets its display text, for example "6M"
                    // becomes "6 Month".
                    for (int i = 0; i < VarSamplesizes.Length; i++)
                    {
                        SampleMap.Add(VarSamplesizes[i], VarSamplesizes[i].Replace("M", " Month").Replace("Y", " Years"));
                    }

                    ComboBoxsample.Items.AddRange(SampleMap.GetAllT2());
                    if (ComboBoxsample.Items.Count > 0)
                    {
                        sample = ComboBoxsample.Items[0] as string;
                        comsample.EditValue = sample;
                        // The display text is turned back into its code: "6 Month" padded and cut
                        // to "6 M", then the space is dropped to give "6M".
                        sample = sample.PadRight(3).Substring(0, 3).Replace(" ", "");
                    }

                    //获取置信水平
                    string[] Varconfidences = Varposconfig.VarConfidencelevel.Split('|');
                    for (int i = 0; i < Varconfidences.Length; i++)
                    {
                        // Each '|'-separated level gets a percent display text, for example "99"
                        // becomes "99%".
                        ConfidenceMap.Add(Varconfidences[i], string.Format("{0}%", Varconfidences[i]));
                    }

                    ComboBoxConfidence.Items.AddRange(ConfidenceMap.GetAllT2());
                    if (ComboBoxConfidence.Items.Count > 0)
                    {
                        Confidence = ComboBoxConfidence.Items[0] as string;
                        comConfidence.EditValue = Confidence;
                        // "99%" becomes "99", and a text like "99.00%" also becomes "99", matching
                        // the dic keys, which drop ".00" as well.
                        Confidence = Confidence.Replace("%", "").Replace(".00", "");
                    }
                }
            }
        }

        //selectchange事件
        private void ComboBoxGroup_EditValueChanged(object sender, EventArgs e)
        {
            // The editor's displayed text is the grouping name that GetGroup switches on.
            var g = sender as DevExpress.XtraEditors.ComboBoxEdit;
            Group = g.Text;
            ReloadGroup();
        }

        /// <summary>
        /// Reloads the totals and rebuilds the tree for the current grouping, sample and confidence
        /// off the UI thread. A failure is shown, and the loading overlay is hidden either way.
        /// </summary>
        private void ReloadGroup()
        {
            // The overlay is shown on the UI thread before the work is queued, so it covers the
            // whole reload.
            setUIStatus(false);
            ThreadPool.QueueUserWorkItem(o =>
                {
                    try
                    {
                        lock (dic)
                        {
                            // Totals are reloaded on every change because they depend on the
                            // selected sample and confidence.
                            sum = IVarBLLService.getVarSum(Value, sample, Confidence);
                            GetGroup(Group);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex);
                        Brivalin.Quariro.Utils.UI.Dialog.MsgBox.ErrorMsgBox(ex.Message);
                    }
                    finally
                    {
                        setUIStatus(true);
                    }
                }
            );
        }

        /// <summary>
        /// Fetches the rows for the chosen grouping and passes them to the matching tree builder.
        /// Where no row carries profit and loss in the portfolio currency, it takes that figure
        /// from a second query keyed by a revaluation date. A grouping name outside the three cases
        /// does nothing.
        /// </summary>
        private void GetGroup(string text)
        {
            if (string.IsNullOrEmpty(Value) || "".Equals(Value)) return;
            // Infodata collects only the sample sizes of this call.
            Infodata.Clear();

            switch (text)
            {
                case "Portfolio":
                case "":
                    // The overview rows are fetched on every call, but they are turned into the
                    // cache only the first time this report is seen.
                    List<VarposOverviewView> posView = IVarBLLService.SelectVarposOverviewView(Value);
                    if (posView.Count > 0)
                    {
                        // Rows that already carry profit and loss decide which branch is taken
                        // below.
                        List<VarposOverviewView> yesData = posView.Where(a => { if (a.Plportccy != null) { return true; } return false; }).ToList();

                        if (yesData.Count > 0)
                        {
                            if (!dic.ContainsKey(Value))
                            {
                                Dictionary<string, VarposOverviewView> dicp = new Dictionary<string, VarposOverviewView>();
                                foreach (VarposOverviewView pos in posView)
                                {
                                    // Key example: portfolio P1 with sample 6M and confidence
                                    // "99.00" gives "P1+6M+99", the same form GetVar builds. When
                                    // keys repeat, the first row wins.
                                    string key = string.Format("{0}+{1}+{2}", pos.Portfolio, pos.VarSamplesize, pos.VarConfidencelevel.Replace(".00", ""));
                                    if (!dicp.ContainsKey(key))
                                    {
                                        dicp.Add(key, pos);
                                    }
                                    if (!Infodata.Contains(pos.VarSamplesize)) Infodata.Add(pos.VarSamplesize);
                                }
                                dic.Add(Value, dicp);
                            }
                        }
                        else
                        {
                            // No row has profit and loss, so the fx details for the first row's
                            // revaluation date are fetched, and the date of the first detail
                            // selects the second overview query. When no details come back,
                            // nothing is cached and GetVar later finds no rows.
                            List<Revalfxdetails> model2 = IVarBLLService.SelectRevalfxdetails(posView[0].RevalDate);
                            if (model2.Count > 0)
                            {
                                List<VarposOverviewView> posViews = IVarBLLService.SelectVarposOverviewView2(Value, model2[0].RevalDate);
                                if (!dic.ContainsKey(Value))
                                {

                                    Dictionary<string, VarposOverviewView> dicp = new Dictionary<string, VarposOverviewView>();

                                    foreach (VarposOverviewView pos in posView)
                                    {
                                        List<VarposOverviewView> Dt = posViews.Where(a =>
                                        {
                                            // A second-query row matches when portfolio, sample
                                            // size and confidence level are all equal.
                                            if (a.Portfolio.CompareTo(pos.Portfolio) == 0 && a.VarSamplesize.CompareTo(pos.VarSamplesize) == 0 && a.VarConfidencelevel.CompareTo(pos.VarConfidencelevel) == 0)
                                            {
                                                return true;
                                            }
                                            return false;
                                        }
                                            ).ToList();
                                        string key = string.Format("{0}+{1}+{2}", pos.Portfolio, pos.VarSamplesize, pos.VarConfidencelevel.Replace(".00", ""));
                                        if (!dicp.ContainsKey(key))
                                        {
                                            // The first match supplies the figure, and a row with
                                            // no match gets null.
                                            pos.Plportccy = Dt.Count > 0 ? Dt[0].Plportccy : null;
                                            dicp.Add(key, pos);
                                        }
                                        if (!Infodata.Contains(pos.VarSamplesize)) Infodata.Add(pos.VarSamplesize);
                                    }
                                    dic.Add(Value, dicp);
                                }
                            }
                        }
                    }
                    // Runs even when no overview rows came back, so the tree is still rebuilt from
                    // the branch and portfolio structure.
                    changeDisDs();
                    break;

                case "Pair":
                    // Unlike portfolio mode, pair rows are fetched already filtered by the current
                    // sample and confidence and are not cached.
                    var view = IVarBLLService.SelectVarposPairView(Value, sample, Confidence);

                    var views = view.Where(a => { if (a.Plportccy != null) { return true; } return false; }).ToList();
                    // The second query runs only when there are rows and none of them has profit
                    // and loss. Matching also compares the instrument type, so summary and detail
                    // rows stay apart.
                    if (views.Count == 0 && view.Count>0)
                    {
                      var model2 = IVarBLLService.SelectRevalfxdetails(view[0].RevalDate);

                      if (model2.Count > 0)
                      {
                          var models = IVarBLLService.SelectVarposPairView2(Value, sample, Confidence, model2[0].RevalDate);

                          foreach (var tm in view)
                          {
                              var Dt = models.Where(a =>
                              {
                                  if (a.Underlying.CompareTo(tm.Underlying) == 0 && a.VarSamplesize.CompareTo(tm.VarSamplesize) == 0 && a.VarConfidencelevel.CompareTo(tm.VarConfidencelevel) == 0 
                                      && a.Typeofinstrument==tm.Typeofinstrument)
                                  {
                                      return true;
                                  }

                                  return false;
                              }).ToList();
                              // A row without a match keeps its null profit and loss and notional.
                              if (Dt.Count > 0)
                              {
                                  tm.Plportccy = Dt[0].Plportccy;
                                  tm.Notionalccy1 = Dt[0].Notionalccy1;
                              }
                              if (!Infodata.Contains(tm.VarSamplesize)) Infodata.Add(tm.VarSamplesize);
                          }
                      }
                    }

                    changeForPair(view);
                    break;

                case "Type of Instrument":

                    // Same filling as pair mode, with rows matched on instrument type, sample,
                    // confidence and underlying.
                    var viewType = IVarBLLService.SelectVarpostypeofView(Value, sample, Confidence);
                    if (viewType.Count > 0)
                    {
                        var yes = viewType.Where(a => { if (a.Plportccy != null) { return true; } return false; }).ToList();
                        if (yes.Count == 0 && viewType.Count > 0)
                        {
                            var model2 = IVarBLLService.SelectRevalfxdetails(viewType[0].RevalDate);
                            if (model2.Count > 0)
                            {
                                var typeViews = IVarBLLService.SelectVarpostypeofView2(Value, sample, Confidence, model2[0].RevalDate);
                                foreach (var tm in viewType)
                                {
                                    var Dt = typeViews.Where(a =>
                                    {
                                        if (a.Typeofinstrument.CompareTo(tm.Typeofinstrument) == 0 && a.VarSamplesize.CompareTo(tm.VarSamplesize) == 0 && a.VarConfidencelevel.CompareTo(tm.VarConfidencelevel) == 0 && a.Underlying == tm.Underlying)
                                        {
                                            return true;
                                        }
                                        return false;
                                    }
                                        ).ToList();
                                    if (Dt.Count > 0)
                                    {
                                        tm.Plportccy = Dt[0].Plportccy;
                                        tm.Notionalccy1 = Dt[0].Notionalccy1;
                                    }
                                    if (!Infodata.Contains(tm.VarSamplesize)) Infodata.Add(tm.VarSamplesize);
                                }
                            }
                        }
                    }
                    changeInstrument(viewType);
                    break;
            }
        }

        /// <summary>
        /// Sets the visibility of the notional column, re-invoking on the UI thread when called
        /// from another thread.
        /// </summary>
        private void SetVisible(bool statue)
        {
            if (InvokeRequired)
            {
                SimpleBool a = new SimpleBool(SetVisible);
                Invoke(a, statue);
            }
            treeNotionalCCY1.Visible  = statue;
        }

        void ComboBoxConfidence_EditValueChanged(object sender, EventArgs e)
        {
            var g = sender as DevExpress.XtraEditors.ComboBoxEdit;
            // For example "99%" gives "99". In portfolio mode, changeDisDs later derives the value
            // again from the bar item, dropping ".00" as well.
            Confidence = g.EditValue.ToString().Replace("%", "");
            ReloadGroup();
        }

        void ComboBoxsample_EditValueChanged(object sender, EventArgs e)
        {
            var g = sender as DevExpress.XtraEditors.ComboBoxEdit;
            // Same conversion as in SetControl: "6 Month" gives "6M".
            sample = g.EditValue.ToString().PadRight(3).Substring(0, 3).Replace(" ", "");
            ReloadGroup();
        }

        /// <summary>
        /// Runs on a worker thread under the lock on dic. SetControl comes first because it sets
        /// the sample, confidence and grouping that getVarSum and GetGroup read.
        /// </summary>
        private void GetInitData()
        {
            lock (dic)
            {
                SetControl();
                sum = IVarBLLService.getVarSum(Value, sample, Confidence);
                GetGroup(Group);
            }
        }

        //保存显示的数据
        private VarposOverviewView GetVar(string Shortname)
        {
            // Looks up the cached row for a short name under the current sample and confidence. A
            // missing key returns a new empty row, so callers never get null.
            VarposOverviewView post = new VarposOverviewView();
            string key = string.Format("{0}+{1}+{2}", Shortname, sample, Confidence);
            if (dicValue.ContainsKey(key)) post = dicValue[key];
            return post;
        }
        /// <summary>
        /// 设置控件状态
        /// </summary>
        /// <param name="status"></param>
        protected void setUIStatus(bool status)
        {
            // Invoke waits for the UI thread, so the overlay is shown before the caller queues its
            // work.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(setUIStatus), status);
            }
            else
            {
                if (status)
                {
                    loading.Hide();
                }
                else
                {
                    loading.Show(m_treeList);
                }
            }
        }
        /// <summary>
        /// Binds a finished list to the tree on the UI thread, expands every node and sizes the
        /// columns. Because nodes link through Id and ParentId, the order of rows in the list does
        /// not matter. An error is only logged.
        /// </summary>
        private void refreshDl(List<NewVarpos> List)
        {
            try
            {
                if (InvokeRequired)
                {
                    ActionPotion ac = new ActionPotion(refreshDl);
                    Invoke(ac, List);
                }
                else
                {
                    m_treeList.DataSource = List;
                    m_treeList.RefreshDataSource();
                    m_treeList.ExpandAll();
                    m_treeList.BestFitColumns(false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Builds a three-level tree: Totals, then one node per row with no underlying (the
        /// instrument-type summary), then one child per row of that type that has an underlying.
        /// Each type node's profit and loss and notional are the sums of its children, and Totals
        /// takes the sum over the types.
        /// </summary>
        private void changeInstrument(List<VarposPairandtypeofView> view)
        {
            if (!string.IsNullOrEmpty(Value)) if (dic.ContainsKey(Value)) dicValue = dic[Value];

            // Ids start at 1 and are raised before use, so Totals gets Id 2 and later nodes get 3
            // and up. Totals' ParentId of 0 matches no row, which makes it the root.
            int id = 1;
            id++;
            NewVarpos results = new NewVarpos();
            results.ShortName = "Totals";
            results.ParentId = 0;
            results.Id = id;
            results.TreeId = 0;
            results.Var = sum.Count <= 0 ? null : sum[0].Var2;
            results.Cvar = sum.Count <= 0 ? null : sum[0].Cvar2;

            var types = view.Where(a => { if (a.Underlying ==null) { return true; } return false; }).ToList();

            List<NewVarpos> disList = new List<NewVarpos>();
            // The total starts at 0 rather than null, so Totals shows 0 when there are no types.
            // Example: type A with children of 10 and null gives A 10, type B with 5 and 7 gives
            // 12, and Totals shows 22.
            decimal? PLPORTCCY = 0;
            foreach (var type in types)
            {
                id++;
                NewVarpos ntype = new NewVarpos();
                ntype.ShortName = (type.Typeofinstrument);
                ntype.ParentId = results.Id;
                ntype.Id = id;
                ntype.Var = type.Var2;
                ntype.Cvar = type.Cvar2;

                // Every row of the same type is collected, but only those with an underlying
                // become children.
                var Lis = view.Where(a =>
                {
                    if (a.Typeofinstrument == type.Typeofinstrument)
                    {
                        return true;
                    }
                    return false;
                }).ToList();

                foreach (var und in Lis)
                {
                    if (und.Underlying != null)
                    {
                        NewVarpos un = new NewVarpos();
                        un.ShortName = (string.Format("{0}-{1}", und.Typeofinstrument,und.Underlying));
                        un.ParentId = ntype.Id;
                        id++;
                        un.Id = id;
                        un.Var = und.Var2;
                        un.Cvar = und.Cvar2;
                        un.Plportccy = und.Plportccy;
                        un.Notionalccy1 = und.Notionalccy1;
                        // The first child's value seeds the sum even when it is null. A later
                        // non-null value then seeds it, and later nulls are skipped. For example,
                        // null then 4 gives 4.
                        if (!ntype.Plportccy.HasValue) ntype.Plportccy = und.Plportccy;
                        else if(und.Plportccy.HasValue)ntype.Plportccy = ntype.Plportccy + und.Plportccy;
                        if (!ntype.Notionalccy1.HasValue) ntype.Notionalccy1 = und.Notionalccy1;
                        else if(und.Notionalccy1.HasValue)ntype.Notionalccy1 = ntype.Notionalccy1 + und.Notionalccy1;
                        disList.Add(un);
                    }
                }
                if (!PLPORTCCY.HasValue) PLPORTCCY = ntype.Plportccy;
                else if (ntype.Plportccy.HasValue) PLPORTCCY = PLPORTCCY + ntype.Plportccy;
                // The type node is added after its children, which the Id and ParentId binding
                // allows.
                disList.Add(ntype);
            }
            // Only profit and loss is summed up to Totals. Totals notional is not set here.
            results.Plportccy = PLPORTCCY;
            disList.Add(results);
            refreshDl(disList);
        }

        /// <summary>
        /// Mirror of changeInstrument with the levels swapped. Rows with no instrument type become
        /// pair nodes under Totals, and each row of that underlying with a type becomes a child
        /// named underlying-type. Profit and loss and notional are summed upward in the same way.
        /// </summary>
        private void changeForPair(List<Ats.Model.RiskManager.VarposPairandtypeofView> view)
        {
            if (!string.IsNullOrEmpty(Value)) if (dic.ContainsKey(Value)) dicValue = dic[Value];

            int id = 1;
            id++;
            NewVarpos results = new NewVarpos();
            results.ShortName = "Totals";
            results.ParentId = 0;
            results.Id = id;
            results.TreeId = 0;
            results.Var = sum.Count <= 0 ? null : sum[0].Var2;
            results.Cvar = sum.Count <= 0 ? null : sum[0].Cvar2;

            // A null instrument type marks the summary row of a pair.
            var Pairs = view.Where(a => { if (a.Typeofinstrument == null) { return true; } return false; }).ToList();

            List<NewVarpos> disList = new List<NewVarpos>();
            decimal? PLPORTCCY = 0;
            foreach (var pair in Pairs)
            {
                id++;
                NewVarpos npir = new NewVarpos();
                npir.ShortName = (pair.Underlying);
                npir.ParentId = results.Id;
                npir.Id = id;
                npir.Var = pair.Var2;
                npir.Cvar = pair.Cvar2;

                var types = view.Where(a =>
                {
                    if (a.Underlying == pair.Underlying)
                    {
                        return true;
                    }
                    return false;
                }).ToList();

                foreach (var type in types)
                {
                    if (type.Typeofinstrument != null)
                    {
                        NewVarpos ntype = new NewVarpos();
                        ntype.ShortName = (string.Format("{0}-{1}",type.Underlying,type.Typeofinstrument));
                        ntype.ParentId = npir.Id;
                        id++;
                        ntype.Id = id;
                        ntype.Var = type.Var2;
                        ntype.Cvar = type.Cvar2;
                        ntype.Plportccy = type.Plportccy;
                        ntype.Notionalccy1 = type.Notionalccy1;
                        // Same seeding rule as the instrument-type tree: the first child seeds the
                        // sum, and later null values are skipped.
                        if (!npir.Plportccy.HasValue) npir.Plportccy = type.Plportccy;
                        else if(type.Plportccy.HasValue)npir.Plportccy = npir.Plportccy + type.Plportccy;
                        if (!npir.Notionalccy1.HasValue) npir.Notionalccy1 = type.Notionalccy1;
                        else if(type.Notionalccy1.HasValue)npir.Notionalccy1 = npir.Notionalccy1 + type.Notionalccy1;
                        disList.Add(ntype);
                    }
                }
                if (!PLPORTCCY.HasValue) PLPORTCCY = npir.Plportccy;
                else if (npir.Plportccy.HasValue) PLPORTCCY = PLPORTCCY + npir.Plportccy;
                disList.Add(npir);
            }
            results.Plportccy = PLPORTCCY;
            disList.Add(results);
            refreshDl(disList);
        }

        //location.children->Branch,Branch.Children->Portfolio
        private void changeDisDs()
        {
            // dicValue starts empty, so a report not yet in the cache makes every GetVar lookup
            // return empty rows.
            dicValue = new Dictionary<string, VarposOverviewView>();
            if (!string.IsNullOrEmpty(Value)) if (dic.ContainsKey(Value)) dicValue = dic[Value];
            // No tree is built until both bar items hold a value, which SetControl arranges.
            if (comsample.EditValue == null || comConfidence.EditValue == null) return;

            // Turns the sample display text back into its code by taking the first three
            // characters and dropping spaces. For example, "6 Month" becomes "6 M", then "6M". A
            // shorter text, such as "5D" or "20", is padded first.
            sample = comsample.EditValue.ToString().PadRight(3).Substring(0, 3).Replace(" ", "");
            // Confidence is derived here, overriding the value set by the combo handler, so the
            // lookup keys match the cached form.
            Confidence = comConfidence.EditValue.ToString().Replace("%", "").Replace(".00", "");

            increment = 0;

            // Builds Totals from the location row, then adds branches from the server and, under
            // each branch, the portfolios whose parent type is Branch. SetPortfoliolAndFolder1
            // then adds sub-portfolios and folders. After pruning, profit and loss is rolled up
            // from folders.
            disListFolder = new List<NewVarpos>();

            List<NewVarpos> disList1 = new List<NewVarpos>();  //disList1存放树控件节点 disListFolder中存放除disList1数据
            List<NewVarpos> disList = new List<NewVarpos>();
            disList2 = new List<NewVarpos>();  //disList1 + disListFolder

            //Branch、Folder、Portfolio
            //Location赋值
            increment++;
            // The Totals node takes its VaR and CVaR from the cached row keyed by the location
            // constant.
            Varpos = GetVar(Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM);
            NewVarpos results = new NewVarpos();
            results.ShortName = "Totals";
            results.ParentId = 0;
            results.Id = increment;
            results.TreeId = 0;
            results.Var = Varpos.Var2;
            results.Cvar = Varpos.Cvar2;
            disList1.Add(results);
            //Branch赋值
            Ats.Message.ATSFeedMessage m = null;
            // Branches are read live from the server on each rebuild rather than from the cached
            // XML.
            m = Ats.Pingo.DataManager.StaticData.BookStructure.BranchesServer.Select();
            // Only a header code of "0000" lets the branch rows be read. Any other code leaves the
            // tree with Totals alone.
            if (m.GetHeaderField("Code").GetFieldValue().Equals("0000"))
            {
                while (m.NextComponent() != null)
                {
                    string ShortName = "", Name = "";
                    Ats.Message.IField currField = null;
                    while ((currField = m.Next()) != null)
                    {
                        // The counter rises for every field read, not only for SHORTNAME, so Ids
                        // have gaps but stay unique.
                        increment++;
                        NewVarpos node = new NewVarpos();
                        node.Id = increment;
                        node.ParentId = results.Id;
                        switch (currField.GetFieldName())
                        {

                            case "SHORTNAME":
                                ShortName = currField.GetFieldValue();
                                Varpos = GetVar(ShortName);
                                node.Branch = ShortName;
                                node.ShortName = ShortName;
                                node.Var = Varpos.Var2;
                                node.Cvar = Varpos.Cvar2;
                                disList.Add(node);
                                break;
                            default: break;
                        }
                    }
                }
            }
            msg = new ATSFeedMessage();
            // Portfolios come from the XML snapshot taken at the last report change.
            msg.FromXml(PortfoliosCache);
            foreach (NewVarpos node in disList)
            {
                List<NewVarpos> nodes = new List<NewVarpos>();
                if (msg.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                {
                    while (msg.NextComponent() != null)
                    {
                        string ShortName = "", Name = "", BranchShortname = "", ParentType = "";
                        Ats.Message.IField currField = null;
                        while ((currField = msg.Next()) != null)
                        {
                            switch (currField.GetFieldName())
                            {
                                case "SHORTNAME": ShortName = currField.GetFieldValue(); break;
                                case "NAME": Name = currField.GetFieldValue(); break;
                                case "PARENTTYPE": ParentType = currField.GetFieldValue(); break;
                                case "BRANCHESSHORTNAME": BranchShortname = currField.GetFieldValue(); break;
                            }
                        }
                        // A portfolio becomes a child of the current branch when its PARENTTYPE is
                        // Branch and its BRANCHESSHORTNAME equals that branch.
                        if (ParentType.Equals("Branch") && !string.IsNullOrEmpty(BranchShortname))
                        {
                            if (BranchShortname.Equals(node.Branch))
                            {
                                Varpos = GetVar(ShortName);
                                increment++;
                                NewVarpos no = new NewVarpos();
                                no.Id = increment;
                                no.ParentId = node.Id;
                                no.Branch = node.Branch;
                                no.ParentShortName = node.Branch;
                                no.Portfolio = ShortName;
                                no.ShortName = ShortName;
                                no.Var = Varpos.Var2;
                                no.Cvar = Varpos.Cvar2;
                                nodes.Add(no);
                            }
                        }
                    }
                }
                disPort.AddRange(nodes);
                // Descends below these portfolios. The sub-portfolios and folders it finds go into
                // disListFolder, not into nodes.
                SetPortfoliolAndFolder1(nodes);
                disList1.AddRange(nodes);
            }
            // disList1 ends up as Totals, portfolios, folders, then branches, and disList2 starts
            // as a copy of it before pruning.
            disList1.AddRange(disListFolder);
            disList1.AddRange(disList);
            disList2.AddRange(disList1);
            //去掉VaR的上一级数据为null的数据
            disList2 = HashValue(disList, disList2);
            // Rolls up profit and loss and notional from folders. Example: folder F1 of portfolio
            // P1 in branch B1 with profit and loss 100 matches itself here, adding 100 to Totals,
            // 100 to P1 through the portfolio loop and 100 to B1 through the branch loop. Rows
            // pruned from disList2 add nothing.
            foreach (NewVarpos node in disList2)
            {
                foreach (NewVarpos nod in disListFolder)
                {
                    if (nod.ShortName == node.Folder)
                    {
                        results.Plportccy = ToAdd(results.Plportccy, nod.Plportccy);
                        results.Notionalccy1 = ToAdd(results.Notionalccy1, nod.Notionalccy1);
                        results.HaveChild = true;
                        foreach (NewVarpos port in disList1)
                        {
                            // The owning portfolio is the one named by both the folder's Portfolio
                            // and its ParentShortName. The loop stops at the first match.
                            if (port.ShortName == nod.Portfolio && port.ShortName == nod.ParentShortName)
                            {
                                port.Plportccy = ToAdd(port.Plportccy, node.Plportccy);
                                port.Notionalccy1 = ToAdd(port.Notionalccy1, node.Notionalccy1);
                                port.HaveChild = true;
                                foreach (NewVarpos branch in disList1)
                                {
                                    if (branch.ShortName == port.ParentShortName && branch.Portfolio == port.ParentShortName)
                                    {
                                        branch.Plportccy = ToAdd(branch.Plportccy, node.Plportccy);
                                        branch.Notionalccy1 = ToAdd(branch.Notionalccy1, node.Notionalccy1);
                                        branch.HaveChild = true;
                                    }
                                }
                                break;
                            }
                        }

                        foreach (NewVarpos branch in disList1)
                        {
                            if (branch.ShortName == nod.Branch)
                            {
                                branch.Plportccy = ToAdd(branch.Plportccy, node.Plportccy);
                                branch.Notionalccy1 = ToAdd(branch.Notionalccy1, node.Notionalccy1);
                                branch.HaveChild = true;
                            }
                        }
                    }
                }
            }
            // Binds the pruned list. The rolled-up figures were written into the same node objects
            // it holds.
            refreshDl(disList2);
        }

        /// <summary>
        /// Null-aware sum: (3, 5) gives 8, (null, 5) gives 5, (3, null) gives 3, and (null, null)
        /// stays null.
        /// </summary>
        private decimal? ToAdd(decimal? p1, decimal? p2)
        {
            if (p1.HasValue && p2.HasValue)
                return p1.Value + p2.Value;
            else if (p1.HasValue && !p2.HasValue)
                return p1.Value;
            else if (!p1.HasValue && p2.HasValue)
                return p2.Value;
            else
                return null;
        }
        //Portfolio.children->Folder
        private void SetPortfoliolAndFolder1(List<NewVarpos> nodes)
        {
            // Runs when either cache is set, and a null or empty cache is not parsed.
            if (PortfoliosCache != null || FolderCache != null)
            {
                // Fresh messages are parsed for this call, replacing the ones of the caller.
                msg = new ATSFeedMessage();
                result = new ATSFeedMessage();
                if (!string.IsNullOrEmpty(PortfoliosCache)) msg.FromXml(PortfoliosCache);
                if (!string.IsNullOrEmpty(FolderCache)) result.FromXml(FolderCache);
                foreach (NewVarpos node in nodes)
                {
                    List<NewVarpos> nos = new List<NewVarpos>();
                    if (msg != null) if (msg.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                        {
                            while (msg.NextComponent() != null)
                            {
                                string ShortName = "", Name = "", PortfolioShortNameParent = "", ParentType = "";
                                Ats.Message.IField currField = null;
                                while ((currField = msg.Next()) != null)
                                {
                                    switch (currField.GetFieldName())
                                    {
                                        case "SHORTNAME": ShortName = currField.GetFieldValue(); break;
                                        case "NAME": Name = currField.GetFieldValue(); break;
                                        case "PARENTTYPE": ParentType = currField.GetFieldValue(); break;
                                        case "PORTFOLIOSSHORTNAMEPARENT": PortfolioShortNameParent = currField.GetFieldValue(); break;
                                    }
                                }
                                // A sub-portfolio is recorded with Folder set to its own name, so
                                // the roll-up in changeDisDs can match it like a folder.
                                if (!string.IsNullOrEmpty(PortfolioShortNameParent) && ParentType.Equals("Portfolio"))
                                {
                                    if (PortfolioShortNameParent.Equals(node.Portfolio))
                                    {
                                        Varpos = GetVar(ShortName);
                                        increment++;
                                        NewVarpos no = new NewVarpos();
                                        no.Id = increment;
                                        no.ParentId = node.Id;
                                        no.Branch = node.Branch;
                                        no.ParentShortName = node.Portfolio;
                                        no.Portfolio = ShortName;
                                        no.Folder = ShortName;
                                        no.ShortName = ShortName;
                                        no.Var = Varpos.Var2;
                                        no.Cvar = Varpos.Cvar2;
                                        nos.Add(no);
                                    }
                                }
                            }
                        }
                    if (result.GetHeaderField("Code").GetFieldValue().Equals("0000"))
                    {
                        while (result.NextComponent() != null)
                        {
                            string ShortName = "", Name = "", PortfolioShortName = "", FolderShortName = "", FolderShortName1 = "", FolderShortName2 = "", CurrencyShortName = "";
                            Ats.Message.IField currField = null;
                            while ((currField = result.Next()) != null)
                            {
                                switch (currField.GetFieldName())
                                {
                                    case "SHORTNAME": ShortName = currField.GetFieldValue(); break;
                                    case "NAME": Name = currField.GetFieldValue(); break;
                                    case "PORTFOLIOSSHORTNAME": PortfolioShortName = currField.GetFieldValue(); break;
                                    case "CURRENCYSHORTNAME": CurrencyShortName = currField.GetFieldValue(); break;

                                    case "FOLDERSHORTNAMERISKSPOT":
                                        FolderShortName1 = currField.GetFieldValue();
                                        break;
                                    case "FOLDERSHORTNAMEINTERESTRISK":
                                        FolderShortName2 = currField.GetFieldValue();
                                        break;
                                }
                            }
                            // A folder becomes a child of the node whose portfolio is named in
                            // PORTFOLIOSSHORTNAME.
                            if (!string.IsNullOrEmpty(PortfolioShortName))
                            {
                                if (PortfolioShortName.Equals(node.Portfolio))
                                {
                                    Varpos = GetVar(ShortName);
                                    increment++;
                                    NewVarpos no = new NewVarpos();
                                    no.Id = increment;
                                    no.ParentId = node.Id;
                                    no.Branch = node.Branch;
                                    no.Portfolio = node.Portfolio;
                                    no.ParentShortName = node.Portfolio;
                                    no.Folder = ShortName;
                                    no.ShortName = ShortName;
                                    no.TreeId = 0;
                                    no.Var = Varpos.Var2;
                                    no.Cvar = Varpos.Cvar2;
                                    // Folders are the only rows here that copy profit and loss and
                                    // notional from the cache. Portfolios and branches get theirs
                                    // from the roll-up in changeDisDs.
                                    no.Notionalccy1 = Varpos.Notionalccy1;
                                    no.Plportccy = Varpos.Plportccy;
                                    disListFolder.Add(no);
                                }
                            }
                        }
                    }
                    disListFolder.AddRange(nos);
                    // Recurses with the sub-portfolios of this node, so their folders and deeper
                    // sub-portfolios are added too.
                    SetPortfoliolAndFolder1(nos);
                }
            }
        }

        /// <summary>
        /// Walks down from each given node through ParentId and marks nodes for removal. A node is
        /// marked when all of its children lack both Var and Cvar, or when it lacks both and has no
        /// children. Example: branch B with one child P1 that has no figures and no children marks
        /// both P1 and B. A node with figures and no children is kept.
        /// </summary>
        private void SetPortfoliolAndFolder1HashValue(List<NewVarpos> gr3, List<NewVarpos> disList2)
        {
            foreach (NewVarpos node3 in gr3)
            {
                if (node3.Var == null && node3.Cvar == null)
                {
                    //得到一个Portfolio节点下所有的数据
                    List<NewVarpos> list2 = disList2.Where(a => { if (node3.Id == a.ParentId) { return true; } return false; }).ToList();
                    if (list2.Count > 0)
                    {
                        var ok = list2.Where(a => { if (a.Var == null && a.Cvar == null) { return true; } return false; }).ToList();
                        // This rule also marks a node that has its own figures when none of its
                        // children have any.
                        if (ok.Count == list2.Count)
                        {
                            Deletelist.Add(node3);
                        }
                        SetPortfoliolAndFolder1HashValue(list2, disList2);
                    }
                    else
                    {
                        Deletelist.Add(node3);
                    }
                }
                else
                {
                    //得到一个Portfolio节点下所有的数据
                    List<NewVarpos> list2 = disList2.Where(a => { if (node3.Id == a.ParentId) { return true; } return false; }).ToList();
                    if (list2.Count > 0)
                    {
                        var ok = list2.Where(a => { if (a.Var == null && a.Cvar == null) { return true; } return false; }).ToList();
                        if (ok.Count == list2.Count)
                        {
                            Deletelist.Add(node3);
                        }
                        SetPortfoliolAndFolder1HashValue(list2, disList2);
                    }
                }

            }
        }

        /// <summary>
        /// Nodes marked by SetPortfoliolAndFolder1HashValue. HashValue creates a new list before
        /// each walk.
        /// </summary>
        List<NewVarpos> Deletelist;
        /// <summary>
        /// Marks nodes starting from disList1, which here holds the branch nodes, then removes the
        /// marked nodes from disList2, keeping any node named Totals, and returns the same list.
        /// </summary>
        private List<NewVarpos> HashValue(List<NewVarpos> disList1, List<NewVarpos> disList2)
        {
            Deletelist = new List<NewVarpos>();
            SetPortfoliolAndFolder1HashValue(disList1, disList2);
            foreach (NewVarpos node in Deletelist)
            {
                if (node.ShortName != "Totals") disList2.Remove(node);
            }

            return disList2;
        }

        /// <summary>
        /// Names the four levels of the portfolio tree, from Location at 0 down to Folder at 3.
        /// </summary>
        enum NodeTag
        {
            Location = 0,
            Branch = 1,
            Portfolio = 2,
            Folder = 3,
        }

        /// <summary>
        /// Exports the tree as shown to Excel under the module's display name. When no module is
        /// found, it uses the name already held, which starts as "VaR".
        /// </summary>
        private void btExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var module = Brivalin.Frame.Module.ModuleManager.GetByInstance(this);
            if (module != null)
            {
                moduleName = module.DisplayName;
            }
            Brivalin.Quariro.Utils.Public.FileUtils.ExportExcel(moduleName, m_treeList);
        }
    }
}
