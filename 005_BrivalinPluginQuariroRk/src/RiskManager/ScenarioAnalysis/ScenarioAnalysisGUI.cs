/*
 * Code-behind for a scenario analysis screen: it turns revaluation results into grid rows and
 * chart series, starts a manual batch run of every configured scenario, and lets the user add or
 * remove metric series on a chart. ChangePo is the data step: it fills the shared listChart (used
 * later by checkEditAll_CheckedChanged to plot points) and the chartMap lists, and returns the
 * grid rows. A batch run goes through barRunScenario_ItemClick, which needs cmtmForm to exist,
 * then OnBtnsClicked, which refreshes _controlStatus through InitCutDayDatas before checking it.
 * setUIStatus, setbEnable and refreshChartControl move themselves onto the UI thread with Invoke
 * when called from a worker thread.
 */
#region Using
using Brivalin.Plugin.Imp;
using System.Windows.Forms;
using Ats.Model.RiskManager;
using Brivalin.Plugin.Quariro.Rk.RiskManager.OverallPosition;
using System.Collections.Generic;
using System.Threading;
using DevExpress.XtraBars;
using System;
using Ats.Model.Admin;
using Ats.Foundation.Utils;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using Ats.Foundation.Message;
using Brivalin.Common;
using DevExpress.XtraScheduler;
using Brivalin.Common.UI.ManualBatch.Utils;
using DevExpress.XtraCharts;

using Brivalin.Quariro.Utils;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Columns;
using Brivalin.Common.Utils;
using Ats.Foundation.Common;
using System.Linq;
using BrivalinFrameUtils = Brivalin.Frame.Utils;
using BrivalinUtils = Brivalin.Quariro.Utils;
using Brivalin.Common.Utils;
#endregion

namespace Brivalin.Plugin.Quariro.Rk.RiskManager.ScenarioAnalysis
{
    public partial class ScenarioAnalysisGUI : IPluginDevImpl
    {

