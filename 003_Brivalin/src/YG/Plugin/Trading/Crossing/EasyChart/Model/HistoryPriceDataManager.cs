/*
 * Supplies an Easychart chart with price bars for one condition. GetData fetches the cached rows
 * through the analysis handler, which also starts the live subscription for the key. listToObject
 * turns the rows into open, high, low, close and date arrays and loads them into a
 * CommonDataProvider that carries the manager's data cycle. Each row is read as time, open, high,
 * low, close. A zero price takes the last non-zero value of its column, and rows that fail to
 * parse or repeat an earlier time are left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Easychart.Finance.DataProvider;
using Ats.Model.QuotationAnalysis;
using Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Handler;
using Easychart.Finance;
using Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Data;

namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Model
{
    /// <summary>
    /// 历史数据数据管理类
    /// </summary>
    public class HistoryPriceDataManager : CacheDataManagerBase
    {
        /// <summary>
        /// 条件
        /// </summary>
        private ConditionParam ConditionParam { get; set; }

        /// <summary>
        /// 历史数据接口
        /// </summary>
        private IAnalysisHandler IAnalysisHandler { get; set; }
        /// <summary>
        /// 时间跨度
        /// </summary>
        private DataCycle DataCycle { get; set; }
        /// <summary>
        /// 是否加载数据
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// 数据缓存
        /// </summary>
        private CommonDataProvider cdp = null;
        /// <summary>
        /// Only stores its arguments; nothing is fetched until the first GetData call.
        /// </summary>
        public HistoryPriceDataManager(ConditionParam con, IAnalysisHandler IAnalysisHandler, DataCycle DataCycle)
        {
            ConditionParam = con;
            this.IAnalysisHandler = IAnalysisHandler;
            this.DataCycle = DataCycle;
        }
        
        /// <summary>
        /// 数据转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private CommonDataProvider listToObject(List<string> data)
        {
            int len = data.Count;
            double[] Close = new double[len], Open = new double[len], High = new double[len], Low = new double[len], Volume = new double[len], ADate = new double[len], Amount = new double[len];

            // Invariant formats make parsing independent of the machine's culture, so '.' is
            // always the decimal point.
            System.Globalization.DateTimeFormatInfo dtFormat = System.Globalization.DateTimeFormatInfo.InvariantInfo;
            System.Globalization.NumberFormatInfo nFormat = System.Globalization.NumberFormatInfo.InvariantInfo;
            {
                
                // These hold the values carried forward for zero prices. They start at 0, so a
                // zero before any non-zero price stays 0. For closes 1.1, 0, 1.2 the bars get 1.1,
                // 1.1, 1.2.
                double lastOpen = 0;//开盘价
                double lastClose = 0;//收盘价
                double lastLow = 0;//低价
                double lastHigh = 0;//高价

                for (int i = 0; i < len; i++)
                {
                    try
                    {
                    string[] datalist = data[i].Split(',');
                    // Lines with fewer than seven fields are padded with nulls so that indexing
                    // them never throws IndexOutOfRange. A missing price field still fails in
                    // double.Parse, and that row is skipped.
                    if (datalist.Length < 7)
                    {
                        string[] datalist1 = new string[7];
                        for (int j = 0; j < datalist.Length; j++)
                            datalist1[j] = datalist[j];
                        datalist = datalist1;
                    }
                    // The time must be exactly 14 digits in yyyyMMddHHmmss form. A row with
                    // milliseconds appended fails here and is skipped.
                    ADate[i] = DateTime.ParseExact(datalist[0], "yyyyMMddHHmmss", dtFormat).ToOADate();
                    // Field 4 is close, 2 is high, 3 is low and 1 is open. A padded null field
                    // makes double.Parse throw, and the row is dropped.
                    double dClose = double.Parse(datalist[4], nFormat);
                    if (dClose != 0)
                        Close[i] = lastClose = addSpread(dClose);
                    else
                        Close[i] = addSpread(lastClose);
                    double dHigh = double.Parse(datalist[2], nFormat);
                    if (dHigh != 0)
                        High[i] = lastHigh = addSpread(dHigh);
                    else
                        High[i] = addSpread(lastHigh);

                    double dLow = double.Parse(datalist[3], nFormat);
                    if (dLow != 0)
                        Low[i] = lastLow = addSpread(dLow);
                    else
                        Low[i] = addSpread(lastLow);
                    double d = double.Parse(datalist[1], nFormat);
                    if (d != 0)
                        Open[i] = lastOpen = addSpread(d);
                    else
                        Open[i] = addSpread(lastOpen);

                    // Every bar gets a volume of 10, and the amount repeats the close.
                    Volume[i] = 10.0;
                    Amount[i] = Close[i];
                    }
                    catch (Exception ex)
                    {
                        // A zero date marks the row as failed, so the filter below leaves it out
                        // even if some prices were already filled in.
                        ADate[i] = 0;
                        Brivalin.Common.LogHelper.Error(ex.Message);
                    }
                }
            }
            CommonDataProvider idp = new CommonDataProvider(this);
            //增加周期属性
            idp.DataCycle = DataCycle;
            List<double> lCloses = new List<double>();
            List<double> lOpens = new List<double>();
            List<double> lHighs = new List<double>();
            List<double> lLows = new List<double>();
            List<double> lVolumes = new List<double>();
            List<double> lADates = new List<double>();

            for (int i = 0; i < len; i++)
            {
                // Only the first row for each time is kept; later rows with the same time, such as
                // a live tick in the same second, are dropped. Contains scans the list, so this
                // pass grows with the square of the row count.
                if (ADate[i] == 0 || lADates.Contains(ADate[i])) continue;
                lADates.Add(ADate[i]);
                lOpens.Add(Open[i]);
                lHighs.Add(High[i]);
                lLows.Add(Low[i]);
                lCloses.Add(Close[i]);
                lVolumes.Add(Volume[i]);
            }
            // The column order is open, high, low, close, volume, date, and then the close array
            // again as the seventh column.
            idp.LoadBinary(new double[][] { lOpens.ToArray(),
                        lHighs.ToArray(),
                        lLows.ToArray(),
                        lCloses.ToArray(),
                        lVolumes.ToArray(),
                        lADates.ToArray(),
                        lCloses.ToArray() });

            return idp;
        }



        /// <summary>
        /// 价格点差计算
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        private double addSpread(double d)
        {
            // Returns its argument unchanged, so every price reaches the chart as parsed.
            return d;
        }



        /// <summary>
        /// Each call flips isLoad. The first call, and every second call after that, rebuilds the
        /// series from the tick cache and stores it in cdp; the calls in between return cdp. A
        /// null ConditionParam always gives null.
        /// </summary>
        public override IDataProvider GetData(string Code, int Count)
        {
            CommonDataProvider idp = null;



            #region  历史数据获取
            if (null != ConditionParam)
            {
                if (!isLoad)
                {
                    // The first read of a condition's key also subscribes to live prices for it.
                    List<string> lData = IAnalysisHandler.getAllDataByKey(ConditionParam);
                    idp = listToObject(lData);
                    // The chart code is stored on the provider under the name "Code".
                    idp.SetStringData("Code", Code);
                    // The new provider is kept so the next call can return it without rebuilding.
                    cdp = idp;
                    isLoad = true;
                }
                else
                {
                    isLoad = false;
                    idp = cdp;
                }
            }
            #endregion


            return idp;
        }
    }
}
