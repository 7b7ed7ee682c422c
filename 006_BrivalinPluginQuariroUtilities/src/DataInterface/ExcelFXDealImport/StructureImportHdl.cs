/*
 * Validates the rows of a worksheet named Structure from an Excel workbook and turns them into
 * structured-deal records that are inserted in one batch. The constructor loads package ids and
 * the asset classes of underlyings through two DAL services, builds JSON pricing templates keyed
 * by product-structure name, and registers the handler with ImportHandler. ImportDataSource reads
 * the sheet and numbers its non-blank rows. CheckData then writes a verdict and a message into
 * each row, fills the matching template from the row's cells, and queues a StructuredealsSimple
 * holding the serialized template in StructuredealsList. ExportDB sends that shared list, or a
 * slice of it, to BatchInsert_Structure, so CheckData has to run first on the same instance.
 */
using Ats.DAL.Interface.Order;
using Ats.Model.DealCapture;
using Ats.Model.Order;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Utils;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Ats.Pingo.Common;
using Ats.Model;
using System.Globalization;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface.ExcelFXDealImport
{
    /// <summary>
    /// Import plugin for the "Structure" data type. Its state lives in the instance fields below,
    /// so the same instance has to carry a workbook from reading through checking to export.
    /// </summary>
    public class StructureImportHdl : IImportPlugin
    {
        /// <summary>
        /// Mapping from Excel column names to DB column names, supplied by StructureExcelTemplate.
        /// Nothing else in this class reads it.
        /// </summary>
        private Dictionary<string, string> _DataNames;
        /// <summary>
        /// Columns that get generic checks, keyed by header text. Each CheckObj holds a column
        /// index, which starts at -1 and is set by CheckData, plus the check code handed to
        /// CheckDataClass.Check.
        /// </summary>
        private Dictionary<string, CheckObj> _CheckDic = null;
        /// <summary>
        /// Created again at the start of every CheckData call, so no check state carries over from
        /// one validation pass to the next.
        /// </summary>
        private CheckDataClass checkData = null;
        private IStructureprdUnderlyingDALServer istructureprdUnderlyingDALServer = null;
        private IStructureprdPackageDALServer istructureprdPackageDALServer = null;
        /// <summary>
        /// Deals queued by the last CheckData pass. ExportDB, GetData and the next CheckData call
        /// all read or clear this same list.
        /// </summary>
        private List<StructuredealsSimple> StructuredealsList = new List<StructuredealsSimple>();
        /// <summary>
        /// Underlying name mapped to asset class. Filled from the StructureprdUnderlying table and
        /// used to set Basis.AssetClass on a template.
        /// </summary>
        private Dictionary<string, string> dicUnderlying = new Dictionary<string, string>();
        /// <summary>
        /// Package name mapped to package id, from the StructureprdPackage table. The constructor
        /// uses it to rewrite each template's Instrument and PackageName.
        /// </summary>
        private Dictionary<string, string> dicStruId = new Dictionary<string, string>();
        /// <summary>
        /// Pricing templates keyed by product-structure name, which is the text a row must carry in
        /// its 产品结构 column. CheckData changes these objects in place for every row.
        /// </summary>
        private Dictionary<string, StructureDataPo> dicStru = new Dictionary<string, StructureDataPo>();
        /// <summary>
        /// The only values a schedule frequency may take. The match is case-sensitive, so "daily"
        /// is rejected.
        /// </summary>
        private string[] FrequencyBase = { "Daily", "Weekly", "Monthly" };
        /// <summary>
        /// The order matters here: both DAL services are fetched and both lookup tables are loaded
        /// before the templates are built, because the loop at the end rewrites template ids from
        /// dicStruId.
        /// </summary>
        public StructureImportHdl()
        {
            dicStru.Clear();
            StructureExcelTemplate hdl = new StructureExcelTemplate();
            // The template's column-name mapping is kept in _DataNames.
            _DataNames = hdl.getExcelDBColumnNameMapping();
            initCheck();
            IImportHandler instance = ImportHandler.Instance();
            // Registers this instance with the shared ImportHandler while the constructor is still
            // running, before the DAL lookups and templates below are ready.
            instance.RegisterPlugin(this);
            if (this.istructureprdPackageDALServer == null)
                this.istructureprdPackageDALServer = SpringHelper.GetObject<IStructureprdPackageDALServer>("IStructureprdPackageDALServer");
            // Loads dicStruId. It has to finish before the rename loop at the end of the
            // constructor, or the templates keep their plain names as Instrument.
            SelectStructureprdPackage();
            if (this.istructureprdUnderlyingDALServer == null)
                this.istructureprdUnderlyingDALServer = SpringHelper.GetObject<IStructureprdUnderlyingDALServer>("IStructureprdUnderlyingDALServer");
            // Loads dicUnderlying. A duplicate Underlying value makes Dictionary.Add throw inside
            // SelectStructureprdUnderlying, outside its try block, and that exception leaves this
            // constructor.
            SelectStructureprdUnderlying();

            // One JSON pricing template per product type. Each holds the basis, market data, term
            // (schedules, strikes, arguments) and a result block. CheckData overwrites the
            // row-driven fields and keeps the rest as they are.
            string TrippleRanges = "{\"CacheType\": \"1\", \"Instrument\": \"TrippleRanges\", \"Basis\": {\"ModelName\": \"FXBS\", \"PackageName\": \"TrippleRanges\", \"Pair\": \"CSI300\", \"AssetClass\": \"Equity\", \"Contract\": null, \"ReferenceDate\": \"2024-05-21\", \"Spot\": 3676.16, \"SpotDate\": \"2024-05-23\", \"BuySell\": \"Sell\", \"Dates\": [{\"Key\": \"StartDate\", \"Name\": \"StartDate\", \"NameCn\": \"开始日期\", \"Value\": \"2024-05-21\"}, {\"Key\": \"ExpiryDate\", \"Name\": \"ExpiryDate\", \"NameCn\": \"到期日期\", \"Value\": \"2024-08-21\"}]}, \"MarketData\": {\"VolSurfaceSource\": \"Implived Vol\", \"VolSurface\": \"CSI300VolSurface2\", \"Volatility\": 0.10331623913334291, \"ModelArguments\": [{\"Key\": \"RiskFreeRate\", \"Name\": \"RiskFree Rate\", \"NameCn\": \"无风险利率\", \"Type\": \"百分比(,4)\", \"StructureParamName\": \"RiskFreeRate\", \"Value\": 0.0161}, {\"Key\": \"Dividend\", \"Name\": \"Dividend\", \"NameCn\": \"票息\", \"Type\": \"百分比(,4)\", \"StructureParamName\": \"UnderlyingRate\", \"Value\": 0.0291}]}, \"Code\": 0, \"Role\": \"Client\", \"CalculateTarget\": \"Premium\", \"Term\": {\"Schedules\": [], \"Strikes\": [{\"Key\": \"LowerBarrier\", \"Name\": \"LowerBarrier\", \"NameCn\": \"下限汇率\", \"StrikePx\": 3476.16}, {\"Key\": \"UpperBarrier\", \"Name\": \"UpperBarrier\", \"NameCn\": \"上限汇率\", \"StrikePx\": 3876.16}], \"Arguments\": [{\"Key\": \"LowYield\", \"Name\": \"LowYield\", \"NameCn\": \"低利率\", \"Type\": \"利率\", \"Value\": 0.0}, {\"Key\": \"MidYield\", \"Name\": \"MidYield\", \"NameCn\": \"中利率\", \"Type\": \"利率\", \"Value\": 0.03}, {\"Key\": \"HighYield\", \"Name\": \"HighYield\", \"NameCn\": \"高利率\", \"Type\": \"利率\", \"Value\": 0.08}, {\"Key\": \"Notional\", \"Name\": \"Notional\", \"NameCn\": \"本金\", \"Type\": \"金额\", \"Value\": 1000000}]}, \"Result\": {\"VolatilityModel\": \"Implived Vol\", \"NumSimulation\": 10, \"PremiumDate\": \"2024-05-23\", \"Premium\": {\"B\": {\"Ccy1\": 4.297932341781059, \"Ccy2\": 15799.886957561857, \"Pct\": 4.2979323417810595e-06}, \"A\": {\"Ccy1\": 4.297932341781059, \"Ccy2\": 15799.886957561857, \"Pct\": 4.2979323417810595e-06}, \"M\": {\"Ccy1\": 4.297932341781059, \"Ccy2\": 15799.886957561857, \"Pct\": 4.2979323417810595e-06}, \"IsMid\": false}}, \"LogLevel\": \"Off\", \"HtmlFolder\": null, \"ErrorFields\": []}";
            string RangeAccrual = "{\"CacheType\": \"1\", \"Instrument\": \"RangeAccrual\", \"Basis\": {\"ModelName\": \"FXBS\", \"PackageName\": \"RangeAccrual\", \"Pair\": \"CSI300\", \"AssetClass\": \"Equity\", \"Contract\": null, \"ReferenceDate\": \"2024-05-21\", \"Spot\": 3676.16, \"SpotDate\": \"2024-05-23\", \"BuySell\": \"Sell\", \"Dates\": [{\"Key\": \"StartDate\", \"Name\": \"StartDate\", \"NameCn\": \"开始日期\", \"Value\": \"2024-05-21\"}, {\"Key\": \"EndDate\", \"Name\": \"EndDate\", \"NameCn\": \"结束日期\", \"Value\": \"2024-08-21\"}, {\"Key\": \"ExpiryDate\", \"Name\": \"ExpiryDate\", \"NameCn\": \"到期日期\", \"Value\": \"2024-08-21\"}]}, \"MarketData\": {\"VolSurfaceSource\": \"Implived Vol\", \"VolSurface\": \"CSI300VolSurface2\", \"Volatility\": 0.10331623913334291, \"ModelArguments\": [{\"Key\": \"RiskFreeRate\", \"Name\": \"RiskFree Rate\", \"NameCn\": \"无风险利率\", \"Type\": \"百分比(,4)\", \"StructureParamName\": \"RiskFreeRate\", \"Value\": 0.0161}, {\"Key\": \"Dividend\", \"Name\": \"Dividend\", \"NameCn\": \"票息\", \"Type\": \"百分比(,4)\", \"StructureParamName\": \"UnderlyingRate\", \"Value\": 0.0291}]}, \"Code\": 0, \"Role\": \"Client\", \"CalculateTarget\": \"Premium\", \"Term\": {\"Schedules\": [{\"Frequency\": {\"Key\": \"ObservationSchedule/Frequency\", \"Name\": \"ObservationSchedule/Frequency\", \"NameCn\": \"周期\", \"Editable\": true, \"Value\": \"Daily\"}, \"StartDate\": {\"Key\": \"ObservationSchedule/StartDate\", \"Name\": \"ObservationSchedule/StartDate\", \"NameCn\": \"开始日期\", \"Ref\": \"StartDate\", \"Editable\": true, \"Value\": \"2024-05-21\"}, \"EndDate\": {\"Key\": \"ObservationSchedule/EndDate\", \"Name\": \"ObservationSchedule/EndDate\", \"NameCn\": \"结束日期\", \"Ref\": \"EndDate\", \"Editable\": true, \"Value\": \"2024-08-21\"}}], \"Strikes\": [{\"Key\": \"LowerBarrier\", \"Name\": \"LowerBarrier\", \"NameCn\": \"下限汇率\", \"StrikePx\": 3476.16}, {\"Key\": \"UpperBarrier\", \"Name\": \"UpperBarrier\", \"NameCn\": \"上限汇率\", \"StrikePx\": 3876.16}], \"Arguments\": [{\"Key\": \"LowYield\", \"Name\": \"LowYield\", \"NameCn\": \"低利率\", \"Type\": \"利率\", \"Value\": 0.0}, {\"Key\": \"HighYield\", \"Name\": \"HighYield\", \"NameCn\": \"高利率\", \"Type\": \"利率\", \"Value\": 0.08}, {\"Key\": \"Notional\", \"Name\": \"Notional\", \"NameCn\": \"本金\", \"Type\": \"金额\", \"Value\": 1000000}]}, \"Result\": {\"VolatilityModel\": \"Implived Vol\", \"NumSimulation\": 10, \"PremiumDate\": \"2024-05-23\", \"Premium\": {\"B\": {\"Ccy1\": 18.81410216056196, \"Ccy2\": 69163.64979857145, \"Pct\": 1.881410216056196e-05}, \"A\": {\"Ccy1\": 18.81410216056196, \"Ccy2\": 69163.64979857145, \"Pct\": 1.881410216056196e-05}, \"M\": {\"Ccy1\": 18.81410216056196, \"Ccy2\": 69163.64979857145, \"Pct\": 1.881410216056196e-05}, \"IsMid\": false}}, \"LogLevel\": \"Off\", \"HtmlFolder\": null, \"ErrorFields\": []}";
            string DigitaCall = "{\"CacheType\": \"1\", \"Instrument\": \"DigitaCall\", \"Basis\": {\"ModelName\": \"FXBS\", \"PackageName\": \"DigitaCall\", \"Pair\": \"CSI300\", \"AssetClass\": \"Equity\", \"Contract\": null, \"ReferenceDate\": \"2024-05-21\", \"Spot\": 3676.16, \"SpotDate\": \"2024-05-23\", \"BuySell\": \"Sell\", \"Dates\": [{\"Key\": \"StartDate\", \"Name\": \"StartDate\", \"NameCn\": \"开始日期\", \"Value\": \"2024-05-21\"}, {\"Key\": \"ObservationDate\", \"Name\": \"ObservationDate\", \"NameCn\": \"观察日期\", \"Value\": \"2024-08-19\"}, {\"Key\": \"ExpiryDate\", \"Name\": \"ExpiryDate\", \"NameCn\": \"到期日期\", \"Value\": \"2024-08-21\"}]}, \"MarketData\": {\"VolSurfaceSource\": \"Implived Vol\", \"VolSurface\": \"CSI300VolSurface2\", \"Volatility\": 0.10331623913334291, \"ModelArguments\": [{\"Key\": \"RiskFreeRate\", \"Name\": \"RiskFree Rate\", \"NameCn\": \"无风险利率\", \"Type\": \"百分比(,4)\", \"StructureParamName\": \"RiskFreeRate\", \"Value\": 0.0161}, {\"Key\": \"Dividend\", \"Name\": \"Dividend\", \"NameCn\": \"票息\", \"Type\": \"百分比(,4)\", \"StructureParamName\": \"UnderlyingRate\", \"Value\": 0.0291}]}, \"Code\": 0, \"Role\": \"Client\", \"CalculateTarget\": \"Premium\", \"Term\": {\"Schedules\": [], \"Strikes\": [{\"Key\": \"Barrier\", \"Name\": \"Barrier\", \"NameCn\": \"执行价格\", \"StrikePx\": 3676.16}], \"Arguments\": [{\"Key\": \"LowYield\", \"Name\": \"LowYield\", \"NameCn\": \"低利率\", \"Type\": \"利率\", \"Value\": 0.0}, {\"Key\": \"HighYield\", \"Name\": \"HighYield\", \"NameCn\": \"高利率\", \"Type\": \"利率\", \"Value\": 0.08}, {\"Key\": \"Notional\", \"Name\": \"Notional\", \"NameCn\": \"本金\", \"Type\": \"金额\", \"Value\": 1000000}]}, \"Result\": {\"VolatilityModel\": \"Implived Vol\", \"NumSimulation\": 10, \"PremiumDate\": \"2024-05-23\", \"Premium\": {\"B\": {\"Ccy1\": 2.4671586828780496, \"Ccy2\": 9069.670063648971, \"Pct\": 2.46715868287805e-06}, \"A\": {\"Ccy1\": 2.4671586828780496, \"Ccy2\": 9069.670063648971, \"Pct\": 2.46715868287805e-06}, \"M\": {\"Ccy1\": 2.4671586828780496, \"Ccy2\": 9069.670063648971, \"Pct\": 2.46715868287805e-06}, \"IsMid\": false}}, \"LogLevel\": \"Off\", \"HtmlFolder\": null, \"ErrorFields\": []}";
            string AutocallablesMonthly = "{\"CacheType\": \"1\", \"Instrument\": \"AutocallablesMonthly\", \"Basis\": {\"ModelName\": \"FXBS\", \"PackageName\": \"AutocallablesMonthly\", \"Pair\": \"CSI300\", \"AssetClass\": \"Equity\", \"Contract\": null, \"ReferenceDate\": \"2024-05-21\", \"Spot\": 3676.16, \"SpotDate\": \"2024-05-23\", \"BuySell\": \"Sell\", \"Dates\": [{\"Key\": \"ExpiryDate\", \"Name\": \"ExpiryDate\", \"NameCn\": \"到期日期\", \"Value\": \"2024-08-21\"}, {\"Key\": \"ObservationStartDate\", \"Name\": \"ObservationStartDate\", \"NameCn\": \"观察开始日期\", \"Value\": \"2024-05-21\"}]}, \"MarketData\": {\"VolSurfaceSource\": \"Implived Vol\", \"VolSurface\": \"CSI300VolSurface2\", \"Volatility\": 0.10331623913334291, \"ModelArguments\": [{\"Key\": \"RiskFreeRate\", \"Name\": \"RiskFree Rate\", \"NameCn\": \"无风险利率\", \"Type\": \"百分比(,4)\", \"StructureParamName\": \"RiskFreeRate\", \"Value\": 0.0161}, {\"Key\": \"Dividend\", \"Name\": \"Dividend\", \"NameCn\": \"票息\", \"Type\": \"百分比(,4)\", \"StructureParamName\": \"UnderlyingRate\", \"Value\": 0.0291}]}, \"Code\": 0, \"Role\": \"Client\", \"CalculateTarget\": \"Premium\", \"Term\": {\"Schedules\": [{\"Frequency\": {\"Key\": \"ObservationSchedule/Frequency\", \"Name\": \"ObservationSchedule/Frequency\", \"NameCn\": \"周期\", \"Editable\": true, \"Value\": \"Monthly\"}, \"StartDate\": {\"Key\": \"ObservationSchedule/StartDate\", \"Name\": \"ObservationSchedule/StartDate\", \"NameCn\": \"开始日期\", \"Ref\": \"ObservationStartDate\", \"Editable\": true, \"Value\": \"2024-05-21\"}, \"EndDate\": {\"Key\": \"ObservationSchedule/EndDate\", \"Name\": \"ObservationSchedule/EndDate\", \"NameCn\": \"结束日期\", \"Ref\": \"ObservationEndDate\", \"Editable\": true, \"Value\": \"2024-08-21\"}}, {\"Frequency\": {\"Key\": \"CutoffSchedule/Frequency\", \"Name\": \"CutoffSchedule/Frequency\", \"NameCn\": \"周期\", \"Editable\": true, \"Value\": \"Monthly\"}, \"StartDate\": {\"Key\": \"CutoffSchedule/StartDate\", \"Name\": \"CutoffSchedule/StartDate\", \"NameCn\": \"开始日期\", \"Ref\": \"CutoffStartDate\", \"Editable\": true, \"Value\": \"2024-05-21\"}, \"EndDate\": {\"Key\": \"CutoffSchedule/EndDate\", \"Name\": \"CutoffSchedule/EndDate\", \"NameCn\": \"结束日期\", \"Ref\": \"CutoffEndDate\", \"Editable\": true, \"Value\": \"2024-08-21\"}}], \"Strikes\": [{\"Key\": \"Barrier\", \"Name\": \"Barrier\", \"NameCn\": \"敲出价格\", \"StrikePx\": 3676.16}], \"Arguments\": [{\"Key\": \"LowYield\", \"Name\": \"LowYield\", \"NameCn\": \"低利率\", \"Type\": \"利率\", \"Value\": 0.0}, {\"Key\": \"HighYield\", \"Name\": \"HighYield\", \"NameCn\": \"高利率\", \"Type\": \"利率\", \"Value\": 0.08}, {\"Key\": \"Notional\", \"Name\": \"Notional\", \"NameCn\": \"本金\", \"Type\": \"金额\", \"Value\": 1000000}]}, \"Result\": {\"VolatilityModel\": \"Implived Vol\", \"NumSimulation\": 10, \"PremiumDate\": \"2024-05-23\", \"Premium\": {\"B\": {\"Ccy1\": 1.6946025539510736, \"Ccy2\": 6229.630124732778, \"Pct\": 1.6946025539510737e-06}, \"A\": {\"Ccy1\": 1.6946025539510736, \"Ccy2\": 6229.630124732778, \"Pct\": 1.6946025539510737e-06}, \"M\": {\"Ccy1\": 1.6946025539510736, \"Ccy2\": 6229.630124732778, \"Pct\": 1.6946025539510737e-06}, \"IsMid\": false}}, \"LogLevel\": \"Off\", \"HtmlFolder\": null, \"ErrorFields\": []}";
            string DigitalPut = "{\"CacheType\": \"1\", \"Instrument\": \"DigitalPut\", \"Basis\": {\"ModelName\": \"FXBS\", \"PackageName\": \"DigitalPut\", \"Pair\": \"CSI300\", \"AssetClass\": \"Equity\", \"Contract\": null, \"ReferenceDate\": \"2024-05-21\", \"Spot\": 3676.16, \"SpotDate\": \"2024-05-23\", \"BuySell\": \"Sell\", \"Dates\": [{\"Key\": \"StartDate\", \"Name\": \"StartDate\", \"NameCn\": \"开始日期\", \"Value\": \"2024-05-21\"}, {\"Key\": \"ObservationDate\", \"Name\": \"ObservationDate\", \"NameCn\": \"观察日期\", \"Value\": \"2024-08-19\"}, {\"Key\": \"ExpiryDate\", \"Name\": \"ExpiryDate\", \"NameCn\": \"到期日期\", \"Value\": \"2024-08-21\"}]}, \"MarketData\": {\"VolSurfaceSource\": \"Implived Vol\", \"VolSurface\": \"CSI300VolSurface2\", \"Volatility\": 0.10331623913334291, \"ModelArguments\": [{\"Key\": \"RiskFreeRate\", \"Name\": \"RiskFree Rate\", \"NameCn\": \"无风险利率\", \"Type\": \"百分比(,4)\", \"StructureParamName\": \"RiskFreeRate\", \"Value\": 0.0161}, {\"Key\": \"Dividend\", \"Name\": \"Dividend\", \"NameCn\": \"票息\", \"Type\": \"百分比(,4)\", \"StructureParamName\": \"UnderlyingRate\", \"Value\": 0.0291}]}, \"Code\": 0, \"Role\": \"Client\", \"CalculateTarget\": \"Premium\", \"Term\": {\"Schedules\": [], \"Strikes\": [{\"Key\": \"Barrier\", \"Name\": \"Barrier\", \"NameCn\": \"执行价格\", \"StrikePx\": 3676.16}], \"Arguments\": [{\"Key\": \"LowYield\", \"Name\": \"LowYield\", \"NameCn\": \"低利率\", \"Type\": \"利率\", \"Value\": 0.0}, {\"Key\": \"HighYield\", \"Name\": \"HighYield\", \"NameCn\": \"高利率\", \"Type\": \"利率\", \"Value\": 0.08}, {\"Key\": \"Notional\", \"Name\": \"Notional\", \"NameCn\": \"本金\", \"Type\": \"金额\", \"Value\": 1000000}]}, \"Result\": {\"VolatilityModel\": \"Implived Vol\", \"NumSimulation\": 10, \"PremiumDate\": \"2024-05-23\", \"Premium\": {\"B\": {\"Ccy1\": 2.9911569872061086, \"Ccy2\": 10995.971670087607, \"Pct\": 2.9911569872061083e-06}, \"A\": {\"Ccy1\": 2.9911569872061086, \"Ccy2\": 10995.971670087607, \"Pct\": 2.9911569872061083e-06}, \"M\": {\"Ccy1\": 2.9911569872061086, \"Ccy2\": 10995.971670087607, \"Pct\": 2.9911569872061083e-06}, \"IsMid\": false}}, \"LogLevel\": \"Off\", \"HtmlFolder\": null, \"ErrorFields\": []}";

            // Strips every backslash character from each template string before it is parsed.
            TrippleRanges = TrippleRanges.Replace("\\", "");
            RangeAccrual = RangeAccrual.Replace("\\", "");
            DigitaCall = DigitaCall.Replace("\\", "");
            AutocallablesMonthly = AutocallablesMonthly.Replace("\\", "");
            DigitalPut = DigitalPut.Replace("\\", "");
            // The templates are added one after another. If a parse throws, the templates added
            // before it stay in dicStru and the ones after it are skipped without any message.
            // Rows that name a skipped structure then fail with the "product structure name"
            // error.
            try
            {
                dicStru.Add("TrippleRanges", JsonConvert.DeserializeObject<StructureDataPo>(TrippleRanges));
                dicStru.Add("RangeAccrual", JsonConvert.DeserializeObject<StructureDataPo>(RangeAccrual));
                dicStru.Add("DigitaCall", JsonConvert.DeserializeObject<StructureDataPo>(DigitaCall));
                dicStru.Add("AutocallablesMonthly", JsonConvert.DeserializeObject<StructureDataPo>(AutocallablesMonthly));
                dicStru.Add("DigitalPut", JsonConvert.DeserializeObject<StructureDataPo>(DigitalPut));
            }
            catch (Exception)
            {


            }
            // Looks up each template by its Instrument name. When the package table has that name,
            // Instrument and Basis.PackageName are both replaced by the package id, while the
            // dicStru key stays the name. For example, if "RangeAccrual" maps to id "P7", a row
            // still types RangeAccrual, but the JSON it produces carries P7.
            foreach (KeyValuePair<string, StructureDataPo> item in dicStru)
            {
                if (dicStruId.ContainsKey(item.Value.Instrument))
                {
                    string strId = dicStruId[item.Value.Instrument];
                    item.Value.Instrument = strId;
                    item.Value.Basis.PackageName = strId;
                }
            }
        }

        /// <summary>
        /// Rebuilds dicUnderlying from the StructureprdUnderlying table. On an exception, or when
        /// the header check fails, the list stays empty, so the table ends up empty instead of
        /// partly filled.
        /// </summary>
        public void SelectStructureprdUnderlying()
        {
            dicUnderlying.Clear();
            List<StructureprdUnderlying> list = new List<StructureprdUnderlying>();
            try
            {
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "StructureprdUnderlying";
                // A Condition with only TableName set selects through the DAL service. That
                // service must already be assigned, which the constructor does just before it
                // calls this method.
                Ats.Foundation.Message.AtsMsg<List<Ats.Model.Order.StructureprdUnderlying>> msg = this.istructureprdUnderlyingDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    list = msg.Body;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // msg.Body may be null even when the header check passes. Swapping in an empty list
            // keeps the foreach from failing.
            if (list == null)
            {
                list = new List<StructureprdUnderlying>();
            }
            foreach (Ats.Model.Order.StructureprdUnderlying item in list)
            {
                // Underlying must be unique across rows, because Add throws on a repeated key.
                dicUnderlying.Add(item.Underlying, item.Assetclass);
            }
        }

        /// <summary>
        /// Rebuilds dicStruId from the StructureprdPackage table. Unlike the underlying load, the
        /// fill runs inside the try block, so a duplicate Packagename throws, gets logged to the
        /// console, and leaves dicStruId holding only the entries added before the duplicate.
        /// </summary>
        public void SelectStructureprdPackage()
        {
            List<StructureprdPackage> list = new List<StructureprdPackage>();
            try
            {
                dicStruId.Clear();
                Ats.Foundation.Condition.Condition condition = new Ats.Foundation.Condition.Condition();
                condition.TableName = "StructureprdPackage";
                Ats.Foundation.Message.AtsMsg<List<Ats.Model.Order.StructureprdPackage>> msg = this.istructureprdPackageDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    list = msg.Body;

                    foreach (StructureprdPackage item in list)
                    {
                        // Packagename becomes the key and Packageid the value. The constructor's
                        // rename loop looks up the instrument names of the templates in this
                        // table.
                        dicStruId.Add(item.Packagename, item.Packageid);
                    }

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// Registers three columns for generic checks, each with a check code for CheckDataClass.
        /// The index of -1 is a placeholder until CheckData finds the column's position in the
        /// loaded table.
        /// </summary>
        public void initCheck()
        {
            _CheckDic = new Dictionary<string, CheckObj>();
            _CheckDic.Add("交易对手", new CheckObj(-1, "100010"));
            _CheckDic.Add("交易状态", new CheckObj(-1, "100100"));
            _CheckDic.Add("业务单元", new CheckObj(-1, "100001"));
        }

        /// <summary>
        /// Tells ImportHandler which data type this plugin handles.
        /// </summary>
        public string GetDataType()
        {
            return "Structure";
        }

        /// <summary>
        /// Reads the whole Structure sheet through an OleDb query on "[Structure$]". It returns
        /// null when the fill gives no DataSet. On success it returns a DataSet whose first table
        /// has blank rows removed, a 1-based ID column, and three empty columns that CheckData
        /// fills in.
        /// </summary>
        public object ImportDataSource(string path)
        {
            string SheetName = "Structure";
            string query = "select * from [" + SheetName + "$]";
            DataSet dataSet = new DataSet();
            dataSet = OleDbHelper.Fill(path, query, ref dataSet);
            if (dataSet == null)
            {
                return null;
            }
            // The ID column is added before the blank-row scan. Its new cells are empty, so they
            // do not make a blank row look filled.
            DataColumn dc = new DataColumn("ID", typeof(int));
            dataSet.Tables[0].Columns.Add(dc);
            //去掉空行，加上ID列
            for (int i = 1; i <= dataSet.Tables[0].Rows.Count; i++)
            {
                // isempty becomes true as soon as any cell in the row has text. A row is removed
                // only when every cell is empty.
                bool isempty = false;
                foreach (DataColumn column in dataSet.Tables[0].Columns)
                {

                    if (!string.IsNullOrEmpty(dataSet.Tables[0].Rows[i - 1][column].ToString()))
                    {
                        string value = dataSet.Tables[0].Rows[i - 1][column].ToString();
                        isempty = true;
                        break;
                    }
                }

                if (!isempty)
                {
                    // After a removal, i is decreased, so the next pass looks again at the row
                    // that moved into this slot. For sheet rows A, blank, B: A gets ID 1, the
                    // blank row is removed, and B moves up and gets ID 2. IDs therefore run 1..n
                    // with no gaps.
                    dataSet.Tables[0].Rows.RemoveAt(i - 1);
                    i--;
                }
                else
                    dataSet.Tables[0].Rows[i - 1]["ID"] = i;
            }
            // Result columns for each row: 检查 holds the pass or fail mark and 信息 holds the
            // messages. 结售汇 is added here, but this class never writes to it.
            dataSet.Tables[0].Columns.Add("检查");
            dataSet.Tables[0].Columns.Add("信息");
            dataSet.Tables[0].Columns.Add("结售汇");
            return dataSet;
        }

        /// <summary>
        /// ID is the only column reported as unavailable.
        /// </summary>
        public IList<string> GetUnavailableColumns()
        {
            IList<string> val = new List<string>();
            val.Add("ID");
            return val;
        }

        /// <summary>
        /// Checks every row of the loaded table and returns true only if every row passed. Errors
        /// are collected per row into one CheckResult and written into the 检查 and 信息 columns. Each
        /// row's cells are copied into the shared template named by 产品结构, and the template is
        /// serialized into a queued deal so the next row can overwrite it.
        /// </summary>
        public bool CheckData(object obj)
        {
            // One capture timestamp is taken per call, so every deal queued in this pass gets the
            // same Capturedate.
            DateTime now = System.DateTime.Now;
            bool result = true;
            // obj is expected to be the DataSet returned by ImportDataSource. The "as" cast yields
            // null for any other type.
            DataSet data = obj as DataSet;
            checkData = new CheckDataClass();
            int index = 0;

            // Looks up the column position of each header in _CheckDic. Each pass sets these
            // indexes again, so reordered columns in a new workbook are handled.
            foreach (DataColumn item in data.Tables[0].Columns)
            {
                if (_CheckDic.ContainsKey(item.ColumnName))
                {
                    _CheckDic[item.ColumnName].Index = index;
                }
                index++;
            }
            //先清空
            if (StructuredealsList.Count > 0)
            {
                // Drops deals queued by any earlier pass, so the list only ever reflects the
                // latest validation.
                StructuredealsList.Clear();
            }
            for (int rowIndex = 0; rowIndex < data.Tables[0].Rows.Count; rowIndex++)
            {
                CheckResult info = new CheckResult();
                foreach (string key in _CheckDic.Keys)
                {
                    int columnIndex = _CheckDic[key].Index;
                    object value = data.Tables[0].Rows[rowIndex][columnIndex];
                    // Generic check for a registered column. A failing message is prefixed with
                    // the quoted header and ended with a semicolon, and all messages pile up in
                    // info.
                    CheckResult checkResult = checkData.Check(value, _CheckDic[key].CheckIndex);
                    checkResult.Message = checkResult.Success ? "" : "\"" + key + "\"" + checkResult.Message + ";";
                    info.AppendMsg(checkResult);
                }
                //交易来源    交易目的
                string strTradOrigin = GetValue(data.Tables[0].Rows[rowIndex]["交易来源"]);
                string strTradPurpose = GetValue(data.Tables[0].Rows[rowIndex]["交易目的"]);
                string strDownloadKey = GetValue(data.Tables[0].Rows[rowIndex]["外部编号"]);
                string strCustomer = GetValue(data.Tables[0].Rows[rowIndex]["交易对手"]);
                string strFolder = GetValue(data.Tables[0].Rows[rowIndex]["业务单元"]);
                string strTradeDate = GetValue(data.Tables[0].Rows[rowIndex]["交易日期"]);
                string strPricingType = GetValue(data.Tables[0].Rows[rowIndex]["产品结构"]);
                string strUserLast = GetValue(data.Tables[0].Rows[rowIndex]["交易员"]);
                string strDealStatus = GetValue(data.Tables[0].Rows[rowIndex]["交易状态"]);
                string strUnderlying = GetValue(data.Tables[0].Rows[rowIndex]["标的"]);
                string strSpot = GetValue(data.Tables[0].Rows[rowIndex]["即期价格"]);
                string strDealType = GetValue(data.Tables[0].Rows[rowIndex]["交易方向"]);
                string strPremiumDate = GetValue(data.Tables[0].Rows[rowIndex]["期权费结算日期"]);
                string strFrequency = GetValue(data.Tables[0].Rows[rowIndex]["周期"]);
                string strStartDate = GetValue(data.Tables[0].Rows[rowIndex]["开始日期"]);
                string strEndDate = GetValue(data.Tables[0].Rows[rowIndex]["结束日期"]);
                // Schedule cells hold one value per schedule, separated by semicolons. Empty
                // pieces are dropped, so "Monthly;;Monthly" counts as two frequencies.
                string[] strsFrequency = strFrequency.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                string[] strsStartDate = strStartDate.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                string[] strsEndDate = strEndDate.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                string strStrikePx = GetValue(data.Tables[0].Rows[rowIndex]["执行价格"]);
                string StrikePxDownLimit = GetValue(data.Tables[0].Rows[rowIndex]["下限汇率"]);
                string StrikePxUpLimit = GetValue(data.Tables[0].Rows[rowIndex]["上限汇率"]);
                string LowYield = GetValue(data.Tables[0].Rows[rowIndex]["低利率"]);
                string MidYield = GetValue(data.Tables[0].Rows[rowIndex]["中利率"]);
                string HighYield = GetValue(data.Tables[0].Rows[rowIndex]["高利率"]);
                string notionalamount = GetValue(data.Tables[0].Rows[rowIndex]["本金"]);
                string premiumccy = GetValue(data.Tables[0].Rows[rowIndex]["期权费币种"]);
                // The premium amount cell is read here as text and is parsed as a decimal only
                // when the deal is built.
                string premiumamount = string.Format("{0:N6}", GetValue(data.Tables[0].Rows[rowIndex]["期权费金额"]));
                string strMemo1 = GetValue(data.Tables[0].Rows[rowIndex]["备注1"]);
                string strMemo2 = GetValue(data.Tables[0].Rows[rowIndex]["备注2"]);

                string strDeliveryDate = GetValue(data.Tables[0].Rows[rowIndex]["行权日期"]);
                //计算交割日
                string strPaymentDate = Ats.Pingo.Common.CommonServer.AdvanceDateSimple("USD/CNY", ParseHelper.timeToInt(strDeliveryDate), "SPOT", 1).ToString("yyyyMMdd");

                StructureDataPo StructureDataPo = null;
                // The product-structure cell must exactly match a dicStru key, that is a template
                // name, not a package id. If it does not match, no template is filled and the row
                // gets a name error.
                if (dicStru.ContainsKey(strPricingType))
                {
                    StructureDataPo = dicStru[strPricingType];
                }
                else
                {
                    CheckResult checkResult = new CheckResult();
                    checkResult.Message = "产品结构名字错误 ;";
                    checkResult.Success = false;
                    info.AppendMsg(checkResult);
                }

                // The template is the shared object held in dicStru, so every field set below
                // stays in place until the next row with the same structure overwrites it.
                if (StructureDataPo != null && StructureDataPo.Term != null)
                {
                    if (StructureDataPo.Basis != null)
                    {
                        // ReferenceDate is stamped with today's date in yyyy-MM-dd form, and
                        // ExpiryDate takes the raw exercise-date cell.
                        StructureDataPo.Basis.ReferenceDate = DateTime.Now.ToString("yyyy-MM-dd");
                        StructureDataPo.Basis.ExpiryDate = strDeliveryDate;
                        StructureDataPo.Basis.Spot = CommonUtils.ConvertToDecimal(strSpot);
                        // BuySell takes the raw direction text. CheckDealType may convert
                        // strDealType later, but it does not update this field.
                        StructureDataPo.Basis.BuySell = strDealType;
                        StructureDataPo.Basis.Pair = strUnderlying;
                        // AssetClass is replaced only for underlyings found in the table.
                        // Otherwise the template's earlier value stays.
                        if (dicUnderlying.ContainsKey(strUnderlying))
                        {
                            StructureDataPo.Basis.AssetClass = dicUnderlying[strUnderlying];
                        }
                    }

                    // Schedules are filled only when the number of frequencies equals the
                    // template's schedule count. When the counts differ, or the start and end
                    // lists have fewer entries than there are frequencies, the row fails. This
                    // step indexes the start and end lists by the same position.
                    if (StructureDataPo.Term.Schedules.Count == strsFrequency.Length
                        && strsStartDate.Length >= strsFrequency.Length && strsEndDate.Length >= strsFrequency.Length)
                    {
                        //赋值
                        for (int i = 0; i < StructureDataPo.Term.Schedules.Count; i++)
                        {
                            // The values are assigned before they are checked, so a template can
                            // hold an invalid frequency or date; such a row is still marked as
                            // failed.
                            StructureDataPo.Term.Schedules[i].Frequency.Value = strsFrequency[i];
                            StructureDataPo.Term.Schedules[i].StartDate.Value = strsStartDate[i];
                            StructureDataPo.Term.Schedules[i].EndDate.Value = strsEndDate[i];

                            if (!FrequencyBase.Contains(strsFrequency[i]))
                            {
                                CheckResult checkResult = new CheckResult();
                                checkResult.Message = "\"周期 \" 必须是 \"Daily\", \"Weekly\", \"Monthly\";";
                                checkResult.Success = false;
                                info.AppendMsg(checkResult);
                            }
                            // The dates are compared as strings. The result matches date order
                            // only when both cells use the same fixed-width year-month-day layout.
                            if (strsStartDate[i].CompareTo(strsEndDate[i]) > 0)
                            {
                                CheckResult checkResult2 = new CheckResult();
                                checkResult2.Message = "\"开始日期 \" 必须小于等于 \"结束日期\";";
                                checkResult2.Success = false;
                                info.AppendMsg(checkResult2);
                            }
                        }
                    }
                    else
                    {
                        CheckResult checkResult = new CheckResult();
                        checkResult.Message = "\"周期\",\"开始日期\",\"结束日期\" 数量与产品结构不符;";
                        checkResult.Success = false;
                        info.AppendMsg(checkResult);
                    }

                    // Zero stands for "not supplied". A template without a lower or upper barrier
                    // leaves these at 0, which skips the range check.
                    decimal StrikePxDownLimitd = 0;
                    decimal StrikePxUpLimitd = 0;
                    //执行价格
                    foreach (StrikesStru item in StructureDataPo.Term.Strikes)
                    {
                        // Only strike keys that the template already has are filled. A row's 下限汇率
                        // value is ignored for a template that only has a Barrier strike.
                        if (item.Key.Equals("Barrier"))
                        {
                            item.StrikePx = CommonUtils.ConvertToDecimal(strStrikePx);
                        }
                        if (item.Key.Equals("LowerBarrier"))
                        {
                            item.StrikePx = CommonUtils.ConvertToDecimal(StrikePxDownLimit);
                            StrikePxDownLimitd = CommonUtils.ConvertToDecimal(StrikePxDownLimit);
                        }
                        if (item.Key.Equals("UpperBarrier"))
                        {
                            item.StrikePx = CommonUtils.ConvertToDecimal(StrikePxUpLimit);
                            StrikePxUpLimitd = CommonUtils.ConvertToDecimal(StrikePxUpLimit);
                        }
                    }
                    // The bound check runs only when both limits are non-zero. For example, a
                    // lower limit of 110 with an upper limit of 90 fails, while a lower limit of 0
                    // skips the check entirely.
                    if (StrikePxDownLimitd != 0 && StrikePxUpLimitd != 0)
                    {
                        if (StrikePxDownLimitd >= StrikePxUpLimitd)
                        {
                            CheckResult checkResult2 = new CheckResult();
                            checkResult2.Message = "\"下限汇率 \" 必须小于 \"上限汇率\";";
                            checkResult2.Success = false;
                            info.AppendMsg(checkResult2);
                        }
                    }
                    // As with the strikes, an argument the template lacks stays at 0 here.
                    // Templates without MidYield therefore never run the ordering check below.
                    decimal LowYieldd = 0;
                    decimal MidYieldd = 0;
                    decimal HighYieldd = 0;
                    //参数
                    foreach (ArgumentsStru item in StructureDataPo.Term.Arguments)
                    {
                        //Arguments值
                        if (item.Key.Equals("HighYield"))
                        {
                            item.Value = CommonUtils.ConvertToDecimal(HighYield);
                            HighYieldd = CommonUtils.ConvertToDecimal(HighYield);
                        }
                        if (item.Key.Equals("MidYield"))
                        {
                            item.Value = CommonUtils.ConvertToDecimal(MidYield);
                            MidYieldd = CommonUtils.ConvertToDecimal(MidYield);
                        }
                        if (item.Key.Equals("LowYield"))
                        {
                            item.Value = CommonUtils.ConvertToDecimal(LowYield);
                            LowYieldd = CommonUtils.ConvertToDecimal(LowYield);
                        }
                        if (item.Key.Equals("Notional"))
                        {
                            item.Value = CommonUtils.ConvertToDecimal(notionalamount);
                        }
                    }
                    // The ordering check requires High > Mid > Low, with all three non-zero. For
                    // example, 0.08, 0.03 and 0.01 pass, while 0.08, 0.08 and 0.01 fail. A low
                    // yield of 0 skips the check.
                    if (HighYieldd != 0 && MidYieldd != 0 && LowYieldd != 0)
                    {
                        if (HighYieldd > MidYieldd && MidYieldd > LowYieldd)
                        {
                        }
                        else
                        {
                            CheckResult checkResult2 = new CheckResult();
                            checkResult2.Message = "\"高利率 \">\"中利率\">\"低利率\";";
                            checkResult2.Success = false;
                            info.AppendMsg(checkResult2);
                        }
                    }
                }

                // Only the exact status "V" is accepted, case included.
                if (!strDealStatus.Equals("V"))
                {
                    CheckResult checkResult = new CheckResult();
                    checkResult.Message = "\"交易状态 \" 必须是 V;";
                    checkResult.Success = false;
                    info.AppendMsg(checkResult);
                }
                if (!strDealType.Equals("Buy") && !strDealType.Equals("Sell"))
                {
                    CheckResult checkResult = new CheckResult();
                    checkResult.Message = "\"交易方向 \" 必须是 Buy,Sell;";
                    checkResult.Success = false;
                    info.AppendMsg(checkResult);
                }
                // The branch and counterparty check is run through CheckDataClass, with the
                // business unit passed first.
                CheckResult checkResult3 = checkData.CheckBranch(strFolder, strCustomer);
                info.AppendMsg(checkResult3);
                //检查标的合法性
                CheckResult checkResult4 = checkData.CheckStructurePair(strUnderlying, premiumccy);
                info.AppendMsg(checkResult4);
                // The direction conversion runs only when the underlying and premium currency
                // check passed. It may rewrite strDealType through ref, and the converted text is
                // what goes into model.Dealtype.
                if (checkResult4.Success)
                {
                    //dealtype取值转化
                    info.AppendMsg(checkData.CheckDealType(ref strDealType));
                }


                // The row's mark is chosen from its own collected results, while result records
                // whether any row so far has failed.
                data.Tables[0].Rows[rowIndex]["检查"] = info.Success ? "√" : "Χ";
                if (!info.Success)
                {
                    result = false;
                }
                // A row that passed gets "ok". Otherwise it gets the joined messages of every
                // failed check.
                if (!info.Message.Equals(""))
                {
                    data.Tables[0].Rows[rowIndex]["信息"] = info.Message;
                }
                else
                {
                    data.Tables[0].Rows[rowIndex]["信息"] = "ok";
                }

                // The deal is built from the row's cells while the template holds this row's
                // values. Serializing it below takes a snapshot, so later rows changing the
                // template do not change this deal.
                if (result)
                {
                    StructuredealsSimple model = new StructuredealsSimple();
                    model.Downloadkey = strDownloadKey;
                    model.Pricingtype = strPricingType;
                    model.Typeofinstr = "Structure";
                    model.Inputmode = "I";
                    model.Inf0 = strTradOrigin;
                    model.Inf5 = "BATCH";
                    model.Tag6 = "";
                    model.Typeofevent = "N";
                    model.UserLast = strUserLast;
                    model.UserName = strUserLast;
                    model.Dealstatus = strDealStatus;
                    // The branch name is the text before the first '-' in the business unit cell.
                    // For example, "A-B-C" gives "A", and a cell with no '-' is used whole.
                    string[] strTempBranchArr = strFolder.Split(new char[] { '-' });
                    model.Branchname = strTempBranchArr[0];
                    model.Capturedate = now.ToString("yyyyMMdd", DateTimeFormatInfo.InvariantInfo);
                    model.Tradedate = strTradeDate;
                    model.Customer = strCustomer;
                    model.Folder = strFolder;
                    // Tag7 is set to the text "true"; the inline note reads onlyfirst.
                    model.Tag7 = "true";//onlyfirst
                    model.Dealtype = strDealType;
                    //交割日
                    model.Deliverydate = strPaymentDate;
                    //到期日
                    model.Maturitydate = strDeliveryDate;
                    //交易货币Pairs
                    model.Underlying = strUnderlying;
                    model.Spotrate = ParseHelper.stringToDecimal(strSpot);
                    model.Liquidationdate = strPremiumDate;
                    // The premium is placed by where its currency sits in the underlying. For
                    // underlying USDCNY, a premium currency of USD goes to Premiumamount1 and CNY
                    // goes to Premiumamount2. A currency that does not appear in the underlying
                    // also goes to Premiumamount1.
                    if (strUnderlying.Contains(premiumccy) && strUnderlying.StartsWith(premiumccy))
                    {
                        //期权费金额 交易货币1
                        model.Premiumamount1 = ParseHelper.stringToDecimal(premiumamount);
                    }
                    else if (strUnderlying.Contains(premiumccy))
                    {
                        //期权费金额 交易货币2
                        model.Premiumamount2 = ParseHelper.stringToDecimal(premiumamount);
                    }
                    else
                    {
                        //期权费金额 交易货币1
                        model.Premiumamount1 = ParseHelper.stringToDecimal(premiumamount);
                    }
                    //期权费币种
                    model.Premiumccy = premiumccy;
                    model.Notionalamount1 = ParseHelper.stringToDecimal(notionalamount);
                    // The JSON saved on the deal is the current state of the shared template,
                    // including Instrument and PackageName already rewritten to the package id.
                    model.Structure = JsonConvert.SerializeObject(StructureDataPo); ;
                    StructuredealsList.Add(model);
                }
            }
            return result;
        }

        /// <summary>
        /// Turns a cell into text and maps null to "". Note that a DBNull cell is not null, so it
        /// becomes its own ToString() text.
        /// </summary>
        private string GetValue(object value)
        {
            if (value == null)
            {
                return "";
            }
            else
                return value.ToString();
        }

        /// <summary>
        /// The range overload does no validation and always reports success.
        /// </summary>
        public bool CheckData(object obj, int start, int end)
        {
            return true;
        }

        /// <summary>
        /// Inserts every queued deal in one batch call. Success needs the service to return exactly
        /// as many deals as were sent, each with a non-zero StructuredealsId. Any failure shows
        /// message box 9001. The queue is cleared afterwards either way, so failed deals need a new
        /// CheckData pass before they can be sent again.
        /// </summary>
        public bool ExportDB(object obj)
        {
            bool result = false;
            List<StructuredealsSimple> StructureList = null;
            //正常到这儿的都是checkdata成功的
            Ats.Foundation.Message.AtsMsg<List<StructuredealsSimple>> msg = Ats.Pingo.DealManager.DealCapture.ImportHandlerService.BatchInsert_Structure(StructuredealsList);
            if (WebServicesHelper.CheckResult(msg.Header, true))
            {
                if (msg.Body != null)
                    StructureList = msg.Body;
            }
            // With an empty queue, both counts are 0 and the loop never runs, so result stays
            // false and the error box is shown.
            if (StructureList != null && StructureList.Count == StructuredealsList.Count)
            {
                for (int i = 0; i < StructureList.Count; i++)
                {
                    if (StructureList[i].StructuredealsId != 0)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                        break;
                    }
                }
            }
            else
            {
                result = false;
            }
            if (!result)
            {
                //导入不成功会报错，添加报错机制
                string errorStr = "导入失败";
                MsgBox.ErrorMsgBox("9001", new Exception(errorStr));
            }
            if (StructuredealsList.Count > 0)
            {
                //导入后清空
                StructuredealsList.Clear();
            }
            return result;
        }

        /// <summary>
        /// Same success rule as the full export, applied to the slice returned by GetData(start,
        /// end). The whole queue is left as it is here, so later slices can still be read from it.
        /// </summary>
        public bool ExportDB(object obj, int start, int end)
        {
            bool result = false;
            List<StructuredealsSimple> StructureList = null;
            //正常到这儿的都是checkdata成功的
            List<StructuredealsSimple> data = new List<StructuredealsSimple>();
            data = GetData(start, end);
            Ats.Foundation.Message.AtsMsg<List<StructuredealsSimple>> msg = Ats.Pingo.DealManager.DealCapture.ImportHandlerService.BatchInsert_Structure(data);
            if (WebServicesHelper.CheckResult(msg.Header, true))
            {
                if (msg.Body != null)
                    StructureList = msg.Body;
            }
            if (StructureList != null && StructureList.Count == data.Count)
            {
                for (int i = 0; i < StructureList.Count; i++)
                {
                    if (StructureList[i].StructuredealsId != 0)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                        break;
                    }
                }
            }
            else
            {
                result = false;
            }
            if (!result)
            {
                //导入不成功会报错，添加报错机制
                string errorStr = "导入失败";
                MsgBox.ErrorMsgBox("9001", new Exception(errorStr));
            }
            if (end.Equals(StructuredealsList))
            {
                //导入后清空
                StructuredealsList.Clear();
            }
            return result;
        }

        /// <summary>
        /// Returns the live queued list, not a copy, so changes a caller makes show up in the next
        /// ExportDB.
        /// </summary>
        public List<StructuredealsSimple> GetData(object obj)
        {
            return StructuredealsList;
        }

        /// <summary>
        /// Copies the deals from index start up to end, stopping early at the list's end. For
        /// example, with 5 queued deals, (3, 10) gives items 3 and 4, and (4, 2) gives an empty
        /// list.
        /// </summary>
        public List<StructuredealsSimple> GetData(int start, int end)
        {
            List<StructuredealsSimple> tempStructureDealsList = new List<StructuredealsSimple>();
            for (int i = start; i < end && i < StructuredealsList.Count; i++)
            {
                tempStructureDealsList.Add((StructuredealsList[i]));
            }
            return tempStructureDealsList;
        }
    }
}
