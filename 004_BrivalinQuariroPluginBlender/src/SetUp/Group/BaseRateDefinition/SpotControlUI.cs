/*
 * Shows a group's scenes in a vertically split control. The upper panel is a ModelDisplay of scene
 * rows, and the lower panel holds a SpotControl that is supplied from outside and added on Load.
 * Init fetches currency pairs and the group's scenes on a worker thread, rewrites the scene rows
 * into display form, and then hands them to ModelDisplay while giving SpotControl the group id and
 * the decimal-places map. Picking a scene in ModelDisplay forwards its pair, scene and offer ids
 * to SpotControl.Init, and SpotControl's EnableGrid event toggles ModelDisplay. SpotControl and
 * IGroupBLLService must be assigned before Load and Init.
 */
using Ats.Foundation.Utils;
using Ats.Model.Blender;
using System;
using System.Collections.Generic;
using Brivalin.Common;
using Ats.Model.DataManager.StaticData;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    public partial class SpotControlUI : System.Windows.Forms.UserControl
    {
        private String groupId;
        private SpotControl spotControl1;
        public SpotControl SpotControl
        {
            get
            {
                return spotControl1;
            }

            set
            {
                spotControl1 = value;
            }
        }

        public IGroupBLLService IGroupBLLService
        {
            get
            {
                return iGroupBLLService;
            }

            set
            {
                iGroupBLLService = value;
            }
        }

        public string GroupId { get => groupId; set => groupId = value; }
        /// <summary>
        /// Both maps are keyed by the pair's English short name. The first maps it to the pair name
        /// and the second to SpotExrtSnbit; the second map is passed on to SpotControl.
        /// </summary>
        private BidirectionalMapping<String, String> mapPair = new BidirectionalMapping<String, String>();
        private BidirectionalMapping<String, decimal> mapPairDps = new BidirectionalMapping<String, decimal>();
        private IList<ScnDefTbl> scnlist = null;
        IList<CcypairTbl> pairLt = null;
        IGroupBLLService iGroupBLLService;
        public SpotControlUI()
        {
            InitializeComponent();
            // Subscribed in the constructor, so scene selection reaches spotControl1. That field
            // must be set before the user selects a scene.
            modelDisplay1.SceneSelect += new ModelDisplay.SceneSelectDel(modelDisplay1_SceneSelect);
        }

        private void modelDisplay1_SceneSelect(string pair, string scnid, string ofrId)
        {
            spotControl1.Init(pair, scnid, ofrId);
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void Init()
        {
            // Does nothing when GroupId is null or empty, so GroupId must be set before calling
            // Init.
            if (!String.IsNullOrEmpty(groupId))
            {
                // The service calls run on a pool thread. bindPair switches itself onto the UI
                // thread to fill the maps.
                ThreadPoolHelper.QueueUserWorkItem(delegate
                {
                    pairLt = iGroupBLLService.GetPairs();
                    bindPair();
                    scnlist = iGroupBLLService.GetScnDefTblsByGroupId(groupId, "02");

                    foreach (ScnDefTbl bean in scnlist)
                    {
                        // Rewrites each row in place. An AutoChgScnInd of "0" becomes "Manual",
                        // clears both times, and turns Strusind "1" into "Y" and any other value
                        // into "N". Any other AutoChgScnInd becomes "Auto", formats both times and
                        // clears Strusind.
                        if (bean.AutoChgScnInd == "0")
                        {
                            bean.AutoChgScnInd = "Manual";
                            bean.Sttm = null;
                            bean.Edtm = null;
                            if (bean.Strusind == "1")
                            {
                                bean.Strusind = "Y";
                            }
                            else
                            {
                                bean.Strusind = "N";
                            }

                        }
                        else
                        {
                            bean.AutoChgScnInd = "Auto";
                            bean.Sttm = getTimeDisplay(bean.Sttm);
                            bean.Edtm = getTimeDisplay(bean.Edtm);
                            bean.Strusind = null;
                        }
                    }
                    modelDisplay1.Scnlist = scnlist;
                    modelDisplay1.Init();
                    spotControl1.GroupId = groupId;
                    spotControl1.MapPairDps = mapPairDps;
                });
            }
        }

        private void bindPair()
        {
            // When called from the worker, Invoke blocks until the UI thread has run this same
            // method again through its else branch.
            if (this.InvokeRequired)
            {
                Simple s = new Simple(bindPair);

                this.Invoke(s, null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();

                foreach (CcypairTbl bean in pairLt)
                {
                    mapPair.Add(bean.CcypairEngshtnm, bean.CcypairNm);
                    mapPairDps.Add(bean.CcypairEngshtnm, bean.SpotExrtSnbit);
                }
            }
        }
        /// <summary>
        /// Keeps the first four characters as two pairs joined by a colon: "0930" gives "09:30" and
        /// "093015" also gives "09:30". Null, empty or shorter strings give "".
        /// </summary>
        private string getTimeDisplay(string temp)
        {
            string display = "";
            if (!string.IsNullOrEmpty(temp))
            {
                if (temp.Length >= 4)
                {
                    display = temp.Substring(0, 2) + ":" + temp.Substring(2, 2);
                }
            }
            return display;
        }

        public void Clear()
        {
            spotControl1.Clear();
            modelDisplay1.Clear();
        }

        private void SpotControlUI_Load(object sender, EventArgs e)
        {
            // This is where the externally supplied SpotControl enters the lower panel, so it must
            // be assigned before the control loads.
            spotControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl1.Panel2.Controls.Add(spotControl1);
            spotControl1.EnableGrid += new Action<bool>(spotControl1_EnableGrid);
            this.SizeChanged += new EventHandler(SpotControlUI_SizeChanged);
        }

        void SpotControlUI_SizeChanged(object sender, EventArgs e)
        {
            // Moving the splitter forward and back by 5 leaves the position unchanged while
            // setting it again after every resize.
            splitContainerControl1.SplitterPosition += 5;
            splitContainerControl1.SplitterPosition -= 5;
        }

        private void spotControl1_EnableGrid(bool obj)
        {
            modelDisplay1.setEnable(obj);
        }
    }
}