        /// <summary>
        /// Builds the grid rows as a synthetic "Current" total row followed by one row per scenario
        /// result in list, and fills listChart and the per-metric chart lists along the way. The
        /// total row sums the detail records of the first P-type position report for the reval id
        /// picked in barEditItem1, filtered by the screen's folders, pairs and parts.
        /// </summary>
        private List<DataPosition> ChangePo(List<Revalfxdetails> list)
        {
            // listChart is shared with the series toggle handler, so it is emptied first to stop
            // points from an earlier query being plotted again.
            listChart.Clear();
            List<DataPosition> listpos = new List<DataPosition>();


            // The selected toolbar value is mapped through seachMap and then dateMap to get the
            // reval id used by both service queries below.
            String revalId = dateMap.GetT2(seachMap.GetT1(barEditItem1.EditValue.ToString()).ToString());

            List<Varposreport> listvar = iOverallPositionBLLService.SelectVarposreport("P", revalId);
            // Created outside the report check, so a "Current" row is always returned even when no
            // report or detail exists; its metric fields then keep their default values.
            DataPosition datapo = new DataPosition();
            if (listvar.Count > 0)
            {
                // Only the first report returned is used; any further reports for the same reval
                // id are ignored.
                List<Revalfxdetails> listvar1 = iOverallPositionBLLService.SelectRevalfxdetails("P", listvar[0].ReportId, this.folders, this.pairs, this.parts, revalId, false);
                if (listvar1.Count > 0)
                {
                    foreach (var item in listvar1)
                    {
                        // Each running total is rounded to two decimals with N2 before the next
                        // item is added, so the total is built from rounded partial sums. For
                        // example, adding 0.004 twice gives "0.00" after the first item and still
                        // "0.00" after the second.
                        datapo.Dv01 = string.Format("{0:N2}", CommonUtils.ConvertToDecimal(datapo.Dv01) + CommonUtils.ConvertToDecimal(item.Dv01));
                        datapo.Martketvalueloc = string.Format("{0:N2}", CommonUtils.ConvertToDecimal(datapo.Martketvalueloc) + CommonUtils.ConvertToDecimal(item.Martketvalueloc));
                        datapo.Cashflowloc = string.Format("{0:N2}", CommonUtils.ConvertToDecimal(datapo.Cashflowloc) + CommonUtils.ConvertToDecimal(item.Cashflowloc));
                        datapo.Npv = string.Format("{0:N2}", CommonUtils.ConvertToDecimal(datapo.Npv) + CommonUtils.ConvertToDecimal(item.Npv));
                        datapo.Gammaportccy = string.Format("{0:N2}", CommonUtils.ConvertToDecimal(datapo.Gammaportccy) + CommonUtils.ConvertToDecimal(item.Gammaportccy));
                        datapo.Vegaportccy = string.Format("{0:N2}", CommonUtils.ConvertToDecimal(datapo.Vegaportccy) + CommonUtils.ConvertToDecimal(item.Vegaportccy));
                        datapo.Thetaportccy = string.Format("{0:N2}", CommonUtils.ConvertToDecimal(datapo.Thetaportccy) + CommonUtils.ConvertToDecimal(item.Thetaportccy));
                        datapo.Deltaportccy = string.Format("{0:N2}", CommonUtils.ConvertToDecimal(datapo.Deltaportccy) + CommonUtils.ConvertToDecimal(item.Deltaportccy));
                        datapo.Vanna = string.Format("{0:N2}", CommonUtils.ConvertToDecimal(datapo.Vanna) + CommonUtils.ConvertToDecimal(item.Vanna));
                        datapo.Volga = string.Format("{0:N2}", CommonUtils.ConvertToDecimal(datapo.Volga) + CommonUtils.ConvertToDecimal(item.Volga));
                        datapo.ForwardDelta = string.Format("{0:N2}", CommonUtils.ConvertToDecimal(datapo.ForwardDelta) + CommonUtils.ConvertToDecimal(item.ForwardDelta));
                        datapo.Rhoccy1 = string.Format("{0:N2}", CommonUtils.ConvertToDecimal(datapo.Rhoccy1) + CommonUtils.ConvertToDecimal(item.Rhoccy1));
                    }

                    // The string totals are turned back into decimals so the Current total can sit
                    // in listChart next to the scenario records, which are Revalfxdetails.
                    var re = new Revalfxdetails();
                    re.Dv01 = CommonUtils.ConvertToDecimal(datapo.Dv01);
                    re.Martketvalueloc = CommonUtils.ConvertToDecimal(datapo.Martketvalueloc);
                    re.Cashflowloc = CommonUtils.ConvertToDecimal(datapo.Cashflowloc);
                    re.Npv = CommonUtils.ConvertToDecimal(datapo.Npv);
                    re.Gammaportccy = CommonUtils.ConvertToDecimal(datapo.Gammaportccy);
                    re.Vegaportccy = CommonUtils.ConvertToDecimal(datapo.Vegaportccy);
                    re.Thetaportccy = CommonUtils.ConvertToDecimal(datapo.Thetaportccy);
                    re.Deltaportccy = CommonUtils.ConvertToDecimal(datapo.Deltaportccy);
                    re.Vanna = CommonUtils.ConvertToDecimal(datapo.Vanna);
                    re.Volga = CommonUtils.ConvertToDecimal(datapo.Volga);
                    re.ForwardDelta = CommonUtils.ConvertToDecimal(datapo.ForwardDelta);
                    re.Rhoccy1 = CommonUtils.ConvertToDecimal(datapo.Rhoccy1);
                    // The Current record is added before the scenario records, so it is always the
                    // first point of every series the chart shows.
                    re.ScenarioShortname = "Current";
                    listChart.Add(re);
                }
            }

            // A null list only skips the scenario records; the Current total stays in listChart.
            if (list!=null)
            {
                listChart.AddRange(list);
            }
          

            datapo.ScenarioShortname = "Current";
            // The Current row's date is the server clock formatted as yyyy/MM/dd, not a date read
            // from the report.
            datapo.RevalDate = DateTimeEx.ServerTime.ToString("yyyy/MM/dd");
            listpos.Add(datapo);
            // A null list is treated as empty, so the result then holds only the Current row.
            foreach (var item in list ?? new List<Revalfxdetails>())
            {
                // Only Dv01 falls back to 0; the other metrics are formatted straight from their
                // nullable values, and string.Format writes a null argument as an empty string,
                // which is why some chart values below check for "".
                var datapositoin = new DataPosition { ScenarioShortname = item.ScenarioShortname, RevalDate = item.RevalDate,Dv01= string.Format("{0:N2}", item.Dv01??0), Martketvalueloc =string.Format("{0:N2}", item.Martketvalueloc), Cashflowloc= string.Format("{0:N2}", item.Cashflowloc), Npv= string.Format("{0:N2}", item.Npv), Deltaportccy= string.Format("{0:N2}", item.Deltaportccy), Gammaportccy= string.Format("{0:N2}", item.Gammaportccy), Vegaportccy= string.Format("{0:N2}", item.Vegaportccy), Thetaportccy= string.Format("{0:N2}", item.Thetaportccy), Rhoccy1= string.Format("{0:N2}", item.Rhoccy1), Vanna= string.Format("{0:N2}", item.Vanna), Volga= string.Format("{0:N2}", item.Volga), ForwardDelta= string.Format("{0:N2}", item.ForwardDelta) };

                 listpos.Add(datapositoin);              
            }
            // The Current row was always added above, so this block always runs.
            if (listpos.Count > 0)
            {
                ltChartData = new List<ChartData>();

                ltChartData1 = new List<ChartData>();
                ltChartData2 = new List<ChartData>();
                ltChartData3 = new List<ChartData>();
                ltChartData4 = new List<ChartData>();
                ltChartData5 = new List<ChartData>();
                ltChartData6 = new List<ChartData>();
                ltChartData7 = new List<ChartData>();
                ltChartData8 = new List<ChartData>();
                ltChartData9 = new List<ChartData>();
                // Each grid row adds one point (scenario name on X, metric value on Y) to each
                // metric list, in the same order as listpos, with Current first.
                foreach (DataPosition dr in listpos)
                {
                    ChartData dv = new ChartData();
                    dv.ChartX = dr.ScenarioShortname;
                    // An empty string, which comes from a null scenario value, is plotted as 0.
                    dv.chartY = CommonUtils.ConvertToDecimal(dr.Martketvalueloc == "" ? "0" : dr.Martketvalueloc);
                    ltChartData.Add(dv);
                    // Each metric list is registered in chartMap under its display name, and this
                    // call runs once for every row.
                    chartMap.Add("Market Value(loc)", ltChartData);

                    dv = new ChartData();
                    dv.ChartX = dr.ScenarioShortname;
                    dv.chartY = CommonUtils.ConvertToDecimal(dr.Cashflowloc == "" ? "0" : dr.Cashflowloc); ;
                    ltChartData1.Add(dv);
                    chartMap.Add("Cash(loc)", ltChartData1);

                    dv = new ChartData();
                    dv.ChartX = dr.ScenarioShortname;
                    dv.chartY = CommonUtils.ConvertToDecimal(dr.Npv == "" ? "0" : dr.Npv);
                    ltChartData2.Add(dv);
                    chartMap.Add("NPV(loc)", ltChartData2);

                    dv = new ChartData();
                    dv.ChartX = dr.ScenarioShortname;
                    // Delta, Gamma, Vega and Theta pass their strings to ConvertToDecimal with no
                    // empty-string check, unlike Market Value, Cash, NPV and DV01.
                    dv.chartY = CommonUtils.ConvertToDecimal(dr.Deltaportccy);
                    ltChartData4.Add(dv);
                    chartMap.Add("Delta", ltChartData4);

                    dv = new ChartData();
                    dv.ChartX = dr.ScenarioShortname;
                    dv.chartY = CommonUtils.ConvertToDecimal(dr.Gammaportccy);
                    ltChartData5.Add(dv);
                    chartMap.Add("Gamma", ltChartData5);

                    dv = new ChartData();
                    dv.ChartX = dr.ScenarioShortname;
                    dv.chartY = CommonUtils.ConvertToDecimal(dr.Vegaportccy);
                    ltChartData6.Add(dv);
                    chartMap.Add("Vega", ltChartData6);


                    dv = new ChartData();
                    dv.ChartX = dr.ScenarioShortname;
                    dv.chartY = CommonUtils.ConvertToDecimal(dr.Dv01 == "" ? "0" : dr.Dv01);
                    ltChartData7.Add(dv);
                    chartMap.Add("DV01", ltChartData7);


                    dv = new ChartData();
                    dv.ChartX = dr.ScenarioShortname;
                    dv.chartY = CommonUtils.ConvertToDecimal(dr.Thetaportccy);
                    ltChartData9.Add(dv);
                    chartMap.Add("Theta", ltChartData9);
                }
            }
            // Rows come back in order: Current first, then scenarios in the order of list.
            return listpos;

                    
               
        }

