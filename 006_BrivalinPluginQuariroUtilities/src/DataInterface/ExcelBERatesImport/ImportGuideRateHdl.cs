/*
 * Loads a spreadsheet's first sheet into a DataSet, checks that its headers include every key of
 * the guide-rate column mapping, turns the data rows into HrGuideRate objects and writes them in
 * one batch through a service looked up by name. The import system reaches these methods through
 * IImportPlugin, and the handler registers itself with it on construction. The list of parsed
 * rates is the state shared between checking and exporting, so CheckData must run before ExportDB,
 * which writes nothing while the list is empty. The ranged overloads ignore their start and end
 * and process the whole sheet.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Ats.DAL.Interface;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using Ats.Model.DataManager.MarketData;
using DevExpress.XtraEditors;
using Brivalin.Plugin.Quariro.Utilities.DataInterface.ExcelFXDealImport;

namespace Brivalin.Plugin.Quariro.Utilities.DataInterface.ExcelBERatesImport
{
    public class ImportGuideRateHdl : IImportPlugin
    {
        /// <summary>
        /// Gets the parameter after completing the data verification list
        /// </summary>
        public List<HrGuideRate> HrGuideRateList
        {
            get
            {
                return hrGuideRateList;
            }
            set
            {
                hrGuideRateList = value;
            }
        }
        /// <summary>
        /// Excel table name dictionary
        /// </summary>
        private Dictionary<string , string> _DataNames = new GuideRateExcelTemplate().getExcelDBColumnNameMapping();
        /// <summary>
        /// Verify Collection
        /// </summary>
        private Dictionary<string, CheckObj> _CheckDic = null;
        /// <summary>
        /// Data Validation Object
        /// </summary>
        private CheckDataClass checkData = null;
        /// <summary>
        /// Guide rate list
        /// </summary>
        private List<HrGuideRate> hrGuideRateList = new List<HrGuideRate>();

        /// <summary>
        /// Registers itself with the import system, as the other import handlers do
        /// </summary>
        public ImportGuideRateHdl()
        {
            // Every new instance is handed to the shared ImportHandler instance as soon as it is
            // built.
            ImportHandler.Instance().RegisterPlugin(this);
        }

        #region IImportPlugin
        public string GetDataType()
        {
            return "GuideRate";
        }

        public IList<string> GetUnavailableColumns()
        {
            return new List<string>();
        }

        /// <summary>
        /// The headers are checked, then the rows become the guide-rate list
        /// </summary>
        bool IImportPlugin.CheckData(object obj)
        {
            // A missing header stops the check before any row is parsed, so the list from an
            // earlier check stays in place.
            if (!GetColumns(obj))
            {
                return false;
            }
            CheckData(obj);
            // Success needs at least one parsed row, so a sheet with two or fewer rows counts as
            // failed even when its headers pass.
            return hrGuideRateList.Count > 0;
        }

        bool IImportPlugin.CheckData(object obj, int start, int end)
        {
            return ((IImportPlugin)this).CheckData(obj);
        }

        /// <summary>
        /// Stores the checked guide rates of the year
        /// </summary>
        public bool ExportDB(object obj)
        {
            // The && short-circuits, so the service is not resolved and nothing is written when
            // the list is empty; otherwise the result is whatever Insert_Batch reports.
            return hrGuideRateList.Count > 0 && Brivalin.Common.Core.SpringHelper.GetObject<IHrGuideRateBLLService>("IHrGuideRateBLLService").Insert_Batch(hrGuideRateList);
        }

        public bool ExportDB(object obj, int start, int end)
        {
            return ExportDB(obj);
        }
        #endregion
        /// <summary>
        /// Import Data Source
        /// </summary>
        /// <param name="path">File Path</param>
        /// <returns>The returned excel data model</returns>
        public object ImportDataSource(string path)
        {
            DataSet ds = new DataSet();
            // Only the sheet named Sheet1 is queried, with all its columns and rows.
            string sheetName = "select * from [Sheet1$]";
            ds = OleDbHelper.Fill(path, sheetName);
            if(ds == null)
            {
                return null;
            }
            else
            {
                return ds;
            }
        }
        /// <summary>
        /// Start checking model data
        /// </summary>
        /// <param name="obj">The model after obtaining the data</param>
        public void CheckData(object obj)
        {
            DateTime now = System.DateTime.Now;
            // One timestamp is taken before the loop, so every rate from the same check gets the
            // same update time.
            string time = now.ToString("yyyyMMdd HH:mm:ss");
            DataSet data = obj as DataSet;
            string ss = data.Tables[0].Rows[0][0].ToString();
            // The year is the first four characters of the first row's first cell, so cell text
            // "ABCD-x" gives "ABCD"; text shorter than four characters makes Substring throw.
            string year = data.Tables[0].Rows[0][0].ToString().Substring(0,4);
            // Clearing first keeps a repeated check from adding the same rows a second time.
            if (hrGuideRateList.Count > 0)
            {

                hrGuideRateList.Clear();

            }
            // Rows 0 and 1 are skipped, and row 0 supplies only the year. Each later row needs at
            // least six columns: the pair, the four quarterly rates and the yearly average, in
            // that order.
            for (int i = 2; i < data.Tables[0].Rows.Count; i++)
            {
                string pairlist = data.Tables[0].Rows[i][0].ToString();
                string firstq = data.Tables[0].Rows[i][1].ToString();
                string secondq = data.Tables[0].Rows[i][2].ToString();
                string thirdq = data.Tables[0].Rows[i][3].ToString();
                string forthq = data.Tables[0].Rows[i][4].ToString();
                string yearavg = data.Tables[0].Rows[i][5].ToString();
                HrGuideRate hrGuideRate = new HrGuideRate();
                // An empty cell leaves that rate unset, while non-numeric text makes
                // Convert.ToDecimal throw and ends the whole check.
                if (!string.IsNullOrEmpty(firstq))
                {
                    hrGuideRate.Firstq = Convert.ToDecimal(firstq);
                }
                if (!string.IsNullOrEmpty(forthq))
                {
                    hrGuideRate.Forthq = Convert.ToDecimal(forthq);
                }
                if (!string.IsNullOrEmpty(secondq))
                {
                    hrGuideRate.Secondq = Convert.ToDecimal(secondq);
                }
                if (!string.IsNullOrEmpty(thirdq))
                {
                    hrGuideRate.Thirdq = Convert.ToDecimal(thirdq);
                }
                if (!string.IsNullOrEmpty(yearavg))
                {
                    hrGuideRate.Yearavg = Convert.ToDecimal(yearavg);
                }
                hrGuideRate.Pair = pairlist;
                hrGuideRate.Updatetime = time;
                hrGuideRate.Year = year;
                hrGuideRateList.Add(hrGuideRate);
            }


        }
        /// <summary>
        /// Check if it contains the specified list of data
        /// </summary>
        /// <param name="obj">Excel model data</param>
        /// <returns>True or false</returns>
        public bool GetColumns(object obj)
        {
            DataSet data = obj as DataSet;
            List<string> items = new List<string>();
            for (int i = 0; i < data.Tables[0].Columns.Count; i++)
            {
                //get columns header
                items.Add(data.Tables[0].Columns[i].ColumnName.ToString());
            }

            // The obj argument must be a DataSet with at least one table. Every mapping key must
            // appear among that table's column names, and the first missing key returns false; an
            // empty mapping returns true.
            for (int j = 0; j < _DataNames.Count; j++)
            {
                foreach (string key in _DataNames.Keys)
                {
                    if (!items.Contains(key))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
