using Ats.Model.DataManager.StaticData;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    public class IrsSwaptionUI : BaseSwaptionUI
    {
        #region 變量d
        private const int columnCount = 6;//column number
        Dictionary<string, List<String>> dicNames = null;
        RepositoryItemComboBox ricobPosition;
        RepositoryItemComboBox ricobDelivery;
        RepositoryItemDateEdit ricobDate;
        RepositoryItemComboBox ricobNotifyDay;
        RepositoryItemComboBox ricobFixed;
        RepositoryItemComboBox ricobFloat;
        RepositoryItemComboBox ricobPayFreq;
        RepositoryItemTimeEdit riTime;
        RepositoryItemComboBox ricobDayCount;
        RepositoryItemComboBox ricobCaclBasis;

        RepositoryItemComboBox ricobRestFreq;
        RepositoryItemComboBox ricobBidAsk;
        RepositoryItemComboBox ricobCurve;
        RepositoryItemComboBox ricobCube;
        RepositoryItemComboBox ricobTenor;
        RepositoryItemTextEdit riteNotional;
        RepositoryItemComboBox ricobTenor2;

        public override IFxoPricingToolBLLService IFxoPricingToolBLLService
        {
            get
            {
                return iFxoPricingToolBLLService;
            }

            set
            {
                iFxoPricingToolBLLService = value;
            }
        }

        public override Ats.Foundation.Common.FxOptionPricing.Model.OptionType UIOptionType
        {
            get
            {
                return base.UIOptionType;
            }

            set
            {
                base.UIOptionType = value;
            }
        }

        public override string SelectPair
        {
            get
            {
                return base.SelectPair;
            }

            set
            {
                base.SelectPair = value;
            }
        }

        List<string> editName1 = null;
        List<string> editName2 = null;

        RepositoryItemComboBox ricobPair;
        string SpotDate_Pair = "";
        int rowHandle = -1;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Init
        public IrsSwaptionUI()
        {
            InitializeComponent();

            InitControl();

            Load += IrsSwaptionUI_Load;
        }

        public override event DelUIChange UIChangeEvent;
        private void IrsSwaptionUI_Load(object sender, EventArgs e)
        {
            BandedGridView.CustomRowCellEdit += bandedGridView1_CustomRowCellEdit;
            GridControl.Paint += gridControl1_Paint;
            BandedGridView.Click += bandedGridView1_Click;
            BandedGridView.FocusedColumnChanged += bandedGridView1_FocusedColumnChanged;
            BandedGridView.FocusedRowChanged += bandedGridView1_FocusedRowChanged;
            BandedGridView.CustomDrawGroupRow += bandedGridView1_CustomDrawGroupRow;
            BandedGridView.CellValueChanged += bandedGridView1_CellValueChanged;
            BandedGridView.CustomDrawCell += bandedGridView1_CustomDrawCell;
            BandedGridView.ValidatingEditor += bandedGridView1_ValidatingEditor;

            setComboxItem(ricobDayCount, dayCount);
            setComboxItem(ricobPayFreq, payFreq);
            setComboxItem(ricobRestFreq, payFreq);
            setComboxItem(ricobCaclBasis, calcBasis);
            setComboxTenors(TenorsList);
            setComboxCurrency(dicVolsurface);
            loadUI();

            myGridPainter = new Utils.MyGridPainter(BandedGridView);

            BindEvent();
        }


        //(repositoryItemComboBox, ls)
        private delegate void DelComboxs(RepositoryItemComboBox combox, List<string> ls);
        private void setComboxItem(RepositoryItemComboBox combox, List<string> ls)
        {
            if (InvokeRequired)
            {
                DelComboxs delInster = new DelComboxs(setComboxItem);
                this.Invoke(delInster, new object[] { combox, ls });
            }
            else
            {
                combox.Items.Clear();
                combox.Items.AddRange(ls);
            }
        }
        #endregion



        #region Event
        private void BindEvent()
        {
            ricobPosition.EditValueChanged += ricobPosition_EditValueChanged;
            ricobFixed.EditValueChanged += ricobFixed_EditValueChanged;
            ricobFloat.EditValueChanged += ricobFloat_EditValueChanged;
            ricobTenor.EditValueChanged += ricobTenor_EditValueChanged;
            ricobTenor2.EditValueChanged += ricobTenor2_EditValueChanged;
            ricobBidAsk.EditValueChanged += ricobBidAsk_EditValueChanged;
            ricobPair.EditValueChanged += ricobPair_EditValueChanged;
        }

        //Currency->value day、curveName、volcubeName
        private void ricobPair_EditValueChanged(object sender, EventArgs e)
        {
            string Currency = (sender as ComboBoxEdit).Text;
            currency = Currency;
            DataRow[] rows = dt.Select("Name0='Value Date'");
            rows[0]["Name4"] = Currency;

            rows = dt.Select("Name0='DF Curve'");
            rows[0]["Name2"] = getCurves(Currency);

            rows = dt.Select("Name0='Fwd Curve'");
            rows[0]["Name2"] = getCurves(Currency);

            rows = dt.Select("Name0='Vol Cube'");
            rows[0]["Name2"] = getIrsVolCube(Currency);

            GridControl.RefreshDataSource();

            if (UIChangeEvent != null)
            {
                UIChangeEvent(getCashFlowPo());
            }
            CalValuationResult(getCashFlowPo());
            setUIStatus(true);
        }

        private void ricobBidAsk_EditValueChanged(object sender, EventArgs e)
        {

        }

        //Shift OK日Change(未Last)
        private void ricobTenor_EditValueChanged(object sender, EventArgs e)
        {
            string shift = (sender as ComboBoxEdit).Text;
            string start = IFxoPricingToolBLLService.AdvanceDateSimple(SelectPair, timeToInt(SpotDate_Pair), shift).ToString("yyyy/MM/dd");
            DataRow[] dr = dt.Select("Name0='Type'");
            if (dr == null || dr.Length == 0) return;
            string end = IFxoPricingToolBLLService.AdvanceDate(SelectPair, timeToInt(start), dr[0]["Name2"]?.ToString() ?? "").ToString("yyyy/MM/dd");
            string exdate = IFxoPricingToolBLLService.AdvanceDate(SelectPair, timeToInt(start), "-2").ToString("yyyy/MM/dd");

            dr = dt.Select("Name0='Swap Start'");
            if (dr == null || dr.Length == 0) return;
            dr[0]["Name1"] = start;

            dr = dt.Select("Name0='Swap End'");
            if (dr == null || dr.Length == 0) return;
            dr[0]["Name1"] = end;

            dr = dt.Select("Name0='Expiration'");
            if (dr == null || dr.Length == 0) return;
            dr[0]["Name1"] = exdate;
        }

        //ShiftChange to OK日
        private void ricobTenor2_EditValueChanged(object sender, EventArgs e)
        {
            string shift = (sender as ComboBoxEdit).Text;
            DataRow[] dr = dt.Select("Name0='Swap Start'");

            if (dr == null || dr.Length == 0) return;
            string start = dr[0]["Name1"]?.ToString() ?? "";
            string end = IFxoPricingToolBLLService.AdvanceDate(SelectPair, timeToInt(start), shift).ToString("yyyy/MM/dd");
            dr = dt.Select("Name0='Swap End'");
            if (dr == null || dr.Length == 0) return;
            dr[0]["Name1"] = end;
        }

        //fixed-->float
        private void ricobFloat_EditValueChanged(object sender, EventArgs e)
        {
            int i = (sender as ComboBoxEdit).SelectedIndex;
            int fixedPayRec = 0;
            if (i == 0)//change float side
            {
                fixedPayRec = 1;
            }

            fixedFloatChange(fixedPayRec, false);
        }

        //float-->fixed
        private void ricobFixed_EditValueChanged(object sender, EventArgs e)
        {
            int i = (sender as ComboBoxEdit).SelectedIndex;
            fixedFloatChange(i, true);

            CalValuationResult(getCashFlowPo());
        }
        //fixed,float pay rec dificute
        private void fixedFloatChange(int index, bool b)
        {
            int fixedPayRec = 0;
            DataRow[] dr = dt.Select("Name0='Position'");
            if (dr == null || dr.Length == 0) return;
            string position0 = dr[0]["Name1"]?.ToString() ?? "";

            string fee = colFeePay;
            int position1 = position.IndexOf(position0);
            if (index == 0)
            {
                fixedPayRec = 1;
                if (position1 < 2)
                {
                    position1 = 0;
                }
                else
                {
                    position1 = 3;
                }
            }
            else//index=1
            {
                fee = colFeeR;
                fixedPayRec = 0;
                if (position1 < 2)
                {
                    position1 = 1;
                }
                else
                {
                    position1 = 2;
                }
            }

            dr[0]["Name1"] = position[position1];

            dr = dt.Select("Name0='Fixed'");
            if (dr == null || dr.Length == 0) return;
            if (b)
            {
                dr[0]["Name4"] = payReceive[fixedPayRec];
            }
            else
            {
                dr[0]["Name1"] = payReceive[index];
            }

            dr = dt.Select("Name0='Swap End'");
            if (dr == null || dr.Length == 0) return;
            dr[0]["Name3"] = fee;
        }

        //position-->fixed,float pay rec change
        private void ricobPosition_EditValueChanged(object sender, EventArgs e)
        {
            int i = (sender as ComboBoxEdit).SelectedIndex;
            int index = 0;
            int index2 = 0;
            string fee = colFeePay;
            if (i == 0 || i == 3)
            {
                index = 0;
                index2 = 1;
            }
            else
            {
                fee = colFeeR;
                index = 1;
                index2 = 0;
            }

            DataRow[] dr = dt.Select("Name0='Fixed'");
            if (dr == null || dr.Length == 0) return;
            dr[0]["Name1"] = payReceive[index];
            dr[0]["Name4"] = payReceive[index2];
            dr = dt.Select("Name0='Swap End'");
            if (dr == null || dr.Length == 0) return;
            dr[0]["Name3"] = fee;

            CalValuationResult(getCashFlowPo());
        }

        // set last change local set
        private void bandedGridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.RowHandle < 0) return;
            int rowindex = BandedGridView.GetDataSourceRowIndex(e.RowHandle);
            string name0 = dt.Rows[rowindex]["Name0"].ToString();
            if (e.Column.FieldName.Equals("Name1"))
            {
                switch (name0)
                {
                    case colType:
                        e.RepositoryItem = ricobTenor;
                        break;
                    case colExpirationDate:
                    case colSwapStart:
                    case colSwapEnd:
                        e.RepositoryItem = ricobDate;
                        break;
                    case colPosition:
                        e.RepositoryItem = ricobPosition;
                        break;
                    case colFixed:
                        e.RepositoryItem = ricobFixed;
                        break;
                    case colPayFreq:
                        e.RepositoryItem = ricobPayFreq;
                        break;
                    case colDayCount:
                        e.RepositoryItem = ricobDayCount;
                        break;
                    case colCalcBasis:
                        e.RepositoryItem = ricobCaclBasis;
                        break;
                    case colDFCurve:
                    case colFwdCurve://yield curve
                    case colVolCube:
                        e.RepositoryItem = ricobBidAsk;
                        break;
                }
            }
            else if (e.Column.FieldName == "Name2")
            {
                switch (name0)
                {
                    case colType:
                        e.RepositoryItem = ricobTenor2;
                        break;
                    case colNotificationDays:
                        e.RepositoryItem = ricobNotifyDay;
                        break;
                    case colDFCurve://curveName
                    case colFwdCurve:
                        e.RepositoryItem = ricobCurve;
                        break;
                    case colVolCube:
                        e.RepositoryItem = ricobCube;
                        break;
                    case colPricingDate:
                        e.RepositoryItem = riTime;
                        break;
                }
            }
            else if (e.Column.FieldName.Equals("Name4"))//value,freq
            {
                switch (name0)
                {
                    case colPricingDate:
                        e.RepositoryItem = riteNotional;
                        break;
                    case colSwapStart:
                        e.RepositoryItem = ricobDelivery;
                        break;
                    case colNotificationDays:
                        e.RepositoryItem = ricobDate;
                        break;
                    case colFixed:
                        e.RepositoryItem = ricobFloat;
                        break;
                    case colCalcBasis:
                        e.RepositoryItem = ricobRestFreq;
                        break;
                    case "  ":
                        e.RepositoryItem = ricobDayCount;
                        break;
                    case " ":
                        e.RepositoryItem = ricobPayFreq;
                        break;
                    case colValueDate:
                        e.RepositoryItem = ricobPair;
                        break;
                }
            }
        }

        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            if (myGridPainter == null) return;
            if (BandedGridView.Bands == null || BandedGridView.Bands.Count == 0) return;
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                string name = dr["Name0"].ToString();
                int rowhandle = BandedGridView.GetRowHandle(i);
                for (int j = BandedGridView.Bands.Count, k = 0; k < j; k++)
                {
                    if (!colPricingDate.Equals(name) && !colValueDate.Equals(name) && !colType.Equals(name) &&
                    !colNotificationDays.Equals(name) && !" ".Equals(name) && !"  ".Equals(name) &&
                    !colDFCurve.Equals(name) && !colFwdCurve.Equals(name) && !colDvo1.Equals(name) &&
                    !colGamma.Equals(name) && !colVega.Equals(name) && !colTheta.Equals(name) && !colVolCube.Equals(name))
                    {
                        Utils.MyMergedCell cell = new Utils.MyMergedCell(rowhandle, BandedGridView.Bands[k].Columns[1],
                        BandedGridView.Bands[k].Columns[2]);
                        myGridPainter.DrawMergedCell(cell, e);
                    }

                    if (!colCoupon.Equals(name) && !colDFCurve.Equals(name) && !colFwdCurve.Equals(name) && !colVolCube.Equals(name))
                    {
                        Utils.MyMergedCell cell = new Utils.MyMergedCell(rowhandle, BandedGridView.Bands[k].Columns[4],
                        BandedGridView.Bands[k].Columns[5]);
                        myGridPainter.DrawMergedCell(cell, e);
                    }
                }
                i++;
            }
        }

        private void bandedGridView1_Click(object sender, EventArgs e)
        {
            BeginEditing();
        }

        private void bandedGridView1_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo rowinfo = e.Info as GridGroupRowInfo;
            if (rowinfo != null)
            {
                string key = rowinfo.EditValue.ToString();
                switch (key)
                {
                    case "0":
                        rowinfo.GroupText = colCommonBasis;
                        break;
                    case "1":
                        rowinfo.GroupText = colUnderlying;
                        break;
                    case "2":
                        rowinfo.GroupText = colMarket;
                        break;
                    case "3":
                        rowinfo.GroupText = colResult;
                        break;
                    case "4":
                        rowinfo.GroupText = colRisk;
                        break;
                }
            }
        }

        private void bandedGridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        private void bandedGridView1_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
        }

        private void bandedGridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (BandedGridView.GetSelectedRows().Count() > 0)
            {
                if (LoadStatus) return;//is in loading data.
                if (!formatStatus) return;
                setUIStatus(false);
                int index = BandedGridView.GetSelectedRows()[0];
                index = BandedGridView.GetDataSourceRowIndex(index);
                DataRow row = dt.Rows[index];
                //cell edite
                string name = row["Name0"]?.ToString() ?? "";
                List<string> res;
                if (!dicCellChanged.ContainsKey(name))
                {
                    res = new List<string>();
                    res.Add(e.Column.FieldName);
                    dicCellChanged.Add(name, res);
                }
                else
                {
                    res = dicCellChanged[name];

                    if (!res.Contains(e.Column.FieldName)) res.Add(e.Column.FieldName);
                }

                //column begin change
                switch (name)
                {
                    case colType:
                        break;
                    case colSwapStart:
                    case colSwapEnd:
                    case colExpirationDate://Name1
                        if (e.Column.FieldName == "Name1")
                        {
                            DateTime dateTime1;
                            if (DateTime.TryParse(e.Value?.ToString() ?? "", out dateTime1))
                                row["Name1"] = dateTime1.ToString("yyyy/MM/dd");
                        }
                        break;
                    case colNotificationDays:
                        if (e.Column.FieldName == "Name4")
                        {
                            DateTime dateTime1;
                            if (DateTime.TryParse(e.Value?.ToString() ?? "", out dateTime1))
                                row["Name4"] = dateTime1.ToString("yyyy/MM/dd");
                        }
                        break;
                }
                if (UIChangeEvent != null)
                {
                    UIChangeEvent?.Invoke(getCashFlowPo());
                }

                CalValuationResult(getCashFlowPo());
                setUIStatus(true);
            }
        }

        //set change colors by each
        private void bandedGridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0) return;
            int rowIndex = BandedGridView.GetDataSourceRowIndex(e.RowHandle);
            string name = dt.Rows[rowIndex]["name0"]?.ToString() ?? "";
            if (dicCellChanged != null && dicCellChanged.Count > 0)
            {
                if (dicCellChanged.ContainsKey(name))
                {
                    foreach (string cname in dicCellChanged[name])
                    {
                        if (e.Column.FieldName == cname)
                        {
                            e.Appearance.BackColor = Color.FromArgb(11, 118, 136);
                            e.Appearance.ForeColor = Color.White;
                        }
                    }
                }
            }
        }


        private void bandedGridView1_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
        }

        private void BeginEditing()
        {
        }

        #endregion

        #region Load UI

        /// <summary>
        /// include:
        ///1.init list<string> key=columnname value=localname
        ///2.visible example12 readonly example34 order midbidask etc...
        ///3.all dt
        /// </summary>
        private void loadUI()
        {
            LoadStatus = true;
            SelectPair = "USD/CNY";
            int[] cw = new int[] { 140, 80, 80, 120, 40, 80 };
            setBandedGridColumn(cw);
            setDataTable("");
            LoadStatus = false;
        }

        private void setDefaultEditColumn()
        {
        }

        //row1 (CurrencyPair,Valuation Date,Type)
        //row2 (Normal distribution,Underlying,valueDate etc)
        //row3 (DFCurve,curveName,volCubeName)
        //row4 (Price Quotes Basis,---,BID/ASK,Premium Basis,Notional Basis)
        private void setDataTable(string country)
        {
            dt = new DataTable();
            dicCellChanged = new Dictionary<string, List<string>>();
            dicEditInt = new Dictionary<string, List<string>>();
            setDefaultEditColumn();
            //add group(basis..)
            for (int i = 0; i < columnCount; i++)
            {
                dt.Columns.Add(_name + i.ToString(), typeof(string));
            }
            dt.Columns.Add(groupName, typeof(string));//add banded group,use group column

            //初始化每Group
            dicNames = new Dictionary<string, List<string>>();

            List<string> cn1 = new List<string>();
            cn1.Add(colPricingDate);
            cn1.Add(colValueDate);
            cn1.Add(colType);
            cn1.Add(colPosition);
            cn1.Add(colExpirationDate);
            cn1.Add(colSwapStart);
            cn1.Add(colSwapEnd);
            cn1.Add(colNotificationDays);
            dicNames.Add(colCommonBasis, cn1);

            List<string> cn2 = new List<string>();
            cn2.Add(colFixed);
            cn2.Add(colCoupon);
            cn2.Add(colPayFreq);
            cn2.Add(colDayCount);
            cn2.Add(colCalcBasis);
            cn2.Add(" ");
            cn2.Add("  ");
            dicNames.Add(colUnderlying, cn2);

            List<string> cn3 = new List<string>();
            cn3.Add(colDFCurve);
            cn3.Add(colFwdCurve);
            cn3.Add(colVolCube);
            dicNames.Add(colMarket, cn3);

            List<string> cn4 = new List<string>();
            cn4.Add(colATMStrike);
            cn4.Add(colYieldValue);
            cn4.Add(colNPVWithoutFee);
            cn4.Add(colNPV);
            dicNames.Add(colResult, cn4);

            List<string> cn5 = new List<string>();
            cn5.Add(colDvo1);
            cn5.Add(colGamma);
            cn5.Add(colVega);
            cn5.Add(colTheta);
            dicNames.Add(colRisk, cn5);

            initSpreadModifier(SelectPair);
            System.Random r = new System.Random();

            string currency = SelectPair.Split('/')[0];//first currency
            string curr = SelectPair.Split('/')[1];//second
            SpotDate_Pair = calValueDate("SPOT", currency);

            //tenor init,need to valueDate days
            string xdate = IFxoPricingToolBLLService.AdvanceDateSimple(SelectPair, timeToInt(SpotDate_Pair), "1Y").ToString("yyyy/MM/dd");
            string sdate = IFxoPricingToolBLLService.AdvanceDate(SelectPair, timeToInt(xdate), "5Y").ToString("yyyy/MM/dd");
            string exdate = IFxoPricingToolBLLService.AdvanceDate(SelectPair, timeToInt(xdate), "-2").ToString("yyyy/MM/dd");

            dps = IFxoPricingToolBLLService.getDps(SelectPair);
            dps = dps == 0 ? 4 : dps;
            double res = Math.Pow(10, dps);

            int count = 0;
            Random rm = new Random();
            foreach (string key in dicNames.Keys)
            {
                foreach (var val in dicNames[key])
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = val;
                    //column field（例：priceingDate=9/8/2022 7:02:34 AM）
                    if (val == colPricingDate)
                    {
                        //column.name
                        dr[1] = DateTime.Now.ToString("yyyy/MM/dd");//Name1
                        dr[2] = DateTime.Now.ToString("HH:mm");//Name2
                        dr[3] = colNotional;//Name3
                        dr[4] = toFormat(1000000, 2);//Name4
                        dr[5] = "";//Name5
                    }
                    else if (val == colValueDate)
                    {
                        dr[1] = SpotDate_Pair;
                        dr[2] = "";
                        dr[3] = colCurrency;
                        dr[4] = "USD";
                        dr[5] = "";
                    }
                    else if (val == colType)
                    {
                        dr[1] = "1Y";
                        dr[2] = "5Y";
                        dr[3] = colStyle;
                        dr[4] = european;
                        dr[5] = "";
                    }
                    else if (val == colPosition)
                    {
                        dr[1] = position[0];
                        dr[2] = "";
                        dr[3] = "";
                        dr[4] = "";
                        dr[5] = "";
                    }
                    else if (val == colExpirationDate)
                    {
                        dr[1] = exdate;
                        dr[2] = "2";
                        dr[3] = colStrike;
                        dr[4] = "1.53";
                        dr[5] = "";
                    }
                    else if (val == colSwapStart)
                    {
                        dr[1] = xdate;//SwapStart
                        dr[2] = "";
                        dr[3] = colDelivery;
                        dr[4] = delivery[0];
                        dr[5] = "";
                    }
                    else if (val == colSwapEnd)
                    {
                        dr[1] = sdate;
                        dr[2] = "";
                        dr[3] = colFeePay;
                        dr[4] = "0.00";
                        dr[5] = "";
                    }
                    else if (val == colNotificationDays)
                    {
                        dr[1] = "2";
                        dr[2] = notifyDay[0];
                        dr[3] = colFeeDate;
                        dr[4] = DateTime.Now.ToString("yyyy/MM/dd");
                        dr[5] = "";
                    }
                    else if (val == colFixed)
                    {
                        dr[1] = payReceive[0];
                        dr[2] = "";
                        dr[3] = colFloat;
                        dr[4] = payReceive[1];
                        dr[5] = "";
                    }
                    else if (val == colCoupon)
                    {
                        dr[1] = (askScoupModifier / res).ToString("N4");
                        dr[2] = "";
                        dr[3] = colIndex;
                        dr[4] = "3M";
                        dr[5] = "US00003M";
                    }
                    else if (val == colPayFreq)
                    {
                        dr[1] = payFreq[0];
                        dr[2] = "";
                        dr[3] = colSpreed;
                        dr[4] = toFormat(bidSpreadModifier, 2);
                        dr[5] = "";
                    }
                    else if (val == colDayCount)
                    {
                        dr[1] = dayCount[0];
                        dr[2] = "";
                        dr[3] = colLeverage;
                        dr[4] = toFormat(1, 2);
                        dr[5] = "";
                    }
                    else if (val == colCalcBasis)
                    {
                        dr[1] = calcBasis[0];
                        dr[2] = "";
                        dr[3] = colResetFreq;
                        dr[4] = payFreq[0];
                        dr[5] = "";
                    }
                    else if (val == " ")
                    {
                        dr[1] = "";
                        dr[2] = "";
                        dr[3] = colPayFreq;
                        dr[4] = payFreq[0];
                        dr[5] = "";
                    }
                    else if (val == "  ")
                    {
                        dr[1] = "";
                        dr[2] = "";
                        dr[3] = colDayCount;
                        dr[4] = dayCount[0];
                        dr[5] = "";
                    }
                    else if (val == colDFCurve)
                    {
                        dr[1] = bidAsk[2];
                        dr[2] = getCurves(currency);
                        dr[3] = "";
                        dr[4] = "";
                        dr[5] = "";
                    }
                    else if (val == colFwdCurve)
                    {
                        dr[1] = bidAsk[2];
                        dr[2] = getCurves(currency);
                        dr[3] = "";
                        dr[4] = "";
                        dr[5] = "";
                    }
                    else if (val == colVolCube)
                    {
                        dr[1] = bidAsk[2];
                        dr[2] = getIrsVolCube(currency);
                        dr[3] = "";
                        dr[4] = "";
                        dr[5] = "";
                    }
                    else if (val == colATMStrike)
                    {
                        dr[1] = "1.53";
                        dr[2] = "";
                        dr[3] = colImpliedVol;
                        dr[4] = "60.01";
                        dr[5] = "";
                    }
                    else if (val == colYieldValue)
                    {
                        dr[1] = "32.00";
                        dr[2] = "";
                        dr[3] = colUnderlyingPrem;
                        dr[4] = "0.0000";
                        dr[5] = "";
                    }
                    else if (val == colNPVWithoutFee)
                    {
                        dr[1] = toFormat(1540000, 2);
                        dr[2] = "";
                        dr[3] = colForwardPrem;
                        dr[4] = "1.5500";
                        dr[5] = "";
                    }
                    else if (val == colNPV)
                    {
                        dr[1] = toFormat(2656.06, 2);
                        dr[2] = "";
                        dr[3] = colPremium;
                        dr[4] = "1.5400";
                        dr[5] = "";
                    }
                    else
                    {
                        dr[1] = toFormat(r.NextDouble(), 4);
                        dr[2] = "";
                        dr[3] = "";
                        dr[4] = "";
                        dr[5] = "";
                    }
                    dr[columnCount] = count;
                    dt.Rows.Add(dr);
                }

                count++;
            }
            CalValuationResult(getCashFlowPo());
            GridControl.DataSource = dt;
            GridControl.RefreshDataSource();
            BandedGridView.ExpandAllGroups();
        }

        //set DFCurve,FwdCurve,VolCube.data
        private string getCurves(string pair)
        {
            if (dicVolsurface.ContainsKey(pair))
            {
                setComboxCurves(ricobCurve, dicVolsurface[pair]);
                return dicVolsurface[pair][0].CurvesShortname;
            }
            return "";
        }
        private string getIrsVolCube(string pair)
        {
            if (dicVolCube.ContainsKey(pair))
            {
                setComboxIrvolcube(dicVolCube[pair]);
                return dicVolCube[pair][0].VolcubeShortname;
            }
            else
            {
                List<Ats.Model.DX.Irvolcube> data = new List<Ats.Model.DX.Irvolcube>();
                setComboxIrvolcube(data);
            }
            return "";
        }

        private delegate void ComboxIrvolcube(List<Ats.Model.DX.Irvolcube> list);
        private void setComboxIrvolcube(List<Ats.Model.DX.Irvolcube> list)
        {
            if (InvokeRequired)
            {
                ComboxIrvolcube delInster = new ComboxIrvolcube(setComboxIrvolcube);
                this.Invoke(delInster, new object[] { list });
            }
            else
            {
                ricobCube.Items.Clear();
                foreach (var v in list)
                    ricobCube.Items.Add(v.VolcubeShortname);
            }
        }

        private delegate void ComboxCurves(RepositoryItemComboBox combox, List<Ats.Model.DalreTor.Curves> list);
        private void setComboxCurves(RepositoryItemComboBox combox, List<Ats.Model.DalreTor.Curves> list)
        {
            if (InvokeRequired)
            {
                ComboxCurves delInster = new ComboxCurves(setComboxCurves);
                this.Invoke(delInster, new object[] { combox, list });
            }
            else
            {
                combox.Items.Clear();
                foreach (var v in list)
                    combox.Items.Add(v.CurvesShortname);
            }
        }

        //Type shift
        private delegate void ComboxTenors(List<Ats.Model.DataManager.StaticData.DdlnDefTbl> list);
        private void setComboxTenors(List<DdlnDefTbl> list)
        {
            if (InvokeRequired)
            {
                ComboxTenors delInster = new ComboxTenors(setComboxTenors);
                this.Invoke(delInster, new object[] { list });
            }
            else
            {
                int t = 0;
                ricobTenor.Items.Clear();
                foreach (var v in list)
                {
                    if (t < 4)
                    {
                        t++;
                    }
                    else
                        ricobTenor.Items.Add(v.DdlnNm);
                }

                ricobTenor2.Items.Clear();
                t = 0;
                foreach (var v in list)
                {
                    if (t < 9)
                    {
                        t++;
                    }
                    else
                        ricobTenor2.Items.Add(v.DdlnNm);
                }
            }
        }

        private delegate void setCurrencyList(Dictionary<string, List<Ats.Model.DalreTor.Curves>> Currency);
        private void setComboxCurrency(Dictionary<string, List<Ats.Model.DalreTor.Curves>> Currency)
        {
            if (InvokeRequired)
            {
                setCurrencyList delInster = new setCurrencyList(setComboxCurrency);
                this.Invoke(delInster, new object[] { Currency });
            }
            else
            {
                ricobPair.Properties.Items.Clear();
                foreach (string key in Currency.Keys)
                {
                    if (key == "USD")
                        SelectPair = key;
                    ricobPair.Properties.Items.Add(key);
                }
            }
        }
        #endregion

        #region UI Control
        private void InitControl()
        {
            ricobPosition = CreateReposComboBox("ricobPosition");
            ricobPosition.Items.AddRange(position);

            ricobDelivery = CreateReposComboBox("ricobDelivery");
            ricobDelivery.Items.AddRange(delivery);

            ricobDate = CreateReposDateEdit("ricobDate");
            ricobNotifyDay = CreateReposComboBox("ricobNotifyDay");
            ricobNotifyDay.Items.AddRange(notifyDay);

            ricobFixed = CreateReposComboBox("ricobFixed");
            ricobFixed.Items.AddRange(payReceive);
            ricobFloat = CreateReposComboBox("ricobFloat");
            ricobFloat.Items.AddRange(payReceive);
            ricobPayFreq = CreateReposComboBox("ricobPayFreq");
            riTime = CreateReposTimeEdit("riTime");

            ricobDayCount = CreateReposComboBox("ricobDay");
            ricobCaclBasis = CreateReposComboBox("ricobCaclBasis");
            ricobRestFreq = CreateReposComboBox("ricobRestFreq");
            ricobBidAsk = CreateReposComboBox("ricobBidAsk");
            ricobBidAsk.Items.AddRange(bidAsk);
            ricobCurve = CreateReposComboBox("ricobCurve");
            ricobCube = CreateReposComboBox("ricobCube");
            ricobTenor = CreateReposComboBox("ricobTenor");
            ricobTenor2 = CreateReposComboBox("ricobTenor2");
            riteNotional = CreateReposTextEidt("riteNotional");

            ricobPair = CreateReposComboBox("ricobPair");

            GridControl.RepositoryItems.AddRange(new RepositoryItem[] { ricobPosition, ricobDelivery, ricobDate, ricobNotifyDay, ricobFixed, ricobFloat, ricobPayFreq
            ,riTime, ricobDayCount, ricobCaclBasis, ricobRestFreq, ricobBidAsk, ricobCurve, ricobCube, ricobTenor, ricobTenor2, ricobPair, riteNotional});
            ((System.ComponentModel.ISupportInitialize)(this.ricobPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobNotifyDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobFloat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobPayFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobDayCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCaclBasis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobRestFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobBidAsk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobCube)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobTenor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobTenor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricobPair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteNotional)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "IrsSwaptionUI";
            this.Size = new System.Drawing.Size(494, 226);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
