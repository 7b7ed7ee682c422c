/*
 * Builds a close-only series from a condition's cached rows, reading a time in field 0 and a price
 * in field 1, the form TickCache.addNewPrice appends. listToObject parses each row, drops rows
 * that fail or repeat an earlier time, and loads the result into a CommonDataProvider carrying the
 * data cycle. GetData alternates: the first call returns cdp, the second fetches the rows through
 * the handler and returns a freshly built provider, and so on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Easychart.Finance.DataProvider;
using Ats.Model.Pricing;
using Brivalin.YG.Plugin.Crossing.Utils;
using ExtOfr = Ats.Model.Pricing.ExtOfrPrice;
using Ats.Model.QuotationAnalysis;
using Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Handler;
using Easychart.Finance;
using Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Data;

namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Model
{
    public class RealTimePriceDataManager : CacheDataManagerBase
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
        /// Starts true, so the first GetData call returns cdp instead of fetching.
        /// </summary>
        private bool isLoad = true;
        private CommonDataProvider cdp = null;


        public RealTimePriceDataManager(ConditionParam con, IAnalysisHandler IAnalysisHandler, DataCycle DataCycle)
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

            System.Globalization.DateTimeFormatInfo dtFormat = System.Globalization.DateTimeFormatInfo.InvariantInfo;
            // Invariant formats keep '.' as the decimal point whatever the machine's culture.
            System.Globalization.NumberFormatInfo nFormat = System.Globalization.NumberFormatInfo.InvariantInfo;
            for (int i = 0; i < len; i++)
            {
                try
                {
                    string[] datalist = data[i].Split(',');
                    //增加长度位数判断
                    if (datalist.Length < 7)
                    {
                        string[] datalist1 = new string[7];
                        for (int j = 0; j < datalist.Length; j++)
                            datalist1[j] = datalist[j];
                        datalist = datalist1;
                    }
                    //修改时分秒的结果
                    //20150623100624768
                    if (datalist[0].Length == 17) datalist[0] = datalist[0].Substring(0, 14);//根据长度，截取
                    ADate[i] = DateTime.ParseExact(datalist[0], "yyyyMMddHHmmss", dtFormat).ToOADate();
                    // Only close and amount are filled, so open, high, low and volume stay 0 for
                    // every bar.
                    Close[i] = addSpread(double.Parse(datalist[1], nFormat));
                    Amount[i] = addSpread(double.Parse(datalist[1], nFormat));
                }
                catch (Exception ex)
                {
                    // A zero date marks the row as failed, so the filter below leaves it out.
                    ADate[i] = 0;
                    Brivalin.Common.LogHelper.Error(ex.Message);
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
            //增加去除重复时间的过滤代码
            for (int i = 0; i < len; i++)
            {
                // Only the first row for each second is kept, so two ticks in the same second give
                // one bar with the earlier price. Contains scans the list, so this pass grows with
                // the square of the row count.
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
            // Returns its argument unchanged, so prices reach the chart as parsed.
            return d;
        }
        public override IDataProvider GetData(string Code, int Count)
        {
            CommonDataProvider idp = null;
            #region  历史数据获取
            if (null != ConditionParam)
            {
                if (!isLoad)
                {
                    // The first read of a key also subscribes to live prices for it. Later ticks
                    // appear only on a later fetch.
                    List<string> lData = IAnalysisHandler.getAllDataByKey(ConditionParam);
                    idp = listToObject(lData);
                    // The chart code is stored on the provider under the name "Code".
                    idp.SetStringData("Code", Code);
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

        private string getSymbolId(string securityID)
        {
            return securityID.Substring(0, securityID.IndexOf('=') - 1);
        }
    }
}
