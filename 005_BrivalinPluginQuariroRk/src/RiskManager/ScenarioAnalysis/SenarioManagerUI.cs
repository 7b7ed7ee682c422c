/*
 * A dialog for multi-position scenarios. The user picks a scenario in a lookup, gives its short
 * name and name, and sees a tree of per-underlying shifts split into IR, FX Rate and FX Vol
 * branches. On load, reference data (yield curves, vol surfaces, pairs and spread-type choices) is
 * read once through the service and shared. search then loads the selected scenario, rebuilds the
 * tree and recreates one IRUI child per tab, passing each the same details and mapping objects.
 * The save, update and delete toolbar buttons run service calls on pool threads; every UI helper
 * they reach first checks InvokeRequired and marshals back to the UI thread.
 * iScenarioAnalysisBLLService and iAdbChoices must be assigned before the form loads.
 */
using Ats.Foundation.Utils;
using Ats.Model;
using Ats.Model.Common;
using Ats.Model.DX;
using Ats.Model.RiskManager;
using Brivalin.Common;
using Brivalin.Common.Data;
using Brivalin.Frame.Language;
using Brivalin.Frame.Module;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.UI;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using Brivalin.UI.Loading;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ScenarioAnalysis
{
    public partial class SenarioManagerUI : DevExpress.XtraEditors.XtraForm,IEdtJoinComListener
    {
        /// <summary>
        /// The three IRUI children (IR, FX rate, FX vol). Each search discards and recreates them,
        /// and Clear and the tab-change handler use them.
        /// </summary>
        public IRUI ir;
        public IRUI fxRate;
        public IRUI fxVol;


        /// <summary>
        /// Set to true after a successful save or delete and never reset in this class, so outside
        /// code can tell whether stored scenarios changed while the dialog was open.
        /// </summary>
        public bool changeConfig = false;

        /// <summary>
        /// Yield curve properties loaded once in Load. They drive the IR branch of the tree and are
        /// handed to the IR child.
        /// </summary>
        private List<DxYieldcurveProperty> YieldCurve ;

        /// <summary>
        /// Vol surfaces loaded once in Load. They drive the FX Vol branch and are handed to the FX
        /// vol child.
        /// </summary>
        public List<DxVolsurface> Vol =new List<DxVolsurface>();

        /// <summary>
        /// Currency pairs loaded once in Load. They drive the FX Rate branch and are handed to the
        /// FX rate child.
        /// </summary>
        List<Pair> pair;
        /// <summary>
        /// Maps the internal spread-type code (T1) to its display name (T2). Details store codes,
        /// tree rows show display names, and setDescription maps back to codes to choose a unit.
        /// </summary>
        BidirectionalMapping<string, string> modeMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Maps scenario type codes to display names. Only "P" to "Parallel" is registered.
        /// </summary>
        BidirectionalMapping<string, string> typeMap = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Overlay shown on the tree while search runs; setUIStatus shows and hides it.
        /// </summary>
        protected Loading loading = new Loading();
        /// <summary>
        /// Default sheet name for export, replaced by the module's display name when the module
        /// manager knows this form.
        /// </summary>
        private string moduleName = "Senario";


        /// <summary>
        /// The lookup's UserControlId "Feed1" must match the case in EdtJoinCom_GetDataSource, or
        /// the lookup list stays empty.
        /// </summary>
        public SenarioManagerUI()
        {
            InitializeComponent();
            // The short name in the lookup is read-only, so a scenario can only be chosen from the
            // list, which raises EdtJoinCom_SelectValue.
            xtraEdtJoinCom1.m_ShortName.Properties.ReadOnly = true;
            xtraEdtJoinCom1.Title = "Feed1";
            xtraEdtJoinCom1.Clear();
            xtraEdtJoinCom1.ClearError();
            xtraEdtJoinCom1.UserControlId = "Feed1";
            xtraEdtJoinCom1.AddEdtJoinComListener(this);

            // These key and parent field names match the Id and ParentId properties that
            // setTreeList and the tab-change handler fill, and the TreeList builds its hierarchy
            // from them.
            treeList1.KeyFieldName = "Id";
              treeList1.ParentFieldName = "ParentId";
        
            treeList1.OptionsView.ShowIndicator = false;
            // The handler is subscribed for later theme changes and also called once here, so the
            // current theme applies before the form is shown.
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            ThemeAndMainColor_ThemeChanged(null, null);
        }

        /// <summary>
        /// Recolours the lookup's two text boxes. "black" gives them the form's back colour with
        /// white text, "white" gives a white background, and any other theme leaves them unchanged.
        /// The comparison ignores case.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    xtraEdtJoinCom1.m_ShortName.BackColor = BackColor;
                    xtraEdtJoinCom1.m_FullName.BackColor = BackColor;
                    xtraEdtJoinCom1.m_ShortName.ForeColor = Color.FromArgb(255, 255, 255);
                    xtraEdtJoinCom1.m_FullName.ForeColor = Color.FromArgb(255, 255, 255);
                    break;
                case "white":
                       xtraEdtJoinCom1.m_ShortName.BackColor = Color.FromArgb(255, 255, 255);
                    xtraEdtJoinCom1.m_FullName.BackColor = Color.FromArgb(255, 255, 255);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Data service for every scenario, detail and reference-data query. Load and search call
        /// it without a null check, so it has to be set first.
        /// </summary>
        public IScenarioAnalysisBLLService iScenarioAnalysisBLLService { get; set; }

        public IAdbChoices iAdbChoices{ get; set; }


        /// <summary>
        /// Runs once when the form loads. The maps must be filled before search because setTreeList
        /// and the IRUI children read them.
        /// </summary>
        private void SenarioManagerUI_Load(object sender, EventArgs e)
        {
            YieldCurve = new List<DxYieldcurveProperty>();
            YieldCurve = iScenarioAnalysisBLLService.SelectDxYieldcurveProperty();
            Vol = new List<DxVolsurface>();
            Vol = iScenarioAnalysisBLLService.SelectDxVolsurface();
            pair = new List<Pair>();
            pair = iScenarioAnalysisBLLService.SelectPairs();

            InitvolatilityComBox();

            search();
        }

        /// <summary>
        /// false shows the loading overlay over the tree. true hides it and restores the default
        /// cursor. Calls from worker threads are re-run on the UI thread with a blocking Invoke.
        /// </summary>
        private void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(setUIStatus), new object[] { status });
                return;
            }
            if (status)
            {
                loading.Hide();
                this.Cursor = Cursors.Default;
            }
            else
            {
                loading.Show(treeList1);
            }
        }
        /// <summary>
        /// 初始化下拉框内容
        /// </summary>
        private void InitvolatilityComBox()
        {

            // Unlike the other helpers, a call from a worker thread is queued with BeginInvoke and
            // the caller does not wait for it.
            if (this.InvokeRequired)
            {
                DelegateVoid DE = new DelegateVoid(InitvolatilityComBox);
                this.BeginInvoke(DE);
                return;
            }

            // Choices under "SpreadType" become the mode map. A repeated internal value keeps its
            // first display name, because ContainsT1 skips later duplicates.
            List<Adbchoicesvalues> modeList = iAdbChoices.GetAdbchoicesvalues("SpreadType");
            foreach (Adbchoicesvalues item in modeList)
            {
                if (!modeMap.ContainsT1(item.Internalvalue))
                {
                    modeMap.Add(item.Internalvalue, item.Itemdisplayname);
                }

            }
            // Added without a check. This method runs only from Load.
            typeMap.Add("P", "Parallel");


        }

        /// <summary>
        /// Loads the selected scenario and rebuilds the whole view. With no scenario selected it
        /// still recreates the three children, with an empty details list. The catch also hides the
        /// overlay, so a failure never leaves it on screen.
        /// </summary>
        private void search()
        {
            if (this.InvokeRequired)
            {
                Simple Search=new Simple(search);
                this.Invoke(Search, null);return;
            }
            try
            {
                // Shows the overlay first; the matching setUIStatus(true) comes at the end of the
                // try block and in the catch.
                setUIStatus(false);
                List<MultiposscenarioDetails> details=new List<MultiposscenarioDetails>();
                if(!string.IsNullOrEmpty(xtraEdtJoinCom1.ShortName))
                {
                    // If no scenario has this short name and the lookup returns null, reading
                    // Shortname below throws. The catch logs it and no tabs are rebuilt.
                    Multiposscenario mulitpo = iScenarioAnalysisBLLService.SelectMultiposscenarioByShortName(xtraEdtJoinCom1.ShortName);
                    teShortName.Text = mulitpo.Shortname;
                    teName.Text = mulitpo.Name;
                    // An existing scenario's short name cannot be edited or saved again. Setting
                    // teShortName.Text above also raises teShortName_EditValueChanged, whose check
                    // finds the record and disables Save again from a worker thread.
                    setShortNameEnable(false);
                    setbuttonEnable(false);
                  details = iScenarioAnalysisBLLService.SelectMultiposscenarioDetails(mulitpo.Shortname);
                    // The tree is only rebuilt when the scenario has detail rows. Otherwise the
                    // tree is cleared.
                    if(details.Count > 0)
                    {
                        setTreeList(details);
                    }
                    else
                    {
                        refreshDl(null);
                    }

                }


                // Old children are dropped before new ones are built, so a tab never holds two
                // children.
                tabIR.Controls.Clear();
                xtraTabFx.TabPages.Clear();
                // The IR child gets the yield curves. All three children share the same details
                // list and the same mode and type maps, and get the lookup's current short name.
                ir = new IRUI();
                ir.tabName = "IR";
                ir.edjShortName = xtraEdtJoinCom1.ShortName;
                ir.YieldCurve = YieldCurve;
                ir.iScenarioAnalysisBLLService = iScenarioAnalysisBLLService;
                ir.modeMap = modeMap;
                ir.typeMap = typeMap;
                ir.Dock = DockStyle.Fill;
                ir.details = details;
                tabIR.Controls.Add(ir);


                // FX Rate and FX Vol are built as separate pages inside the FX tab. The rate child
                // gets the pairs and the vol child gets the surfaces.
                DevExpress.XtraTab.XtraTabPage tabpageRate = new DevExpress.XtraTab.XtraTabPage();
                fxRate = new IRUI();
                fxRate.tabName = "Rate";
                fxRate.edjShortName = xtraEdtJoinCom1.ShortName;
                fxRate.pair = pair;
                tabpageRate.Name = "FXRate";
                tabpageRate.Text = "FX Rate";
 
                fxRate.iScenarioAnalysisBLLService = iScenarioAnalysisBLLService;
                fxRate.modeMap = modeMap;
                fxRate.typeMap = typeMap;
                fxRate.Dock = DockStyle.Fill;
                fxRate.details = details;
                tabpageRate.Controls.Add(fxRate);
                xtraTabFx.TabPages.Add(tabpageRate);

                DevExpress.XtraTab.XtraTabPage tabpageVol = new DevExpress.XtraTab.XtraTabPage();
                 fxVol = new IRUI();
                fxVol.tabName = "Vol";
                fxVol.edjShortName = xtraEdtJoinCom1.ShortName;
                fxVol.Vol = Vol;
                tabpageVol.Name = "FXVol";
                tabpageVol.Text = "FX Vol";
             
                fxVol.iScenarioAnalysisBLLService = iScenarioAnalysisBLLService;
                fxVol.modeMap = modeMap;
                fxVol.typeMap = typeMap;
                fxVol.Dock = DockStyle.Fill;
                fxVol.details = details;
                tabpageVol.Controls.Add(fxVol);
                xtraTabFx.TabPages.Add(tabpageVol);

 

                // Reached only when every step above succeeded.
                setUIStatus(true);

            }
            catch (Exception exception)
            {
                // Logs only the message, then hides the overlay.
                LogHelper.Error(exception.Message);
                setUIStatus(true);
            }

        }

        /// <summary>
        /// Builds the flat list for the tree from the reference data and fills in mode, shift and
        /// type from the saved details. Ids come from one counter that rises by one per node, so
        /// each is unique. Example: IR is 0, Yield Curve is 1, the first currency is 2 and its
        /// first curve is 3.
        /// </summary>
        private void setTreeList(List<MultiposscenarioDetails> details)
        {
          

            List<dataDescription> list = new List<dataDescription>();
            List<dataDescription> IrvolManage = new List<dataDescription>();
            List<dataDescription> FxvolManage = new List<dataDescription>();
            List<dataDescription> FxRatevolManage = new List<dataDescription>();
            int id = 0;

            dataDescription irStr = new dataDescription();
            irStr.ShortName = "IR";
            irStr.ParentId = 0;
            irStr.Id = id;
            list.Add(irStr);

            dataDescription ycurveStr = new dataDescription();
            id++;
            ycurveStr.ShortName = "Yield Curve";
            ycurveStr.ParentId = irStr.Id;
            ycurveStr.Id = id;
            list.Add(ycurveStr);


            // One group node per distinct currency under Yield Curve, then one leaf per curve.
            // Group nodes wait in IrvolManage and are added to the list at the end, but leaves are
            // added at once.
            List<string> IrvolTreeStr = new List<string>();
            foreach (var dx in YieldCurve)
            {
             
                if(!IrvolTreeStr.Contains(dx.Currencies))
                {
                    IrvolTreeStr.Add(dx.Currencies);
                    id++;
                    dataDescription str = new dataDescription();
                    str.ShortName = dx.Currencies;
                    str.ParentId = ycurveStr.Id;
                    str.Id = id;
                    IrvolManage.Add(str);
                }

                // Currency names in IrvolManage are unique, so exactly one group matches and each
                // curve row adds one leaf under its currency.
                foreach (var item in IrvolManage)
                {
                    if (item.ShortName == dx.Currencies)
                    {
                        id++;
                        dataDescription description = new dataDescription();
                        description.Ccy = item.ShortName;
                        description.ShortName = dx.CurvesShortname;
                        description.ParentId = item.Id;
                        description.Id = id;
                        list.Add(description);

                        // The first detail with class "IR" whose underlying equals the curve short
                        // name gives the leaf its mode, shift and type. A leaf with no match keeps
                        // them null.
                        if (details.Count > 0)
                        {
                            foreach (var det in details)
                            {
                                if (det.MarketdateclassSub == "IR" && det.UnderlyingSub == description.ShortName)
                                {
                                    description.Mode = modeMap.GetT2(det.ScenarioMode);
                                    description.Shift = det.ScenarioShift.ToString();
                                    description.Type = typeMap.GetT2(det.ScenarioType);
                                    break;
                                }
                            }
                        }
                    }
              
                }
 

            }

            // FX is given its own id as its ParentId, not 0 like the IR root.
            dataDescription fxStr = new dataDescription();
            id++;
            fxStr.ShortName = "FX";
            fxStr.ParentId = id;
            fxStr.Id = id;
            list.Add(fxStr);

            dataDescription ratevolTreeStr = new dataDescription();
            id++;
            ratevolTreeStr.ShortName = "FX Rate";
            ratevolTreeStr.ParentId = fxStr.Id;
            ratevolTreeStr.Id = id;
            list.Add(ratevolTreeStr);

            dataDescription volTreeStr = new dataDescription();
            id++;
            volTreeStr.ShortName = "FX Vol";
            volTreeStr.ParentId = fxStr.Id;
            volTreeStr.Id = id;
            list.Add(volTreeStr);



            // Same two-level build for vol surfaces grouped by pair. The TreeStr tags ("FX Vol"
            // for groups, "FX Vol" plus the surface name for leaves) mark each row's level.
            List<string> FxvolTreeStr = new List<string>();
            foreach (var dx in Vol)
            {
               
                if(!FxvolTreeStr.Contains(dx.Pair))
                {
                    FxvolTreeStr.Add(dx.Pair);
                    id++;
                    dataDescription str = new dataDescription();
                    str.ShortName = dx.Pair;
                    str.ParentId = volTreeStr.Id;
                    str.Id = id;
                    str.TreeStr = "FX Vol";
                    FxvolManage.Add(str);
                }
                foreach (var item in FxvolManage)
                {
                    if (item.ShortName == dx.Pair)
                    {
                        id++;
                        dataDescription description = new dataDescription();
                        description.Ccy = item.ShortName;
                        description.ShortName = dx.VolsurfaceShortname;
                        description.ParentId = item.Id;
                        description.Id = id;
                        // The leaf's tag is the prefix joined to its own short name, so
                        // "EURUSD_VOL" gives "FX VolEURUSD_VOL". The tab-change handler splits
                        // rows by this form.
                        description.TreeStr = "FX Vol" + description.ShortName;
                        if (details.Count > 0)
                        {
                            foreach (var det in details)
                            {
                                if (det.MarketdateclassSub == "VOL" && det.UnderlyingSub == description.ShortName)
                                {
                                    description.Mode = modeMap.GetT2(det.ScenarioMode);
                                    description.Shift = det.ScenarioShift.ToString();
                                    description.Type = typeMap.GetT2(det.ScenarioType);
                                    break;
                                }
                            }
                        }
                        list.Add(description);
                    }
                }


            }

            List<string> FxRatevolTreeStr = new List<string>();
            // Each pair entry adds one node directly under FX Rate, with no per-pair leaves, and
            // takes its values from the first detail with class "RATE".
            foreach (Pair dx in pair)
            {
                FxRatevolTreeStr.Add(dx.Shortname);
                {
                    id++;
                    dataDescription str = new dataDescription();
                    str.ShortName = dx.Shortname;
                    str.ParentId = ratevolTreeStr.Id;
                    str.Id = id;
                    str.TreeStr = "FX Rate";
                    FxRatevolManage.Add(str);

                    if (details.Count > 0)
                    {
                        foreach (var det in details)
                        {
                            if (det.MarketdateclassSub == "RATE" && det.UnderlyingSub == str.ShortName)
                            {
                                str.Mode = modeMap.GetT2(det.ScenarioMode);
                                str.Shift = det.ScenarioShift.ToString();
                                str.Type = typeMap.GetT2(det.ScenarioType);
                                break;
                            }
                        }
                    }
                }

            }
            // The group nodes go in last. The hierarchy depends only on Id and ParentId, not on
            // list order.
            list.AddRange(IrvolManage);
            list.AddRange(FxvolManage);
            list.AddRange(FxRatevolManage);
 
            setDescription(list);

        }

        /// <summary>
        /// Writes each row's Description from its mode and shift, then shows the list in the tree.
        /// The unit is "bps" for mode code "D", "%" for "P", and empty otherwise. Example: shift
        /// "-10" with mode code "D" gives "Decrease by -10 bps"; the sign is kept because the raw
        /// shift text is used.
        /// </summary>
        private void setDescription(List<dataDescription> VolManage)
        {


            foreach (dataDescription item in VolManage)
            {
                string str2 = "";
                string str3 = "";
                string str4 = "";

                if (item.Mode != null)
                {

                    // Display names are mapped back to codes through the mode map, so the unit
                    // depends on the names that InitvolatilityComBox loaded.
                    if (modeMap.GetT1(item.Mode) == "D")
                    {
                        str2 = "bps";
                    }
                    else if (modeMap.GetT1(item.Mode) == "P")
                    {
                        str2 = "%";
                    }
                    else
                    {
                        str2 = "";
                    }
                }


                str4 = item.Shift;
                // A null Shift (group nodes, or leaves with no detail) converts to 0 and counts as
                // "Increase". The empty shift then stops the description from being set.
                if (Convert.ToDecimal(item.Shift) >= 0)
                {
                    str3 = "Increase";
                }
                else if (Convert.ToDecimal(item.Shift) < 0)
                {
                    str3 = "Decrease";
                }

                if (!string.IsNullOrEmpty(str3) && !string.IsNullOrEmpty(str4))
                    item.Description = str3 + " by " + str4 + " " + str2;


            }

            refreshDl(VolManage);



        }


        /// <summary>
        /// 刷新dl
        /// </summary>
        /// <param name="obj"></param>
        private void refreshDl(object obj)
        {
            // Does nothing before the window handle exists or after disposal, so early calls from
            // search or Clear are ignored. Errors are logged, not thrown.
            try
            {
                if (IsHandleCreated && !IsDisposed)
                {
                    if (InvokeRequired)
                    {
                        Invoke(new Action<object>(refreshDl), new object[] { obj });
                        return;
                    }
                    // Null clears the tree. A list replaces the contents, which are then fully
                    // expanded and the columns sized to fit.
                    treeList1.DataSource = obj;
                    treeList1.RefreshDataSource();
                    treeList1.ExpandAll();
                    treeList1.BestFitColumns(false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }


        /// <summary>
        /// Leaving the lookup's short-name field has no effect here.
        /// </summary>
        public void EdtJoinCom_ShortNameLeave(string UserControlId)
        {
        }

        /// <summary>
        /// Called when the user picks a scenario in the lookup. An empty selection does not trigger
        /// a reload.
        /// </summary>
        public void EdtJoinCom_SelectValue(string UserControlId)
        {
            if (xtraEdtJoinCom1 != null && !string.IsNullOrEmpty(xtraEdtJoinCom1.ShortName))
            {
                search();
            }
        }

        /// <summary>
        /// Fills the lookup's choice table. The table must have "ShortName" and "Name" columns. Any
        /// control id other than "Feed1" leaves the table empty, and a failed query is logged while
        /// the table is left as it is.
        /// </summary>
        public void EdtJoinCom_GetDataSource(DataTable table, string UserControlId)
        {
            try
            {
                List<Multiposscenario> Mps = new List<Multiposscenario>();

                switch (UserControlId)
                {
                    case "Feed1":
                        Mps = iScenarioAnalysisBLLService.SelectMultiposscenario();

                        break;
                  
                }
                if (Mps != null && Mps.Count > 0)
                {
                    foreach (Multiposscenario item in Mps)
                    {
                        DataRow row = table.NewRow();
                        row["ShortName"] = item.Shortname;
                        row["Name"] = item.Name;
                        table.Rows.Add(row);
                    }
                }

                }
            catch (Exception exception)
            {
                LogHelper.Error(exception);

            }
        }

        /// <summary>
        /// The button next to the lookup clears the current selection.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            Clear();
        }

        /// <summary>
        /// Resets the form to an empty, new-scenario state: lookup, both text boxes and the tree
        /// are cleared, and short-name editing and Save are enabled again. Nothing happens when no
        /// scenario is selected. Calls from worker threads, such as the delete callback, are
        /// marshalled to the UI thread.
        /// </summary>
        private void Clear()
        {
            if (this.InvokeRequired)
            {
                Simple clear = new Simple(Clear);
                this.Invoke(clear, null); return;
            }
            if (!string.IsNullOrEmpty(xtraEdtJoinCom1.ShortName))
            {
                xtraEdtJoinCom1.ShortName = "";
                xtraEdtJoinCom1.FullName = "";
                teName.Text = "";
                teShortName.Text = "";
                setShortNameEnable(true);
                setbuttonEnable(true);
                refreshDl(null);
                // The children exist here because Load always runs search, which creates them.
                ir.clear();
                fxRate.clear();
                fxVol.clear();
            }
        }

        /// <summary>
        /// Save: inserts a new scenario from the short name and name fields. Both must be
        /// non-empty, otherwise a message is shown. The insert runs on a pool thread.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!string.IsNullOrEmpty(teShortName.Text) && !string.IsNullOrEmpty(teName.Text))
            {


                // Branch comes from the logged-in user and Location from the system environment.
                // Both names are trimmed before the insert.
                ThreadPoolHelper.QueueUserWorkItem(o =>
                {
                    try
                    {

                        Multiposscenario mulitpo = new Multiposscenario();
                        mulitpo.Shortname = teShortName.Text.Trim();
                        mulitpo.Name = teName.Text.Trim();
                        mulitpo.Branch = LocalEnv.UserInfo.BranchName;
                        mulitpo.Location = LocalEnv.SystemEnv.GetEnvironment("Location");
                        bool flag = iScenarioAnalysisBLLService.Insert_Multiposscenario(mulitpo);
                        if (flag)
                        {
                            // The lookup must hold the new short name before search runs, because
                            // search reads it to load the scenario just saved.
                            UpdateValue(teShortName.Text, teName.Text);
                            search();
                            changeConfig = true;
                        }
                        else
                        {
                            // The message is shown from the worker thread.
                            Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", "Update faild ! !", "更新失败！");

                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                    

                    }
                  

                });



                

                }
                else
                {
                    Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", "ShortName can't be null", "简称不能为空!");

                }

            }

        /// <summary>
        /// Enables or disables the short-name box, marshalled to the UI thread.
        /// </summary>
        private void setShortNameEnable(bool b)
        {
            if (this.InvokeRequired)
            {
                SimpleB setShortName = new SimpleB(setShortNameEnable);
                this.Invoke(setShortName,b ); return;
            }
            teShortName.Enabled = b;
        }
        /// <summary>
        /// Enables or disables Save, marshalled to the UI thread. search, Clear and the duplicate
        /// check all call it.
        /// </summary>
        private void setbuttonEnable(bool b)
        {
          

            if (this.InvokeRequired)
            {
                SimpleB setShortName = new SimpleB(setbuttonEnable);
                this.Invoke(setShortName, b); return;
            }
            barSave.Enabled = b;
        }

        /// <summary>
        /// Delete: asks for confirmation, then on a pool thread deletes the selected scenario's
        /// header and, if that worked, its details. The form is then cleared.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (!string.IsNullOrEmpty(xtraEdtJoinCom1.ShortName))
            {

                    DialogResult dialog = Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Warning", "Are you sure to delete?", "确定要删除吗?",
                        MessageBoxButtons.OKCancel);
                    if (dialog == DialogResult.OK)
                    {
                        ThreadPoolHelper.QueueUserWorkItem(o =>
                        {
                            try
                            {

                                // The scenario is fetched again by short name. If it no longer
                                // exists, nothing is deleted and no message appears.
                                Multiposscenario mulitpo = iScenarioAnalysisBLLService.SelectMultiposscenarioByShortName(xtraEdtJoinCom1.ShortName);
                                if (mulitpo != null)
                                {
                                    bool flag = iScenarioAnalysisBLLService.Delete_Multiposscenario(mulitpo);
                                    // Detail rows are deleted only when the header delete succeeded.
                                    if (flag)
                                        iScenarioAnalysisBLLService.Delete_MultiposscenarioDetails(mulitpo.Shortname, "", "",false);

                                    if (flag)
                                    {
                                       
                                        // Clear marshals itself back to the UI thread.
                                        Clear();
                                        changeConfig = true;
                                    }
                                    else
                                    {
                                        Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", "Delete faild ! !", "删除失败！");

                                    }

                                }
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Error(ex.Message);
                            }
                        
                        });
                    }
                }
        }

        /// <summary>
        /// Update: saves a new name, branch and location for the selected scenario on a pool
        /// thread. The short name cannot change here because the record is fetched by it.
        /// </summary>
        private void barButtonItem5_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!string.IsNullOrEmpty(xtraEdtJoinCom1.ShortName))
            {


                ThreadPoolHelper.QueueUserWorkItem(o =>
                {
                    try
                    {

                        Multiposscenario mulitpo = iScenarioAnalysisBLLService.SelectMultiposscenarioByShortName(xtraEdtJoinCom1.ShortName);
                        if (mulitpo != null)
                        {
                            // The name comes from teName, so an empty box is saved as an empty
                            // name; unlike Save, no check is made here.
                            mulitpo.Name = teName.Text.Trim();
                            mulitpo.Branch = LocalEnv.UserInfo.BranchName;
                            mulitpo.Location = LocalEnv.SystemEnv.GetEnvironment("Location");
                            bool flag = iScenarioAnalysisBLLService.Update_Multiposscenario(mulitpo);
                            if (flag)
                            {
                                // Only the lookup's displayed names change; the tree and children
                                // are not reloaded, and changeConfig is left unchanged.
                                UpdateValue(teShortName.Text, teName.Text);
                            }
                            else
                            {
                                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Info", "Update faild ! !", "更新失败！");

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex.Message);
                      }
                  });
            }
        }

        /// <summary>
        /// Shows the given names, trimmed, in the lookup on the UI thread. Save relies on this
        /// before its search call.
        /// </summary>
        private void UpdateValue(string shortname, string fullname)
        {
            if (this.InvokeRequired)
            {
                Action<string, string> updateValue = new Action<string, string>(UpdateValue);
                this.Invoke(updateValue,shortname, fullname); return;
            }
            xtraEdtJoinCom1.ShortName = shortname.Trim();
            xtraEdtJoinCom1.FullName = fullname.Trim();
        }


        /// <summary>
        /// simpleName变化验证重复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void teShortName_EditValueChanged(object sender, EventArgs e)
        {
            // Only non-blank text starts a check, so clearing the box leaves Save in its current
            // state.
            if (!string.IsNullOrEmpty(teShortName.Text.Trim()))
            {
                CheckRecordIsExist();

            }



        }


        /// <summary>
        /// 检查记录是否有重复 
        /// </summary>
        private void CheckRecordIsExist()
        {



            // On a pool thread, checks whether the typed short name already exists. An existing
            // record disables Save; none re-enables it. If the lookup throws, the flag stays false
            // and Save is enabled. Each keystroke starts a separate check, and whichever finishes
            // last decides the state.
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                try
                {
                    bool flag = false;
                    try
                    {


                        Multiposscenario mulitpo = iScenarioAnalysisBLLService.SelectMultiposscenarioByShortName(teShortName.Text.Trim());
                        if (mulitpo != null)
                        {
                            flag = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex);
                    }

                    if (flag)
                    {
                        setbuttonEnable(false);

                    }
                    else
                    {
                        setbuttonEnable(true);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                }
            
            });

      

        }



        /// <summary>
        /// Going back to the Property tab with a scenario selected rebuilds the tree from the rows
        /// the three children now hold, so it shows their current values, not the last saved ones.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
          
            // The page is matched by its control Name "tabProperty", not by its caption.
            if (tabControl.SelectedTabPage.Name== "tabProperty" && !string.IsNullOrEmpty(xtraEdtJoinCom1.ShortName))
            {
                List<dataDescription> dataList = new List<dataDescription>();

                List<dataDescription> YieldList = new List<dataDescription>();
                List<dataDescription> VolList = new List<dataDescription>();
                List<dataDescription> FxRateList = new List<dataDescription>();

                // The fixed nodes get the same ids as in setTreeList: IR 0, Yield Curve 1, FX 2,
                // FX Rate 3, FX Vol 4.
                int id = 0;

                dataDescription irStr = new dataDescription();
                irStr.ShortName = "IR";
                irStr.ParentId = 0;
                irStr.Id = id;
                dataList.Add(irStr);

                dataDescription ycurveStr = new dataDescription();
                id++;
                ycurveStr.ShortName = "Yield Curve";
                ycurveStr.ParentId = irStr.Id;
                ycurveStr.Id = id;
                dataList.Add(ycurveStr);


                dataDescription fxStr = new dataDescription();
                id++;
                fxStr.ShortName = "FX";
                fxStr.ParentId = id;
                fxStr.Id = id;
                dataList.Add(fxStr);

                dataDescription ratevolTreeStr = new dataDescription();
                id++;
                ratevolTreeStr.ShortName = "FX Rate";
                ratevolTreeStr.ParentId = fxStr.Id;
                ratevolTreeStr.Id = id;
                dataList.Add(ratevolTreeStr);

                dataDescription volTreeStr = new dataDescription();
                id++;
                volTreeStr.ShortName = "FX Vol";
                volTreeStr.ParentId = fxStr.Id;
                volTreeStr.Id = id;
                dataList.Add(volTreeStr);

                // The children's rows are merged in IR, rate, vol order. Each row's TreeStr
                // decides whether it becomes a group or a leaf.
                List<dataDescription> IRList = new List<dataDescription>();
                IRList.AddRange(ir.VolManage);
                IRList.AddRange(fxRate.VolManage);
                IRList.AddRange(fxVol.VolManage);

                List<string> YieldTreeStr = new List<string>();
                List<string> VolTreeStr = new List<string>();
                List<string> FxRateTreeStr = new List<string>();

                foreach (dataDescription dx in IRList)
                {
                    // A tag of exactly "IR" marks a currency group, added once per short name
                    // under Yield Curve. A tag of "IR" plus the row's own short name marks a leaf.
                    if (dx.TreeStr == "IR")
                    {
                        if (!YieldTreeStr.Contains(dx.ShortName))
                        {
                            YieldTreeStr.Add(dx.ShortName);
                            id++;
                            dataDescription str = new dataDescription();
                            str.ShortName = dx.ShortName;
                            str.ParentId = ycurveStr.Id;
                            str.Id = id;
                            str.TreeStr = dx.TreeStr;
                            YieldList.Add(str);
                        }

                    }
                    else if (dx.TreeStr == "IR" + dx.ShortName)
                    {
                        // A leaf is attached to each group whose short name equals its Ccy. Groups
                        // are found only if they came earlier in the merged list, because
                        // YieldList grows during this loop.
                        foreach (dataDescription yield in YieldList)
                        {
 
                            if (yield.ShortName == dx.Ccy)
                            {

                                id++;
                                dataDescription description = new dataDescription();
                                description.Ccy = yield.ShortName;
                                description.ShortName = dx.ShortName;
                                description.ParentId = yield.Id;
                                description.Id = id;
                                description.TreeStr = yield.ShortName;
                                description.Description = dx.Description;
                                dataList.Add(description);

                            }
                        }

                    }
                    else if (dx.TreeStr == "FX Vol")
                    {
                        if (!VolTreeStr.Contains(dx.ShortName))
                        {
                            VolTreeStr.Add(dx.ShortName);
                            id++;
                            dataDescription str = new dataDescription();
                            str.ShortName = dx.ShortName;
                            str.ParentId = volTreeStr.Id;
                            str.Id = id;
                            str.TreeStr = dx.TreeStr;
                            VolList.Add(str);
                        }
                    }
                    else if (dx.TreeStr == "FX Vol" + dx.ShortName)
                    {
                        foreach (dataDescription yield in VolList)
                        {

                            if (yield.ShortName == dx.Ccy)
                            {

                                id++;
                                dataDescription description = new dataDescription();
                                description.Ccy = yield.ShortName;
                                description.ShortName = dx.ShortName;
                                description.ParentId = yield.Id;
                                description.Id = id;
                                description.TreeStr = yield.ShortName;
                                description.Description = dx.Description;
                                dataList.Add(description);

                            }
                        }
                    }
                    else if (dx.TreeStr == "FX Rate")
                    {
                        // An "FX Rate" row becomes a node under FX Rate that copies its
                        // Description. Its Ccy and TreeStr are set to its short name, so "FX Rate"
                        // plus short name leaves can match it through Ccy.
                        if (!FxRateTreeStr.Contains(dx.ShortName))
                        {
                            id++;
                            dataDescription str = new dataDescription();
                            str.Ccy = dx.ShortName;
                            str.ShortName = dx.ShortName;
                            str.ParentId = ratevolTreeStr.Id;
                            str.Id = id;
                            str.TreeStr = dx.ShortName;
                            str.Description = dx.Description;
                            FxRateList.Add(str);
                        }
                    }
                    else if (dx.TreeStr == "FX Rate" + dx.ShortName)
                    {
                        foreach (dataDescription yield in FxRateList)
                        {

                            if (yield.ShortName == dx.Ccy)
                            {

                                id++;
                                dataDescription description = new dataDescription();
                                description.Ccy = yield.ShortName;
                                description.ShortName = dx.ShortName;
                                description.ParentId = yield.Id;
                                description.Id = id;
                                description.TreeStr = yield.ShortName;
                                description.Description = dx.Description;
                                dataList.Add(description);

                            }
                        }
                    }
                }

                // Groups are appended after the leaves, as in setTreeList.
                dataList.AddRange(YieldList);
                dataList.AddRange(VolList);
                dataList.AddRange(FxRateList);

                // Unlike setTreeList, descriptions are copied from the children's rows and not
                // recomputed through setDescription.
                refreshDl(dataList);
                  

              
            }

 

        }

        /// <summary>
        /// Exports the tree, as currently shown, to Excel.
        /// </summary>
        private void barExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The sheet takes the module's display name when the module manager knows this form,
            // and "Senario" otherwise.
            ModuleObject moduleInfo = ModuleManager.GetByInstance(this);
            if (moduleInfo != null)
            {
                moduleName = moduleInfo.DisplayName;
            }
            FileUtils.ExportExcel(moduleName, treeList1);
        }

        /// <summary>
        /// Used only by InitvolatilityComBox to queue itself on the UI thread.
        /// </summary>
        private delegate void DelegateVoid();
    }
}
