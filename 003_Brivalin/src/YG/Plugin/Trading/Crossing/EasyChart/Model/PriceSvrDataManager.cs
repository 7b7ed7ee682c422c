/*
 * Builds chart data from rate-server history for one condition. cedaObjectToCommonData reads a
 * CedaObject's text blob, skips its first line and blank lines, and parses each row as date, open,
 * high, low, close. The date is read as yyyyMMddHHmmssfff for minute cycles and yyyyMMdd for
 * others, and the arrays go into a CommonDataProvider that carries the data cycle. GetData does no
 * loading itself: it flips isLoad on each call, returning cdp on the first call and every second
 * call after it, and null on the rest. One constructor sets a root folder and extension, the other
 * the condition, handler and cycle, and each leaves the other's fields unset.
 */
using System;
using System.Collections;
using System.IO;
using Easychart.Finance.DataProvider;
using Ats.DAL.Interface.RateIntenal;
using Ats.Model.MO.Message;
using Brivalin.Common;
using Brivalin.Common.YG.RateInternal.DataConvert;
using Brivalin.Common.Price;
using Ats.Model.QuotationAnalysis;
using Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Handler;
using Easychart.Finance;
using Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Data;
using Brivalin.YG.Plugin.Crossing.Utils;

namespace Brivalin.YG.Plugin.Trading.Crossing.EasyChart.Model
{
    /// <summary>
    /// 价格服务器数据管理类
    /// </summary>
    public class PriceSvrDataManager : CacheDataManagerBase
    {
        private string topic = "YM.H0.";
        /// <summary>
        /// 缓存根目录
        /// </summary>
        private string Root;
        /// <summary>
        /// 扩展名
        /// </summary>
        private string Ext;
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
        /// 生产随机数
        /// </summary>
        System.Random rd = new System.Random();

        /// <summary>
        /// 生成随机数
        /// </summary>
        System.Random ran = new System.Random();
        /// <summary>
        /// 是否加载数据
        /// </summary>
        private bool isLoad = true;
        /// <summary>
        /// 数据缓存
        /// </summary>
        private CommonDataProvider cdp = null;
        /// <summary>
        /// 缓存根目录实例化 测试使用
        /// </summary>
        /// <param name="Root"></param>
        /// <param name="Ext"></param>
        public PriceSvrDataManager(string Root, string Ext)
        {
            // Root is made to end with a backslash and Ext to start with a dot, so "txt" becomes
            // ".txt". A null argument throws NullReferenceException.
            if (!Root.EndsWith("\\")) Root += "\\";
            this.Root = Root;
            if (!Ext.StartsWith(".")) Ext = "." + Ext;
            this.Ext = Ext;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="con"></param>
        /// <param name="IAnalysisHandler"></param>
        /// <param name="DataCycle"></param>
        public PriceSvrDataManager(ConditionParam con, IAnalysisHandler IAnalysisHandler, DataCycle DataCycle)
        {
            // With this constructor, Root and Ext stay null.
            ConditionParam = con;
            this.IAnalysisHandler = IAnalysisHandler;
            this.DataCycle = DataCycle;
        }
        /// <summary>
        /// 价格服务器历史数据转换
        /// </summary>
        /// <param name="cedaObject"></param>
        /// <returns></returns>
        private CommonDataProvider cedaObjectToCommonData(CedaObject cedaObject)
        {
            string str = cedaObject.BlobMessage;
            string[] s = str.Split('\n');
            ArrayList al = new ArrayList();
            // Starts at 1, skipping the first line of the blob. Rows are trimmed and empty ones
            // dropped.
            for (int i = 1; i < s.Length; i++)
            {
                s[i] = s[i].Trim();
                if (null != s[i] && s[i].Length > 0) al.Add(s[i]);
            }
            int len = al.Count;
            double[] Close = new double[len], Open = new double[len], High = new double[len], Low = new double[len], Volume = new double[len], ADate = new double[len], Amount = new double[len];
            System.Globalization.DateTimeFormatInfo dtFormat = System.Globalization.DateTimeFormatInfo.InvariantInfo;
            System.Globalization.NumberFormatInfo nFormat = System.Globalization.NumberFormatInfo.InvariantInfo;
            // Counts rows parsed in full. The arrays are cut to this length when a row fails.
            int parsed = 0;
            // The try wraps the whole loop, so the first bad row ends parsing. With ten rows and a
            // failure at the fourth, parsed is 3 and only the first three bars are kept.
            try
            {
                for (int i = 0; i < len; i++)
                {
                    string[] datalist = ((string)al[i]).Split(',');
                    if (datalist.Length < 7)
                    {
                        string[] datalist1 = new string[7];
                        for (int j = 0; j < datalist.Length; j++)
                            datalist1[j] = datalist[j];
                        datalist = datalist1;
                    }
                    // Minute bars need a 17-digit time with milliseconds. Any other cycle needs an
                    // 8-digit date, and a mismatch ends parsing.
                    if (DataCycle.CycleBase == DataCycleBase.MINUTE)
                        ADate[i] = DateTime.ParseExact(datalist[0], "yyyyMMddHHmmssfff", dtFormat).ToOADate();
                    else
                        ADate[i] = DateTime.ParseExact(datalist[0], "yyyyMMdd", dtFormat).ToOADate();
                    // Field 4 is close, 2 is high, 3 is low and 1 is open. A padded null field
                    // makes double.Parse throw.
                    Close[i] = double.Parse(datalist[4], nFormat);
                    High[i] = double.Parse(datalist[2], nFormat);
                    Low[i] = double.Parse(datalist[3], nFormat);
                    Open[i] = double.Parse(datalist[1], nFormat);
                    // Volume is fixed at 10, and the amount repeats the close.
                    Volume[i] = 10.0;
                    Amount[i] = double.Parse(datalist[4], nFormat);
                    parsed++;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Array.Resize(ref Close, parsed);
                Array.Resize(ref Open, parsed);
                Array.Resize(ref High, parsed);
                Array.Resize(ref Low, parsed);
                Array.Resize(ref Volume, parsed);
                Array.Resize(ref ADate, parsed);
                Array.Resize(ref Amount, parsed);
            }
            CommonDataProvider idp = new CommonDataProvider(this);
            //增加周期属性
            idp.DataCycle = DataCycle;
            // The column order is open, high, low, close, volume, date, amount. All seven arrays
            // have the same length whether or not a row failed.
            idp.LoadBinary(new double[][] { Open, High, Low ,Close,Volume , ADate, Amount });

            return idp;
        }


        /// <summary>
        /// isLoad starts true, so the first call takes the else branch and returns cdp. The second
        /// call only sets isLoad back and returns null.
        /// </summary>
        public override IDataProvider GetData(string Code, int Count)
        {
            CommonDataProvider idp = null;
            #region  历史数据获取
            if (null != ConditionParam)
            {
                if (!isLoad)
                {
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

        #region QuoteAlerterInternal.Message.MarketDataIncrementalRefresh 数据转换

        private string getSymbolId(string securityID)
        {
            return securityID.Substring(0, securityID.IndexOf('=') - 1);
        }
        #endregion

        #region 价格保存
        public override void SaveData(string Symbol, IDataProvider idp, Stream OutStream, DateTime Start, DateTime End, bool Intraday)
        {
        }
        #endregion

    }
}
