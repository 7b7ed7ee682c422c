/*
 * Lists products whose AuditCurrent is "Y" in a read-only grid and lets the user add, edit, retire
 * and export them. On first Load the control fills four two-way maps between stored codes and
 * display names from the choice service and the group list. search then queries the product
 * service on a pool thread, and GetDataSource turns each row into a display copy whose coded
 * fields hold names. Add and update open the AddProduct dialog and, after OK, write through
 * IYgSymbolBLLService; add, update and delete also edit each group's comma-separated SymbolList.
 * Both service properties must be set before Load, and successful writes are followed by search to
 * reload the grid.
 */
using Ats.Model.YG;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common.Data;
using Ats.Foundation.Condition;
using Ats.Foundation.Utils;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Quariro.Utils.Public;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ConditionOperator = Ats.Foundation.Condition.ConditionOperator;
using Brivalin.UI.Loading;
using Brivalin.Frame.Language;
using Brivalin.Common.Public.ExportHelper;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.YG.Plugin.DataManager.ProductManage
{
    public partial class ProductDetail : UserControl, ILanguage
    {

        /// <summary>
        /// Source of choice lists (stored value plus display name), read by category key on Load;
        /// it must be assigned before the control loads.
        /// </summary>
        private IAdbChoices iAdbChoices;

        public IAdbChoices IAdbChoices
        {
            get { return iAdbChoices; }
            set { this.iAdbChoices = value; }
        }
        private IYgSymbolBLLService iYgSymbolBLLService;

        /// <summary>
        /// Product and group service used for every query and write; Load calls it directly, so it
        /// must be assigned first.
        /// </summary>
        public IYgSymbolBLLService IYgSymbolBLLService
        {
            get { return this.iYgSymbolBLLService; }
            set { this.iYgSymbolBLLService = value; }
        }
        /// <summary>
        /// Overlay shown over the grid while search runs and hidden when it ends.
        /// </summary>
        Loading loading = new Loading();


        /// <summary>
        /// Cleared at the start of each search; the rows the grid shows are held in disPlaylist.
        /// </summary>
        private List<YgSymbol> list = new List<YgSymbol>();
        /// <summary>
        /// Display copies of the current rows, bound as the grid's data source; delete and update
        /// turn the selected row handle into an index in this list through GetDataSourceRowIndex.
        /// </summary>
        private List<YgSymbolpo> disPlaylist = new List<YgSymbolpo>();
        /// <summary>
        /// Groups loaded once on Load; their SymbolList strings are edited in memory and written
        /// back by add, update and delete.
        /// </summary>
        private List<YgSymbolGroup> symbolGrouplist = new List<YgSymbolGroup>();

        /// <summary>
        /// Filter in display-name form; search turns it back into a stored code through
        /// TradingStyleMap before querying. The other three filter properties work the same way
        /// with their own maps.
        /// </summary>
        public string TradingStyle { get; set; }

        /// <summary>
        /// Filled with the stored value first and the display name second, so GetT2 gives the name
        /// for a code and GetT1 the code for a name.
        /// </summary>
        public BidirectionalMapping<string, string> TradingStyleMap = new BidirectionalMapping<string, string>();

        public string SymbolGroupID { get; set; }

        /// <summary>
        /// Maps a group id in string form to that group's SymbolGroupCn.
        /// </summary>
        public BidirectionalMapping<string, string> SymbolGroupIDMap = new BidirectionalMapping<string, string>();

        /// <summary>
        /// Keyed by OfrGrpgId, holding the first group met with each key; it is handed only to the
        /// add dialog.
        /// </summary>
        private Dictionary<string, YgSymbolGroup> symbolGroupOfrMap = new Dictionary<string, YgSymbolGroup>();

        public string TradeStatus { get; set; }

        public BidirectionalMapping<string, string> TradeStatusMap = new BidirectionalMapping<string, string>();

        public string SymbolStatus { get; set; }

        public BidirectionalMapping<string, string> SymbolStatusMap = new BidirectionalMapping<string, string>();

        /// <summary>
        /// Set on the first Load so the lookups and the first search run once even if Load fires
        /// again.
        /// </summary>
        private bool isLoad = false;

        /// <summary>
        /// 导出入口
        /// </summary>
        protected ExportUtil expUtil = new ExportUtil();

        /// <summary>
        /// Caption for the export save dialog, in English or Chinese.
        /// </summary>
        LanguageObject LOExportTitle = new LanguageObject("Symbol Detail", "产品列表");

        /// <summary>
        /// Title given to the dialog when it opens for an update.
        /// </summary>
        LanguageObject LOUpdateTitle = new LanguageObject("Update Symbol", "修改产品");

        public ProductDetail()
        {

            InitializeComponent();
            // Registers the control with the language handler as an ILanguage, whose Set method
            // relabels the toolbar.
            LanguageHandler.Instance.Registor(this);

        }

        public bool IsExist()
        {
            return true;
        }

        public void Set(LanguageEnum language)
        {
            // The captions follow EnvDef.CurrentLanguageType rather than the language argument;
            // any other language type leaves them as they are.
            if (EnvDef.CurrentLanguageType == Brivalin.Quariro.Utils.Public.Objects.LanguageType.English)
            {
                btAdd.Caption = "New";
                btUpdate.Caption = "Update";
                btDelete.Caption = "Delete";
                btExport.Caption = "Export";
                btSortTitle.Caption = "Sorting：";
                btSaveSort.Caption = "Save Sorting";
                btReset.Caption = "Reset";

            }
            else if (EnvDef.CurrentLanguageType == Brivalin.Quariro.Utils.Public.Objects.LanguageType.Chinese)
            {
                btAdd.Caption = "新建";
                btUpdate.Caption = "修改";
                btDelete.Caption = "删除";
                btExport.Caption = "导出";
                btSortTitle.Caption = "排序：";
                btSaveSort.Caption = "保存排序";
                btReset.Caption = "重置";
            }
        }

        private void GoodsDetail_Load(object sender, EventArgs e)
        {
            // Order matters below: the four maps must be filled before search, because search
            // translates filters through them and GetDataSource translates each row.
            if(!isLoad)
            {
                isLoad = true;
                // Each call loads one choice category by its key.
                List<Ats.Model.Common.Adbchoicesvalues> tradingStylelist = iAdbChoices.GetAdbchoicesvalues("YG_Trading_Style");

                bindTradingStyleCBE(tradingStylelist);

                symbolGrouplist = iYgSymbolBLLService.SelectYgSymbolGroup();

                bindSymbolGroupIDCBE(symbolGrouplist);

                List<Ats.Model.Common.Adbchoicesvalues> tradeStatuslist = iAdbChoices.GetAdbchoicesvalues("YM_SYMBOL_TRADE_STATUS");

                bindTradeStatusCBE(tradeStatuslist);

                List<Ats.Model.Common.Adbchoicesvalues> symbolStatuslist = iAdbChoices.GetAdbchoicesvalues("YM_SYMBOL_STATUS");

                bindSymbolStatusCBE(symbolStatuslist);

                search();

                gridView1.BestFitColumns();
            }

        }
        /// <summary>
        /// Adds one code-to-name pair per choice; a null list adds nothing.
        /// </summary>
        private void bindTradingStyleCBE(List<Ats.Model.Common.Adbchoicesvalues> list)
        {
            if (list != null)
            {
                foreach (Ats.Model.Common.Adbchoicesvalues adb in list)
                {
                    TradingStyleMap.Add(adb.Internalvalue, adb.Itemdisplayname);
                }
            }
        }

        /// <summary>
        /// Each group adds an id-to-name pair; a later group with an OfrGrpgId already seen is
        /// skipped, which also keeps Dictionary.Add from throwing on a duplicate key.
        /// </summary>
        private void bindSymbolGroupIDCBE(List<YgSymbolGroup> list)
        {
            if (list != null)
            {
                foreach (YgSymbolGroup po in list)
                {
                    SymbolGroupIDMap.Add(po.SymbolGroupId.ToString(), po.SymbolGroupCn);

                    if (!symbolGroupOfrMap.ContainsKey(po.OfrGrpgId))
                    {
                        symbolGroupOfrMap.Add(po.OfrGrpgId, po);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as bindTradingStyleCBE, for trade statuses.
        /// </summary>
        private void bindTradeStatusCBE(List<Ats.Model.Common.Adbchoicesvalues> list)
        {
            if (list != null)
            {
                foreach (Ats.Model.Common.Adbchoicesvalues adb in list)
                {
                    TradeStatusMap.Add(adb.Internalvalue, adb.Itemdisplayname);
                }
            }
        }

        /// <summary>
        /// Same pattern again, for product statuses.
        /// </summary>
        private void bindSymbolStatusCBE(List<Ats.Model.Common.Adbchoicesvalues> list)
        {
            if (list != null)
            {
                foreach (Ats.Model.Common.Adbchoicesvalues adb in list)
                {
                    SymbolStatusMap.Add(adb.Internalvalue, adb.Itemdisplayname);
                }
            }
        }
        /// <summary>
        /// 查找
        /// </summary>
        public void search()
        {
            // Runs the query on a pool thread; every UI step inside goes through setUIStatus or
            // refreshGridControl, which move onto the UI thread.
            ThreadPoolHelper.QueueUserWorkItem((object o) =>
            {
                list.Clear();

                setUIStatus(false);

                Condition condition = new Condition();

                condition.TableName = "YgSymbol";

                bool hasCondition = false;

                // Each filter that is set adds an AND clause with the stored code from its map;
                // filters left null or empty add nothing, so with none set every retained product
                // is returned.
                if (!string.IsNullOrEmpty(SymbolGroupID) && SymbolGroupID != "")
                {
                    condition.AndCondition("SymbolGroupID", SymbolGroupIDMap.GetT1(SymbolGroupID));

                    hasCondition = true;
                }

                if (!string.IsNullOrEmpty(SymbolStatus) && SymbolStatus != "")
                {
                    condition.AndCondition("SymbolStatus", SymbolStatusMap.GetT1(SymbolStatus));

                    hasCondition = true;
                }

                if (!string.IsNullOrEmpty(TradeStatus) && TradeStatus != "")
                {
                    condition.AndCondition("TradeStatus", TradeStatusMap.GetT1(TradeStatus));

                    hasCondition = true;
                }

                if (!string.IsNullOrEmpty(TradingStyle) && TradingStyle != "")
                {
                    condition.AndCondition("TradingStyle", TradingStyleMap.GetT1(TradingStyle));

                    hasCondition = true;
                }

                // Always added, so rows retired by delete (AuditCurrent "N") are never listed.
                condition.AndCondition("AuditCurrent", "Y");

                // Rows come sorted by group id and then by Sorting within a group, e.g. all group
                // 1 rows by Sorting, then all group 2 rows.
                Ats.Foundation.Utils.Condition.OrderInfo oinfo1 = new Ats.Foundation.Utils.Condition.OrderInfo();
                oinfo1.FieldName = "Symbol_Group_Id";
                oinfo1.OrderType = Ats.Foundation.Utils.Condition.OrderType.ASC;
                condition.OrderInfos.Add(oinfo1);

                Ats.Foundation.Utils.Condition.OrderInfo oinfo = new Ats.Foundation.Utils.Condition.OrderInfo();
                oinfo.FieldName = "Sorting";
                oinfo.OrderType = Ats.Foundation.Utils.Condition.OrderType.ASC;
                condition.OrderInfos.Add(oinfo);

                // A new list is made here; the grid stays bound to the previous list object until
                // refreshGridControl assigns this one.
                disPlaylist = new List<YgSymbolpo>();

                List<YgSymbol> hhList = null;

                hhList = iYgSymbolBLLService.SelectYgSymbol(condition);

                // GetDataSource appends to disPlaylist, so it relies on the empty list created
                // above.
                GetDataSource(hhList);

                refreshGridControl();
                setUIStatus(true);
            });
        }


        /// <summary>
        /// When called off the UI thread it re-invokes itself through Invoke, which waits until the
        /// UI thread has shown or hidden the overlay.
        /// </summary>
        protected void setUIStatus(bool status)
        {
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
                    loading.Show(gridControl1);

                }
            }
        }
        /// <summary>
        /// Builds YgSymbolpo copies: ids, names and times are copied as they are, while the four
        /// coded fields are replaced by display names via GetT2. The group field comes from
        /// SymbolGroupId as a string, e.g. id 3 looks up the name stored under "3".
        /// </summary>
        public void GetDataSource(List<YgSymbol> ygSymbolList)
        {

            foreach (YgSymbol po in ygSymbolList)
            {
                YgSymbolpo po1 = new YgSymbolpo();
                
                po1.SymbolId = po.SymbolId;
                po1.Symbol = po.Symbol;
                po1.SymbolCn = po.SymbolCn;
                po1.SymbolEn = po.SymbolEn;
                po1.SymbolGroupId = po.SymbolGroupId;
                po1.OfrGrpgId = po.OfrGrpgId;
                po1.ListedTime = po.ListedTime;
                po1.DelistTime = po.DelistTime;
                po1.ReleSymbolId = po.ReleSymbolId;
                po1.AuditCurrent = po.AuditCurrent;
                po1.TradeStatus = TradeStatusMap.GetT2(po.TradeStatus);
                po1.TradingStyle = TradingStyleMap.GetT2(po.TradingStyle);
                po1.SymbolGroup = SymbolGroupIDMap.GetT2(po.SymbolGroupId.ToString());
                po1.SymbolStatus = SymbolStatusMap.GetT2(po.SymbolStatus);
                disPlaylist.Add(po1);
            }
        }

        /// <summary>
        /// Re-enters itself on the UI thread through the Simple delegate, then binds disPlaylist
        /// and makes the grid reread it.
        /// </summary>
        private void refreshGridControl()
        {
            if (this.InvokeRequired)
            {
                Simple s = new Simple(refreshGridControl);
                this.Invoke(s);
            }
            else
            {
                gridControl1.DataSource = disPlaylist;

                gridControl1.RefreshDataSource();
            }
        }

        /// <summary>
        /// Retires the selected rows after confirmation; nothing happens on Cancel or when no row
        /// is selected.
        /// </summary>
        private void btDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            DialogResult res = MsgBox.InfoMsgBox("Warning", new string[] { "Are you sure to delete?", "确定要删除吗?" }, MessageBoxButtons.OKCancel);

            if (res == DialogResult.OK)
            {
                int[] rows = gridView1.GetSelectedRows();
                if (rows.Length > 0)
                {
                    bool isDelSuc = true;

                    List<YgSymbol> deleteList = new List<YgSymbol>();
                    deleteList.Clear();

                    foreach (int i in rows)
                    {
                        // Turns the visible row handle into an index in disPlaylist; negative
                        // results are skipped.
                        int rowindex = gridView1.GetDataSourceRowIndex(i);

                        if (rowindex >= 0)
                        {
                            // The displayed object itself is edited and sent to the service, so
                            // its names are turned back into stored codes with GetT1 first.
                            // SymbolGroupId stays numeric in the display copy and needs no
                            // mapping.
                            YgSymbol ygsymbol = disPlaylist[rowindex];

                            ygsymbol.TradingStyle = TradingStyleMap.GetT1(ygsymbol.TradingStyle);
                            ygsymbol.TradeStatus = TradeStatusMap.GetT1(ygsymbol.TradeStatus);
                            ygsymbol.SymbolStatus = SymbolStatusMap.GetT1(ygsymbol.SymbolStatus);

                            // Retiring is a soft delete. AuditCurrent becomes "N" so search, which
                            // filters on "Y", no longer sees the row (getMaxId still counts its id),
                            // and DelistTime gets today's date as eight digits (year, month, day).
                            ygsymbol.AuditCurrent = "N";

                            ygsymbol.DelistTime = DateTime.Now.ToString("yyyyMMdd");

                            deleteList.Add(ygsymbol);
                        }
                    }


                    // Rows are sent one at a time; a failed one clears isDelSuc and skips its
                    // group update, while the rest still go ahead.
                    foreach (YgSymbol po in deleteList)
                    {
                        bool isSuc = iYgSymbolBLLService.Delete(po);
                        if (!isSuc)
                        {
                            isDelSuc = false;
                            continue;
                        }

                        // The retired id is taken out of its group's SymbolList and the group is
                        // written back.
                        foreach (YgSymbolGroup po1 in symbolGrouplist)
                        {
                            if (po1.SymbolGroupId == po.SymbolGroupId)
                            {
                                po1.SymbolList = this.Remove(po1.SymbolList, po.SymbolId.ToString());

                                iYgSymbolBLLService.Update_YgSymbolGroup(po1);
                            }
                        }
                    }


                    // The success message appears only when every row succeeded; the grid reloads
                    // in both cases.
                    if (isDelSuc)
                    {
                        MsgBox.InfoMsgBox("Info", new string[] { "Delete Successful!", "删除成功！" }, MessageBoxButtons.OK);
                    }
                    search();
                }
            }
        }

        /// <summary>
        /// Removes each entry equal to s2 from a comma-separated list and rejoins the rest.
        /// "3,7,12" without "7" gives "3,12"; "1,12" without "1" gives "12" because entries are
        /// compared whole; empty entries as in "3,,7" are dropped; if nothing is left the result is
        /// "". A null or empty s1 or s2 returns s1 unchanged.
        /// </summary>
        private string Remove(string s1, string s2)
        {
            if (string.IsNullOrEmpty(s1) || string.IsNullOrEmpty(s2)) return s1;

            string[] ss = s1.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            string s = "";

            for (int i = 0; i < ss.Length; i++)
            {
                if (ss[i].Equals(s2))
                    continue;
                else
                    s = s + ss[i] + ",";
            }

            // Drops the comma added after the last kept entry.
            if (s.EndsWith(","))
            {
                s = s.Substring(0, s.Length - 1);
            }

            return s;

        }

        /// <summary>
        /// Opens AddProduct for a new product; on OK it assigns the id, inserts the rows and
        /// appends the new id to its group.
        /// </summary>
        private void btAdd_ItemClick(object sender, ItemClickEventArgs e)
        {

            AddProduct addP = new AddProduct();
            addP.TradingStyleMap = TradingStyleMap;
            addP.SymbolGroupIDMap = SymbolGroupIDMap;
            addP.SymbolGroupOfrMap = symbolGroupOfrMap;
            addP.TradeStatusMap = TradeStatusMap;
            addP.SymbolStatusMap = SymbolStatusMap;
            addP.IYgSymbolBLLService = iYgSymbolBLLService;
            addP.Type = "Add";

            DialogResult result = addP.ShowDialog();

            if (result == DialogResult.OK)
            {
                // All three parts from the dialog must be present before anything is written.
                if (addP.YgSymbol != null && addP.YgSymbolFx != null && addP.YgSymbolFxmvList != null)
                {
                    List<YgSymbol> hhhList = iYgSymbolBLLService.SelectYgSymbol();

                    // getMaxId returns one more than the largest SymbolId among all rows, retired
                    // ones included, or 1 when there are none. With ids 4 and 9 it returns 10.
                    addP.YgSymbol.SymbolId = getMaxId(hhhList, addP.YgSymbol.Symbol);

                    // YgSymbolFx stores the id as a string, so it is copied in that form.
                    addP.YgSymbolFx.SymbolId = addP.YgSymbol.SymbolId.ToString();

                    // A second getMaxId call gives Sorting the same value as the id unless rows
                    // are added between the two calls.
                    addP.YgSymbol.Sorting = getMaxId(hhhList, addP.YgSymbol.Symbol);

                    addP.YgSymbol.AuditCurrent = "Y";

                    // Each child row is tied to the new SymbolId before the insert.
                    foreach (YgSymbolFxmv po in addP.YgSymbolFxmvList)
                    {
                        po.SymbolId = addP.YgSymbol.SymbolId;
                    }

                    bool res = iYgSymbolBLLService.Insert(addP.YgSymbol, addP.YgSymbolFx, addP.YgSymbolFxmvList);

                    // The id is appended to the matching group's SymbolList, or becomes the whole
                    // list when it is empty, e.g. "3,7" becomes "3,7,10".
                    foreach (YgSymbolGroup po in symbolGrouplist)
                    {
                        if (po.SymbolGroupId == addP.YgSymbol.SymbolGroupId)
                        {
                            if (!string.IsNullOrEmpty(po.SymbolList) && po.SymbolList != "")
                            {
                                po.SymbolList += "," + addP.YgSymbol.SymbolId.ToString();
                            }
                            else
                            {
                                po.SymbolList = addP.YgSymbol.SymbolId.ToString();
                            }

                            iYgSymbolBLLService.Update_YgSymbolGroup(po);
                        }
                    }

                    // The message and reload depend on the result of Insert.
                    if (res)
                    {
                        MsgBox.InfoMsgBox("Info", new string[] { "Insert Successful!", "新建成功！" });
                        search();
                    }
                }
            }
        }


        private decimal getMaxId(List<YgSymbol> sylist, string symbol)
        {
            decimal index = 1;

            // Runs its own query naming only the table, so retired rows count too.
            Condition condition = new Condition();

            condition.TableName = "YgSymbol";
            List<YgSymbol> list = iYgSymbolBLLService.SelectYgSymbol(condition);

            // Each id at or above the running value pushes it to that id plus one; with ids 4 then
            // 2, index goes from 1 to 5 and stays 5.
            foreach (YgSymbol po in list)
            {
                decimal tempIndex = po.SymbolId;
                if (index <= tempIndex)
                {
                    index = tempIndex + 1;
                }
            }

            return index;
        }

        /// <summary>
        /// Asks for a CSV path; an empty path exports nothing.
        /// </summary>
        private void btExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            string saveFilePath = FileUtils.SaveFileDialog("CSV", //文件类型名称
                     LOExportTitle.DisplayCaption,
                     "CSV|*.csv");//文件类型

            if (!string.IsNullOrEmpty(saveFilePath))
            {
                Ats.Foundation.Utils.ThreadPoolHelper.QueueUserWorkItem((object o) =>
                {
                    try
                    {
                        // Everything goes out as one page: dividing by int.MaxValue and rounding
                        // up gives 1 for any non-empty list, e.g. 250 rows give 1, and 0 for an
                        // empty one.
                        int pageCount = (int)Math.Ceiling(disPlaylist.Count / (decimal)int.MaxValue);
                        System.Collections.Generic.IList<object> datasource = new System.Collections.Generic.List<object>();

                        // Rows are copied into an object list, the form ExportData takes.
                        foreach (YgSymbol ac in disPlaylist)
                        {
                            datasource.Add(ac);
                        }
                        expUtil.ExportData(this.gridView1, saveFilePath, disPlaylist.Count, datasource, 1, pageCount);
                        // The file is opened once written; any exception from export or open is
                        // logged rather than shown.
                        FileUtils.OpenFile(saveFilePath);
                    }
                    catch (Exception ex)
                    {
                        Brivalin.Common.LogHelper.Error(ex);
                    }

                });
            }
        }

        private void btUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reuses the double-click handler, which never reads its event arguments, so null is
            // passed.
            gridControl1_MouseDoubleClick(sender, null);
        }

        /// <summary>
        /// Editing works on exactly one selected row; none or several do nothing.
        /// </summary>
        private void gridControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int[] rows = gridView1.GetSelectedRows();

            if (rows.Length == 1)
            {
                int rowindex = gridView1.GetDataSourceRowIndex(rows[0]);

                if (rowindex >= 0)
                {
                    YgSymbol ygSymbol = new YgSymbol();

                    // The dialog gets the displayed object, whose coded fields hold names, along
                    // with the maps.
                    ygSymbol = disPlaylist[rowindex];

                    // The group id is saved before the dialog can change the same object, so a
                    // move between groups can be detected afterwards.
                    decimal temp = ygSymbol.SymbolGroupId;

                    List<YgSymbolFx> list1 = iYgSymbolBLLService.SelectYgSymbolFx(ygSymbol.SymbolId.ToString());

                    List<YgSymbolFxmv> list2 = iYgSymbolBLLService.SelectYgSymbolFxmv(ygSymbol.SymbolId);

                    AddProduct addP = new AddProduct();
                    addP.TradingStyleMap = TradingStyleMap;
                    addP.SymbolGroupIDMap = SymbolGroupIDMap;
                    addP.TradeStatusMap = TradeStatusMap;
                    addP.SymbolStatusMap = SymbolStatusMap;
                    addP.IYgSymbolBLLService = iYgSymbolBLLService;

                    addP.YgSymbol = ygSymbol;
                    // When no YgSymbolFx row exists, the dialog's YgSymbolFx is left unset here.
                    if (list1.Count > 0)
                    {
                        addP.YgSymbolFx = list1[0];
                    }

                    addP.YgSymbolFxmvList = list2;
                    addP.Type = "Update";
                    addP.Text = LOUpdateTitle.DisplayCaption;
                    DialogResult result = addP.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        bool res = iYgSymbolBLLService.Update(addP.YgSymbol, addP.YgSymbolFx, addP.YgSymbolFxmvList);

                        // Group lists are touched only when the group id changed.
                        if (temp != addP.YgSymbol.SymbolGroupId)
                        {
                            // The product leaves its old group, so the id is taken out of the old
                            // group's list whatever the status.
                            foreach (YgSymbolGroup po1 in symbolGrouplist)
                            {
                                if (po1.SymbolGroupId == temp)
                                {
                                    po1.SymbolList = this.Remove(po1.SymbolList, ygSymbol.SymbolId.ToString());
                                    iYgSymbolBLLService.Update_YgSymbolGroup(po1);
                                }
                            }

                            // In the new group the id is appended only when SymbolStatus equals
                            // "O"; otherwise any copy of it is removed. The loop stops at the
                            // first matching group.
                            foreach (YgSymbolGroup po1 in symbolGrouplist)
                            {
                                if (po1.SymbolGroupId == addP.YgSymbol.SymbolGroupId)
                                {
                                    if ("O".Equals(addP.YgSymbol.SymbolStatus))
                                    {
                                        if (!string.IsNullOrEmpty(po1.SymbolList) && po1.SymbolList != "")
                                        {
                                            po1.SymbolList += "," + addP.YgSymbol.SymbolId.ToString();
                                        }
                                        else
                                        {
                                            po1.SymbolList = addP.YgSymbol.SymbolId.ToString();
                                        }
                                    }
                                    else
                                    {
                                        po1.SymbolList = this.Remove(po1.SymbolList, ygSymbol.SymbolId.ToString());

                                    }


                                    iYgSymbolBLLService.Update_YgSymbolGroup(po1);
                                    break;
                                }
                            }
                        }


                        // The reload and the message depend on the result of Update.
                        if (res)
                        {
                            search();

                            MsgBox.InfoMsgBox("Info", new string[] { "Update Successful!", "修改成功！" });
                        }
                    }
                }
            }
        }

        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
        }

        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void btUp_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void btDown_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void btSaveSort_ItemClick(object sender, ItemClickEventArgs e)
        {
        }


        private void btReset_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reset reloads the grid with the current filter properties.
            search();
        }


    }
}
