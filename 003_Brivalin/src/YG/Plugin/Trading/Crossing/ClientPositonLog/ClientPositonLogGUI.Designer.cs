using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.UI.PageControl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.YG.Plugin.Trading.Crossing.ClientPositonLog;

partial class ClientPositonLogGUI
{
    /// <summary> 
    /// 必需的设计器变量。
    /// </summary>
    private IContainer components = null;

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientPositonLogGUI));
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        gridView1 = new GridView();
        gcmakerid = new DevExpress.XtraGrid.Columns.GridColumn();
        gcmakerName = new DevExpress.XtraGrid.Columns.GridColumn();
        gcExecid = new DevExpress.XtraGrid.Columns.GridColumn();
        gcFatherexecid = new DevExpress.XtraGrid.Columns.GridColumn();
        gcSymbol = new DevExpress.XtraGrid.Columns.GridColumn();
        gcSymbolName = new DevExpress.XtraGrid.Columns.GridColumn();
        gcSecuritytype = new DevExpress.XtraGrid.Columns.GridColumn();
        gcNearPTS = new DevExpress.XtraGrid.Columns.GridColumn();
        gcSettldate = new DevExpress.XtraGrid.Columns.GridColumn();
        gcNearAllInRate = new DevExpress.XtraGrid.Columns.GridColumn();
        gcFixingdate = new DevExpress.XtraGrid.Columns.GridColumn();
        gcFarPTS = new DevExpress.XtraGrid.Columns.GridColumn();
        gcFarsettldate = new DevExpress.XtraGrid.Columns.GridColumn();
        gcFarAllInRate = new DevExpress.XtraGrid.Columns.GridColumn();
        gcDealAMOUNT = new DevExpress.XtraGrid.Columns.GridColumn();
        gcRemaininglastqty = new DevExpress.XtraGrid.Columns.GridColumn();
        gcTypeofevent = new DevExpress.XtraGrid.Columns.GridColumn();
        gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        tblyTop = new System.Windows.Forms.TableLayoutPanel();
        txName = new DevExpress.XtraEditors.TextEdit();
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        lbId = new DevExpress.XtraEditors.LabelControl();
        btExport = new DevExpress.XtraEditors.SimpleButton();
        btSearch = new DevExpress.XtraEditors.SimpleButton();
        pageControl1 = new Brivalin.UI.PageControl.PageControl();
        tableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
        tblyTop.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)txName.Properties).BeginInit();
        SuspendLayout();

            #region 1.框架生成代码,请勿修改
            resources.ApplyResources(this.mnView, "mnView");
            this.mnView.ImageOptions.ImageIndex = (System.Int32)(resources.GetObject("mnView.ImageOptions.ImageIndex"));
            this.mnView.ImageOptions.LargeImageIndex = (int)(resources.GetObject("mnView.ImageOptions.LargeImageIndex"));
            this.mnView.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mnView.ImageOptions.SvgImage"));
            
            resources.ApplyResources(this.mnTab, "mnTab");
            this.mnTab.ImageOptions.ImageIndex = (System.Int32)(resources.GetObject("mnTab.ImageOptions.ImageIndex"));
            this.mnTab.ImageOptions.LargeImageIndex = (int)(resources.GetObject("mnTab.ImageOptions.LargeImageIndex"));
            this.mnTab.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mnTab.ImageOptions.SvgImage"));

            resources.ApplyResources(this.mnEdit, "mnEdit");
            this.mnEdit.ImageOptions.ImageIndex = (System.Int32)(resources.GetObject("mnEdit.ImageOptions.ImageIndex"));
            this.mnEdit.ImageOptions.LargeImageIndex = (int)(resources.GetObject("mnEdit.ImageOptions.LargeImageIndex"));
            this.mnEdit.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mnEdit.ImageOptions.SvgImage"));

            resources.ApplyResources(this.mnFile, "mnFile");
            this.mnFile.ImageOptions.ImageIndex = (System.Int32)(resources.GetObject("mnFile.ImageOptions.ImageIndex"));
            this.mnFile.ImageOptions.LargeImageIndex = (int)(resources.GetObject("mnFile.ImageOptions.LargeImageIndex"));
            this.mnFile.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mnFile.ImageOptions.SvgImage"));
            #endregion

        //
        // tableLayoutPanel1
        //
        resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
        tableLayoutPanel1.Controls.Add(gridControl1, 0, 1);
        tableLayoutPanel1.Controls.Add(tblyTop, 0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        //
        // gridControl1
        //
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl1.EmbeddedNavigator.AccessibleDescription");
        gridControl1.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl1.EmbeddedNavigator.AccessibleName");
        gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip")));
        gridControl1.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl1.EmbeddedNavigator.Anchor")));
        gridControl1.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImage")));
        gridControl1.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout")));
        gridControl1.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode")));
        gridControl1.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControl1.EmbeddedNavigator.MaximumSize")));
        gridControl1.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
        gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
        gridControl1.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType")));
        gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
        gridControl1.MainView = gridView1;
        gridControl1.Name = "gridControl1";
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
        //
        // gridView1
        //
        resources.ApplyResources(gridView1, "gridView1");
        gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gcmakerid, gcmakerName, gcExecid, gcFatherexecid, gcSymbol, gcSymbolName, gcSecuritytype, gcNearPTS, gcSettldate, gcNearAllInRate, gcFixingdate, gcFarPTS, gcFarsettldate, gcFarAllInRate, gcDealAMOUNT, gcRemaininglastqty, gcTypeofevent, gridColumn3, gridColumn4 });
        gridView1.GridControl = gridControl1;
        gridView1.Name = "gridView1";
        gridView1.OptionsMenu.EnableColumnMenu = false;
        gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView1.OptionsSelection.MultiSelect = true;
        gridView1.OptionsView.ShowGroupPanel = false;
        gridView1.OptionsView.ShowIndicator = false;
        //
        // gcmakerid
        //
        resources.ApplyResources(gcmakerid, "gcmakerid"); //客户id
        gcmakerid.AppearanceCell.Options.UseTextOptions = true;
        gcmakerid.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        gcmakerid.AppearanceHeader.Options.UseTextOptions = true;
        gcmakerid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcmakerid.FieldName = "Takerid";
        gcmakerid.Name = "gcmakerid";
        gcmakerid.OptionsColumn.AllowEdit = false;
        gcmakerid.OptionsColumn.AllowMove = false;
        gcmakerid.OptionsColumn.AllowShowHide = false;
        gcmakerid.OptionsFilter.AllowAutoFilter = false;
        gcmakerid.OptionsFilter.AllowFilter = false;
        gcmakerid.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
        //
        // gcmakerName
        //
        resources.ApplyResources(gcmakerName, "gcmakerName"); //客户名称
        gcmakerName.AppearanceCell.Options.UseTextOptions = true;
        gcmakerName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        gcmakerName.AppearanceHeader.Options.UseTextOptions = true;
        gcmakerName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcmakerName.FieldName = "TakerName";
        gcmakerName.Name = "gcmakerName";
        gcmakerName.OptionsColumn.AllowEdit = false;
        gcmakerName.OptionsColumn.AllowMove = false;
        gcmakerName.OptionsColumn.AllowShowHide = false;
        gcmakerName.OptionsFilter.AllowAutoFilter = false;
        gcmakerName.OptionsFilter.AllowFilter = false;
        gcmakerName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
        //
        // gcExecid
        //
        resources.ApplyResources(gcExecid, "gcExecid");
        gcExecid.AppearanceHeader.Options.UseTextOptions = true;
        gcExecid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcExecid.FieldName = "Execid";
        gcExecid.Name = "gcExecid";
        gcExecid.OptionsColumn.AllowEdit = false;
        gcExecid.OptionsColumn.AllowMove = false;
        gcExecid.OptionsColumn.AllowShowHide = false;
        gcExecid.OptionsFilter.AllowAutoFilter = false;
        gcExecid.OptionsFilter.AllowFilter = false;
        //
        // gcFatherexecid
        //
        resources.ApplyResources(gcFatherexecid, "gcFatherexecid"); //原始订单ID
        gcFatherexecid.AppearanceHeader.Options.UseTextOptions = true;
        gcFatherexecid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcFatherexecid.FieldName = "Fatherexecid";
        gcFatherexecid.Name = "gcFatherexecid";
        gcFatherexecid.OptionsColumn.AllowEdit = false;
        gcFatherexecid.OptionsColumn.AllowMove = false;
        gcFatherexecid.OptionsColumn.AllowShowHide = false;
        gcFatherexecid.OptionsFilter.AllowAutoFilter = false;
        gcFatherexecid.OptionsFilter.AllowFilter = false;
        //
        // gcSymbol
        //交易产品symbol
        resources.ApplyResources(gcSymbol, "gcSymbol");
        gcSymbol.AppearanceHeader.Options.UseTextOptions = true;
        gcSymbol.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcSymbol.FieldName = "Symbol";
        gcSymbol.Name = "gcSymbol";
        gcSymbol.OptionsColumn.AllowEdit = false;
        gcSymbol.OptionsColumn.AllowMove = false;
        gcSymbol.OptionsColumn.AllowShowHide = false;
        gcSymbol.OptionsFilter.AllowAutoFilter = false;
        gcSymbol.OptionsFilter.AllowFilter = false;
        //
        // gcSymbolName
        //交易产品名称
        resources.ApplyResources(gcSymbolName, "gcSymbolName");
        gcSymbolName.AppearanceHeader.Options.UseTextOptions = true;
        gcSymbolName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcSymbolName.FieldName = "symbolName";
        gcSymbolName.Name = "gcSymbolName";
        gcSymbolName.OptionsColumn.AllowEdit = false;
        gcSymbolName.OptionsColumn.AllowMove = false;
        gcSymbolName.OptionsColumn.AllowShowHide = false;
        gcSymbolName.OptionsFilter.AllowAutoFilter = false;
        gcSymbolName.OptionsFilter.AllowFilter = false;
        //
        // gcSecuritytype
        //交易产品类型
        resources.ApplyResources(gcSecuritytype, "gcSecuritytype");
        gcSecuritytype.AppearanceHeader.Options.UseTextOptions = true;
        gcSecuritytype.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcSecuritytype.FieldName = "Securitytype";
        gcSecuritytype.Name = "gcSecuritytype";
        gcSecuritytype.OptionsColumn.AllowEdit = false;
        gcSecuritytype.OptionsColumn.AllowMove = false;
        gcSecuritytype.OptionsColumn.AllowShowHide = false;
        gcSecuritytype.OptionsFilter.AllowAutoFilter = false;
        gcSecuritytype.OptionsFilter.AllowFilter = false;
        //
        // gcNearPTS
        //近端点数
        resources.ApplyResources(gcNearPTS, "gcNearPTS");
        gcNearPTS.AppearanceCell.Options.UseTextOptions = true;
        gcNearPTS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        gcNearPTS.AppearanceHeader.Options.UseTextOptions = true;
        gcNearPTS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcNearPTS.FieldName = "LastforwardpointNew";
        gcNearPTS.Name = "gcNearPTS";
        gcNearPTS.OptionsColumn.AllowEdit = false;
        gcNearPTS.OptionsColumn.AllowMove = false;
        gcNearPTS.OptionsColumn.AllowShowHide = false;
        gcNearPTS.OptionsFilter.AllowAutoFilter = false;
        gcNearPTS.OptionsFilter.AllowFilter = false;
        gcNearPTS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
        //
        // gcSettldate
        //近端交易日
        resources.ApplyResources(gcSettldate, "gcSettldate");
        gcSettldate.AppearanceHeader.Options.UseTextOptions = true;
        gcSettldate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcSettldate.FieldName = "Settldate";
        gcSettldate.Name = "gcSettldate";
        gcSettldate.OptionsColumn.AllowEdit = false;
        gcSettldate.OptionsColumn.AllowMove = false;
        gcSettldate.OptionsColumn.AllowShowHide = false;
        gcSettldate.OptionsFilter.AllowAutoFilter = false;
        gcSettldate.OptionsFilter.AllowFilter = false;
        gcSettldate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
        //
        // gcNearAllInRate
        //近端全价
        resources.ApplyResources(gcNearAllInRate, "gcNearAllInRate");
        gcNearAllInRate.AppearanceCell.Options.UseTextOptions = true;
        gcNearAllInRate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        gcNearAllInRate.AppearanceHeader.Options.UseTextOptions = true;
        gcNearAllInRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcNearAllInRate.DisplayFormat.FormatString = "N4";
        gcNearAllInRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        gcNearAllInRate.FieldName = "Lastpx";
        gcNearAllInRate.Name = "gcNearAllInRate";
        gcNearAllInRate.OptionsColumn.AllowEdit = false;
        gcNearAllInRate.OptionsColumn.AllowMove = false;
        gcNearAllInRate.OptionsColumn.AllowShowHide = false;
        gcNearAllInRate.OptionsFilter.AllowAutoFilter = false;
        gcNearAllInRate.OptionsFilter.AllowFilter = false;
        gcNearAllInRate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
        //
        // gcFixingdate
        //观察日
        resources.ApplyResources(gcFixingdate, "gcFixingdate");
        gcFixingdate.AppearanceHeader.Options.UseTextOptions = true;
        gcFixingdate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcFixingdate.FieldName = "Fixingdate";
        gcFixingdate.Name = "gcFixingdate";
        gcFixingdate.OptionsColumn.AllowEdit = false;
        gcFixingdate.OptionsColumn.AllowMove = false;
        gcFixingdate.OptionsColumn.AllowShowHide = false;
        gcFixingdate.OptionsFilter.AllowAutoFilter = false;
        gcFixingdate.OptionsFilter.AllowFilter = false;
        gcFixingdate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
        //
        // gcFarPTS
        //远端点数
        resources.ApplyResources(gcFarPTS, "gcFarPTS");
        gcFarPTS.AppearanceCell.Options.UseTextOptions = true;
        gcFarPTS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        gcFarPTS.AppearanceHeader.Options.UseTextOptions = true;
        gcFarPTS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcFarPTS.FieldName = "FarlastforwardpointNew";
        gcFarPTS.Name = "gcFarPTS";
        gcFarPTS.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
        //
        // gcFarsettldate
        //远端交易日
        resources.ApplyResources(gcFarsettldate, "gcFarsettldate");
        gcFarsettldate.AppearanceHeader.Options.UseTextOptions = true;
        gcFarsettldate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcFarsettldate.FieldName = "Farsettldate";
        gcFarsettldate.Name = "gcFarsettldate";
        gcFarsettldate.OptionsColumn.AllowEdit = false;
        gcFarsettldate.OptionsColumn.AllowMove = false;
        gcFarsettldate.OptionsColumn.AllowShowHide = false;
        gcFarsettldate.OptionsFilter.AllowAutoFilter = false;
        gcFarsettldate.OptionsFilter.AllowFilter = false;
        gcFarsettldate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
        //
        // gcFarAllInRate
        //远端全价
        resources.ApplyResources(gcFarAllInRate, "gcFarAllInRate");
        gcFarAllInRate.AppearanceCell.Options.UseTextOptions = true;
        gcFarAllInRate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        gcFarAllInRate.AppearanceHeader.Options.UseTextOptions = true;
        gcFarAllInRate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcFarAllInRate.DisplayFormat.FormatString = "N4";
        gcFarAllInRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        gcFarAllInRate.FieldName = "Farlastpx";
        gcFarAllInRate.Name = "gcFarAllInRate";
        gcFarAllInRate.OptionsColumn.AllowEdit = false;
        gcFarAllInRate.OptionsColumn.AllowMove = false;
        gcFarAllInRate.OptionsColumn.AllowShowHide = false;
        gcFarAllInRate.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
        //
        // gcDealAMOUNT
        //成交量（美元)
        resources.ApplyResources(gcDealAMOUNT, "gcDealAMOUNT");
        gcDealAMOUNT.AppearanceCell.Options.UseTextOptions = true;
        gcDealAMOUNT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        gcDealAMOUNT.AppearanceHeader.Options.UseTextOptions = true;
        gcDealAMOUNT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcDealAMOUNT.FieldName = "LastqtyNew";
        gcDealAMOUNT.Name = "gcDealAMOUNT";
        gcDealAMOUNT.OptionsColumn.AllowEdit = false;
        gcDealAMOUNT.OptionsColumn.AllowMove = false;
        gcDealAMOUNT.OptionsColumn.AllowShowHide = false;
        gcDealAMOUNT.OptionsFilter.AllowAutoFilter = false;
        gcDealAMOUNT.OptionsFilter.AllowFilter = false;
        gcDealAMOUNT.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
        //
        // gcRemaininglastqty
        //剩余本金（近端)
        resources.ApplyResources(gcRemaininglastqty, "gcRemaininglastqty");
        gcRemaininglastqty.AppearanceCell.Options.UseTextOptions = true;
        gcRemaininglastqty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        gcRemaininglastqty.AppearanceHeader.Options.UseTextOptions = true;
        gcRemaininglastqty.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcRemaininglastqty.DisplayFormat.FormatString = "N2";
        gcRemaininglastqty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        gcRemaininglastqty.FieldName = "Remaininglastqty";
        gcRemaininglastqty.Name = "gcRemaininglastqty";
        gcRemaininglastqty.OptionsColumn.AllowEdit = false;
        gcRemaininglastqty.OptionsColumn.AllowMove = false;
        gcRemaininglastqty.OptionsColumn.AllowShowHide = false;
        gcRemaininglastqty.OptionsFilter.AllowAutoFilter = false;
        gcRemaininglastqty.OptionsFilter.AllowFilter = false;
        gcRemaininglastqty.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
        //
        // gcTypeofevent
        //事件类型
        resources.ApplyResources(gcTypeofevent, "gcTypeofevent");
        gcTypeofevent.AppearanceHeader.Options.UseTextOptions = true;
        gcTypeofevent.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gcTypeofevent.FieldName = "Typeofevent";
        gcTypeofevent.Name = "gcTypeofevent";
        gcTypeofevent.OptionsColumn.AllowEdit = false;
        gcTypeofevent.OptionsColumn.AllowMove = false;
        gcTypeofevent.OptionsColumn.AllowShowHide = false;
        gcTypeofevent.OptionsFilter.AllowAutoFilter = false;
        gcTypeofevent.OptionsFilter.AllowFilter = false;
        gcTypeofevent.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
        //
        // gridColumn3
        //已使用额度 
        resources.ApplyResources(gridColumn3, "gridColumn3");
        gridColumn3.AppearanceCell.Options.UseTextOptions = true;
        gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
        gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gridColumn3.FieldName = "UsedMargin";
        gridColumn3.Name = "gridColumn3";
        gridColumn3.OptionsColumn.AllowEdit = false;
        gridColumn3.OptionsColumn.AllowMove = false;
        gridColumn3.OptionsColumn.AllowShowHide = false;
        gridColumn3.OptionsFilter.AllowAutoFilter = false;
        gridColumn3.OptionsFilter.AllowFilter = false;
        gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
        //
        // gridColumn4
        //意向交易日
        resources.ApplyResources(gridColumn4, "gridColumn4");
        gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
        gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        gridColumn4.FieldName = "Tradedate";
        gridColumn4.Name = "gridColumn4";
        gridColumn4.OptionsColumn.AllowEdit = false;
        gridColumn4.OptionsColumn.AllowMove = false;
        gridColumn4.OptionsColumn.AllowShowHide = false;
        gridColumn4.OptionsFilter.AllowAutoFilter = false;
        gridColumn4.OptionsFilter.AllowFilter = false;
        gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });

        //
        // tblyTop
        //
        resources.ApplyResources(tblyTop, "tblyTop");
        tblyTop.Controls.Add(txName, 3, 0);
        tblyTop.Controls.Add(labelControl1, 0, 0);
        tblyTop.Controls.Add(lbId, 2, 0);
        tblyTop.Controls.Add(btExport, 5, 0);
        tblyTop.Controls.Add(btSearch, 4, 0);
        tblyTop.Controls.Add(pageControl1, 6, 0);
        tblyTop.Name = "tblyTop";
        //// 
        // txName
        // 
        resources.ApplyResources(txName, "txName");
        txName.Name = "txName";
        txName.Properties.AutoHeight = ((bool)(resources.GetObject("txName.Properties.AutoHeight")));
        txName.Properties.Mask.EditMask = resources.GetString("txName.Properties.Mask.EditMask");
        txName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txName.Properties.Mask.IgnoreMaskBlank")));
        txName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txName.Properties.Mask.SaveLiteral")));
        txName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txName.Properties.Mask.ShowPlaceHolders")));
        txName.Properties.NullValuePrompt = resources.GetString("txName.Properties.NullValuePrompt");
        txName.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
        // 
        // labelControl1
        // 
        resources.ApplyResources(labelControl1, "labelControl1");
        labelControl1.Appearance.ForeColor = Color.Black;
        labelControl1.Appearance.Options.UseForeColor = true;
        labelControl1.Name = "labelControl1";
        // 
        // lbId
        // 
        resources.ApplyResources(lbId, "lbId");
        lbId.Appearance.ForeColor = Color.Black;
        lbId.Appearance.Options.UseForeColor = true;
        lbId.Name = "lbId";
        //
        // btExport
        //导出按键
        resources.ApplyResources(btExport, "btExport");
        btExport.Appearance.ForeColor = Color.Black;
        btExport.Appearance.Options.UseForeColor = true;
        btExport.ImageOptions.Image = Brivalin.YG.Plugin.Trading.Properties.Resources.export;
        btExport.Name = "btExport";
        btExport.Click += new System.EventHandler(btExport_Click);
        // 
        // btSearch
        // 
        resources.ApplyResources(btSearch, "btSearch");
        btSearch.ImageOptions.Image = (Image)resources.GetObject("btSearch.ImageOptions.Image");
        btSearch.Name = "btSearch";
        btSearch.Click += new System.EventHandler(btSearch_Click);
        //
        // pageControl1
        //
        resources.ApplyResources(pageControl1, "pageControl1");
        pageControl1.Appearance.BackColor = Color.Transparent;
        pageControl1.Appearance.ForeColor = Color.Black;
        pageControl1.Appearance.Options.UseBackColor = true;
        pageControl1.Appearance.Options.UseForeColor = true;
        pageControl1.BasePlugin = null;
        pageControl1.LinkStatus = Brivalin.Plugin.LinkStatus.Unknown;
        pageControl1.MenuVisible = true;
        pageControl1.Name = "pageControl1";
        pageControl1.Parameter = null;
        pageControl1.TitleVisible = false;
        pageControl1.ToolbarVisible = false;
        //
        // ClientPositonLogGUI
        //
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "ClientPositonLogGUI";
        this.Load += new System.EventHandler(ClientPositonLogGUI_Load);
        this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
        this.tableLayoutPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        this.tblyTop.ResumeLayout(false);
        this.tblyTop.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txName.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    private DevExpress.XtraGrid.Columns.GridColumn gcmakerid;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    private DevExpress.XtraGrid.Columns.GridColumn gcExecid;
    private DevExpress.XtraGrid.Columns.GridColumn gcFatherexecid;
    private DevExpress.XtraGrid.Columns.GridColumn gcmakerName;
    private DevExpress.XtraGrid.Columns.GridColumn gcSymbol;
    private DevExpress.XtraGrid.Columns.GridColumn gcSymbolName;
    private TableLayoutPanel tblyTop;
    private LabelControl lbId;
    private TextEdit txName;
    private LabelControl labelControl1;
    private SimpleButton btSearch;
    private GridControl gridControl1;
    private GridColumn gcSecuritytype;
    private GridColumn gcNearPTS;
    private GridColumn gcSettldate;
    private GridColumn gcNearAllInRate;
    private GridColumn gcFixingdate;
    private GridColumn gcFarPTS;
    private GridColumn gcFarsettldate;
    private GridColumn gcFarAllInRate;
    private GridColumn gcDealAMOUNT;
    private GridColumn gcRemaininglastqty;
    private GridColumn gcTypeofevent;
    private SimpleButton btExport;
    private PageControl pageControl1;
    internal GridView gridView1;

    private TableLayoutPanel tableLayoutPanel1;
}
