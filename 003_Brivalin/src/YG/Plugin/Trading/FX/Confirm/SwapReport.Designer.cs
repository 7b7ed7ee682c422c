#pragma warning disable 1591

namespace Brivalin.YG.Plugin.Trading.FX.Confirm
{
    partial class SwapReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.Symbol = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcDealid = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcDealer = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcCounterparty = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcdealdate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcDealtime = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcInstrument = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcPair = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcPrice = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcSide = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcside2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcTenor = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcsettledate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcPairy = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcPricey = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcSidey = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcsidey2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcTenory = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tcsettledatey = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.formattingRule1 = new DevExpress.XtraReports.UI.FormattingRule();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.xrControlStyle2 = new DevExpress.XtraReports.UI.XRControlStyle();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.BackColor = System.Drawing.Color.Transparent;
            this.Detail.Expanded = false;
            this.Detail.Font = new DevExpress.Drawing.DXFont("Verdana", 9.75F);
            this.Detail.HeightF = 22F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.StylePriority.UseBackColor = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 27F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 60F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel5
            // 
            this.xrLabel5.BackColor = System.Drawing.Color.White;
            this.xrLabel5.Font = new DevExpress.Drawing.DXFont("宋体", 16F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel5.ForeColor = System.Drawing.Color.Black;
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(341.2084F, 10.00001F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new System.Drawing.SizeF(246.875F, 36.45835F);
            this.xrLabel5.StylePriority.UseBackColor = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.StylePriority.UseForeColor = false;
            this.xrLabel5.StylePriority.UseTextAlignment = false;
            this.xrLabel5.Text = "外汇交易单                 ";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3,
            this.xrLabel5,
            this.xrLabel1});
            this.ReportHeader.HeightF = 688.295F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrTable3
            // 
            this.xrTable3.BackColor = System.Drawing.Color.LightGray;
            this.xrTable3.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable3.Font = new DevExpress.Drawing.DXFont("Times New Roman", 10F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 103.5834F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow13,
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5,
            this.xrTableRow1,
            this.xrTableRow2,
            this.xrTableRow6,
            this.xrTableRow7,
            this.xrTableRow8,
            this.xrTableRow9,
            this.xrTableRow10,
            this.xrTableRow11,
            this.xrTableRow12});
            this.xrTable3.SizeF = new System.Drawing.SizeF(970F, 550F);
            this.xrTable3.StylePriority.UseBackColor = false;
            this.xrTable3.StylePriority.UseBorders = false;
            this.xrTable3.StylePriority.UseFont = false;
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell7});
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Weight = 1.7712174779575025D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.BackColor = System.Drawing.Color.White;
            this.xrTableCell7.Font = new DevExpress.Drawing.DXFont("宋体", 14F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.StylePriority.UseBackColor = false;
            this.xrTableCell7.StylePriority.UseFont = false;
            this.xrTableCell7.StylePriority.UseTextAlignment = false;
            this.xrTableCell7.Text = "基本信息Deal Summary";
            this.xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell7.Weight = 0.28075790798260847D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.BackColor = System.Drawing.Color.White;
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.Symbol,
            this.tcDealid});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.StylePriority.UseBackColor = false;
            this.xrTableRow3.StylePriority.UseTextAlignment = false;
            this.xrTableRow3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            this.xrTableRow3.Weight = 1.4169740383363016D;
            // 
            // Symbol
            // 
            this.Symbol.BackColor = System.Drawing.Color.White;
            this.Symbol.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.Symbol.Name = "Symbol";
            this.Symbol.StylePriority.UseBackColor = false;
            this.Symbol.StylePriority.UseFont = false;
            this.Symbol.StylePriority.UseTextAlignment = false;
            this.Symbol.Text = "交易编号Deal Id";
            this.Symbol.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.Symbol.Weight = 0.05788822848887689D;
            // 
            // tcDealid
            // 
            this.tcDealid.BackColor = System.Drawing.Color.Transparent;
            this.tcDealid.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcDealid.Multiline = true;
            this.tcDealid.Name = "tcDealid";
            this.tcDealid.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.tcDealid.StylePriority.UseBackColor = false;
            this.tcDealid.StylePriority.UseFont = false;
            this.tcDealid.StylePriority.UseTextAlignment = false;
            this.tcDealid.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcDealid.Weight = 0.22286967949373157D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.BackColor = System.Drawing.Color.White;
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell29,
            this.tcDealer,
            this.xrTableCell2,
            this.tcCounterparty});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.StylePriority.UseBackColor = false;
            this.xrTableRow4.Weight = 1.4169739975819087D;
            // 
            // xrTableCell29
            // 
            this.xrTableCell29.BackColor = System.Drawing.Color.White;
            this.xrTableCell29.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.StylePriority.UseBackColor = false;
            this.xrTableCell29.StylePriority.UseFont = false;
            this.xrTableCell29.StylePriority.UseTextAlignment = false;
            this.xrTableCell29.Text = "交易员Dealer";
            this.xrTableCell29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell29.Weight = 0.057888228480157135D;
            // 
            // tcDealer
            // 
            this.tcDealer.BackColor = System.Drawing.Color.Transparent;
            this.tcDealer.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcDealer.Name = "tcDealer";
            this.tcDealer.StylePriority.UseBackColor = false;
            this.tcDealer.StylePriority.UseFont = false;
            this.tcDealer.StylePriority.UseTextAlignment = false;
            this.tcDealer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcDealer.Weight = 0.082490725526215384D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.BackColor = System.Drawing.Color.White;
            this.xrTableCell2.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseBackColor = false;
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "对手方Counterparty Dealer";
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell2.Weight = 0.05788822844248927D;
            // 
            // tcCounterparty
            // 
            this.tcCounterparty.BackColor = System.Drawing.Color.White;
            this.tcCounterparty.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcCounterparty.Name = "tcCounterparty";
            this.tcCounterparty.StylePriority.UseBackColor = false;
            this.tcCounterparty.StylePriority.UseFont = false;
            this.tcCounterparty.StylePriority.UseTextAlignment = false;
            this.tcCounterparty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcCounterparty.Weight = 0.082490725533748957D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell31,
            this.tcdealdate,
            this.xrTableCell3,
            this.tcDealtime});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1.416974052938925D;
            // 
            // xrTableCell31
            // 
            this.xrTableCell31.BackColor = System.Drawing.Color.White;
            this.xrTableCell31.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.StylePriority.UseBackColor = false;
            this.xrTableCell31.StylePriority.UseFont = false;
            this.xrTableCell31.StylePriority.UseTextAlignment = false;
            this.xrTableCell31.Text = "交易日期Deal Date";
            this.xrTableCell31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell31.Weight = 0.057888228480157135D;
            // 
            // tcdealdate
            // 
            this.tcdealdate.BackColor = System.Drawing.Color.White;
            this.tcdealdate.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcdealdate.Name = "tcdealdate";
            this.tcdealdate.StylePriority.UseBackColor = false;
            this.tcdealdate.StylePriority.UseFont = false;
            this.tcdealdate.StylePriority.UseTextAlignment = false;
            this.tcdealdate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcdealdate.Weight = 0.082490725526215384D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.BackColor = System.Drawing.Color.White;
            this.xrTableCell3.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseBackColor = false;
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            this.xrTableCell3.Text = "交易时间Deal Time";
            this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell3.Weight = 0.057888228442489253D;
            // 
            // tcDealtime
            // 
            this.tcDealtime.BackColor = System.Drawing.Color.White;
            this.tcDealtime.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcDealtime.Name = "tcDealtime";
            this.tcDealtime.StylePriority.UseBackColor = false;
            this.tcDealtime.StylePriority.UseFont = false;
            this.tcDealtime.StylePriority.UseTextAlignment = false;
            this.tcDealtime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcDealtime.Weight = 0.082490725533748983D;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.tcInstrument});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1.4169739975819087D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.BackColor = System.Drawing.Color.White;
            this.xrTableCell1.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseBackColor = false;
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "交易品种Trading Instrument";
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell1.Weight = 0.057888228480157135D;
            // 
            // tcInstrument
            // 
            this.tcInstrument.BackColor = System.Drawing.Color.White;
            this.tcInstrument.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcInstrument.Name = "tcInstrument";
            this.tcInstrument.StylePriority.UseBackColor = false;
            this.tcInstrument.StylePriority.UseFont = false;
            this.tcInstrument.StylePriority.UseTextAlignment = false;
            this.tcInstrument.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcInstrument.Weight = 0.22286967950245362D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell4});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1.7712175774752046D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.BackColor = System.Drawing.Color.White;
            this.xrTableCell4.Font = new DevExpress.Drawing.DXFont("宋体", 14F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseBackColor = false;
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "交易明细（Swap近端）Trade Detail（Swap Near Leg）";
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell4.Weight = 0.2807579079826108D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell6,
            this.tcPair,
            this.xrTableCell13,
            this.tcPrice});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1.4169739975304512D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.BackColor = System.Drawing.Color.White;
            this.xrTableCell6.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.StylePriority.UseBackColor = false;
            this.xrTableCell6.StylePriority.UseFont = false;
            this.xrTableCell6.StylePriority.UseTextAlignment = false;
            this.xrTableCell6.Text = "货币对Pair";
            this.xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell6.Weight = 0.057888228480157135D;
            // 
            // tcPair
            // 
            this.tcPair.BackColor = System.Drawing.Color.White;
            this.tcPair.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcPair.Name = "tcPair";
            this.tcPair.StylePriority.UseBackColor = false;
            this.tcPair.StylePriority.UseFont = false;
            this.tcPair.StylePriority.UseTextAlignment = false;
            this.tcPair.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcPair.Weight = 0.082490725526215384D;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.BackColor = System.Drawing.Color.White;
            this.xrTableCell13.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.StylePriority.UseBackColor = false;
            this.xrTableCell13.StylePriority.UseFont = false;
            this.xrTableCell13.StylePriority.UseTextAlignment = false;
            this.xrTableCell13.Text = "价格Price";
            this.xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell13.Weight = 0.057888228442489253D;
            // 
            // tcPrice
            // 
            this.tcPrice.BackColor = System.Drawing.Color.White;
            this.tcPrice.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcPrice.Name = "tcPrice";
            this.tcPrice.StylePriority.UseBackColor = false;
            this.tcPrice.StylePriority.UseFont = false;
            this.tcPrice.StylePriority.UseTextAlignment = false;
            this.tcPrice.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcPrice.Weight = 0.082490725533748957D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell8,
            this.tcSide,
            this.xrTableCell14,
            this.tcside2});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 1.4169739975819202D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.BackColor = System.Drawing.Color.White;
            this.xrTableCell8.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.StylePriority.UseBackColor = false;
            this.xrTableCell8.StylePriority.UseFont = false;
            this.xrTableCell8.StylePriority.UseTextAlignment = false;
            this.xrTableCell8.Text = "交易方向与金额Dir&Amount";
            this.xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell8.Weight = 0.057888228480157135D;
            // 
            // tcSide
            // 
            this.tcSide.BackColor = System.Drawing.Color.White;
            this.tcSide.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcSide.Name = "tcSide";
            this.tcSide.StylePriority.UseBackColor = false;
            this.tcSide.StylePriority.UseFont = false;
            this.tcSide.StylePriority.UseTextAlignment = false;
            this.tcSide.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcSide.Weight = 0.082490725526215384D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.BackColor = System.Drawing.Color.White;
            this.xrTableCell14.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.StylePriority.UseBackColor = false;
            this.xrTableCell14.StylePriority.UseFont = false;
            this.xrTableCell14.StylePriority.UseTextAlignment = false;
            this.xrTableCell14.Text = "交易方向与金额Dir&Amount";
            this.xrTableCell14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell14.Weight = 0.057888228442489253D;
            // 
            // tcside2
            // 
            this.tcside2.BackColor = System.Drawing.Color.White;
            this.tcside2.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcside2.Name = "tcside2";
            this.tcside2.StylePriority.UseBackColor = false;
            this.tcside2.StylePriority.UseFont = false;
            this.tcside2.StylePriority.UseTextAlignment = false;
            this.tcside2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcside2.Weight = 0.082490725533748957D;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell10,
            this.tcTenor,
            this.xrTableCell15,
            this.tcsettledate});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1.4169740529903827D;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.BackColor = System.Drawing.Color.White;
            this.xrTableCell10.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.StylePriority.UseBackColor = false;
            this.xrTableCell10.StylePriority.UseFont = false;
            this.xrTableCell10.StylePriority.UseTextAlignment = false;
            this.xrTableCell10.Text = "期限Tenor";
            this.xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell10.Weight = 0.057888228480157135D;
            // 
            // tcTenor
            // 
            this.tcTenor.BackColor = System.Drawing.Color.White;
            this.tcTenor.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcTenor.Name = "tcTenor";
            this.tcTenor.StylePriority.UseBackColor = false;
            this.tcTenor.StylePriority.UseFont = false;
            this.tcTenor.StylePriority.UseTextAlignment = false;
            this.tcTenor.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcTenor.Weight = 0.082490725526215384D;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.BackColor = System.Drawing.Color.White;
            this.xrTableCell15.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.StylePriority.UseBackColor = false;
            this.xrTableCell15.StylePriority.UseFont = false;
            this.xrTableCell15.StylePriority.UseTextAlignment = false;
            this.xrTableCell15.Text = "结算日Settle Date";
            this.xrTableCell15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell15.Weight = 0.057888228442489253D;
            // 
            // tcsettledate
            // 
            this.tcsettledate.BackColor = System.Drawing.Color.White;
            this.tcsettledate.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcsettledate.Name = "tcsettledate";
            this.tcsettledate.StylePriority.UseBackColor = false;
            this.tcsettledate.StylePriority.UseFont = false;
            this.tcsettledate.StylePriority.UseTextAlignment = false;
            this.tcsettledate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcsettledate.Weight = 0.082490725533748957D;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell5});
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Weight = 1.7712175774752048D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.BackColor = System.Drawing.Color.White;
            this.xrTableCell5.Font = new DevExpress.Drawing.DXFont("宋体", 14F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseBackColor = false;
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            this.xrTableCell5.Text = "交易明细（Swap远端）Trade Detail（Swap Far Leg）";
            this.xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell5.Weight = 0.28075790798261074D;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.BackColor = System.Drawing.Color.White;
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell12,
            this.tcPairy,
            this.xrTableCell17,
            this.tcPricey});
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.StylePriority.UseBackColor = false;
            this.xrTableRow10.Weight = 1.4169739975818154D;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.StylePriority.UseFont = false;
            this.xrTableCell12.StylePriority.UseTextAlignment = false;
            this.xrTableCell12.Text = "货币对Pair";
            this.xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell12.Weight = 0.057888228480157135D;
            // 
            // tcPairy
            // 
            this.tcPairy.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcPairy.Name = "tcPairy";
            this.tcPairy.StylePriority.UseFont = false;
            this.tcPairy.StylePriority.UseTextAlignment = false;
            this.tcPairy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcPairy.Weight = 0.082490725526215384D;
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.StylePriority.UseFont = false;
            this.xrTableCell17.StylePriority.UseTextAlignment = false;
            this.xrTableCell17.Text = "价格Price";
            this.xrTableCell17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell17.Weight = 0.057888228442489253D;
            // 
            // tcPricey
            // 
            this.tcPricey.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcPricey.Name = "tcPricey";
            this.tcPricey.StylePriority.UseFont = false;
            this.tcPricey.StylePriority.UseTextAlignment = false;
            this.tcPricey.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcPricey.Weight = 0.082490725533748957D;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.BackColor = System.Drawing.Color.White;
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell19,
            this.tcSidey,
            this.xrTableCell21,
            this.tcsidey2});
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.StylePriority.UseBackColor = false;
            this.xrTableRow11.Weight = 1.4169739975818154D;
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.StylePriority.UseFont = false;
            this.xrTableCell19.StylePriority.UseTextAlignment = false;
            this.xrTableCell19.Text = "交易方向与金额Dir&Amount";
            this.xrTableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell19.Weight = 0.057888228480157135D;
            // 
            // tcSidey
            // 
            this.tcSidey.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcSidey.Name = "tcSidey";
            this.tcSidey.StylePriority.UseFont = false;
            this.tcSidey.StylePriority.UseTextAlignment = false;
            this.tcSidey.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcSidey.Weight = 0.082490725526215384D;
            // 
            // xrTableCell21
            // 
            this.xrTableCell21.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.StylePriority.UseFont = false;
            this.xrTableCell21.StylePriority.UseTextAlignment = false;
            this.xrTableCell21.Text = "交易方向与金额Dir&Amount";
            this.xrTableCell21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell21.Weight = 0.057888228442489253D;
            // 
            // tcsidey2
            // 
            this.tcsidey2.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcsidey2.Name = "tcsidey2";
            this.tcsidey2.StylePriority.UseFont = false;
            this.tcsidey2.StylePriority.UseTextAlignment = false;
            this.tcsidey2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcsidey2.Weight = 0.082490725533748957D;
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.BackColor = System.Drawing.Color.White;
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell23,
            this.tcTenory,
            this.xrTableCell25,
            this.tcsettledatey});
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.StylePriority.UseBackColor = false;
            this.xrTableRow12.Weight = 1.4169741327149894D;
            // 
            // xrTableCell23
            // 
            this.xrTableCell23.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.StylePriority.UseFont = false;
            this.xrTableCell23.StylePriority.UseTextAlignment = false;
            this.xrTableCell23.Text = "期限Tenor";
            this.xrTableCell23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell23.Weight = 0.057888228480157135D;
            // 
            // tcTenory
            // 
            this.tcTenory.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcTenory.Name = "tcTenory";
            this.tcTenory.StylePriority.UseFont = false;
            this.tcTenory.StylePriority.UseTextAlignment = false;
            this.tcTenory.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcTenory.Weight = 0.082490725526215384D;
            // 
            // xrTableCell25
            // 
            this.xrTableCell25.Font = new DevExpress.Drawing.DXFont("宋体", 11F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.StylePriority.UseFont = false;
            this.xrTableCell25.StylePriority.UseTextAlignment = false;
            this.xrTableCell25.Text = "结算日Settle Date";
            this.xrTableCell25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrTableCell25.Weight = 0.057888228442489253D;
            // 
            // tcsettledatey
            // 
            this.tcsettledatey.Font = new DevExpress.Drawing.DXFont("宋体", 11F);
            this.tcsettledatey.Name = "tcsettledatey";
            this.tcsettledatey.StylePriority.UseFont = false;
            this.tcsettledatey.StylePriority.UseTextAlignment = false;
            this.tcsettledatey.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.tcsettledatey.Weight = 0.082490725533748957D;
            // 
            // xrLabel1
            // 
            this.xrLabel1.BackColor = System.Drawing.Color.White;
            this.xrLabel1.Font = new DevExpress.Drawing.DXFont("宋体", 16F, DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel1.ForeColor = System.Drawing.Color.Black;
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(341.2083F, 46.98613F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(257.2917F, 39.93058F);
            this.xrLabel1.StylePriority.UseBackColor = false;
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.StylePriority.UseForeColor = false;
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            this.xrLabel1.Text = "FX Trade Deal Ticket";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // formattingRule1
            // 
            this.formattingRule1.Name = "formattingRule1";
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.Name = "xrControlStyle1";
            // 
            // xrControlStyle2
            // 
            this.xrControlStyle2.BackColor = System.Drawing.Color.LightGray;
            this.xrControlStyle2.Name = "xrControlStyle2";
            // 
            // SwapReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader});
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            this.formattingRule1});
            this.Landscape = true;
            this.Margins = new DevExpress.Drawing.DXMargins(96F, 101F, 27F, 60F);
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1,
            this.xrControlStyle2});
            this.Version = "12.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        public SwapReport() { InitializeComponent(); }
        DevExpress.XtraReports.UI.DetailBand Detail;
        DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        DevExpress.XtraReports.UI.XRLabel xrLabel5;
        DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        DevExpress.XtraReports.UI.FormattingRule formattingRule1;
        DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        DevExpress.XtraReports.UI.XRControlStyle xrControlStyle2;
        DevExpress.XtraReports.UI.XRTable xrTable3;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        DevExpress.XtraReports.UI.XRTableCell Symbol;
        DevExpress.XtraReports.UI.XRTableCell tcDealid;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell29;
        DevExpress.XtraReports.UI.XRTableCell tcDealer;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell31;
        DevExpress.XtraReports.UI.XRTableCell tcdealdate;
        DevExpress.XtraReports.UI.XRTableCell tcCounterparty;
        DevExpress.XtraReports.UI.XRTableCell tcDealtime;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        DevExpress.XtraReports.UI.XRTableCell tcInstrument;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        DevExpress.XtraReports.UI.XRTableCell tcPair;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        DevExpress.XtraReports.UI.XRTableCell tcSide;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        DevExpress.XtraReports.UI.XRTableCell tcTenor;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        DevExpress.XtraReports.UI.XRTableCell tcPrice;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        DevExpress.XtraReports.UI.XRTableCell tcside2;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        DevExpress.XtraReports.UI.XRTableCell tcsettledate;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        DevExpress.XtraReports.UI.XRTableCell tcPairy;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
        DevExpress.XtraReports.UI.XRTableCell tcPricey;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell19;
        DevExpress.XtraReports.UI.XRTableCell tcSidey;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell21;
        DevExpress.XtraReports.UI.XRTableCell tcsidey2;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell23;
        DevExpress.XtraReports.UI.XRTableCell tcTenory;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell25;
        DevExpress.XtraReports.UI.XRTableCell tcsettledatey;
        DevExpress.XtraReports.UI.XRLabel xrLabel1;
        DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
        DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
    }
}
