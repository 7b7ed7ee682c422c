/*
 * Hosts a toolbar for account, rate set, one-click and setup above a split panel, with spot rate
 * tiles on the left and a forward rate panel group on the right. When the control loads, a
 * thread-pool work item loads the static data. It then marshals onto the UI thread to fill the
 * account and rate-set combos. Choosing a rate set goes through the RateSet setter into
 * RefreshFrom. RefreshFrom disposes the old spot tiles, splits the rate set's entries into SPOT
 * and FWD lists, builds one tile per spot entry using volume lists from a per-user cache, and
 * registers the forward entries with the group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.ControlParts;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.RateSetup;
using Brivalin.Common;
using Brivalin.Common.Core;
using static Brivalin.Common.LocalEnv;
using Brivalin.Common.DataMemory;
using Brivalin.Model;
using Ats.Model;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using Brivalin.UI;
using Brivalin.UI.Loading;
using Brivalin.UI.CRateControl;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel
{
    public partial class RatePanelGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        /// <summary>
        /// Shortname of the selected account, written by beiAccount_EditValueChanged through the
        /// Account property.
        /// </summary>
        private String account;
        private string rateSet;
        /// <summary>
        /// Both pair lists are cleared and refilled on every RefreshFrom, so they only ever
        /// describe the current rate set.
        /// </summary>
        private List<BlenderRateset> spotPairs = new List<BlenderRateset>();
        private List<BlenderRateset> fwdPairs = new List<BlenderRateset>();
        /// <summary>
        /// Resolved in the constructor and read by GetLocalCacheData to fetch each tile's cached
        /// volume settings.
        /// </summary>
        private IDataMemory IDataMemory = null;

        /// <summary>
        /// Mirrors the One-Click check box through riceOneClick_CheckedChanged.
        /// </summary>
        private bool oneClick = false;

        public bool OneClick
        {
            get { return oneClick; }
            set { oneClick = value; }
        }
        /// <summary>
        /// The setter forwards the account to the forward group; spot tiles are not given the
        /// account here.
        /// </summary>
        public String Account
        {
            get { return account; }
            set
            {
                account = value;
                fwdRatePanelGroup1.Account = value;
            }
        }
        /// <summary>
        /// RefreshFrom runs before the group's RateSet property is assigned, so RegisterRateTables
        /// gets the new name as an argument while that property still holds the previous value.
        /// </summary>
        public String RateSet
        {
            get { return rateSet; }
            set
            {
                rateSet = value;
                RefreshFrom();
                fwdRatePanelGroup1.RateSet = value;
            }
        }


        /// <summary>
        /// The loading overlay field is used by SetCouros; the other methods declare a local named
        /// load that hides it.
        /// </summary>
        Loading load = new Loading();
        /// <summary>
        /// Only wiring is done here, and data loading is deferred to the Load event. The four
        /// hidden menu items come from the base plugin class.
        /// </summary>
        public RatePanelGUI()
        {
            InitializeComponent();
            LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            mnEdit.Visibility = BarItemVisibility.Never;
            mnFile.Visibility = BarItemVisibility.Never;
            mnClose.Visibility = BarItemVisibility.Never;
            mnView.Visibility = BarItemVisibility.Never;
            IDataMemory = SpringHelper.GetObject<IDataMemory>("IDataMemory");
            initEvent();
            // Runs the skin handler once so the skin active at construction is handled without
            // waiting for a change event.
            LookAndFeel_StyleChanged(null, null);
            this.Load += RatePanelGUI_Load;

        }
        private void RatePanelGUI_Load(object sender, EventArgs e)
        {
            initData_Thread();
        }

        /// <summary>
        /// Invoke is synchronous, so each UI step finishes before the worker goes on. If any step
        /// throws, the exception is only logged, and the bar items stay disabled when
        /// RatePanelStaticData.init is the step that fails.
        /// </summary>
        private void initData_Thread()
        {
            System.Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    SetInitStatus(false);
                    RatePanelStaticData.init();
                    SetInitStatus(true);
                    // Setting EditValue inside these calls fires the EditValueChanged handlers, so
                    // choosing the first rate set here also builds the tiles through RateSet and
                    // RefreshFrom.
                    InitAccount();
                    InitRatesets(true);

                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            });
        }
        /// <summary>
        /// Same enabling as SetInitStatus, plus the loading overlay is shown over the split
        /// container while disabled and hidden when enabled.
        /// </summary>
        private void SetCouros(bool  initFlag)
        {
            if (this.InvokeRequired)
            {
                Action<bool> load = SetCouros;
                Invoke(load, initFlag);
            }
            else
            {
                beiAccount.Enabled = initFlag;
                beiOneClick.Enabled = initFlag;
                beiRateSet.Enabled = initFlag;
                beiSetup.Enabled = initFlag;
                if (!initFlag)
                {
                    load.Show(splitContainerControl2);
                }
                else
                {
                    load.Hide();
                }
            }
        }
        public delegate void SetInitStatusDel(bool status);
        /// <summary>
        /// Enables or disables all four bar items together, switching to the UI thread first when
        /// called from the worker.
        /// </summary>
        private void SetInitStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                SetInitStatusDel load = SetInitStatus;
                Invoke(load, status);
            }
            else
            {
                beiAccount.Enabled = status;
                beiOneClick.Enabled = status;
                beiRateSet.Enabled = status;
                beiSetup.Enabled = status;
               
            }
        }


        public delegate void InitAccountDel();
        /// <summary>
        /// Account names are appended without clearing the combo, so a second call would list each
        /// name again. The first entry is selected only when the list is not empty.
        /// </summary>
        private void InitAccount()
        {
            if (this.InvokeRequired)
            {
                InitAccountDel load = InitAccount;
                Invoke(load, null);
            }
            else
            {
                if (RatePanelStaticData.dalreTorAccountList != null)
                {
                    foreach (DalreTorAccount dalreTorAccount in RatePanelStaticData.dalreTorAccountList)
                    {
                        ricbAccount.Items.Add(dalreTorAccount.Shortname);
                    }
                    if (RatePanelStaticData.dalreTorAccountList.Count > 0)
                    {
                        beiAccount.EditValue = ricbAccount.Items[0];
                    }
                }
            }
        }

        public delegate void InitRateSetsDel(bool initFlag);
        /// <summary>
        /// With initFlag true, the first key is selected. Otherwise the previous selection is kept
        /// if it is still a key. For example, with old "A" and keys {B, C}, "B" is chosen, and with
        /// no keys the value becomes an empty string.
        /// </summary>
        private void InitRatesets(bool initFlag)
        {
            if (this.InvokeRequired)
            {
                InitRateSetsDel load = InitRatesets;
                Invoke(load, initFlag);
            }
            else
            {
                if (initFlag)
                {
                    rirgRateSet.Items.Clear();
                    rirgRateSet.Items.AddRange(RatePanelStaticData.ratesetDic.Keys);
                    if(rirgRateSet.Items.Count>0)
                    {
                        beiRateSet.EditValue = rirgRateSet.Items[0];
                    }

                }
                else
                {
                    var old = beiRateSet.EditValue as String;
                    rirgRateSet.Items.Clear();
                    rirgRateSet.Items.AddRange(RatePanelStaticData.ratesetDic.Keys);
                    if (!string.IsNullOrEmpty(old) && RatePanelStaticData.ratesetDic.ContainsKey(old))
                    {
                        beiRateSet.EditValue = old;
                    }
                    else
                    {
                        if (rirgRateSet.Items.Count > 0)
                        {
                            beiRateSet.EditValue = rirgRateSet.Items[0];
                        }
                        else
                        {
                            beiRateSet.EditValue = "";
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Returns early when there are no rate sets or no selection. For example, after
        /// InitRatesets(false) sets "" because the dictionary is empty, the previous tiles stay on
        /// screen.
        /// </summary>
        private void RefreshFrom()
        {
            if (RatePanelStaticData.ratesetDic == null || RatePanelStaticData.ratesetDic.Keys.Count == 0 || string.IsNullOrEmpty(RateSet))
            {
                return;
            }
            spotPairs.Clear();
            fwdPairs.Clear();
            // The controls are copied to an array before Clear so each one can still be ended and
            // disposed after it is detached.
            var oldSpotControls = spotFlowLayoutPanel.Controls.Cast<Control>().ToArray();
            spotFlowLayoutPanel.Controls.Clear();
            foreach (var oldSpotControl in oldSpotControls)
            {
                // End unsubscribes the tile's prices before it is disposed.
                SpotRate oldSpotRate = oldSpotControl as SpotRate;
                if (oldSpotRate != null)
                {
                    oldSpotRate.End();
                }
                oldSpotControl.Dispose();
            }
            fwdRatePanelGroup1.Clear();
            // An unknown rate set leaves both lists empty, so the spot panel stays empty and the
            // forward group is registered with no pairs.
            if (RatePanelStaticData.ratesetDic.Keys.Contains(RateSet))
            {
                foreach (var item in RatePanelStaticData.ratesetDic[RateSet])
                {
                    if (item.DealType.Equals("SPOT")) spotPairs.Add(item);
                    else if (item.DealType.Equals("FWD")) fwdPairs.Add(item);
                }
            }
            RefreshSpotRate(spotPairs.ToArray());
            fwdRatePanelGroup1.RegisterRateTables(RateSet, fwdPairs.ToArray());
            // The designer fixes Panel2, so SplitterPosition sets the width of the forward panel:
            // 0 collapses it when there are no FWD pairs, otherwise it is 365.
            if (fwdPairs.Count == 0)
            {
                splitContainerControl2.SplitterPosition = 0;
            }
            else
            {
                splitContainerControl2.SplitterPosition = 365;
            }
        }
        /// <summary>
        /// Builds one tile per spot entry with fixed display settings: 4 decimal places, 2 big
        /// digits and no big-digit offset. Both the group id and the rate set come from the entry's
        /// OfrGrpgId.
        /// </summary>
        private void RefreshSpotRate(BlenderRateset[] blenderRateset)
        {
            foreach (var item in blenderRateset)
            {
                SpotRate spotRate = new SpotRate();
                spotRate.CRateEntity = new CRateEntity();
                spotRate.CRateEntity.Postions = new List<CPostion>();
                spotRate.CRateEntity.SymbolCode = item.Symbol;
                spotRate.CRateEntity.SymbolCn = item.DisplaySymbol;
                spotRate.CRateEntity.Dps = 4;
                spotRate.CRateEntity.BigNums = 2;
                spotRate.CRateEntity.BigNumOffSet = 0;
                spotRate.CRateEntity.TradeStatus = "N";
                spotRate.InstrGrpId = RatePanelStaticData.instrGrpNmDic[item.OfrGrpgId].OfrGrpgId;
                spotRate.RateSet = item.OfrGrpgId;
                spotRate.Dock = DockStyle.None;
                spotRate.SetGrpIdAndPair(RatePanelStaticData.instrGrpNmDic[item.OfrGrpgId].OfrGrpgId, item.Symbol);

                // Cached lists are comma-separated, and empty entries and duplicates are dropped
                // in first-seen order. For example, "5M,,10M,5M" gives 5M and 10M; when nothing is
                // cached, the defaults 5M, 10M and 20M are used.
                var volumes1 = GetLocalCacheData(item.Symbol, "Volumes1");
                if (!string.IsNullOrEmpty(volumes1))
                {
                    var volume1List = new List<string>(volumes1.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                    spotRate.Volumes1.AddRange(volume1List.Distinct().ToList());
                }
                else
                {
                    spotRate.Volumes1.AddRange(new List<string>() { "5M", "10M", "20M" });
                }

                // A cached selected volume is used as stored without checking it against the list;
                // without one, the first list entry is selected.
                volumes1 = GetLocalCacheData(item.Symbol, "Volume1");
                if (!string.IsNullOrEmpty(volumes1))
                {
                    spotRate.Volume1 = volumes1;
                }
                else
                {
                    spotRate.Volume1 = spotRate.Volumes1[0];
                }

                volumes1 = GetLocalCacheData(item.Symbol, "Volumes2");
                if (!string.IsNullOrEmpty(volumes1))
                {
                    var volume1List = new List<string>(volumes1.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                    spotRate.Volumes2.AddRange(volume1List.Distinct().ToList());
                }
                else
                {
                    spotRate.Volumes2.AddRange(new List<string>() { "1M", "3M", "4M" });
                }

                volumes1 = GetLocalCacheData(item.Symbol, "Volume2");
                if (!string.IsNullOrEmpty(volumes1))
                {
                    spotRate.Volume2 = volumes1;
                }
                else
                {
                    spotRate.Volume2 = spotRate.Volumes2[0];
                }

                // The tiles created here are the ones that RefreshFrom later ends and disposes
                // when the rate set changes.
                spotRate.init();
                spotRate.ShowMorePrice(false);
                spotRate.initData();
                spotFlowLayoutPanel.Controls.Add(spotRate);
            }
        }
        /// <summary>
        /// The key is "SpotRate" plus symbol plus setting name, for example
        /// "SpotRateEURUSDVolumes1", read under the location parameter and the current user's name.
        /// </summary>
        private string GetLocalCacheData(string Symbol, string key)
        {
            return IDataMemory.GetData("SpotRate" + Symbol + key, Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM, Brivalin.Common.LocalEnv.UserInfo.UserName);
        }
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            switch (LookAndFeel.ActiveSkinName)
            {
                case "Engaging Metropolis Dark":
                   break;
                case "Engaging Metropolis":
                    break;
            }
        }

        /// <summary>
        /// Only the value-change handlers are attached here; the designer attaches the ItemClick
        /// handlers for One-Click and Setup.
        /// </summary>
        private void initEvent()
        {
            riceOneClick.CheckedChanged += riceOneClick_CheckedChanged;
            beiAccount.EditValueChanged += beiAccount_EditValueChanged;
            beiRateSet.EditValueChanged += beiRateSet_EditValueChanged;
        }

        /// <summary>
        /// A value that is not a string becomes null, which RefreshFrom treats like an empty
        /// selection and returns early.
        /// </summary>
        private void beiRateSet_EditValueChanged(object sender, EventArgs e)
        {
            var item = sender as BarEditItem;
            if (item != null)
            {
                RateSet = item.EditValue as String;
            }
        }

        private void beiAccount_EditValueChanged(object sender, EventArgs e)
        {
            var item = sender as BarEditItem;
            if (item != null)
            {
                Account = item.EditValue as String;
            }
        }
        private void riceOneClick_CheckedChanged(object sender, EventArgs e)
        {
            var item = sender as DevExpress.XtraEditors.CheckEdit;
            if (item != null)
            {
                OneClick = item.Checked;
            }
        }

        /// <summary>
        /// The dialog is modal and can rebuild the panel through the RefreshFrom callback. After it
        /// closes, the rate-set list is reloaded and the previous selection is kept when it still
        /// exists.
        /// </summary>
        private void beiSetup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetupGUI setupGUI = new SetupGUI(() => RefreshFrom());
            setupGUI.ShowDialog();
            InitRatesets(false);
        }

        private void beiOneClick_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           
        }
    }
}