        private void columCaption_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        //图表加载
        private void refreshChartControl()
        {
            // When called off the UI thread, the method calls itself again through Invoke so the
            // work runs on the control's thread.
            if (this.InvokeRequired)
            {
                ActionPotion Action = new ActionPotion(refreshChartControl);
                this.Invoke(Action, null);
            }
            else
            {
            }

        }

        //执行
        private void barRunScenario_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The batch form is created on first use; OnBtnsClicked needs it to read the current
            // batch status.
            if (cmtmForm == null)
            {
                initCMTForm();
            }
            // Continues only after the user confirms and no batch is already marked as running.
            if (OnBtnsClicked())
            {
                if (cmtmForm != null)
                {
                    // Every configured scenario is sent, not only the ones shown in the grid.
                    List<Ats.Model.RiskManager.Multiposscenario> listcenario = iScenarioAnalysisBLLService.SelectMultiposscenario();
                    List<String> list = new List<String>();
                    foreach (var item in listcenario)
                    {
                        list.Add(item.Shortname);
                    }
                    // Short names are joined with "&", then the user name is added after ";". For
                    // example, scenarios UP and DOWN for user1 give "UP&DOWN;user1".
                    String scenarioNames = string.Join("&", list.ToArray());
                    cmtmForm.ServerParam = scenarioNames + ";" + LocalEnv.UserInfo.UserName;

                    // The service request runs on a thread-pool thread so the UI does not block
                    // while the batch is requested; the message boxes below are called from that
                    // thread.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(x =>
                    {

                        // If the batch service reference is null, nothing is sent and no message
                        // is shown.
                        if (iManualServiceBatchDALServer != null)
                        {

                            ManualServiceBatchRequest batchRequest = new ManualServiceBatchRequest();
                            batchRequest.PARAMETER = scenarioNames + ";" + LocalEnv.UserInfo.UserName;
                            batchRequest.SERVICENAME = serverName;
                            // The request date comes from the local clock as yyyy-MM-dd, while the
                            // grid's Current date comes from server time.
                            batchRequest.UPDATEDATE = DateTime.Now.ToString("yyyy-MM-dd");
                            AtsMsg<ManualServiceBatchRequest> result = iManualServiceBatchDALServer.ReqServiceBatch(batchRequest);
                            // Success means a response with a header whose code is exactly "0000";
                            // only then does the timer start through ExecTimer(true).
                            if (result != null && result.Header != null && "0000".Equals(result.Header.Code))
                            {
                                BrivalinUtils.UI.Dialog.MsgBox.InfoMsgBox("手工跑批执行成功");
                                //启动计时器
                                ExecTimer(true);
                               
                            }else
                            {
                                // A null response, a missing header and any other code all take
                                // this branch.
                                BrivalinUtils.UI.Dialog.MsgBox.WarnMsgBox("手工跑批执行失败"); ;
                            }
                        }

                    }));
                }
                
            }
        }

        /// <summary>
        /// Returns true only when the user answers Yes and the refreshed batch status is not Run;
        /// each parameter array holds the same prompt in English and Chinese.
        /// </summary>
        private  bool OnBtnsClicked()
        {
            // The status is reloaded before the prompt, so the running check below uses fresh
            // values.
            InitCutDayDatas();
            string[] parameter = new string[]
              {
                "do you want to go on operating?",
                "是否执行操作？"
              };
            DialogResult dialogResult = BrivalinUtils.UI.Dialog.MsgBox.InfoMsgBox("", parameter, MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                // If the status could not be read, _controlStatus keeps its earlier value, because
                // InitCutDayDatas swallows the exception.
                if (ServiceBatchControlStatus.Run.Equals(_controlStatus))
                {
                    parameter = new string[]
                      {
                    "An batch has already running, Please wait",
                    "手工批处理正在执行，请等待"
                      };
                    BrivalinUtils.UI.Dialog.MsgBox.InfoMsgBox("",parameter);
                    return false;
                }
                return true;
            }
            return  false;

        }
        /// <summary>
        /// Reads the batch record from cmtmForm into _controlStatus and derives _status from it.
        /// Run maps to Contine, End maps to Start, and any other value leaves _status unchanged.
        /// </summary>
        private void InitCutDayDatas()
        {
            try
            {
                cmtmForm.getServiceBatch();
                // No batch record at all counts as Start.
                _controlStatus = cmtmForm.ServiceBatch == null ? ServiceBatchControlStatus.Start : cmtmForm.ServiceBatch.Controlstatus;
                if (!string.IsNullOrEmpty(_controlStatus))
                {
                    if (_controlStatus.Equals(ServiceBatchControlStatus.Run))
                    {
                        _status = ServiceBatchControlStatus.Contine;
                    }
                    else if (_controlStatus.Equals(ServiceBatchControlStatus.End))
                    {
                        _status = ServiceBatchControlStatus.Start;
                    }
                }
            }
            catch (Exception e)
            {
                // Failures, including a null cmtmForm, are logged and not rethrown, so callers
                // carry on with the previous status values.
                LogHelper.Error(e);
            }

        }

      
        //导出
        private void btExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exports gridView1, which holds the grid rows, to Excel under the module name.
            BrivalinUtils.Public.FileUtils.ExportExcel(this.moduleName, gridView1);
        }

        /// <summary>
        /// true ends the busy state (hides the loading panel and resets the cursor); false shows
        /// the loading panel over the grid.
        /// </summary>
        private void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {

                this.Invoke(new Action<bool>(this.setUIStatus), new object[] { status });
            }
            else
            {
                if (status)
                {

                    this.loading.Hide();
                    this.Cursor = Cursors.Default;

                }
                else
                {
                    // The cursor is not changed when loading starts, only reset when it ends.
                    this.loading.Show(gridControl1);
                }

            }
        }
        /// <summary>
        /// Turns all query and toolbar inputs on or off together, marshalling to the UI thread
        /// first when needed.
        /// </summary>
        private void setbEnable(bool b)
        {
            if (this.InvokeRequired)
            {
                SimpleBool sb = new SimpleBool(setbEnable);
                this.Invoke(sb, new object[] { b });
            }
            else
            {
                this.barButtonItem1.Enabled = b;
                this.barButtonItem2.Enabled = b;
                this.barButtonItem3.Enabled = b;
                this.barButtonItem4.Enabled = b;
                this.btnSearch.Enabled = b;
                this.comboBoxEdit1.Enabled = b;
                this.barEditItem1.Enabled = b;
                this.barEditItem2.Enabled = b;
                this.barEditItem3.Enabled = b;
                this.barEditItem4.Enabled = b;
                this.barEditItem5.Enabled = b;
                this.uiTableLayoutPanel.Enabled = b;
            }

        }



        /// <summary>
        /// Shows or hides the extra Rho, Vanna, Volga and ForwardDelta grid columns as a group.
        /// </summary>
        private void uiCheckMore_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var flag = uiCheckMore.Checked;
            gcVanna.Visible = flag;
            gcVolga.Visible = flag;
            gcForwardDelta.Visible = flag;
            gcRho.Visible = flag;
            if (flag)
            {
                // When shown, the four columns are placed at positions 9 to 12 with Rho first;
                // hiding them leaves these indexes untouched.
                gcRho.VisibleIndex = 9;
                gcVanna.VisibleIndex = 10;
                gcVolga.VisibleIndex = 11;
                gcForwardDelta.VisibleIndex = 12;
            }
        }

        /// <summary>
        /// Binds the second series view to the secondary Y axis and sets both axis titles. It does
        /// nothing unless both axes exist.
        /// </summary>
        private void AttachSecondaryAxisY(bool flag)
        {
            if(PrimaryAxisY == null || SecondaryAxisY == null)
            {
                return;
            }
            if (SecondSeriesView != null)
            {
                SecondSeriesView.AxisY = SecondaryAxisY;
            }
            Diagram.AxisY.Title.Text = "第一坐标";
            // The flag is inverted: true hides the secondary axis and false shows it.
            SecondaryAxisY.Visibility = flag ? DefaultBoolean.False : DefaultBoolean.True;
            SecondaryAxisY.Title.Text = "第二坐标";
            
        }

        /// <summary>
        /// Clears the primary X axis title and moves the second series view back onto the diagram's
        /// main X axis.
        /// </summary>
        private void DetachSecondaryAxisX()
        {
            if (PrimaryAxisX != null)
            {
                PrimaryAxisX.Title.Text = "";
            }
            if (SecondSeriesView != null)
            {
                SecondSeriesView.AxisX = Diagram.AxisX;
            }
        }

        /// <summary>
        /// Switches every series in ChartControl to the view type held in the radio group's
        /// EditValue, which must be a ViewType.
        /// </summary>
        private void radioGroupChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (Series series in ChartControl.Series)
            {
                series.ChangeView((ViewType)radioGroupChartType.EditValue);
            }
        }
        /// <summary>
        /// Adds or removes the chart series named after the check box text. The text must match one
        /// of the case labels exactly, for example "Npv(loc)"; any other text adds an empty series.
        /// </summary>
        private void checkEditAll_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit check = sender as CheckEdit;
            if (check == null)
            {
                return;
            }
            if (check.Checked)
            {

                // Index 1 of the chart type radio group means bar; any other index means line.
                ViewType type = radioGroupChartType.SelectedIndex == 1 ? ViewType.Bar : ViewType.Line;
                Series series = new Series(check.Text, type);

                // Each case plots one metric from listChart, with one point per record in
                // ChangePo's order (Current first), and enables the radio group that belongs to
                // that metric.
                switch (check.Text)
                {
                    case "Market Value(loc)":
                        foreach (Revalfxdetails item in listChart)
                        {

                            SeriesPoint seriesPoint = new SeriesPoint(item.ScenarioShortname, ConvertToDouble2(item.Martketvalueloc));
                            series.Points.Add(seriesPoint);
                        }
                        radioGroup1.Enabled = true;
                        break;
                    case "Cash(loc)":
                        foreach (Revalfxdetails item in listChart)
                        {

                            SeriesPoint seriesPoint = new SeriesPoint(item.ScenarioShortname, ConvertToDouble2(item.Cashflowloc));
                            series.Points.Add(seriesPoint);
                        }
                        radioGroup2.Enabled = true;
                        break;
                    case "Npv(loc)":
                        foreach (Revalfxdetails item in listChart)
                        {

                            SeriesPoint seriesPoint = new SeriesPoint(item.ScenarioShortname, ConvertToDouble2(item.Npv));
                            series.Points.Add(seriesPoint);
                        }
                        radioGroup3.Enabled = true;
                        break;
                    case "DV01":
                        foreach (Revalfxdetails item in listChart)
                        {

                            SeriesPoint seriesPoint = new SeriesPoint(item.ScenarioShortname, ConvertToDouble2(item.Dv01));
                            series.Points.Add(seriesPoint);
                        }
                        radioGroup4.Enabled = true;
                        break;
                    case "Delta(loc)":
                        foreach (Revalfxdetails item in listChart)
                        {

                            SeriesPoint seriesPoint = new SeriesPoint(item.ScenarioShortname, ConvertToDouble2(item.Deltaportccy));
                            series.Points.Add(seriesPoint);
                        }
                        radioGroup5.Enabled = true;
                        break;
                    case "Gamma(loc)":
                        foreach (Revalfxdetails item in listChart)
                        {

                            SeriesPoint seriesPoint = new SeriesPoint(item.ScenarioShortname, ConvertToDouble2(item.Gammaportccy));
                            series.Points.Add(seriesPoint);
                        }
                        radioGroup6.Enabled = true;
                        break;
                    case "Theta(loc)":
                        foreach (Revalfxdetails item in listChart)
                        {

                            SeriesPoint seriesPoint = new SeriesPoint(item.ScenarioShortname, ConvertToDouble2(item.Thetaportccy));
                            series.Points.Add(seriesPoint);
                        }
                        radioGroup7.Enabled = true;
                        break;
                    case "Vega(loc)":
                        foreach (Revalfxdetails item in listChart)
                        {

                            SeriesPoint seriesPoint = new SeriesPoint(item.ScenarioShortname, ConvertToDouble2(item.Vegaportccy));
                            series.Points.Add(seriesPoint);
                        }
                        radioGroup8.Enabled = true;
                        break;
                    case "Rho(loc)":
                        foreach (Revalfxdetails item in listChart)
                        {

                            SeriesPoint seriesPoint = new SeriesPoint(item.ScenarioShortname, ConvertToDouble2(item.Rhoccy1));
                            series.Points.Add(seriesPoint);
                        }
                        radioGroup9.Enabled = true;
                        break;
                    case "Vanna(loc)":
                        foreach (Revalfxdetails item in listChart)
                        {

                            SeriesPoint seriesPoint = new SeriesPoint(item.ScenarioShortname, ConvertToDouble2(item.Vanna));
                            series.Points.Add(seriesPoint);
                        }
                        radioGroup10.Enabled = true;
                        break;
                    case "Volga(loc)":
                        foreach (Revalfxdetails item in listChart)
                        {

                            SeriesPoint seriesPoint = new SeriesPoint(item.ScenarioShortname, ConvertToDouble2(item.Volga));
                            series.Points.Add(seriesPoint);
                        }
                        radioGroup11.Enabled = true;
                        break;
                    case "ForwardDelta(loc)":
                        foreach (Revalfxdetails item in listChart)
                        {

                            SeriesPoint seriesPoint = new SeriesPoint(item.ScenarioShortname, ConvertToDouble2(item.ForwardDelta));
                            series.Points.Add(seriesPoint);
                        }
                        radioGroup12.Enabled = true;
                        break;
                }

                // The series is added even when no case matched, so it then has no points.
                chart.Series.Add(series);
            }
            else
            {
                // The series to remove is found by name; only the first match is removed.
                Series series = null;
                foreach (Series serie in chart.Series)
                {
                    if (serie.Name.Equals(check.Text))
                    {
                        series = serie;
                        break;
                    }
                }
                if (series != null)
                {
                    chart.Series.Remove(series);
                    // Resets the metric's radio group to its first option and disables it, undoing
                    // what the add branch enabled.
                    switch (series.Name)
                    {
                        case "Market Value(loc)":
                            radioGroup1.SelectedIndex = 0;
                            radioGroup1.Enabled = false;
                            break;
                        case "Cash(loc)":
                            radioGroup2.SelectedIndex = 0;
                            radioGroup2.Enabled = false;
                            break;
                        case "Npv(loc)":
                            radioGroup3.SelectedIndex = 0;
                            radioGroup3.Enabled = false;
                            break;
                        case "DV01":
                            radioGroup4.SelectedIndex = 0;
                            radioGroup4.Enabled = false;
                            break;
                        case "Delta(loc)":
                            radioGroup5.SelectedIndex = 0;
                            radioGroup5.Enabled = false;
                            break;
                        case "Gamma(loc)":
                            radioGroup6.SelectedIndex = 0;
                            radioGroup6.Enabled = false;
                            break;
                        case "Theta(loc)":
                            radioGroup7.SelectedIndex = 0;
                            radioGroup7.Enabled = false;
                            break;
                        case "Vega(loc)":
                            radioGroup8.SelectedIndex = 0;
                            radioGroup8.Enabled = false;
                            break;
                        case "Rho(loc)":
                            radioGroup9.SelectedIndex = 0;
                            radioGroup9.Enabled = false;
                            break;
                        case "Vanna(loc)":
                            radioGroup10.SelectedIndex = 0;
                            radioGroup10.Enabled = false;
                            break;
                        case "Volga(loc)":
                            radioGroup11.SelectedIndex = 0;
                            radioGroup11.Enabled = false;
                            break;
                        case "ForwardDelta(loc)":
                            radioGroup12.SelectedIndex = 0;
                            radioGroup12.Enabled = false;
                            break;
                    }
                }
            }
            // Runs after both adding and removing, and also when no matching series was found.
            SetXY();
        }
        /// <summary>
        /// Rounds a nullable decimal to two places for charting; null and unparsable text both give
        /// 0. The value goes through N2 text, for example 1234.567 becomes "1,234.57", and
        /// double.TryParse accepts the group separator in the same current culture, giving 1234.57.
        /// </summary>
        public static double ConvertToDouble2(decimal? obj)
        {
            if (obj != null)
            {
                try
                {
                    double t = 0;
                    // TryParse sets t to 0 when parsing fails, so a failure returns 0.
                    double.TryParse(obj?.ToString("N2"), out t);
                    return t;
                }
                catch (Exception)
                {
                }
            }
            return 0;
        }
           
        /// <summary>
        /// Returns the view of the first ChartControl series whose name matches, or null when no
        /// series matches or its view is not an XY diagram view.
        /// </summary>
        private XYDiagramSeriesViewBase GetXY2(String name)
        {
            foreach (Series series2 in ChartControl.Series)
            {
                if (name.Equals((series2).Name))
                {
                    var xy = series2.View as XYDiagramSeriesViewBase;
                    return xy;
                }
            }
            return null;
        }
    }
}
