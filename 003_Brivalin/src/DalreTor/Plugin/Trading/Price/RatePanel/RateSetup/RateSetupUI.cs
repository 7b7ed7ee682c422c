/*
 * Edits named rate sets. The left list shows the rate set names, which are the keys of dicRateset.
 * The right side holds a group combo, a checked list of "<pair>-SPOT" and "<pair>-FWD" entries
 * built from the chosen group, and a tenor checklist that is shown for FWD entries. Checking an
 * entry creates a BlenderRateset in the selected name's list and in ltRateSet, and tenor checks
 * are written back into that object's Tenors string. The four order buttons move entries by
 * OrderIndex. Saving copies that order into DisplayIndex, sends every list through
 * IRatePanelDALServer.UpdateRateset, reloads RatePanelStaticData on success and raises SaveEvent.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.Model;
using Ats.Model.Blender;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.BLL;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.Models;
using Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.Models;
using Ats.DAL.Interface.DalreTor.RatePanel;
using Ats.Foundation.Message;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.CustomForms;

namespace Brivalin.DalreTor.Plugin.Trading.Price.RatePanel.RateSetup
{
    public class RateSetupUI : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields

        #region keys
        /// <summary>
        /// Names bound to the rate set list box. Add and delete edit this list in step with the
        /// keys of dicRateset, then refresh the box.
        /// </summary>
        List<String> ltRateSetName = new List<string>();
        /// <summary>
        /// Flat list of every BlenderRateset being edited. It holds the same objects as the lists
        /// in dicRateset, so any add or remove has to be made in both places.
        /// </summary>
        public List<BlenderRateset> ltRateSet = new List<BlenderRateset>();
        /// <summary>
        /// Tenor rows bound to clbcTenor. Index 0 is the "All" row, and clbcTenor_ItemCheck and
        /// SetCheckedToners depend on that order.
        /// </summary>
        List<Tenors> ltTenors = new List<Tenors>();
        /// <summary>
        /// Rows bound to clbcSymbolTenor. A row's position here is the item index used by
        /// SetItemChecked and by the order buttons.
        /// </summary>
        List<SymbolTenor> ltSymbolTenor = new List<SymbolTenor>();
        /// <summary>
        /// Rate set name mapped to its entries. The list objects are the ones taken from
        /// RatePanelStaticData.ratesetDic in InitRateSet, so edits here also show up in those
        /// static lists.
        /// </summary>
        Dictionary<String, List<BlenderRateset>> dicRateset = new Dictionary<string, List<BlenderRateset>>();
        #endregion

        #region data source
        /// <summary>
        /// Raised at the end of btnSave_ItemClick, whether or not the update succeeded.
        /// </summary>
        public event Action SaveEvent;
        private RateSetupBLLService dataSource = new RateSetupBLLService();
        #endregion

        #endregion

        #region ctors

        public RateSetupUI()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;

            // Init wires the handlers before any data is loaded. As a result, binding the rate set
            // list in InitRateSet can already run the selection handlers.
            this.Init();

        }

        #endregion

        #region Init

        private void Init()
        {
            InitEvent();
            InitInstrumentGroup();
            InitRateSet();
        }

        /// <summary>
        /// Initialize controls
        /// </summary>
        private void InitInstrumentGroup()
        {
            cbeGroup.Properties.Items.Clear();
            foreach (OfrGrpgTbl gt in RatePanelStaticData.instrGrpList)
            {
                this.cbeGroup.Properties.Items.Add(gt.OfrGrpgNm);
            }
        }

        /// <summary>
        /// Rebuilds the tenor checklist for one group and currency pair. The group is looked up by
        /// name to get its id, and the tenor list comes from the key
        /// "&lt;groupId&gt;_&lt;pair&gt;". A synthetic "All" row with Nodays 0 is added, then one
        /// row per entry using SeqNo as Nodays. The sort orders rows by ascending Nodays. For
        /// example, SeqNo 3 "1M" and 1 "1W" give All, 1W, 1M, which keeps "All" at index 0 as long
        /// as SeqNo values are positive. If the lookup yields nothing, the list is left empty.
        /// </summary>
        private void InitTenor(string grpNm, string ccyPair)
        {
            this.clbcTenor.Items.Clear();
            ltTenors.Clear();

            OfrGrpgTbl instrGrp = RatePanelStaticData.instrGrpNmDic[grpNm];
            if (instrGrp != null && !String.IsNullOrEmpty(instrGrp.OfrGrpgId))
            {
                List<Ats.Model.DataManager.StaticData.DdlnDefTbl> baseLst = RatePanelStaticData.grpPairTrmDic[instrGrp.OfrGrpgId + "_" + ccyPair];
                if (baseLst != null && baseLst.Count > 0)
                {
                    Tenors all = new Tenors();
                    all.ShortName = "All";
                    all.Nodays = 0;
                    ltTenors.Insert(0, all);

                    foreach (Ats.Model.DataManager.StaticData.DdlnDefTbl dd in baseLst)
                    {
                        Tenors t = new Tenors();
                        t.ShortName = dd.DdlnNm;
                        t.Nodays = Convert.ToInt32(dd.SeqNo);
                        ltTenors.Add(t);
                    }
                }
            }

            ltTenors.Sort((t1, t2) =>
            {
                int flag = -1;
                if (t1.Nodays >= t2.Nodays)
                {
                    flag = 1;
                }
                return flag;
            });
            this.clbcTenor.DataSource = ltTenors;
            this.clbcTenor.DisplayMember = "ShortName";
            this.clbcTenor.Refresh();
        }

        /// <summary>
        /// Comparison for output configs. Different currency pairs sort by name, and within one
        /// pair the "01" (spot) entry comes first. For example, (USDJPY, "02") against (USDJPY,
        /// "01") returns 1, so the forward entry follows. Nulls and equal objects compare as 0.
        /// </summary>
        private int DataCompare(OtptDataCfgTbl t1, OtptDataCfgTbl t2)
        {
            if (t1 != null && t2 != null && !t1.Equals(t2))
            {
                if (t1.CcypairEngshtnm.Equals(t2.CcypairEngshtnm))
                {
                    if ("01".Equals(t1.ExrtTxnTpcd))
                        return -1;
                    else
                        return 1;
                }
                else
                {
                    return t1.CcypairEngshtnm.CompareTo(t2.CcypairEngshtnm);
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills the symbol list for a group name. The group's output configs are sorted by
        /// DataCompare, then each pair yields at most one "&lt;pair&gt;-SPOT" row (code "01") and
        /// one "&lt;pair&gt;-FWD" row (code "02"). The dicsport and dicswap maps drop repeated
        /// pair/type combinations. OrderIndex is given in that sorted order, for example
        /// EURUSD-SPOT 0, EURUSD-FWD 1, USDJPY-SPOT 2. The list is then sorted with SymbolTenor's
        /// own comparison and rebound.
        /// </summary>
        private void InitSymbolTenor(string grpNm)
        {
            this.clbcSymbolTenor.Items.Clear();
            this.ltSymbolTenor.Clear();

            OfrGrpgTbl instrGrp = RatePanelStaticData.instrGrpNmDic[grpNm];
            if (instrGrp != null && !String.IsNullOrEmpty(instrGrp.OfrGrpgId))
            {
                List<OtptDataCfgTbl> otlst = RatePanelStaticData.grpIdDefDic[instrGrp.OfrGrpgId];
                otlst.Sort(DataCompare);
                if (otlst != null)
                {
                    int order = 0;
                    Dictionary<String, String> dicswap = new Dictionary<string, string>();
                    Dictionary<String, String> dicsport = new Dictionary<string, string>();

                    foreach (OtptDataCfgTbl ot in otlst)
                    {
                        //spot
                        if ("01".Equals(ot.ExrtTxnTpcd))
                        {
                            if (!dicsport.ContainsKey(ot.CcypairEngshtnm))
                            {
                                SymbolTenor st = new SymbolTenor();
                                st.ShortName = string.Format("{0}-{1}", ot.CcypairEngshtnm, "SPOT");
                                st.OrderIndex = order++;
                                this.ltSymbolTenor.Add(st);
                                dicsport.Add(ot.CcypairEngshtnm, ot.CcypairEngshtnm);
                            }
                        }
                        //fwd
                        if ("02".Equals(ot.ExrtTxnTpcd))
                        {
                            if (!dicswap.ContainsKey(ot.CcypairEngshtnm))
                            {
                                SymbolTenor st = new SymbolTenor();
                                st.ShortName = string.Format("{0}-{1}", ot.CcypairEngshtnm, "FWD");
                                st.OrderIndex = order++;
                                this.ltSymbolTenor.Add(st);
                                dicswap.Add(ot.CcypairEngshtnm, ot.CcypairEngshtnm);
                            }
                        }
                    }
                }
            }
            // The re-sort uses SymbolTenor's comparison. The rebind must follow it so that item
            // indexes in the control match list positions.
            ltSymbolTenor.Sort();
            this.clbcSymbolTenor.DataSource = ltSymbolTenor;
            this.clbcSymbolTenor.DisplayMember = "ShortName";
            this.clbcSymbolTenor.Refresh();
            this.clbcSymbolTenor.Enabled = true;
            setOrderButtonEnable();
        }

        /// <summary>
        /// Copies every static rate set into dicRateset and ltRateSet and binds the names to the
        /// left list. With no names there is nothing to edit, so the symbol list is disabled, which
        /// in turn disables the buttons through clbcSymbolTenor_EnabledChanged.
        /// </summary>
        private void InitRateSet()
        {
            ltbcRateset.Items.Clear();
            this.dicRateset.Clear();
            foreach (KeyValuePair<string, List<BlenderRateset>> kp in RatePanelStaticData.ratesetDic)
            {
                ltRateSet.AddRange(kp.Value);
                this.dicRateset.Add(kp.Key, kp.Value);
            }
            ltRateSetName.AddRange(dicRateset.Keys);
            this.ltbcRateset.DataSource = ltRateSetName;
            if (ltRateSetName.Count == 0)
                this.clbcSymbolTenor.Enabled = false;
        }

        /// <summary>
        /// Order, tenor, symbol, rate set and group handlers are wired here. The add, delete and
        /// save handlers are wired in InitializeComponent.
        /// </summary>
        private void InitEvent()
        {
            this.btnUp.Click += new EventHandler(btnUp_Click);
            this.btnDown.Click += new EventHandler(btnDown_Click);
            this.btnFirst.Click += new EventHandler(btnFirst_Click);
            this.btnLast.Click += new EventHandler(btnLast_Click);
            this.clbcTenor.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(clbcTenor_ItemCheck);
            this.clbcSymbolTenor.SelectedIndexChanged += clbcSymbolTenor_SelectedIndexChanged;
            this.clbcSymbolTenor.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(clbcSymbolTenor_ItemCheck);
            this.ltbcRateset.SelectedValueChanged += new EventHandler(ltbcRateset_SelectedValueChanged);
            this.clbcSymbolTenor.EnabledChanged += new EventHandler(clbcSymbolTenor_EnabledChanged);
            this.cbeGroup.SelectedIndexChanged += cbeGroup_SelectedIndexChanged;
        }

        /// <summary>
        /// 选择指令组，显示该指令组默认的货币对、tenor，如果curRateSet中所选ratesetid已存在相应的指令组、货币对、tenor的配置，则选中所配置的货币对、tenor
        /// </summary>
        private void cbeGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The symbol list is rebuilt for the newly chosen group first. Only then are check
            // marks reapplied, because the checks are set by index into that new list.
            ComboBoxEdit comb = sender as ComboBoxEdit;
            InitSymbolTenor(comb.Text);
            SetCheckedSymbolTenorsByCurrentInstrument();
        }

        /// <summary>
        /// 当ratesetplolist中有一个或多个ratesetpo时，上面的按钮改为可用
        /// </summary>
        private void clbcSymbolTenor_EnabledChanged(object sender, EventArgs e)
        {
            // The order buttons are not simply switched on. setOrderButtonEnable enables them
            // according to the current selection.
            if (this.clbcSymbolTenor.Enabled)
            {
                setOrderButtonEnable();
                this.btnDelete.Enabled = true;
            }
            else
            {
                this.btnUp.Enabled = false;
                this.btnLast.Enabled = false;
                this.btnFirst.Enabled = false;
                this.btnDown.Enabled = false;
                this.btnDelete.Enabled = false;
            }
        }

        /// <summary>
        ///左上角list框中选择的ratesetname改变，右上角外汇交易list中对应的item改变
        /// </summary>
        private void ltbcRateset_SelectedValueChanged(object sender, EventArgs e)
        {
            SetCheckedSymbolTenors();
        }

        /// <summary>
        /// 根据左上角选中的ratesetname的值，显示已经存在的货币对和tenor
        /// </summary>
        private void SetCheckedSymbolTenors()
        {
            // Returns when no rate set is selected. The dictionary lookup below expects the name
            // to be a key of dicRateset.
            String key = this.ltbcRateset.SelectedValue as string;
            if (String.IsNullOrEmpty(key)) return;

            List<BlenderRateset> rlist = this.dicRateset[key];

            // An empty rate set has no entries to match, so every symbol row is cleared.
            if (rlist.Count <= 0)
            {
                this.clbcSymbolTenor.UnCheckAll();
            }
            else
            {
                // The group is taken from the first entry whose OfrGrpgId is a known group name,
                // and that group is selected in the combo. Changing the combo can rebuild
                // ltSymbolTenor through cbeGroup_SelectedIndexChanged before the check loop runs.
                string grpId = "";
                foreach (BlenderRateset rs in rlist)
                {
                    if (RatePanelStaticData.instrGrpNmDic.ContainsKey(rs.OfrGrpgId))
                    {
                        grpId = rs.OfrGrpgId;
                        break;
                    }
                }
                this.cbeGroup.SelectedItem = grpId;

                // A row is checked when some entry of this rate set has the same display text, for
                // example "EURUSD-FWD", and the same group.
                for (int i = 0; i < ltSymbolTenor.Count; i++)
                {
                    bool isCheck = false;
                    foreach (BlenderRateset rs in rlist)
                    {
                        if (rs.DisplaySymbol.Equals(ltSymbolTenor[i].ShortName)
                            && rs.OfrGrpgId.Equals(grpId))
                        {
                            isCheck = true;
                            break;
                        }
                    }

                    this.clbcSymbolTenor.SetItemChecked(i, isCheck);
                }

                if (clbcSymbolTenor.ItemCount > 0)
                {
                    this.clbcSymbolTenor.SelectedIndex = 0;
                }
                // The handler is called directly so the tenor pane is refreshed even when index 0
                // was already selected and no change event fires.
                clbcSymbolTenor_SelectedIndexChanged(null, null);
            }
        }


        /// <summary>
        /// Same as SetCheckedSymbolTenors, except the group comes from the combo's current item
        /// rather than from the rate set's entries. Entries stored under other groups therefore
        /// stay unchecked.
        /// </summary>
        private void SetCheckedSymbolTenorsByCurrentInstrument()
        {
            String key = this.ltbcRateset.SelectedValue as string;
            if (String.IsNullOrEmpty(key)) return;

            List<BlenderRateset> rlist = this.dicRateset[key];

            if (rlist.Count <= 0)
            {
                this.clbcSymbolTenor.UnCheckAll();
            }
            else
            {
                string grpId = (string)cbeGroup.SelectedItem;
                for (int i = 0; i < ltSymbolTenor.Count; i++)
                {
                    bool isCheck = false;
                    foreach (BlenderRateset rs in rlist)
                    {
                        if (rs.DisplaySymbol.Equals(ltSymbolTenor[i].ShortName)
                            && rs.OfrGrpgId.Equals(grpId))
                        {
                            isCheck = true;
                            break;
                        }
                    }

                    this.clbcSymbolTenor.SetItemChecked(i, isCheck);
                }

                if (clbcSymbolTenor.ItemCount > 0)
                {
                    this.clbcSymbolTenor.SelectedIndex = 0;
                }
                clbcSymbolTenor_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// item被选中时，ratesetlist亦change,当一个yourratesetpo checkedchange后，此ratesetplo对应的tenor无效
        /// </summary>
        private void clbcSymbolTenor_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // ptlst is null when no rate set is selected; in that case the check has no effect on
            // the data. temp is set only if the selected rate set already has an entry for this
            // row.
            BlenderRateset temp = null;
            List<BlenderRateset> ptlst = GetRateSetPo(e.Index, ref temp);

            if (ptlst == null) return;
            if (e.State == CheckState.Checked)
            {
                if (temp == null)
                {
                    // The new entry is added to both the per-name list and the flat list. Entries
                    // from any other group are then removed from both, so the rate set holds
                    // entries of one group only.
                    BlenderRateset po = CreateRateSet();

                    ptlst.Add(po);
                    this.ltRateSet.Add(po);
                    ltRateSet.RemoveAll(obj => !obj.OfrGrpgId.Equals(po.OfrGrpgId));
                    //remove the selected ratesetname related data
                    string delK = this.ltbcRateset.SelectedItem as string;
                    this.dicRateset[delK].RemoveAll(obj => !obj.OfrGrpgId.Equals(po.OfrGrpgId));
                }
            }
            else if (e.State == CheckState.Unchecked)
            {
                // Unchecking clears the tenor checks and removes the row's entry from both lists.
                this.clbcTenor.UnCheckAll();
                ptlst.Remove(temp);
                this.ltRateSet.Remove(temp);
            }
        }

        /// <summary>
        /// 根据货币对名称获取对应的BlenderRateset集合
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private List<BlenderRateset> GetRateSetPo(int index, ref BlenderRateset temp)
        {
            //后面选中的货币对进行操作，先添加ｐｏ或删除ｐｏ
            String key = this.ltbcRateset.SelectedValue as string;
            // Returns the selected rate set's list, or null when no name is selected. temp
            // receives the first entry whose DisplaySymbol equals the row's text at index and is
            // left unchanged if none matches, so callers pass it in as null. Matching is by
            // display text only, so DisplaySymbol must use the same "<pair>-SPOT"/"<pair>-FWD"
            // format.
            List<BlenderRateset> ptlst = null;
            if (!String.IsNullOrEmpty(key))
            {
                ptlst = this.dicRateset[key];
                //取得左侧选中的货币对
                foreach (BlenderRateset ps in ptlst)
                {
                    if (ps.DisplaySymbol.Equals(clbcSymbolTenor.GetItemText(index)))
                    {
                        temp = ps;
                        break;
                    }
                }
            }
            return ptlst;
        }

        /// <summary>
        /// Create object BlenderRateset
        /// </summary>
        /// <returns></returns>
        private BlenderRateset CreateRateSet()
        {
            // With no group chosen, the first group is selected so the entry never gets an empty
            // group. The group's display text is stored as OfrGrpgId, matching how other methods
            // compare OfrGrpgId with group names.
            BlenderRateset po = new BlenderRateset();

            if (this.cbeGroup.SelectedIndex == -1)
            {
                this.cbeGroup.SelectedIndex = 0;
            }
            po.OfrGrpgId = this.cbeGroup.Text;
            po.RatesetShortName = this.ltbcRateset.SelectedValue.ToString();

            //set currency symbol
            SymbolTenor symbolTenor = this.clbcSymbolTenor.SelectedValue as SymbolTenor;
            // The symbol fields come from the row currently selected in the symbol list.
            if (symbolTenor != null)
            {
                po.Symbol = symbolTenor.Symbol;
                po.DealType = symbolTenor.TenorType;
                po.DisplaySymbol = symbolTenor.ShortName;
            }

            GetCheckedTenor(po);

            return po;
        }

        /// <summary>
        /// Writes the checked tenors, except "All", into a comma list. For example, All, 1W and 1M
        /// checked give "1W,1M", and no checks give "".
        /// </summary>
        private void GetCheckedTenor(BlenderRateset rs)
        {
            //set tenor
            rs.Tenors = "";

            foreach (Tenors t in clbcTenor.CheckedItems)
            {
                if (!t.ShortName.Equals("All"))
                {
                    rs.Tenors += t.ShortName + ",";
                }
            }
            // Each name is added with a trailing comma, so the last comma is cut off here.
            if (rs.Tenors.EndsWith(","))
            {
                rs.Tenors = rs.Tenors.Remove(rs.Tenors.Length - 1);
            }
        }

        /// <summary>
        /// Syncs the tenor pane with the selected symbol row. For FWD rows, the pair is the text
        /// before the first '-' ("USDJPY-FWD" gives "USDJPY"), and the tenors for the combo's group
        /// and that pair are reloaded. Unchecked rows clear the tenor checks. Checked rows restore
        /// the entry's group and, for FWD, its saved tenors. The tenor pane is hidden for SPOT and
        /// shown for FWD. The order buttons are re-evaluated at the end.
        /// </summary>
        private void clbcSymbolTenor_SelectedIndexChanged(object sender, EventArgs e)
        {
            SymbolTenor symbolTenor = this.clbcSymbolTenor.SelectedValue as SymbolTenor;
            if (symbolTenor == null) return;

            if (symbolTenor.TenorType.Equals("FWD"))
            {
                String[] tempCcyPair = symbolTenor.ShortName.Split('-');
                if (tempCcyPair != null && tempCcyPair.Length > 1)
                {
                    InitTenor(this.cbeGroup.Text, tempCcyPair[0]);
                }
            }

            if (!this.clbcSymbolTenor.GetItemChecked(this.clbcSymbolTenor.SelectedIndex))
            {//if item is uncheck then clear checked state
                this.clbcTenor.UnCheckAll();
                if (symbolTenor.TenorType.EndsWith("SPOT"))
                {
                    this.clbcTenor.Visible = false;
                }
                else if (symbolTenor.TenorType.EndsWith("FWD"))
                {
                    this.clbcTenor.Visible = true;
                }
            }
            else
            {//if item is checked, set check state of group and tenor
                BlenderRateset tempRateSet = null;
                List<BlenderRateset> blist = GetRateSetPo(this.clbcSymbolTenor.SelectedIndex, ref tempRateSet);

                // A checked row with no matching entry leaves the group, the tenor pane and the
                // order buttons unchanged.
                if (tempRateSet == null) return;
                this.cbeGroup.Text = tempRateSet.OfrGrpgId;
                if (symbolTenor.TenorType.EndsWith("SPOT"))
                {
                    this.clbcTenor.Visible = false;
                }
                else if (symbolTenor.TenorType.EndsWith("FWD"))
                {
                    this.clbcTenor.Visible = true;
                    SetCheckedToners(tempRateSet);
                }
            }
            setOrderButtonEnable();
        }

        /// <summary>
        /// Checks each tenor row whose name appears in the entry's comma list. For example, "1W,1M"
        /// checks 1W and 1M. An empty Tenors string splits to one empty name, so every row ends up
        /// unchecked. "All" stays unchecked because GetCheckedTenor never stores it.
        /// </summary>
        private void SetCheckedToners(BlenderRateset tempRateSet)
        {
            //set selected tenor    
            String[] tmTemps = tempRateSet.Tenors.Split(',');
            List<String> ltTmps = new List<string>();
            ltTmps.AddRange(tmTemps);
            if (tmTemps != null && tmTemps.Length > 0)
            {
                for (int i = 0; i < ltTenors.Count; i++)
                {
                    this.clbcTenor.SetItemChecked(i, ltTmps.Contains(ltTenors[i].ShortName));
                }
            }
        }

        /// <summary>
        /// 交换后，tenor集合变化
        /// </summary>
        private void clbcTenor_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // Row 0 is the "All" row, so checking or unchecking it does the same to every row.
            if (e.Index == 0)
            {
                if (e.State == CheckState.Checked)
                {
                    this.clbcTenor.CheckAll();

                }
                else if (e.State == CheckState.Unchecked)
                {
                    this.clbcTenor.UnCheckAll();
                }
            }
            else
            {
                // Any other row rewrites the Tenors string of the entry for the selected symbol.
                // Rows with no entry yet are not stored until the symbol is checked.
                BlenderRateset temp = null;
                GetRateSetPo(this.clbcSymbolTenor.SelectedIndex, ref temp);
                if (temp != null)
                {
                    GetCheckedTenor(temp);
                }
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Moves the selected row to the end. It gets OrderIndex Count-1 and each row after it
        /// moves up by one. For example, with 4 rows and index 1, the rows at 2 and 3 become 1 and
        /// 2, and the moved row becomes 3. This assumes OrderIndex equals list position.
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            int index = this.clbcSymbolTenor.SelectedIndex;

            ltSymbolTenor[index].OrderIndex = ltSymbolTenor.Count - 1;
            for (int i = index + 1; i < ltSymbolTenor.Count; i++)
            {
                ltSymbolTenor[i].OrderIndex--;
            }
            ltSymbolTenor.Sort();

            this.clbcSymbolTenor.Refresh();

            // Check marks are held by item index in the control, so after the re-sort they are
            // reapplied from the rate set's data.
            SetCheckedSymbolTenors();

            this.clbcSymbolTenor.SelectedIndex = ltSymbolTenor.Count - 1;
        }

        /// <summary>
        /// Moves the selected row to the top. It gets OrderIndex 0 and every row above it moves
        /// down by one.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            int index = this.clbcSymbolTenor.SelectedIndex;

            ltSymbolTenor[index].OrderIndex = 0;
            for (int i = 0; i < index; i++)
            {
                ltSymbolTenor[i].OrderIndex++;
            }
            ltSymbolTenor.Sort();
            this.clbcSymbolTenor.Refresh();

            SetCheckedSymbolTenors();

            this.clbcSymbolTenor.SelectedIndex = 0;
        }

        /// <summary>
        /// Swaps the selected row with the one below it. This needs index+1 to exist, which
        /// setOrderButtonEnable ensures by disabling Down on the last row.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            int index = this.clbcSymbolTenor.SelectedIndex;

            SymbolTenor st = ltSymbolTenor[index];
            SymbolTenor st1 = ltSymbolTenor[index + 1];

            st.OrderIndex = index + 1;
            st1.OrderIndex = index;
            ltSymbolTenor.Sort();

            this.clbcSymbolTenor.Refresh();

            SetCheckedSymbolTenors();

            this.clbcSymbolTenor.SelectedIndex = index + 1;
        }

        /// <summary>
        /// Swaps the selected row with the one above it. Up is enabled only when index is above 0.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            int index = this.clbcSymbolTenor.SelectedIndex;

            SymbolTenor st = ltSymbolTenor[index];
            SymbolTenor st1 = ltSymbolTenor[index - 1];

            st.OrderIndex = index - 1;
            st1.OrderIndex = index;
            ltSymbolTenor.Sort();

            this.clbcSymbolTenor.Refresh();

            SetCheckedSymbolTenors();
            this.clbcSymbolTenor.SelectedIndex = index - 1;
        }

        /// <summary>
        /// Asks for a new name, passing in the current names. An empty result cancels. Otherwise
        /// the name gets an empty entry list, is selected, and editing of its symbols is enabled.
        /// </summary>
        private void btnAddRateSet_Click(object sender, EventArgs e)
        {
            using (AddRateSet ars = new AddRateSet(ltRateSetName))
            {
                ars.ShowDialog();
                if (String.IsNullOrEmpty(ars.EditValue)) return;

                dicRateset.Add(ars.EditValue, new List<BlenderRateset>());
                ltRateSetName.Add(ars.EditValue);

                this.ltbcRateset.Refresh();
                this.ltbcRateset.SelectedValue = ars.EditValue;
                this.clbcSymbolTenor.Enabled = true;
            }
        }

        /// <summary>
        /// 保存后数据刷新
        /// </summary> 
        private void btnSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // DisplayIndex has to be set before the lists are collected, so the saved entries
            // carry the current row order.
            SetDisplayOrder();

            List<BlenderRateset> list = new List<BlenderRateset>();

            // Every entry of every rate set is sent in a single list, not only those of the
            // selected name.
            foreach (KeyValuePair<string, List<BlenderRateset>> kp in dicRateset)
            {
                list.AddRange(kp.Value);
            }
            IRatePanelDALServer dal = SpringHelper.GetObject<IRatePanelDALServer>(nameof(IRatePanelDALServer));

            AtsMsg<object> atsMsg = dal.UpdateRateset(list);

            // Static data is reloaded from the sent list only when the result header passes the
            // check. SaveEvent is raised in either case.
            if (WebServicesHelper.CheckResult(atsMsg.Header, true))
            {
                RatePanelStaticData.initRatesetDic(list);
            }

            this.SaveEvent();
        }

        /// <summary>
        /// Copies each row's OrderIndex into DisplayIndex for every entry in ltRateSet with the
        /// same display text, then sorts ltRateSet. Entries whose text is not in the current symbol
        /// list keep their old DisplayIndex.
        /// </summary>
        private void SetDisplayOrder()
        {
            foreach (BlenderRateset rs in ltRateSet)
            {
                foreach (SymbolTenor ps in ltSymbolTenor)
                {
                    if (rs.DisplaySymbol.Equals(ps.ShortName))
                    {
                        rs.DisplayIndex = ps.OrderIndex;
                        break;
                    }
                }
            }
            ltRateSet.Sort();
        }

        /// <summary>
        /// Deletes the selected rate set name. Nothing happens when no name is selected.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            String strDelete = this.ltbcRateset.SelectedValue as string;
            if (!String.IsNullOrEmpty(strDelete))
            {
                DeleteRateSet(strDelete);
            }
        }

        /// <summary>
        /// 刪除RateSet
        /// </summary>
        /// <param name="strDelete"></param>
        private void DeleteRateSet(String strDelete)
        {
            // The entries are removed from the flat list before the name's list is dropped,
            // because that list is needed to find them.
            if (this.dicRateset.ContainsKey(strDelete))
            {
                foreach (BlenderRateset rp in dicRateset[strDelete])
                {
                    ltRateSet.Remove(rp);
                }
                this.dicRateset.Remove(strDelete);
            }
            if (this.ltRateSetName.Contains(strDelete))
                this.ltRateSetName.Remove(strDelete);
            this.ltbcRateset.Refresh();

            //代表左侧已经没有ratesetname，右侧所有不能编辑
            if (this.ltbcRateset.ItemCount > 0)
            {
                this.ltbcRateset.SetSelected(0, true);
            }
            else
            {
                this.clbcSymbolTenor.UnCheckAll();
                this.clbcSymbolTenor.Enabled = false;
            }
        }

        #endregion

        #region Other private method

        /// <summary>
        /// 更改上面4个按钮的可用状态
        /// </summary>
        private void setOrderButtonEnable()
        {
            // Up and First need a row above the selection, and Down and Last need a row below it.
            // With 3 rows, index 0 enables Down and Last, index 2 enables Up and First, and index
            // -1 (no selection) disables all four.
            if (this.ltSymbolTenor == null || this.ltSymbolTenor.Count == 0)
            {
                this.btnDown.Enabled = false;
                this.btnFirst.Enabled = false;
                this.btnLast.Enabled = false;
                this.btnUp.Enabled = false;
            }
            int size = ltSymbolTenor.Count;
            int index = clbcSymbolTenor.SelectedIndex;
            if (index > 0 && index < size)
            {
                this.btnUp.Enabled = true;
                this.btnFirst.Enabled = true;
            }
            else
            {
                this.btnUp.Enabled = false;
                this.btnFirst.Enabled = false;
            }

            if (index >= 0 && index < size - 1)
            {
                this.btnDown.Enabled = true;
                this.btnLast.Enabled = true;
            }
            else
            {
                this.btnDown.Enabled = false;
                this.btnLast.Enabled = false;
            }

        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components when disposing, then defers to the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It places the rate set list with Add and Delete on the left and the
        /// group combo, symbol list, order buttons and tenor list on the right. It also wires the
        /// add, delete and save handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RateSetupUI));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ltbcRateset = new DevExpress.XtraEditors.ListBoxControl();
            this.btnAddRateSet = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnFirst = new DevExpress.XtraEditors.SimpleButton();
            this.btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnLast = new DevExpress.XtraEditors.SimpleButton();
            this.clbcSymbolTenor = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.cbeGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnSave = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.clbcTenor = new DevExpress.XtraEditors.CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ltbcRateset)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clbcSymbolTenor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbcTenor)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 208;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ltbcRateset, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAddRateSet, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnDelete, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ltbcRateset
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ltbcRateset, 2);
            resources.ApplyResources(this.ltbcRateset, "ltbcRateset");
            this.ltbcRateset.Items.AddRange(new object[] {
            resources.GetString("ltbcRateset.Items"),
            resources.GetString("ltbcRateset.Items1")});
            this.ltbcRateset.Name = "ltbcRateset";
            // 
            // btnAddRateSet
            // 
            resources.ApplyResources(this.btnAddRateSet, "btnAddRateSet");
            this.btnAddRateSet.Name = "btnAddRateSet";
            this.btnAddRateSet.Click += new System.EventHandler(this.btnAddRateSet_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnFirst, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnUp, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnDown, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnLast, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.clbcSymbolTenor, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbeGroup, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.clbcTenor, 4, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnFirst
            // 
            resources.ApplyResources(this.btnFirst, "btnFirst");
            this.btnFirst.Name = "btnFirst";
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            // 
            // btnLast
            // 
            resources.ApplyResources(this.btnLast, "btnLast");
            this.btnLast.Name = "btnLast";
            // 
            // clbcSymbolTenor
            // 
            this.clbcSymbolTenor.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
            this.tableLayoutPanel2.SetColumnSpan(this.clbcSymbolTenor, 4);
            resources.ApplyResources(this.clbcSymbolTenor, "clbcSymbolTenor");
            this.clbcSymbolTenor.Name = "clbcSymbolTenor";
            // 
            // cbeGroup
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.cbeGroup, 5);
            resources.ApplyResources(this.cbeGroup, "cbeGroup");
            this.cbeGroup.MenuManager = this.barManager1;
            this.cbeGroup.Name = "cbeGroup";
            this.cbeGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeGroup.Properties.Buttons"))))});
            this.cbeGroup.Properties.Items.AddRange(new object[] {
            resources.GetString("cbeGroup.Properties.Items")});
            this.cbeGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave});
            this.barManager1.MaxItemId = 1;
            // 
            // bar1
            // 
            this.bar1.BarAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("bar1.BarAppearance.Normal.BackColor")));
            this.bar1.BarAppearance.Normal.BackColor2 = ((System.Drawing.Color)(resources.GetObject("bar1.BarAppearance.Normal.BackColor2")));
            this.bar1.BarAppearance.Normal.Options.UseBackColor = true;
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Id = 0;
            this.btnSave.ImageIndex = 0;
            this.btnSave.Name = "btnSave";
            this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "disk.ico");
            // 
            // clbcTenor
            // 
            this.clbcTenor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clbcTenor.CheckOnClick = true;
            resources.ApplyResources(this.clbcTenor, "clbcTenor");
            this.clbcTenor.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, resources.GetString("clbcTenor.Items")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, resources.GetString("clbcTenor.Items1")),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, resources.GetString("clbcTenor.Items2"))});
            this.clbcTenor.Name = "clbcTenor";
            // 
            // RateSetupUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RateSetupUI";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ltbcRateset)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clbcSymbolTenor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clbcTenor)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.ListBoxControl ltbcRateset;
        private DevExpress.XtraEditors.SimpleButton btnAddRateSet;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnFirst;
        private DevExpress.XtraEditors.SimpleButton btnUp;
        private DevExpress.XtraEditors.SimpleButton btnDown;
        private DevExpress.XtraEditors.SimpleButton btnLast;
        private DevExpress.XtraEditors.CheckedListBoxControl clbcSymbolTenor;
        private DevExpress.XtraEditors.CheckedListBoxControl clbcTenor;
        private DevExpress.XtraEditors.ComboBoxEdit cbeGroup;
        private DevExpress.Utils.ImageCollection imageCollection1;

        #endregion

    }

}
