/*
 * Shows the revaluation detail rows behind one entry of an overall position report, one page at a
 * time, fetched through IOverallPositionBLLService. On load, select(false) counts the matching
 * rows, sets up the pager and fetches the first page. Pager clicks store the new page index and
 * rerun select(true) on a pool thread. getCondition builds every query from the state the
 * constructor stores, and changePo turns the raw rows into formatted DataPosition rows for the
 * grid. Export writes the whole result to a file in the background, clicking a DealId opens a deal
 * search, and hovering a cell shows text looked up in bidDeal.
 */
using Brivalin.Common;
using Brivalin.Common.Public.ExportHelper;
using Brivalin.Quariro.Utils.Public.Objects;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition
{
    using Ats.Foundation.Condition;
    using Ats.Foundation.Utils;
    using Ats.Foundation.Utils.Condition;
    using Ats.Model.RiskManager;
    using Ats.Pingo.Common;
    using DevExpress.Utils;
    using DevExpress.XtraGrid;
    using Point = System.Drawing.Point;
    using Size = System.Drawing.Size;

    /// <summary>
    /// Every grid or control update from a background thread goes through Invoke, in refreshDl,
    /// intPage, setBtable and InitColName.
    /// </summary>
    public class showDetials : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Only the value "Balance" has an effect: together with a nonempty ShortName it adds the
        /// upper bound on Deliverydate in getCondition.
        /// </summary>
        private string MoreOrBa;
        private string ShortName;
        private string CurrentId;
        /// <summary>
        /// Chooses which column ShortName filters in getCondition: "Portfolio", "Pair", "Type of
        /// Instrument" or "Counterparties"; any other value adds no ShortName filter.
        /// </summary>
        private string Type;
        /// <summary>
        /// Used twice: as the Deliverydate bound in the query, and converted to decimal for the
        /// SWAP leg check in select.
        /// </summary>
        private string delivedate;
        /// <summary>
        /// Must be assigned before the form loads, because showDetials_Load calls select and select
        /// uses it without a null check.
        /// </summary>
        public IOverallPositionBLLService iOverallPositionBLLService { get; set; }
        /// <summary>
        /// Gives the tooltip text for a grid cell, looked up by the row's DealId through GetT2.
        /// </summary>
        public BidirectionalMapping<string, string> bidDeal { get; set; }

        public List<Revalfxdetails> revalfxdetails;
        /// <summary>
        /// Holds the current page after the SWAP leg filter; refreshDl formats it for the grid.
        /// </summary>
        List<Revalfxdetails> list;
        /// <summary>
        /// Sets both the query page size and the pager's page count, so one value keeps them in
        /// step.
        /// </summary>
        private int pageSize = 100;
        private int pageIndex = 1;
        /// <summary>
        /// Set only by select(false); page changes and export reuse it without counting again.
        /// </summary>
        private int count = 0;
        private LanguageObject LOExportTitle = new LanguageObject("position", "position");

        ExportUtil expUtil = new ExportUtil();
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private Brivalin.UI.PageControl.PageControl pageControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gcDelta;
        private DevExpress.XtraGrid.Columns.GridColumn gcGamma;
        private DevExpress.XtraGrid.Columns.GridColumn gcTheta;
        private DevExpress.XtraGrid.Columns.GridColumn gcVega;
        private DevExpress.XtraGrid.Columns.GridColumn gcMktVal;
        private DevExpress.XtraGrid.Columns.GridColumn gcPL;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.Columns.GridColumn gcPLocalCcy;
        private System.Windows.Forms.Button btnExport;
        private DevExpress.XtraGrid.Columns.GridColumn gcRho;
        private DevExpress.XtraGrid.Columns.GridColumn gcVanna;
        private DevExpress.XtraGrid.Columns.GridColumn gcVolga;
        private DevExpress.XtraGrid.Columns.GridColumn gcForwardDelta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        /// <summary>
        /// InitializeComponent must run first so pageControl1 exists before its button_Click is
        /// subscribed. folders, pairs and parts replace the empty defaults and must not be null,
        /// since getCondition reads their Count.
        /// </summary>
        public showDetials(string shortName, string MoreOrBa, decimal currentId, string type, string delivedate, List<string> folders, List<string> pairs, List<string> parts)
        {
            InitializeComponent();
            this.ShortName = shortName;
            this.CurrentId = currentId.ToString();
            this.Type = type;
            this.delivedate = delivedate;

            this.MoreOrBa = MoreOrBa;
            this.folders = folders;
            this.parts = parts;
            this.pairs = pairs;
            this.pageControl1.button_Click += pageControl1_button_Click;
        }

        /// <summary>
        /// Returns silently while the handle is not yet created or after disposal. Called from a
        /// pool thread, it re-enters itself on the UI thread through Invoke.
        /// </summary>
        private void refreshDl()
        {
            try
            {
                if (IsHandleCreated && !IsDisposed)
                {
                    if (this.InvokeRequired)
                    {
                        Action action = new Action(refreshDl);
                        Invoke(action, null);
                    }
                    else
                    {
                        // changePo builds a new DataPosition list on each refresh, so the grid
                        // never keeps rows from a previous page.
                        gridControl1.DataSource = changePo(list);
                        gridControl1.RefreshDataSource();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

        }

        /// <summary>
        /// 数据格式化
        /// </summary>
        private List<DataPosition> changePo(List<Revalfxdetails> list)
        {
            // Numbers become strings here: amounts and greeks with two decimals (N2) and Strike
            // with six (N6). The grid therefore shows and sorts these columns as text.
            List<DataPosition> dlist = new List<DataPosition>();
            foreach (var item in list)
            {
                DataPosition m = new DataPosition();
                m.DealId = item.DealId;
                m.ContractId = item.ContractId.ToString() ?? ""; ;
                // This composite name is later given suffixes for RR-VANILLA rows.
                m.ShortName = item.Underlying + " - " + item.Typeofinstrument;
                m.Dv01 = string.Format("{0:N2}", item.Dv01);
                m.Martketvalueloc = string.Format("{0:N2}", item.Martketvalueloc);
                // Dates are reformatted only when the string is exactly 8 characters, split 4/2/2:
                // "12345678" becomes "1234/56/78". Any other length leaves Deliverydate unset.
                if (item.Deliverydate != null && item.Deliverydate.Length == 8) m.Deliverydate = string.Format("{0}/{1}/{2}", item.Deliverydate.Substring(0, 4), item.Deliverydate.Substring(4, 2), item.Deliverydate.Substring(6, 2));
                m.Notionalccy1 = string.Format("{0:N2}", item.Notionalccy1);
                m.Npv =string.Format("{0:N2}", item.Npv);
                m.Cashflowloc = string.Format("{0:N2}", item.Cashflowloc);
                if (item.Expirydate != null && item.Expirydate.Length == 8) m.Expirationdate = string.Format("{0}/{1}/{2}", item.Expirydate.Substring(0, 4), item.Expirydate.Substring(4, 2), item.Expirydate.Substring(6, 2));
                m.Strike = string.Format("{0:N6}", item.Strike);
                m.Ccy1pv01 = string.Format("{0:N2}", item.Ccy1pv01);
                m.Ccy2pv01 = string.Format("{0:N2}", item.Ccy2pv01);
                m.Deltaccy1 = string.Format("{0:N2}", item.Deltaportccy);
                m.Gammaccy1 = string.Format("{0:N2}", item.Gammaportccy);
                m.Thetaportccy = string.Format("{0:N2}", item.Thetaportccy);
                m.Vegaportccy = string.Format("{0:N2}", item.Vegaportccy);
                m.Rhoportccy = string.Format("{0:N2}", item.Rhoportccy);
                // Maps a one-letter code to a word. A nonempty code other than C, P, B or S gives
                // an empty string, and a null or empty code leaves Rightcurrency untouched.
                if (!string.IsNullOrEmpty(item.Callput))
                {
                    string str = "";
                    if ("C".Equals(item.Callput))
                    {
                        str = "Call";
                    }
                    else if ("P".Equals(item.Callput))
                    {
                        str = "Put";
                    }
                    else if ("B".Equals(item.Callput))
                    {
                        str = "Buy";
                    }
                    else if ("S".Equals(item.Callput))
                    {
                        str = "Sell";
                    }
                    m.Rightcurrency = str;
                }
                m.Vanna = string.Format("{0:N2}", item.Vanna);
                m.Volga = string.Format("{0:N2}", item.Volga);
                m.ForwardDelta = string.Format("{0:N2}", item.ForwardDelta);
                dlist.Add(m);
            }
            //按照成交编号排序
            dlist.Sort((x, y) =>
            {
                if (x.DealId == null || y.DealId == null)
                {
                    return 0;
                }
                return x.DealId.CompareTo(y.DealId);
            });
            //相同合同号放一起
            Dictionary<string, List<DataPosition>> dict = new Dictionary<string, List<DataPosition>>();
            foreach (var item in dlist)
            {
                // Only RR-VANILLA rows are grouped, by ContractId. The dictionary holds the same
                // objects as dlist, so the renaming below shows in the returned list without
                // copying.
                if (item.ShortName.Contains("RR-VANILLA"))
                {
                    item.ShortName = item.ShortName + "-" + item.ContractId;
                    if (!dict.ContainsKey(item.ContractId))
                    {
                        List<DataPosition> tlist = new List<DataPosition>();
                        tlist.Add(item);
                        dict.Add(item.ContractId, tlist);
                    }
                    else
                    {
                        dict[item.ContractId].Add(item);
                    }
                }
            }


            //相同合同列表里排序
            foreach (var item in dict)
            {
                // Within each contract the legs are ordered by DealId and numbered from 1. For
                // example, two legs of contract 7 named "X - RR-VANILLA" become "X -
                // RR-VANILLA-7#1" and "X - RR-VANILLA-7#2".
                item.Value.Sort((x, y) =>
                {
                    return x.DealId.CompareTo(y.DealId);
                });

                int index = 1;
                foreach (var temp in item.Value)
                {
                    temp.ShortName = temp.ShortName + "#" + index.ToString();
                    index++;
                }
            }
            // dlist is still in DealId order. The grid's own descending sort on the DealId column
            // decides the display order.
            return dlist;
        }

        List<string> folders = new List<string>();
        List<string> pairs = new List<string>();
        List<string> parts = new List<string>();

        /// <summary>
        /// Loads the first page before setting the captions. Both run on the UI thread here, so the
        /// Invoke branches are not taken.
        /// </summary>
        private void showDetials_Load(object sender, EventArgs e)
        {
            select(false);
            // The local currency code is written into the captions of the greek, market value,
            // cash and NPV columns, replacing the captions from the resources.
            string usd = CommonServer.GetLocalCurrency();
            InitColName(usd);
        }

        private void InitColName(string usd)
        {
            if (this.InvokeRequired)
            {
                Action<string> action = new Action<string>(InitColName);
                Invoke(action, new object[1] { usd });
            }
            else
            {
                this.gcDelta.Caption = string.Format("Delta({0})", usd);
                this.gcGamma.Caption = string.Format("Gamma({0})", usd);
                this.gcTheta.Caption = string.Format("Theta({0})", usd);
                this.gcVega.Caption = string.Format("Vega({0})", usd);
                this.gcRho.Caption = "Rho(" + usd + ")";
                this.gcVanna.Caption = "Vanna(" + usd + ")";
                this.gcVolga.Caption = "Volga(" + usd + ")";
                this.gcForwardDelta.Caption = "ForwardDelta(" + usd + ")";
                this.gcMktVal.Caption = string.Format("Market Value({0})", usd);
                this.gcPL.Caption = string.Format("Cash({0})", usd);
                this.gcPLocalCcy.Caption = string.Format("NPV({0})", usd);
            }
        }

        /// <summary>
        /// Hands the total row count to the pager, which works out the pages from pageSize.
        /// </summary>
        private void intPage(int dataCount)
        {
            if (this.InvokeRequired)
            {
                SimpleInt action = new SimpleInt(intPage);
                Invoke(action, new object[1] { dataCount });
            }
            else
            {
                pageControl1.PagingUtil(dataCount, pageSize);
            }
        }

        /// <summary>
        /// flag false means a new query: reset to page 1, count again and rebuild the pager. flag
        /// true means a page change: keep pageIndex and the cached count.
        /// </summary>
        private void select(bool flag)
        {
            try
            {
                if (!flag)
                {
                    pageIndex = 1;
                }
                //查询条件
                Ats.Foundation.Condition.Condition condition = getCondition();
                if (!flag)
                {
                    // Uses the same condition as the page fetch, before Page is set, so the count
                    // and the pages cover the same filter.
                    count = iOverallPositionBLLService.SelectRevalfxdetailsCount(condition);
                    intPage(count);
                }
                // With no matching rows no fetch is made and list is not reassigned.
                if (count > 0)
                {
                    list = new List<Revalfxdetails>();
                    condition.Page = true;
                    // Only the current page is fetched; when a SWAP N leg has no partner leg on
                    // this page, its legs are looked up across the whole result.
                    List<Revalfxdetails> listtemp = iOverallPositionBLLService.SelectRevalfxdetailsPage(condition);
                    foreach (var item in listtemp)
                    {
                        bool flagtemp = false;
                        // A SWAP N leg is kept only when exactly two rows of the same DealId in
                        // the result fall on or before delivedate, which counts the N leg itself
                        // plus one partner leg. Rows of other instruments and other legs always
                        // pass.
                        if (item.Typeofinstrument == "SWAP" && item.DealLeg.Equals("N"))
                        {
                            //如果是N腿，则补上S腿相同交割日期的就可以
                            List<Revalfxdetails> legs = listtemp;
                            // A SWAP row needs its partner leg to be judged. If fewer than two
                            // rows with this DealId are on the page, the legs are fetched again
                            // with a DealId filter.
                            if (listtemp.Count(a => a.DealId == item.DealId) < 2)
                            {
                                // Starts from the same filters, including the Balance date bound.
                                // Only page 1 of up to pageSize rows is read.
                                Ats.Foundation.Condition.Condition legCondition = getCondition();
                                legCondition.Page = true;
                                legCondition.PageIndex = 1;
                                legCondition.AndCondition("DealId", item.DealId, Ats.Foundation.Condition.ConditionOperator.EQ, false);
                                legs = iOverallPositionBLLService.SelectRevalfxdetailsPage(legCondition);
                            }
                            List<Revalfxdetails> datalist = legs.Where(a =>
                            {
                                // Both dates are compared as plain decimals, so equal-length digit
                                // strings order like numbers: "12345678" <= "12349999" is true. A
                                // non-numeric value throws, and the catch below logs it and skips
                                // the refresh.
                                if (a.DealId == item.DealId && Convert.ToDecimal(a.Deliverydate) <= Convert.ToDecimal(delivedate)) return true; else return false;
                            }).ToList();
                            if (datalist.Count == 2)
                            {
                                flagtemp = true;
                            }
                        }
                        else
                            flagtemp = true;
                        if (flagtemp)
                            list.Add(item);
                    }
                }
                // select may run on a pool thread; refreshDl moves the grid update to the UI
                // thread.
                refreshDl();
            }
            catch (Exception e)
            {
                LogHelper.Error(e.Message);
            }
            finally
            {

            }
        }

        /// <summary>
        /// Stores the page before queuing the work, because getCondition reads pageIndex. The query
        /// runs off the UI thread.
        /// </summary>
        private void pageControl1_button_Click(int pageIndex)
        {
            this.pageIndex = pageIndex;
            ThreadPool.QueueUserWorkItem(o =>
            {
                select(true);
            });
        }

        /// <summary>
        /// Every query starts here. PageSize and PageIndex come from the current fields, so
        /// pageIndex must be set before calling.
        /// </summary>
        private Ats.Foundation.Condition.Condition getCondition()
        {
            Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
            condition.TableName = "Revalfxdetails";
            condition.PageSize = pageSize;
            condition.PageIndex = pageIndex;
            if (Type == "Portfolio")
            {
                condition.AndCondition("Folder", ShortName, Ats.Foundation.Condition.ConditionOperator.EQ, false);
            }
            else if (Type == "Pair")
            {
                condition.AndCondition("Underlying", ShortName, Ats.Foundation.Condition.ConditionOperator.EQ, false);
            }
            else if (Type == "Type of Instrument")
            {
                condition.AndCondition("Typeofinstrument", ShortName, Ats.Foundation.Condition.ConditionOperator.EQ, false);
            }
            else if (Type == "Counterparties")
            {
                condition.AndCondition("Counterparty", ShortName, Ats.Foundation.Condition.ConditionOperator.EQ, false);
            }

            // Each list adds an IN filter only when it has entries; an empty list means no
            // restriction on that column.
            if (folders.Count > 0)
                condition.AndCondition("Folder", folders, Ats.Foundation.Condition.ConditionOperator.IN, false);
            if (pairs.Count > 0)
                condition.AndCondition("Underlying", pairs, Ats.Foundation.Condition.ConditionOperator.IN, false);

            if (parts.Count > 0)
                condition.AndCondition("Counterparty", parts, Ats.Foundation.Condition.ConditionOperator.IN, false);

            // Report_Id is always filtered, so rows never mix between reports.
            condition.AndCondition("Report_Id", CurrentId, Ats.Foundation.Condition.ConditionOperator.EQ, false);
            // The date bound applies only to Balance views with a ShortName, and it makes the
            // result rows with Deliverydate <= delivedate.
            if (!string.IsNullOrEmpty(ShortName) && "Balance".Equals(MoreOrBa))
                condition.AndCondition("Deliverydate", delivedate, Ats.Foundation.Condition.ConditionOperator.LE, false);
            // Rows are ordered by Deliverydate ascending, which gives stable pages across
            // requests.
            OrderInfo orderInfo = new OrderInfo();
            orderInfo.FieldName = "Deliverydate";
            orderInfo.OrderType = OrderType.ASC;
            condition.OrderInfos.Add(orderInfo);
            return condition;
        }


        /// <summary>
        /// Only btnExport_Click calls this, passing nulls; sender and e are not read.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ///导出
            string fileName = Brivalin.Quariro.Utils.Public.FileUtils.SaveFileDialog("XLS", "position", "XLS|*.xls|CSV|*.csv");
            if (!string.IsNullOrEmpty(fileName))
            {
                // The pager is disabled while the export runs on a pool thread, and the finally
                // block turns it back on even if the export fails.
                setBtable(false);
                ThreadPoolHelper.QueueUserWorkItem(o =>
                {
                    try
                    {
                        export(fileName);
                        Brivalin.Quariro.Utils.Public.FileUtils.OpenFile(fileName);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex);
                    }
                    finally
                    {
                        expUtil.Hide();
                        setBtable(true);
                    }
                });
            }
        }

        /// <summary>
        /// Pages through the whole result with the export utility's own page size, independent of
        /// the grid's 100. Rows go to ExportData as fetched, without changePo formatting or the
        /// SWAP leg filter.
        /// </summary>
        private void export(string fileName)
        {
            // count comes from the last select(false). For example, count 250 with Pagesize 100
            // gives ceil(2.5) = 3 pages.
            int pagecount = (int)Math.Ceiling((decimal)count / expUtil.Pagesize);
            Ats.Foundation.Condition.Condition condition = getCondition();
            condition.Page = true;


            // Pages are numbered from 1, and the same condition object is updated for each page.
            for (int i = 1; i < pagecount + 1; i++)
            {
                condition.PageSize = expUtil.Pagesize;
                condition.PageIndex = i;
                List<Revalfxdetails> list = iOverallPositionBLLService.SelectRevalfxdetailsPage(condition);
                List<object> olist = new List<object>();
                foreach (Revalfxdetails item in list)
                {
                    olist.Add(item);
                }
                // Passes the page number and total so the utility can place each page in the same
                // file.
                expUtil.ExportData(gridView1, fileName, count, olist, i, pagecount);
                if (expUtil.SleepTime > 0)
                {
                    Thread.Sleep(expUtil.SleepTime);
                }
            }
            // With no rows, the loop never runs, so only the header row is written.
            if (pagecount == 0)
            {
                expUtil.ExportHead(gridView1, fileName);
            }
        }

        /// <summary>
        /// Enables or disables paging; export calls it from a pool thread.
        /// </summary>
        private void setBtable(bool flag)
        {
            if (this.InvokeRequired)
            {
                SimpleBool action = new SimpleBool(setBtable);
                Invoke(action, new object[1] { flag });
            }
            else
            {
                this.pageControl1.Enabled = flag;
            }
        }

        /// <summary>
        /// The sender is the hyperlink editor in the DealId column, so EditValue is the clicked
        /// deal id.
        /// </summary>
        private void repositoryItemHyperLinkEdit1_Click(object sender, EventArgs e)
        {
            //点击事件
            try
            {
                DevExpress.XtraEditors.TextEdit ts = sender as DevExpress.XtraEditors.TextEdit;
                // A null or empty id does nothing. Any error is written to the console, and the
                // cursor is reset in finally.
                if (ts.EditValue != null)
                {
                    string dealidstr = ts.EditValue.ToString();
                    if (!string.IsNullOrEmpty(dealidstr))
                    {
                        this.Cursor = Cursors.WaitCursor;
                        Brivalin.Plugin.Quariro.DealCapture.Global.GlobalDealCaptureHelper.SearchDeal(dealidstr, "");
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }


        }

        /// <summary>
        /// Builds a tooltip for the cell under the mouse. The finally block assigns e.Info on every
        /// path after the control check, so an early return yields null info.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {


            if (e.SelectedControl != this.gridControl1) return;
            ToolTipControlInfo info = null;
            try
            {
                GridView view = this.gridControl1.GetViewAt(e.ControlMousePosition) as GridView;
                if (view == null) return;
                GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
                // Only data cells give a DataPosition row; headers and empty space fall through to
                // the other cases.
                DataPosition row = hitInfo.InRowCell ? view.GetRow(hitInfo.RowHandle) as DataPosition : null;
                if (row != null)
                {
                    // The tooltip text is bidDeal's mapping for the row's DealId.
                    info = new DevExpress.Utils.ToolTipControlInfo(new DevExpress.XtraGrid.Views.Base.CellToolTipInfo(hitInfo.RowHandle, hitInfo.Column, "cell"), bidDeal.GetT2(row.DealId));
                }
                else if (hitInfo.HitTest == GridHitTest.GroupPanel)
                {
                    info = new ToolTipControlInfo(GridHitTest.GroupPanel, "Group panel");
                }
                else if (hitInfo.HitTest == GridHitTest.RowIndicator)
                {
                    info = new ToolTipControlInfo(GridHitTest.RowIndicator + hitInfo.RowHandle.ToString(), "Row Handle: " + hitInfo.RowHandle.ToString());
                }
            }
            finally
            {
                e.Info = info;
            }
        }

        /// <summary>
        /// Starts the export flow that asks for a file name and runs the export in the background.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            barButtonItem1_ItemClick(null, null);
        }

        /// <summary>
        /// Disposes the designer container, which owns toolTipController1, then the form.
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
        /// The export button and pager share the top row, and the grid spans both columns below.
        /// gridView1 binds columns to DataPosition field names and sorts by DealId descending.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(showDetials));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDelta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGamma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTheta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcVega = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcVanna = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcVolga = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcForwardDelta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMktVal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPLocalCcy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.pageControl1 = new Brivalin.UI.PageControl.PageControl();
            this.btnExport = new System.Windows.Forms.Button();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gridControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pageControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnExport, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.SetColumnSpan(this.gridControl1, 2);
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1});
            this.gridControl1.ToolTipController = this.toolTipController1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn11,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gcDelta,
            this.gcGamma,
            this.gcTheta,
            this.gcVega,
            this.gcRho,
            this.gcVanna,
            this.gcVolga,
            this.gcForwardDelta,
            this.gcMktVal,
            this.gcPL,
            this.gcPLocalCcy,
            this.gridColumn7,
            this.gridColumn8});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsPrint.AutoWidth = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn11, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "ShortName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.gridColumn11.FieldName = "DealId";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn11.OptionsColumn.AllowMove = false;
            this.gridColumn11.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            this.repositoryItemHyperLinkEdit1.Click += new System.EventHandler(this.repositoryItemHyperLinkEdit1_Click);
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn13, "gridColumn13");
            this.gridColumn13.FieldName = "Futurevalue";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.AllowEdit = false;
            this.gridColumn13.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn13.OptionsColumn.AllowMove = false;
            this.gridColumn13.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn13.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn14, "gridColumn14");
            this.gridColumn14.FieldName = "Dv01";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.AllowEdit = false;
            this.gridColumn14.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn14.OptionsColumn.AllowMove = false;
            this.gridColumn14.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn14.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "Deliverydate";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn2.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "Expirationdate";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.OptionsColumn.AllowMove = false;
            this.gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn3.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "Strike";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn4.OptionsColumn.AllowMove = false;
            this.gridColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn4.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "Rightcurrency";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn5.OptionsColumn.AllowMove = false;
            this.gridColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn5.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.FieldName = "Notionalccy1";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn6.OptionsColumn.AllowMove = false;
            this.gridColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn6.OptionsFilter.AllowFilter = false;
            // 
            // gcDelta
            // 
            this.gcDelta.AppearanceCell.Options.UseTextOptions = true;
            this.gcDelta.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcDelta.AppearanceHeader.Options.UseTextOptions = true;
            this.gcDelta.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcDelta, "gcDelta");
            this.gcDelta.FieldName = "Deltaccy1";
            this.gcDelta.Name = "gcDelta";
            this.gcDelta.OptionsColumn.AllowEdit = false;
            this.gcDelta.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcDelta.OptionsColumn.AllowMove = false;
            this.gcDelta.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcDelta.OptionsFilter.AllowFilter = false;
            // 
            // gcGamma
            // 
            this.gcGamma.AppearanceCell.Options.UseTextOptions = true;
            this.gcGamma.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcGamma.AppearanceHeader.Options.UseTextOptions = true;
            this.gcGamma.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcGamma, "gcGamma");
            this.gcGamma.FieldName = "Gammaccy1";
            this.gcGamma.Name = "gcGamma";
            this.gcGamma.OptionsColumn.AllowEdit = false;
            this.gcGamma.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcGamma.OptionsColumn.AllowMove = false;
            this.gcGamma.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcGamma.OptionsFilter.AllowFilter = false;
            // 
            // gcTheta
            // 
            this.gcTheta.AppearanceCell.Options.UseTextOptions = true;
            this.gcTheta.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcTheta.AppearanceHeader.Options.UseTextOptions = true;
            this.gcTheta.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcTheta, "gcTheta");
            this.gcTheta.FieldName = "Thetaportccy";
            this.gcTheta.Name = "gcTheta";
            this.gcTheta.OptionsColumn.AllowEdit = false;
            this.gcTheta.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcTheta.OptionsColumn.AllowMove = false;
            this.gcTheta.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcTheta.OptionsFilter.AllowFilter = false;
            // 
            // gcVega
            // 
            this.gcVega.AppearanceCell.Options.UseTextOptions = true;
            this.gcVega.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcVega.AppearanceHeader.Options.UseTextOptions = true;
            this.gcVega.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcVega, "gcVega");
            this.gcVega.FieldName = "Vegaportccy";
            this.gcVega.Name = "gcVega";
            this.gcVega.OptionsColumn.AllowEdit = false;
            this.gcVega.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcVega.OptionsColumn.AllowMove = false;
            this.gcVega.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcVega.OptionsFilter.AllowFilter = false;
            // 
            // gcRho
            // 
            resources.ApplyResources(this.gcRho, "gcRho");
            this.gcRho.FieldName = "Rhoportccy";
            this.gcRho.Name = "gcRho";
            // 
            // gcVanna
            // 
            resources.ApplyResources(this.gcVanna, "gcVanna");
            this.gcVanna.FieldName = "Vanna";
            this.gcVanna.Name = "gcVanna";
            // 
            // gcVolga
            // 
            resources.ApplyResources(this.gcVolga, "gcVolga");
            this.gcVolga.FieldName = "Volga";
            this.gcVolga.Name = "gcVolga";
            // 
            // gcForwardDelta
            // 
            resources.ApplyResources(this.gcForwardDelta, "gcForwardDelta");
            this.gcForwardDelta.FieldName = "ForwardDelta";
            this.gcForwardDelta.Name = "gcForwardDelta";
            // 
            // gcMktVal
            // 
            this.gcMktVal.AppearanceCell.Options.UseTextOptions = true;
            this.gcMktVal.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcMktVal.AppearanceHeader.Options.UseTextOptions = true;
            this.gcMktVal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcMktVal, "gcMktVal");
            this.gcMktVal.FieldName = "Martketvalueloc";
            this.gcMktVal.Name = "gcMktVal";
            this.gcMktVal.OptionsColumn.AllowEdit = false;
            this.gcMktVal.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcMktVal.OptionsColumn.AllowMove = false;
            this.gcMktVal.OptionsFilter.AllowFilter = false;
            // 
            // gcPL
            // 
            this.gcPL.AppearanceCell.Options.UseTextOptions = true;
            this.gcPL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcPL.AppearanceHeader.Options.UseTextOptions = true;
            this.gcPL.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcPL, "gcPL");
            this.gcPL.FieldName = "Cashflowloc";
            this.gcPL.Name = "gcPL";
            this.gcPL.OptionsColumn.AllowEdit = false;
            this.gcPL.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcPL.OptionsColumn.AllowMove = false;
            this.gcPL.OptionsFilter.AllowFilter = false;
            // 
            // gcPLocalCcy
            // 
            this.gcPLocalCcy.AppearanceCell.Options.UseTextOptions = true;
            this.gcPLocalCcy.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gcPLocalCcy.AppearanceHeader.Options.UseTextOptions = true;
            this.gcPLocalCcy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcPLocalCcy, "gcPLocalCcy");
            this.gcPLocalCcy.FieldName = "Npv";
            this.gcPLocalCcy.Name = "gcPLocalCcy";
            this.gcPLocalCcy.OptionsColumn.AllowEdit = false;
            this.gcPLocalCcy.OptionsColumn.AllowFocus = false;
            this.gcPLocalCcy.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.FieldName = "Ccy1pv01";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsColumn.AllowFocus = false;
            this.gridColumn7.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.FieldName = "Ccy2pv01";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.OptionsColumn.AllowFocus = false;
            this.gridColumn8.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // pageControl1
            // 
            resources.ApplyResources(this.pageControl1, "pageControl1");
            this.pageControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pageControl1.Appearance.Options.UseBackColor = true;
            this.pageControl1.BasePlugin = null;
            this.pageControl1.LinkStatus = default(LinkStatus);
            this.pageControl1.MenuVisible = true;
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.Parameter = null;
            this.pageControl1.TitleVisible = false;
            this.pageControl1.ToolbarVisible = false;
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            // 
            // gridColumn15
            // 
            resources.ApplyResources(this.gridColumn15, "gridColumn15");
            this.gridColumn15.Name = "gridColumn15";
            // 
            // showDetials
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "showDetials";
            this.Load += new System.EventHandler(this.showDetials_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
