/*
 * Edits per-tenor swap and forward settings for one currency pair and scenario in a DevExpress
 * user control. The swap and forward type codes need to be set before Initialize, which creates
 * the working lists. setPairAndSecnid then empties every list and blanks the form before calling
 * getData. splitData rewrites the two row flags from 1/0 to Y/N and sorts rows into swap and
 * forward lists by type code. setFwdSwapOfrPntdifSetTbls and filterData align a row list with a
 * set of tenor codes, adding default rows with both flags Y, and setControlStatus enables the
 * grids according to the pair and the fwdOfrAcrsclc model. Several methods that touch controls
 * re-run themselves through Invoke when called off the UI thread.
 */
using Brivalin.Quariro.Utils.Public.Objects;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ats.Model.Blender;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Linq;
using Ats.Model.Common;
using Ats.Model.DataManager.StaticData;
using Brivalin.Quariro.Plugin.Blender.SetUp.Group.Model;
using DevExpress.XtraEditors.Repository;
using Brivalin.Common;
using Brivalin.Common.Data;
using DevExpress.Utils;
using System.Runtime.Remoting.Lifetime;
using Ats.Foundation.Utils;
using Ats.Model.DataManager.StaticData;
using Brivalin.UI;
using Brivalin.Plugin;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    public partial class Forward_SwapUI : UserControl
    {
        private string isStandard;

        public string IsStandard
        {
            set { isStandard = value; }
            get { return isStandard; }
        }

        //FWD mult type code
        private string forwardCode;

        /// <summary>
        /// Must be set before Initialize, which copies it into the type array; splitData compares
        /// each row's ExrtTxnTpcd against this value to fill the forward list.
        /// </summary>
        public string ForwardCode
        {
            set { forwardCode = value; }
            get { return forwardCode; }
        }

        //SWAP mult type code
        private string swapCode;

        /// <summary>
        /// Must be set before Initialize, which copies it into the type array; splitData compares
        /// each row's ExrtTxnTpcd against this value to fill the swap list.
        /// </summary>
        public string SwapCode
        {
            set { swapCode = value; }
            get { return swapCode; }
        }

        //FLOAT mult type code
        private string floatCode;

        public string FloatCode
        {
            set { floatCode = value; }
            get { return floatCode; }
        }

        //Forward Offer Accurate Calc Model
        private OfrAcrsClcSetTbl fwdOfrAcrsclc = null;

        private IGroupBLLService iGroupBLLService;

        //get iGroupService
        public IGroupBLLService IGroupBLLService
        {
            set { iGroupBLLService = value; }
            get { return iGroupBLLService; }
        }

        private string pair = "";

        public string Pair
        {
            set { pair = value; }
            get { return pair; }
        }

        private string scenid;

        public string Scenid
        {
            set { scenid = value; }
            get { return scenid; }
        }

        private string groupId;

        public string GroupId
        {
            set { groupId = value; }
            get { return groupId; }
        }

        private List<CcypairTbl> pairList = null;

        public List<CcypairTbl> PairList
        {
            set { pairList = value; }
            get { return pairList; }
        }

        //Tenor loader
        private Brivalin.Common.Data.ITenor tenor;

        /// <summary>
        /// filterData calls GetTenorByCode on this loader for every pairTenor code, so it must be
        /// assigned before filterData runs whenever pairTenor has entries.
        /// </summary>
        public Brivalin.Common.Data.ITenor Tenor
        {
            set { tenor = value; }
            get { return tenor; }
        }

        private string calcuMethods;

        private decimal median = 0;

        private LanguageObject isEnglish = new LanguageObject("true", "false");

        /// <summary>
        /// spread, round and allow_zero are created empty by initParameter and emptied in place by
        /// clear, so the same instances are kept between pairs.
        /// </summary>
        private List<Ats.Model.Common.StmCdParvalTbl> spread = null;

        private List<Ats.Model.Common.StmCdParvalTbl> round = null;

        private List<Ats.Model.Common.StmCdParvalTbl> allow_zero = null;

        /// <summary>
        /// Tenor definitions whose TrmCd and SeqNo drive setFwdSwapOfrPntdifSetTbls; when this list
        /// is null or empty, that method adds nothing.
        /// </summary>
        private List<Ats.Model.DataManager.StaticData.DdlnDefTbl> ddlnDefTbls = null;

        /// <summary>
        /// Built once in initParameter from swapCode then forwardCode, so it holds whatever those
        /// codes were when Initialize ran; later changes to the code properties do not reach it.
        /// </summary>
        private string[] type = null;

        /// <summary>
        /// splitData refills swap and forward from loaded rows; clearFrom binds bSwap, cSwap, cFwd
        /// and forward to the grids together.
        /// </summary>
        private List<FwdSwapExpand> swap = null;

        private List<FwdSwapExpand> bSwap = null;

        private List<FwdSwapExpand> cSwap = null;

        private List<FwdSwapExpand> cFwd = null;

        private List<FwdSwapExpand> forward = null;

        //保存从servicce中获取的价格单位配置列表
        private List<DataFrmtPrcCfgTbl> currencyFrmt = null;
        /// <summary>
        /// Together with currencyFrmt, these lists are not created by initParameter, so they stay
        /// null until assigned, which is why clear checks each of them for null.
        /// </summary>
        private List<DataThrtCfgTbl> currencyThrt = null;
        private List<DataOvdCfgTbl> currencyOvd = null;
        /// <summary>
        /// Distinct tenor codes gathered by checkTenor in first-seen order; filterData trims a row
        /// list down to exactly these codes.
        /// </summary>
        private List<string> pairTenor = null;
        /// <summary>
        /// Two-way lookup between a tenor's TrmCd and its DdlnNm, filled by tenorToMap and read by
        /// changCode to switch a row between the two forms.
        /// </summary>
        private BidirectionalMapping<string, string> tenorMap = null;

        /// <summary>
        /// 刷新Swap、Forward数据标记
        /// </summary>
        private bool gcSwapStatus = true;
        private bool gcForwardStatus = true;

        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem btnSave;
        private DevExpress.XtraBars.BarButtonItem btnReset;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.GroupControl groupControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbeSpread;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cbeRound;
        private DevExpress.XtraEditors.GroupControl groupThrottling;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TimeEdit teMinInterval;
        private DevExpress.XtraEditors.SpinEdit seChangeTrigger;
        private DevExpress.XtraEditors.SpinEdit seMinMovement;
        private DevExpress.XtraEditors.GroupControl groupStaling;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TimeEdit teMaxTime;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TimeEdit teStaleTime;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox5;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage xtpSwap;
        private DevExpress.XtraGrid.GridControl gcSwap;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn swapTenor;
        private DevExpress.XtraGrid.Columns.GridColumn swapAllow;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbeSwapAllow;
        private DevExpress.XtraGrid.Columns.GridColumn swapBid;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit teSwapBid;
        private DevExpress.XtraGrid.Columns.GridColumn swapAsk;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit teSwapAsk;
        private DevExpress.XtraGrid.Columns.GridColumn swapZero;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbeSwapZero;
        private DevExpress.XtraGrid.Columns.GridColumn swapSkew;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbeSwapSkewValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTab.XtraTabPage CstpSwap;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl CgcSwap;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn CswapTenor;
        private DevExpress.XtraGrid.Columns.GridColumn CswapAllow;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox9;
        private DevExpress.XtraGrid.Columns.GridColumn CswapBid;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
        private DevExpress.XtraGrid.Columns.GridColumn CswapAsk;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox8;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit10;
        private DevExpress.XtraTab.XtraTabPage CstpFwd;
        private DevExpress.XtraTab.XtraTabPage xtpFwd;
        private DevExpress.XtraGrid.GridControl gcForward;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn forwardTenor;
        private DevExpress.XtraGrid.Columns.GridColumn forwarAllow;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbeForwardAllow;
        private DevExpress.XtraGrid.Columns.GridColumn forwardBid;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit teForwardBid;
        private DevExpress.XtraGrid.Columns.GridColumn forwardAsk;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit teForwardAsk;
        private DevExpress.XtraGrid.Columns.GridColumn forwardZero;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbeForwardZero;
        private DevExpress.XtraGrid.Columns.GridColumn forwardSkew;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbeForwardSkewValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn CfwdTenor;
        private DevExpress.XtraGrid.Columns.GridColumn CfwdAllow;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox12;
        private DevExpress.XtraGrid.Columns.GridColumn CfwdBid;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit11;
        private DevExpress.XtraGrid.Columns.GridColumn CfwdAsk;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox11;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit13;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;

        /// <summary>
        /// construct method
        /// </summary>
        public Forward_SwapUI()
        {
            // InitializeComponent has to run first, since every line below uses editors and tab
            // pages that it creates.
            InitializeComponent();
            // Each editor gets an empty ContextMenu in place of its built-in right-click menu, so
            // right-clicking these fields offers no items.
            teForwardAsk.ContextMenu = new ContextMenu();
            teForwardBid.ContextMenu = new ContextMenu();
            teMaxTime.ContextMenu = new ContextMenu();
            teMinInterval.ContextMenu = new ContextMenu();
            teSwapAsk.ContextMenu = new ContextMenu();
            teSwapBid.ContextMenu = new ContextMenu();
            seChangeTrigger.ContextMenu = new ContextMenu();
            seMinMovement.ContextMenu = new ContextMenu();
            teStaleTime.ContextMenu = new ContextMenu();
            // The CstpFwd and CstpSwap pages start hidden, leaving xtpSwap and xtpFwd as the
            // visible tabs.
            CstpFwd.PageVisible = false;
            CstpSwap.PageVisible = false;
        }

        /// <summary>
        /// 生成兑换码，双向map
        /// </summary>
        /// <param name="ddlnDefTbl"></param>
        private void tenorToMap(List<DdlnDefTbl> ddlnDefTbl)
        {
            // Each definition maps its TrmCd to its DdlnNm. tenorMap must already exist, which
            // Initialize ensures; a null or empty list leaves the map unchanged.
            if (ddlnDefTbl != null && ddlnDefTbl.Count > 0)
            {
                foreach (DdlnDefTbl item in ddlnDefTbl)
                {
                    tenorMap.Add(item.TrmCd, item.DdlnNm);
                }
            }
        }

        /// <summary>
        /// 替换交易Tenor
        /// </summary>
        /// <param name="fwdSwap"></param>
        private void changCode(List<FwdSwapExpand> fwdSwap)
        {
            if (fwdSwap != null && fwdSwap.Count > 0)
            {
                foreach (FwdSwapExpand item in fwdSwap)
                {
                    // Keys are tried before values, so with a pair X→Y an item holding X becomes Y
                    // and one holding Y becomes X; a second call restores the first form as long
                    // as neither string also sits on the other side of another pair. A TrmCd found
                    // on neither side is left as is.
                    if (tenorMap.ContainsT1(item.TrmCd))
                    {
                        item.TrmCd = tenorMap.GetT2(item.TrmCd);
                    }
                    else
                    {
                        if (tenorMap.ContainsT2(item.TrmCd))
                        {
                            item.TrmCd = tenorMap.GetT1(item.TrmCd);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// clear UI data
        /// </summary>
        public void clear()
        {
            // Off the UI thread, clear re-runs itself through Invoke and returns, so the list and
            // control work below happens only on the UI thread.
            if (this.InvokeRequired)
            {
                // Simple wraps this parameterless method; Control.Invoke waits until the UI thread
                // has finished it before returning.
                this.Invoke(new Simple(this.clear), null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();

                // Lists are emptied in place rather than replaced, so a grid bound to the same
                // instance sees it empty. The null checks cover lists that Initialize never
                // created, such as currencyFrmt.
                if (spread != null && spread.Count > 0)
                {
                    spread.Clear();
                }
                if (round != null && round.Count > 0)
                {
                    round.Clear();
                }
                if (allow_zero != null && allow_zero.Count > 0)
                {
                    allow_zero.Clear();
                }
                if (ddlnDefTbls != null && ddlnDefTbls.Count > 0)
                {
                    ddlnDefTbls.Clear();
                }
                if (swap != null && swap.Count > 0)
                {
                    swap.Clear();
                }
                if (bSwap != null && bSwap.Count > 0)
                {
                    bSwap.Clear();
                }
                if (cSwap != null && cSwap.Count > 0)
                {
                    cSwap.Clear();
                }
                if (cFwd != null && cFwd.Count > 0)
                {
                    cFwd.Clear();
                }
                if (forward != null && forward.Count > 0)
                {
                    forward.Clear();
                }
                if (currencyFrmt != null && currencyFrmt.Count > 0)
                {
                    currencyFrmt.Clear();
                }
                if (currencyOvd != null && currencyOvd.Count > 0)
                {
                    currencyOvd.Clear();
                }
                if (currencyThrt != null && currencyThrt.Count > 0)
                {
                    currencyThrt.Clear();
                }
                if (tenorMap != null && tenorMap.Count > 0)
                {
                    tenorMap.Clear();
                }
                if (pairTenor != null && pairTenor.Count > 0)
                {
                    pairTenor.Clear();
                }
                // Error markers are cleared before clearFrom rebinds the grids and blanks the
                // editors, so no marker is left on the emptied form.
                dxErrorProvider1.ClearErrors();
                clearFrom();
            }
        }

        /// <summary>
        /// 清空页面数据
        /// </summary>
        private void clearFrom()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(this.clearFrom), null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();

                // When reached from clear, bSwap, cSwap, cFwd and forward have just been emptied,
                // so the grids are bound to empty lists here.
                setDataSource(bSwap, cSwap, cFwd, forward);
                // An index of -1 leaves both combo boxes with no selection; the spin and time
                // editors are blanked through their Text instead.
                cbeSpread.SelectedIndex = -1;
                cbeRound.SelectedIndex = -1;
                seMinMovement.Text = "";
                seChangeTrigger.Text = "";
                teMinInterval.Text = "";
                teMaxTime.Text = "";
                teStaleTime.Text = "";
            }
        }

        /// <summary>
        /// set  currency pair
        /// </summary>
        /// <param name="pair">currency pair</param>
        /// <param name="secnid">Scenario gain id</param>
        public void setPairAndSecnid(string pair, string secnid)
        {
            // Order matters here. clear empties the lists and the form first, then Save and Reset
            // are enabled (initUI disabled them on load), comboBoxEdit1 returns to its first item,
            // and getData runs last for the new pair and scenario.
            this.Pair = pair;
            this.scenid = secnid;
            clear();
            btnSave.Enabled = true;
            btnReset.Enabled = true;
            comboBoxEdit1.SelectedIndex = 0;
            comboBoxEdit1.Enabled = true;
            getData();
        }

        /// <summary>
        /// 初始化一些默认参数
        /// </summary>
        private void initParameter()
        {
            // Every call replaces the lists with new empty instances, so anything still bound to
            // the previous instances keeps the old ones.
            spread = new List<StmCdParvalTbl>();
            round = new List<StmCdParvalTbl>();
            allow_zero = new List<StmCdParvalTbl>();
            // swapCode and forwardCode are read at this moment; if they are still null, type holds
            // two nulls.
            type = new string[] { swapCode, forwardCode };
            swap = new List<FwdSwapExpand>();
            bSwap = new List<FwdSwapExpand>();
            cSwap = new List<FwdSwapExpand>();
            cFwd = new List<FwdSwapExpand>();
            forward = new List<FwdSwapExpand>();
            ddlnDefTbls = new List<DdlnDefTbl>();
            pairTenor = new List<string>();
            tenorMap = new BidirectionalMapping<string, string>();
        }

        /// <summary>
        /// Public interface
        /// </summary>
        public void Initialize()
        {
            // Must run before setPairAndSecnid, because splitData, checkTenor and tenorToMap use
            // the lists created here without checking them for null.
            initParameter();
        }

        /// <summary>
        /// 初始化扭转UI状态
        /// </summary>
        private void initUI()
        {
            // Runs from the Load handler, so Save and Reset stay disabled until setPairAndSecnid
            // enables them for a chosen pair.
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(this.initUI), null);
            }
            else
            {
                CheckThread.EnsureMainGuiThread();

                btnSave.Enabled = false;
                btnReset.Enabled = false;
            }
        }

        /// <summary>
        /// FORM load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Forward_SwapUI_Load(object sender, EventArgs e)
        {
            initUI();
        }

        /// <summary>
        /// 数据分割
        /// </summary>
        /// <param name="fwdSwapOfrPntdifSetTbls"></param>
        private void splitData(List<FwdSwapExpand> fwdSwapOfrPntdifSetTbls)
        {
            // swap and forward are emptied first, so each call reflects only the rows passed in.
            // Items are changed in place, and the same objects stay in the input list.
            swap.Clear();
            forward.Clear();
            if (fwdSwapOfrPntdifSetTbls != null && fwdSwapOfrPntdifSetTbls.Count > 0)
            {
                foreach (FwdSwapExpand item in fwdSwapOfrPntdifSetTbls)
                {
                    // Both flags are rewritten from 1/0 to Y/N; any other value, including one
                    // that is already Y or N, is left as is. Equals is called on the flags and the
                    // type code, so a row with any of them null throws here.
                    if (item.CanAncZrInd.Equals("1"))
                    {
                        item.CanAncZrInd = "Y";
                    }
                    else if (item.CanAncZrInd.Equals("0"))
                    {
                        item.CanAncZrInd = "N";
                    }

                    if (item.Strusind.Equals("0"))
                    {
                        item.Strusind = "N";
                    }
                    else if (item.Strusind.Equals("1"))
                    {
                        item.Strusind = "Y";
                    }

                    // The two checks are independent. A row matching neither code goes into
                    // neither list, and if swapCode and forwardCode were equal, a row would be
                    // added to both.
                    if (item.ExrtTxnTpcd.Equals(swapCode))
                    {
                        swap.Add(item);
                    }
                    if (item.ExrtTxnTpcd.Equals(forwardCode))
                    {
                        forward.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// 组合获取到的数据,不存在数据库的给个默认值
        /// </summary>
        /// <param name="fwdSwapOfrPntdifSetTbls"></param>
        private void setFwdSwapOfrPntdifSetTbls(List<FwdSwapExpand> fwdSwapOfrPntdifSetTbls)
        {
            // tag records whether the current definition matched any row; it is reset after each
            // definition so the next one starts false.
            bool tag = false;
            if (ddlnDefTbls != null && ddlnDefTbls.Count > 0)
            {
                // Once definitions exist, the row list must not be null, since its Count is read
                // here.
                if (fwdSwapOfrPntdifSetTbls.Count > 0)
                {
                    // Example: definitions 1M (SeqNo 1) and 3M (SeqNo 2) with rows [3M]. 1M
                    // matches nothing, so a default 1M row with TenorSeq 1 is appended; 3M then
                    // matches the loaded row, which gets TenorSeq 2, leaving [3M, 1M]. Rows whose
                    // TrmCd has no definition are kept untouched.
                    for (int i = 0; i < ddlnDefTbls.Count; i++)
                    {
                        // The bound is re-read on each pass, so rows appended for earlier
                        // definitions are compared too. A repeated definition code therefore
                        // matches the default row added for its first occurrence, and no second
                        // default is added.
                        for (int j = 0; j < fwdSwapOfrPntdifSetTbls.Count; j++)
                        {
                            if (ddlnDefTbls[i].TrmCd.Equals(fwdSwapOfrPntdifSetTbls[j].TrmCd))
                            {
                                fwdSwapOfrPntdifSetTbls[j].TenorSeq = (int)ddlnDefTbls[i].SeqNo;
                                tag = true;
                            }
                        }
                        if (!tag)
                        {                            
                            // A default row carries only TrmCd, both flags set to Y and TenorSeq;
                            // ExrtTxnTpcd is left unset.
                            FwdSwapExpand fwdSwapOfrPntdifSetTbl = new FwdSwapExpand();
                            fwdSwapOfrPntdifSetTbl.TrmCd = ddlnDefTbls[i].TrmCd;
                            fwdSwapOfrPntdifSetTbl.CanAncZrInd = "Y";
                            fwdSwapOfrPntdifSetTbl.Strusind = "Y";
                            fwdSwapOfrPntdifSetTbl.TenorSeq = (int)ddlnDefTbls[i].SeqNo;
                            fwdSwapOfrPntdifSetTbls.Add(fwdSwapOfrPntdifSetTbl);
                        }
                        else
                        {
                            tag = false;
                        }
                    }
                }
                else
                {
                    // With no loaded rows, one default row per definition is added, in definition
                    // order.
                    foreach (DdlnDefTbl item in ddlnDefTbls)
                    {
                        FwdSwapExpand fwdSwapOfrPntdifSetTbl = new FwdSwapExpand();
                        fwdSwapOfrPntdifSetTbl.CanAncZrInd = "Y";
                        fwdSwapOfrPntdifSetTbl.Strusind = "Y";
                        fwdSwapOfrPntdifSetTbl.TrmCd = item.TrmCd;
                        fwdSwapOfrPntdifSetTbl.TenorSeq = (int)item.SeqNo;
                        fwdSwapOfrPntdifSetTbls.Add(fwdSwapOfrPntdifSetTbl);
                    }
                }
            }
        }

        /// <summary>
        /// 过滤数据
        /// </summary>
        /// <param name="fwdSwapExpands"></param>
        private void filterData(List<FwdSwapExpand> fwdSwapExpands)
        {
            // Unlike setFwdSwapOfrPntdifSetTbls, the codes come from pairTenor and the sequence
            // numbers from the tenor loader, and rows for codes outside pairTenor are removed
            // afterwards. Nothing happens when pairTenor is null or empty.
            bool tag = false;
            if (pairTenor != null && pairTenor.Count > 0)
            {
                if (fwdSwapExpands != null && fwdSwapExpands.Count > 0)
                {
                    for (int i = 0; i < pairTenor.Count; i++)
                    {
                        for (int j = 0; j < fwdSwapExpands.Count; j++)
                        {
                            // A row with an empty TrmCd never matches any code, so the second pass
                            // removes it.
                            if (!string.IsNullOrEmpty(fwdSwapExpands[j].TrmCd))
                            {
                                if (pairTenor[i].Equals(fwdSwapExpands[j].TrmCd))
                                {
                                    // TenorSeq is written only when the loader returns an entry
                                    // for the code; otherwise the row keeps its current TenorSeq.
                                    // The lookup runs twice for each match.
                                    if (tenor.GetTenorByCode(pairTenor[i]) != null)
                                        fwdSwapExpands[j].TenorSeq = (int)(tenor.GetTenorByCode(pairTenor[i]).SeqNo);
                                    tag = true;
                                }
                            }
                        }
                        if (!tag)
                        {

                            FwdSwapExpand fwdSwapOfrPntdifSetTbl = new FwdSwapExpand();
                            fwdSwapOfrPntdifSetTbl.TrmCd = pairTenor[i];
                            fwdSwapOfrPntdifSetTbl.CanAncZrInd = "Y";
                            fwdSwapOfrPntdifSetTbl.Strusind = "Y";
                            if (tenor.GetTenorByCode(pairTenor[i]) != null)
                                fwdSwapOfrPntdifSetTbl.TenorSeq = (int)(tenor.GetTenorByCode(pairTenor[i]).SeqNo);
                            fwdSwapExpands.Add(fwdSwapOfrPntdifSetTbl);
                        }
                        else
                        {
                            tag = false;
                        }
                    }

                    // The second pass gathers rows whose TrmCd is empty or not in pairTenor.
                    // Example: pairTenor [1M, 3M] and rows [3M, 6M, empty] become [3M, 1M] after
                    // the default 1M row is added and the 6M and empty rows are dropped.
                    List<FwdSwapExpand> curruncys = new List<FwdSwapExpand>();
                    for (int i = 0; i < fwdSwapExpands.Count; i++)
                    {
                        for (int j = 0; j < pairTenor.Count; j++)
                        {
                            if (!string.IsNullOrEmpty(fwdSwapExpands[i].TrmCd))
                            {
                                if (pairTenor[j].Equals(fwdSwapExpands[i].TrmCd))
                                {
                                    tag = true;
                                }
                            }
                        }
                        if (!tag)
                        {
                            curruncys.Add(fwdSwapExpands[i]);
                        }
                        else
                        {
                            tag = false;
                        }
                    }

                    // Rows are removed only after the scan, so the index loop above never runs
                    // over a list that is shrinking under it.
                    if (curruncys.Count > 0)
                    {
                        foreach (FwdSwapExpand item in curruncys)
                            fwdSwapExpands.Remove(item);
                    }
                }
                else
                {
                    // With no rows, one default row is added per pairTenor code, in pairTenor
                    // order; the list itself must still be non-null for Add.
                    for (int i = 0; i < pairTenor.Count; i++)
                    {
                        FwdSwapExpand fwdSwapOfrPntdifSetTbl = new FwdSwapExpand();
                        fwdSwapOfrPntdifSetTbl.TrmCd = pairTenor[i];
                        fwdSwapOfrPntdifSetTbl.CanAncZrInd = "Y";
                        fwdSwapOfrPntdifSetTbl.Strusind = "Y";
                        if (tenor.GetTenorByCode(pairTenor[i]) != null)
                            fwdSwapOfrPntdifSetTbl.TenorSeq = (int)(tenor.GetTenorByCode(pairTenor[i]).SeqNo);
                        fwdSwapExpands.Add(fwdSwapOfrPntdifSetTbl);
                    }
                }
            }
        }

        /// <summary>
        /// 获取期限
        /// </summary>
        /// <param name="optDataCfgTbls"></param>
        private void checkTenor(List<OtptDataCfgTbl> optDataCfgTbls)
        {
            // Each non-empty TrmCd not already present is added, keeping first-seen order.
            // pairTenor is not emptied here, so codes build up across calls until clear runs.
            if (optDataCfgTbls != null && optDataCfgTbls.Count > 0)
            {
                foreach (OtptDataCfgTbl item in optDataCfgTbls)
                {
                    if (!string.IsNullOrEmpty(item.TrmCd))
                        if (!pairTenor.Contains(item.TrmCd))
                            pairTenor.Add(item.TrmCd);
                }
            }
        }

        /// <summary>
        /// 设置界面显示状态
        /// </summary>
        /// <param name="status"></param>
        private void setUIVisible(bool status)
        {
            // Visible may only be changed on the thread that owns the control, so off-thread calls
            // are re-run through Invoke with the flag boxed in an object array.
            if (this.InvokeRequired)
            {
                this.Invoke(new delegateStatus(setUIVisible), new object[] { status });
            }
            else
            {
                CheckThread.EnsureMainGuiThread();

                this.Visible = status;
            }
        }

        /// <summary>
        /// 根据数据源改变相应控件状态
        /// </summary>
        /// <param name="status"></param>
        private void setControlStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                // Off the UI thread, the method re-runs itself through Invoke with the flag boxed,
                // like setUIVisible.
                this.Invoke(new delegateStatus(setControlStatus), new object[] { status });
            }
            else
            {
                // When fwdOfrAcrsclc is null, the grids and the spread combo keep their current
                // state and only the two group boxes change.
                if (fwdOfrAcrsclc != null)
                {
                    // The exact pair USD/CNY enables both grids, their focused-row highlight and
                    // the spread combo, whatever SpotPrcAcqMtdcd holds.
                    if (fwdOfrAcrsclc.CcypairEngshtnm.Equals("USD/CNY"))
                    {
                        gridView1.OptionsSelection.EnableAppearanceFocusedRow = true;
                        gridView2.OptionsSelection.EnableAppearanceFocusedRow = true;
                        gcSwap.Enabled = true;
                        gcForward.Enabled = true;
                        cbeSpread.Enabled = true;
                    }
                    else
                    {
                        // For other pairs the result depends on SpotPrcAcqMtdcd: 01 enables only
                        // the swap grid and the spread combo, 02 disables both grids and the
                        // spread combo, and any other code leaves these controls as they were.
                        if (fwdOfrAcrsclc.SpotPrcAcqMtdcd.Equals("01"))
                        {
                            gridView1.OptionsSelection.EnableAppearanceFocusedRow = true;
                            gridView2.OptionsSelection.EnableAppearanceFocusedRow = false;
                            gcSwap.Enabled = true;
                            gcForward.Enabled = false;
                            cbeSpread.Enabled = true;
                        }
                        if (fwdOfrAcrsclc.SpotPrcAcqMtdcd.Equals("02"))
                        {
                            // Contains on the split array matches whole parts, so EUR/CNY gives
                            // [EUR, CNY] and takes the else branch, which differs only by turning
                            // on the forward grid's focused-row highlight. A pair with no CNY part
                            // turns that highlight off as well.
                            string[] CCYPairCode = fwdOfrAcrsclc.CcypairEngshtnm.Split('/');
                            if (!CCYPairCode.Contains("CNY"))
                            {
                                gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
                                gridView2.OptionsSelection.EnableAppearanceFocusedRow = false;
                                gcSwap.Enabled = false;
                                gcForward.Enabled = false;
                                cbeSpread.Enabled = false;
                            }
                            else
                            {
                                gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
                                gridView2.OptionsSelection.EnableAppearanceFocusedRow = true;
                                gcSwap.Enabled = false;
                                gcForward.Enabled = false;
                                cbeSpread.Enabled = false;
                            }
                        }
                    }
                }
                // The throttling and staling groups follow status in every case, including when
                // fwdOfrAcrsclc is null.
                groupThrottling.Visible = status;
                groupStaling.Visible = status;
            }
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="str"></param>
        private void showMsgInfo(string[] str)
        {
            if (this.InvokeRequired)
            {
                // The array is wrapped in an object[] so Invoke passes it as one argument. Passed
                // bare, the string array would be taken as the argument list itself, and each
                // string would be treated as a separate parameter.
                this.Invoke(new Action<string[]>(showMsgInfo), new object[] { str });
            }
            else
            {
                MsgBox.InfoMsgBox("Info", str);
            }
        }
    }
}
