using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraEditors.Repository;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.BaseRateDefinition
{
    partial class Forward_SwapUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Forward_SwapUI));
            imageCollection1 = new DevExpress.Utils.ImageCollection(components);
            dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            btnSave = new DevExpress.XtraBars.BarButtonItem();
            btnReset = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            groupStaling = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            teStaleTime = new DevExpress.XtraEditors.TimeEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            teMaxTime = new DevExpress.XtraEditors.TimeEdit();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            groupThrottling = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            teMinInterval = new DevExpress.XtraEditors.TimeEdit();
            seChangeTrigger = new DevExpress.XtraEditors.SpinEdit();
            seMinMovement = new DevExpress.XtraEditors.SpinEdit();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            groupControl = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            cbeSpread = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            cbeRound = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            tabControl = new DevExpress.XtraTab.XtraTabControl();
            xtpSwap = new DevExpress.XtraTab.XtraTabPage();
            gcSwap = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            swapTenor = new DevExpress.XtraGrid.Columns.GridColumn();
            swapAllow = new DevExpress.XtraGrid.Columns.GridColumn();
            cbeSwapAllow = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            swapBid = new DevExpress.XtraGrid.Columns.GridColumn();
            teSwapBid = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            swapAsk = new DevExpress.XtraGrid.Columns.GridColumn();
            teSwapAsk = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            swapZero = new DevExpress.XtraGrid.Columns.GridColumn();
            cbeSwapZero = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            swapSkew = new DevExpress.XtraGrid.Columns.GridColumn();
            cbeSwapSkewValue = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            CstpSwap = new DevExpress.XtraTab.XtraTabPage();
            panel1 = new System.Windows.Forms.Panel();
            CgcSwap = new DevExpress.XtraGrid.GridControl();
            gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            CswapTenor = new DevExpress.XtraGrid.Columns.GridColumn();
            CswapAllow = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBox9 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            CswapBid = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            CswapAsk = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBox10 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBox8 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemTextEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            CstpFwd = new DevExpress.XtraTab.XtraTabPage();
            panel2 = new System.Windows.Forms.Panel();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            CfwdTenor = new DevExpress.XtraGrid.Columns.GridColumn();
            CfwdAllow = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBox12 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            CfwdBid = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            CfwdAsk = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBox13 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBox11 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemTextEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            xtpFwd = new DevExpress.XtraTab.XtraTabPage();
            gcForward = new DevExpress.XtraGrid.GridControl();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            forwardTenor = new DevExpress.XtraGrid.Columns.GridColumn();
            forwarAllow = new DevExpress.XtraGrid.Columns.GridColumn();
            cbeForwardAllow = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            forwardBid = new DevExpress.XtraGrid.Columns.GridColumn();
            teForwardBid = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            forwardAsk = new DevExpress.XtraGrid.Columns.GridColumn();
            teForwardAsk = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            forwardZero = new DevExpress.XtraGrid.Columns.GridColumn();
            cbeForwardZero = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            forwardSkew = new DevExpress.XtraGrid.Columns.GridColumn();
            cbeForwardSkewValue = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemComboBox4 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemComboBox5 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemComboBox6 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemComboBox7 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)imageCollection1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProvider1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupStaling).BeginInit();
            groupStaling.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)teStaleTime.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teMaxTime.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupThrottling).BeginInit();
            groupThrottling.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)teMinInterval.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)seChangeTrigger.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)seMinMovement.Properties).BeginInit();
            tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl).BeginInit();
            groupControl.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cbeSpread.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbeRound.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabControl).BeginInit();
            tabControl.SuspendLayout();
            xtpSwap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcSwap).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbeSwapAllow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teSwapBid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teSwapAsk).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbeSwapZero).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbeSwapSkewValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView7).BeginInit();
            CstpSwap.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CgcSwap).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit10).BeginInit();
            CstpFwd.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit13).BeginInit();
            xtpFwd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gcForward).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbeForwardAllow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teForwardBid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teForwardAsk).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbeForwardZero).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbeForwardSkewValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).BeginInit();
            SuspendLayout();
            // 
            // imageCollection1
            // 
            imageCollection1.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("imageCollection1.ImageStream");
            imageCollection1.Images.SetKeyName(0, "00003.ico");
            imageCollection1.Images.SetKeyName(1, "00037.ico");
            // 
            // dxErrorProvider1
            // 
            dxErrorProvider1.ContainerControl = this;
            // 
            // barManager1
            // 
            barManager1.AllowCustomization = false;
            barManager1.AllowQuickCustomization = false;
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Images = imageCollection1;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnSave, btnReset });
            barManager1.MaxItemId = 2;
            // 
            // bar2
            // 
            bar2.BarName = "Main menu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnSave, "save", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, btnReset, "reset", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph) });
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(bar2, "bar2");
            // 
            // btnSave
            // 
            btnSave.Id = 0;
            btnSave.ImageOptions.ImageIndex = (int)resources.GetObject("btnSave.ImageOptions.ImageIndex");
            btnSave.Name = "btnSave";
            resources.ApplyResources(btnSave, "btnSave");
            btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_ItemClick);
            // 
            // btnReset
            // 
            btnReset.Id = 1;
            btnReset.ImageOptions.ImageIndex = (int)resources.GetObject("btnReset.ImageOptions.ImageIndex");
            btnReset.Name = "btnReset";
            resources.ApplyResources(btnReset, "btnReset");
            btnReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReset_ItemClick);
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = barManager1;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = barManager1;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = barManager1;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = barManager1;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel7, 0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(groupStaling, 0, 1);
            tableLayoutPanel2.Controls.Add(groupThrottling, 0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupStaling
            // 
            groupStaling.Controls.Add(tableLayoutPanel6);
            resources.ApplyResources(groupStaling, "groupStaling");
            groupStaling.Name = "groupStaling";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(tableLayoutPanel6, "tableLayoutPanel6");
            tableLayoutPanel6.Controls.Add(teStaleTime, 0, 2);
            tableLayoutPanel6.Controls.Add(labelControl6, 0, 0);
            tableLayoutPanel6.Controls.Add(teMaxTime, 1, 0);
            tableLayoutPanel6.Controls.Add(labelControl8, 1, 1);
            tableLayoutPanel6.Controls.Add(labelControl9, 0, 2);
            tableLayoutPanel6.Controls.Add(labelControl10, 1, 3);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // teStaleTime
            // 
            resources.ApplyResources(teStaleTime, "teStaleTime");
            teStaleTime.Name = "teStaleTime";
            teStaleTime.Properties.Appearance.Options.UseTextOptions = true;
            teStaleTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            teStaleTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            teStaleTime.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            teStaleTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            teStaleTime.Properties.EditFormat.FormatString = "HH:mm:ss";
            teStaleTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // labelControl6
            // 
            resources.ApplyResources(labelControl6, "labelControl6");
            labelControl6.Name = "labelControl6";
            // 
            // teMaxTime
            // 
            resources.ApplyResources(teMaxTime, "teMaxTime");
            teMaxTime.Name = "teMaxTime";
            teMaxTime.Properties.Appearance.Options.UseTextOptions = true;
            teMaxTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            teMaxTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            teMaxTime.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            teMaxTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            teMaxTime.Properties.EditFormat.FormatString = "HH:mm:ss";
            teMaxTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // labelControl8
            // 
            resources.ApplyResources(labelControl8, "labelControl8");
            labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            resources.ApplyResources(labelControl9, "labelControl9");
            labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            resources.ApplyResources(labelControl10, "labelControl10");
            labelControl10.Name = "labelControl10";
            // 
            // groupThrottling
            // 
            groupThrottling.Controls.Add(tableLayoutPanel5);
            resources.ApplyResources(groupThrottling, "groupThrottling");
            groupThrottling.Name = "groupThrottling";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(tableLayoutPanel5, "tableLayoutPanel5");
            tableLayoutPanel5.Controls.Add(labelControl3, 0, 0);
            tableLayoutPanel5.Controls.Add(labelControl4, 0, 1);
            tableLayoutPanel5.Controls.Add(labelControl5, 0, 3);
            tableLayoutPanel5.Controls.Add(teMinInterval, 1, 1);
            tableLayoutPanel5.Controls.Add(seChangeTrigger, 1, 0);
            tableLayoutPanel5.Controls.Add(seMinMovement, 1, 3);
            tableLayoutPanel5.Controls.Add(labelControl7, 1, 2);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // labelControl3
            // 
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            resources.ApplyResources(labelControl5, "labelControl5");
            labelControl5.Name = "labelControl5";
            // 
            // teMinInterval
            // 
            resources.ApplyResources(teMinInterval, "teMinInterval");
            teMinInterval.Name = "teMinInterval";
            teMinInterval.Properties.Appearance.Options.UseTextOptions = true;
            teMinInterval.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            teMinInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            teMinInterval.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            teMinInterval.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            teMinInterval.Properties.EditFormat.FormatString = "HH:mm:ss";
            teMinInterval.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // 
            // seChangeTrigger
            // 
            resources.ApplyResources(seChangeTrigger, "seChangeTrigger");
            seChangeTrigger.Name = "seChangeTrigger";
            seChangeTrigger.Properties.Appearance.Options.UseTextOptions = true;
            seChangeTrigger.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            seChangeTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            seChangeTrigger.Properties.Mask.EditMask = (string)resources.GetObject("seChangeTrigger.Properties.Mask.EditMask");
            seChangeTrigger.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("seChangeTrigger.Properties.Mask.MaskType");
            seChangeTrigger.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("seChangeTrigger.Properties.Mask.ShowPlaceHolders");
            seChangeTrigger.Properties.MaxLength = 10;
            seChangeTrigger.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seChangeTrigger_EditValueChanging);
            seChangeTrigger.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.seChangeTrigger_KeyPress);
            // 
            // seMinMovement
            // 
            resources.ApplyResources(seMinMovement, "seMinMovement");
            seMinMovement.Name = "seMinMovement";
            seMinMovement.Properties.Appearance.Options.UseTextOptions = true;
            seMinMovement.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            seMinMovement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            seMinMovement.Properties.Mask.EditMask = (string)resources.GetObject("seMinMovement.Properties.Mask.EditMask");
            seMinMovement.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("seMinMovement.Properties.Mask.MaskType");
            seMinMovement.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("seMinMovement.Properties.Mask.ShowPlaceHolders");
            seMinMovement.Properties.MaxLength = 10;
            seMinMovement.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.seMinMovement_EditValueChanging);
            seMinMovement.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.seMinMovement_KeyPress);
            // 
            // labelControl7
            // 
            resources.ApplyResources(labelControl7, "labelControl7");
            labelControl7.Name = "labelControl7";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(tableLayoutPanel7, "tableLayoutPanel7");
            tableLayoutPanel7.Controls.Add(groupControl, 0, 0);
            tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // groupControl
            // 
            groupControl.Controls.Add(tableLayoutPanel3);
            resources.ApplyResources(groupControl, "groupControl");
            groupControl.Name = "groupControl";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 0, 0);
            tableLayoutPanel3.Controls.Add(tabControl, 0, 1);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
            tableLayoutPanel4.Controls.Add(labelControl1, 3, 0);
            tableLayoutPanel4.Controls.Add(cbeSpread, 4, 0);
            tableLayoutPanel4.Controls.Add(labelControl2, 5, 0);
            tableLayoutPanel4.Controls.Add(cbeRound, 6, 0);
            tableLayoutPanel4.Controls.Add(comboBoxEdit1, 2, 0);
            tableLayoutPanel4.Controls.Add(labelControl11, 1, 0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // cbeSpread
            // 
            resources.ApplyResources(cbeSpread, "cbeSpread");
            cbeSpread.Name = "cbeSpread";
            cbeSpread.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbeSpread.Properties.Buttons")) });
            cbeSpread.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // cbeRound
            // 
            resources.ApplyResources(cbeRound, "cbeRound");
            cbeRound.Name = "cbeRound";
            cbeRound.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbeRound.Properties.Buttons")) });
            cbeRound.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(comboBoxEdit1, "comboBoxEdit1");
            comboBoxEdit1.MenuManager = barManager1;
            comboBoxEdit1.Name = "comboBoxEdit1";
            comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit1.Properties.Buttons")) });
            comboBoxEdit1.Properties.Items.AddRange(new object[] { resources.GetString("comboBoxEdit1.Properties.Items") });
            comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl11
            // 
            resources.ApplyResources(labelControl11, "labelControl11");
            labelControl11.Name = "labelControl11";
            // 
            // tabControl
            // 
            resources.ApplyResources(tabControl, "tabControl");
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = xtpSwap;
            tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtpSwap, CstpSwap, CstpFwd, xtpFwd });
            // 
            // xtpSwap
            // 
            xtpSwap.Controls.Add(gcSwap);
            xtpSwap.Name = "xtpSwap";
            resources.ApplyResources(xtpSwap, "xtpSwap");
            // 
            // gcSwap
            // 
            resources.ApplyResources(gcSwap, "gcSwap");
            gcSwap.MainView = gridView1;
            gcSwap.Name = "gcSwap";
            gcSwap.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { cbeSwapSkewValue, cbeSwapAllow, teSwapBid, teSwapAsk, repositoryItemTextEdit1, cbeSwapZero });
            gcSwap.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1, gridView7 });
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { swapTenor, swapAllow, swapBid, swapAsk, swapZero, swapSkew });
            gridView1.GridControl = gcSwap;
            gridView1.Name = "gridView1";
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsCustomization.AllowSort = false;
            gridView1.OptionsEditForm.PopupEditFormWidth = 600;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView1_CellValueChanged);
            gridView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView1_CellValueChanging);
            gridView1.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(gridView1_InvalidValueException);
            // 
            // swapTenor
            // 
            swapTenor.AppearanceHeader.Options.UseTextOptions = true;
            swapTenor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(swapTenor, "swapTenor");
            swapTenor.FieldName = "TrmCd";
            swapTenor.Name = "swapTenor";
            swapTenor.OptionsColumn.AllowEdit = false;
            swapTenor.OptionsColumn.AllowMove = false;
            swapTenor.OptionsColumn.AllowShowHide = false;
            swapTenor.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // swapAllow
            // 
            swapAllow.AppearanceHeader.Options.UseTextOptions = true;
            swapAllow.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(swapAllow, "swapAllow");
            swapAllow.ColumnEdit = cbeSwapAllow;
            swapAllow.FieldName = "Strusind";
            swapAllow.Name = "swapAllow";
            swapAllow.OptionsColumn.AllowMove = false;
            swapAllow.OptionsColumn.AllowShowHide = false;
            swapAllow.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // cbeSwapAllow
            // 
            resources.ApplyResources(cbeSwapAllow, "cbeSwapAllow");
            cbeSwapAllow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbeSwapAllow.Buttons")) });
            cbeSwapAllow.Name = "cbeSwapAllow";
            cbeSwapAllow.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // swapBid
            // 
            swapBid.AppearanceHeader.Options.UseTextOptions = true;
            swapBid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(swapBid, "swapBid");
            swapBid.ColumnEdit = teSwapBid;
            swapBid.FieldName = "BuyPntdif";
            swapBid.Name = "swapBid";
            swapBid.OptionsColumn.AllowMove = false;
            swapBid.OptionsColumn.AllowShowHide = false;
            swapBid.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // teSwapBid
            // 
            teSwapBid.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(teSwapBid, "teSwapBid");
            teSwapBid.DisplayFormat.FormatString = "N3";
            teSwapBid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            teSwapBid.EditFormat.FormatString = "N3";
            teSwapBid.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            teSwapBid.Name = "teSwapBid";
            // 
            // swapAsk
            // 
            swapAsk.AppearanceHeader.Options.UseTextOptions = true;
            swapAsk.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(swapAsk, "swapAsk");
            swapAsk.ColumnEdit = teSwapAsk;
            swapAsk.FieldName = "SellPntdif";
            swapAsk.Name = "swapAsk";
            swapAsk.OptionsColumn.AllowMove = false;
            swapAsk.OptionsColumn.AllowShowHide = false;
            swapAsk.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // teSwapAsk
            // 
            teSwapAsk.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(teSwapAsk, "teSwapAsk");
            teSwapAsk.DisplayFormat.FormatString = "N3";
            teSwapAsk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            teSwapAsk.EditFormat.FormatString = "N3";
            teSwapAsk.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            teSwapAsk.Name = "teSwapAsk";
            // 
            // swapZero
            // 
            swapZero.AppearanceHeader.Options.UseTextOptions = true;
            swapZero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(swapZero, "swapZero");
            swapZero.ColumnEdit = cbeSwapZero;
            swapZero.FieldName = "CanAncZrInd";
            swapZero.Name = "swapZero";
            swapZero.OptionsColumn.AllowMove = false;
            swapZero.OptionsColumn.AllowShowHide = false;
            swapZero.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // cbeSwapZero
            // 
            resources.ApplyResources(cbeSwapZero, "cbeSwapZero");
            cbeSwapZero.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbeSwapZero.Buttons")) });
            cbeSwapZero.Name = "cbeSwapZero";
            cbeSwapZero.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // swapSkew
            // 
            swapSkew.AppearanceHeader.Options.UseTextOptions = true;
            swapSkew.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(swapSkew, "swapSkew");
            swapSkew.ColumnEdit = cbeSwapSkewValue;
            swapSkew.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            swapSkew.FieldName = "PntdifCnvCeft";
            swapSkew.Name = "swapSkew";
            swapSkew.OptionsColumn.AllowMove = false;
            swapSkew.OptionsColumn.AllowShowHide = false;
            swapSkew.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // cbeSwapSkewValue
            // 
            resources.ApplyResources(cbeSwapSkewValue, "cbeSwapSkewValue");
            cbeSwapSkewValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbeSwapSkewValue.Buttons")) });
            cbeSwapSkewValue.Name = "cbeSwapSkewValue";
            cbeSwapSkewValue.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(repositoryItemTextEdit1, "repositoryItemTextEdit1");
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridView7
            // 
            gridView7.GridControl = gcSwap;
            gridView7.Name = "gridView7";
            gridView7.OptionsEditForm.PopupEditFormWidth = 600;
            // 
            // CstpSwap
            // 
            CstpSwap.Controls.Add(panel1);
            CstpSwap.Name = "CstpSwap";
            resources.ApplyResources(CstpSwap, "CstpSwap");
            // 
            // panel1
            // 
            panel1.Controls.Add(CgcSwap);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // CgcSwap
            // 
            resources.ApplyResources(CgcSwap, "CgcSwap");
            CgcSwap.MainView = gridView5;
            CgcSwap.Name = "CgcSwap";
            CgcSwap.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBox8, repositoryItemComboBox9, repositoryItemTextEdit8, repositoryItemTextEdit9, repositoryItemTextEdit10, repositoryItemComboBox10 });
            CgcSwap.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView5 });
            // 
            // gridView5
            // 
            gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { CswapTenor, CswapAllow, CswapBid, CswapAsk, gridColumn17, gridColumn18 });
            gridView5.GridControl = CgcSwap;
            gridView5.Name = "gridView5";
            gridView5.OptionsCustomization.AllowFilter = false;
            gridView5.OptionsCustomization.AllowSort = false;
            gridView5.OptionsEditForm.PopupEditFormWidth = 600;
            gridView5.OptionsMenu.EnableColumnMenu = false;
            gridView5.OptionsView.ShowGroupPanel = false;
            gridView5.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            gridView5.OptionsView.ShowIndicator = false;
            gridView5.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            gridView5.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView5_CellValueChanged);
            gridView5.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView5_CellValueChanging);
            // 
            // CswapTenor
            // 
            CswapTenor.AppearanceHeader.Options.UseTextOptions = true;
            CswapTenor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(CswapTenor, "CswapTenor");
            CswapTenor.FieldName = "TrmCd";
            CswapTenor.Name = "CswapTenor";
            CswapTenor.OptionsColumn.AllowEdit = false;
            CswapTenor.OptionsColumn.AllowMove = false;
            CswapTenor.OptionsColumn.AllowShowHide = false;
            CswapTenor.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // CswapAllow
            // 
            CswapAllow.AppearanceHeader.Options.UseTextOptions = true;
            CswapAllow.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(CswapAllow, "CswapAllow");
            CswapAllow.ColumnEdit = repositoryItemComboBox9;
            CswapAllow.FieldName = "Strusind";
            CswapAllow.Name = "CswapAllow";
            CswapAllow.OptionsColumn.AllowMove = false;
            CswapAllow.OptionsColumn.AllowShowHide = false;
            CswapAllow.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemComboBox9
            // 
            resources.ApplyResources(repositoryItemComboBox9, "repositoryItemComboBox9");
            repositoryItemComboBox9.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox9.Buttons")) });
            repositoryItemComboBox9.Name = "repositoryItemComboBox9";
            repositoryItemComboBox9.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // CswapBid
            // 
            CswapBid.AppearanceHeader.Options.UseTextOptions = true;
            CswapBid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(CswapBid, "CswapBid");
            CswapBid.ColumnEdit = repositoryItemTextEdit8;
            CswapBid.FieldName = "BuyPntdif";
            CswapBid.Name = "CswapBid";
            CswapBid.OptionsColumn.AllowMove = false;
            CswapBid.OptionsColumn.AllowShowHide = false;
            CswapBid.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemTextEdit8
            // 
            repositoryItemTextEdit8.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(repositoryItemTextEdit8, "repositoryItemTextEdit8");
            repositoryItemTextEdit8.DisplayFormat.FormatString = "N3";
            repositoryItemTextEdit8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit8.EditFormat.FormatString = "N3";
            repositoryItemTextEdit8.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit8.Name = "repositoryItemTextEdit8";
            // 
            // CswapAsk
            // 
            CswapAsk.AppearanceHeader.Options.UseTextOptions = true;
            CswapAsk.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(CswapAsk, "CswapAsk");
            CswapAsk.ColumnEdit = repositoryItemTextEdit9;
            CswapAsk.FieldName = "SellPntdif";
            CswapAsk.Name = "CswapAsk";
            CswapAsk.OptionsColumn.AllowMove = false;
            CswapAsk.OptionsColumn.AllowShowHide = false;
            CswapAsk.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemTextEdit9
            // 
            repositoryItemTextEdit9.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(repositoryItemTextEdit9, "repositoryItemTextEdit9");
            repositoryItemTextEdit9.DisplayFormat.FormatString = "N3";
            repositoryItemTextEdit9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit9.EditFormat.FormatString = "N3";
            repositoryItemTextEdit9.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit9.Name = "repositoryItemTextEdit9";
            // 
            // gridColumn17
            // 
            gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumn17, "gridColumn17");
            gridColumn17.ColumnEdit = repositoryItemComboBox10;
            gridColumn17.FieldName = "CanAncZrInd";
            gridColumn17.Name = "gridColumn17";
            gridColumn17.OptionsColumn.AllowMove = false;
            gridColumn17.OptionsColumn.AllowShowHide = false;
            gridColumn17.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemComboBox10
            // 
            resources.ApplyResources(repositoryItemComboBox10, "repositoryItemComboBox10");
            repositoryItemComboBox10.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox10.Buttons")) });
            repositoryItemComboBox10.Name = "repositoryItemComboBox10";
            repositoryItemComboBox10.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn18
            // 
            gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumn18, "gridColumn18");
            gridColumn18.ColumnEdit = repositoryItemComboBox8;
            gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn18.FieldName = "PntdifCnvCeft";
            gridColumn18.Name = "gridColumn18";
            gridColumn18.OptionsColumn.AllowMove = false;
            gridColumn18.OptionsColumn.AllowShowHide = false;
            gridColumn18.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemComboBox8
            // 
            resources.ApplyResources(repositoryItemComboBox8, "repositoryItemComboBox8");
            repositoryItemComboBox8.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox8.Buttons")) });
            repositoryItemComboBox8.Name = "repositoryItemComboBox8";
            repositoryItemComboBox8.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemTextEdit10
            // 
            resources.ApplyResources(repositoryItemTextEdit10, "repositoryItemTextEdit10");
            repositoryItemTextEdit10.Name = "repositoryItemTextEdit10";
            // 
            // CstpFwd
            // 
            CstpFwd.Controls.Add(panel2);
            CstpFwd.Name = "CstpFwd";
            resources.ApplyResources(CstpFwd, "CstpFwd");
            // 
            // panel2
            // 
            panel2.Controls.Add(gridControl1);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // gridControl1
            // 
            resources.ApplyResources(gridControl1, "gridControl1");
            gridControl1.MainView = gridView6;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBox11, repositoryItemComboBox12, repositoryItemTextEdit11, repositoryItemTextEdit12, repositoryItemTextEdit13, repositoryItemComboBox13 });
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView6 });
            // 
            // gridView6
            // 
            gridView6.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { CfwdTenor, CfwdAllow, CfwdBid, CfwdAsk, gridColumn19, gridColumn20 });
            gridView6.GridControl = gridControl1;
            gridView6.Name = "gridView6";
            gridView6.OptionsCustomization.AllowFilter = false;
            gridView6.OptionsCustomization.AllowSort = false;
            gridView6.OptionsEditForm.PopupEditFormWidth = 600;
            gridView6.OptionsMenu.EnableColumnMenu = false;
            gridView6.OptionsView.ShowGroupPanel = false;
            gridView6.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            gridView6.OptionsView.ShowIndicator = false;
            gridView6.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            gridView6.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView6_CellValueChanged);
            gridView6.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView6_CellValueChanging);
            // 
            // CfwdTenor
            // 
            CfwdTenor.AppearanceHeader.Options.UseTextOptions = true;
            CfwdTenor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(CfwdTenor, "CfwdTenor");
            CfwdTenor.FieldName = "TrmCd";
            CfwdTenor.Name = "CfwdTenor";
            CfwdTenor.OptionsColumn.AllowEdit = false;
            CfwdTenor.OptionsColumn.AllowMove = false;
            CfwdTenor.OptionsColumn.AllowShowHide = false;
            CfwdTenor.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // CfwdAllow
            // 
            CfwdAllow.AppearanceHeader.Options.UseTextOptions = true;
            CfwdAllow.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(CfwdAllow, "CfwdAllow");
            CfwdAllow.ColumnEdit = repositoryItemComboBox12;
            CfwdAllow.FieldName = "Strusind";
            CfwdAllow.Name = "CfwdAllow";
            CfwdAllow.OptionsColumn.AllowMove = false;
            CfwdAllow.OptionsColumn.AllowShowHide = false;
            CfwdAllow.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemComboBox12
            // 
            resources.ApplyResources(repositoryItemComboBox12, "repositoryItemComboBox12");
            repositoryItemComboBox12.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox12.Buttons")) });
            repositoryItemComboBox12.Name = "repositoryItemComboBox12";
            repositoryItemComboBox12.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // CfwdBid
            // 
            CfwdBid.AppearanceHeader.Options.UseTextOptions = true;
            CfwdBid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(CfwdBid, "CfwdBid");
            CfwdBid.ColumnEdit = repositoryItemTextEdit11;
            CfwdBid.FieldName = "BuyPntdif";
            CfwdBid.Name = "CfwdBid";
            CfwdBid.OptionsColumn.AllowMove = false;
            CfwdBid.OptionsColumn.AllowShowHide = false;
            CfwdBid.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemTextEdit11
            // 
            repositoryItemTextEdit11.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(repositoryItemTextEdit11, "repositoryItemTextEdit11");
            repositoryItemTextEdit11.DisplayFormat.FormatString = "N3";
            repositoryItemTextEdit11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit11.EditFormat.FormatString = "N3";
            repositoryItemTextEdit11.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit11.Name = "repositoryItemTextEdit11";
            // 
            // CfwdAsk
            // 
            CfwdAsk.AppearanceHeader.Options.UseTextOptions = true;
            CfwdAsk.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(CfwdAsk, "CfwdAsk");
            CfwdAsk.ColumnEdit = repositoryItemTextEdit12;
            CfwdAsk.FieldName = "SellPntdif";
            CfwdAsk.Name = "CfwdAsk";
            CfwdAsk.OptionsColumn.AllowMove = false;
            CfwdAsk.OptionsColumn.AllowShowHide = false;
            CfwdAsk.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemTextEdit12
            // 
            repositoryItemTextEdit12.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(repositoryItemTextEdit12, "repositoryItemTextEdit12");
            repositoryItemTextEdit12.DisplayFormat.FormatString = "N3";
            repositoryItemTextEdit12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit12.EditFormat.FormatString = "N3";
            repositoryItemTextEdit12.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit12.Name = "repositoryItemTextEdit12";
            // 
            // gridColumn19
            // 
            gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumn19, "gridColumn19");
            gridColumn19.ColumnEdit = repositoryItemComboBox13;
            gridColumn19.FieldName = "CanAncZrInd";
            gridColumn19.Name = "gridColumn19";
            gridColumn19.OptionsColumn.AllowMove = false;
            gridColumn19.OptionsColumn.AllowShowHide = false;
            gridColumn19.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemComboBox13
            // 
            resources.ApplyResources(repositoryItemComboBox13, "repositoryItemComboBox13");
            repositoryItemComboBox13.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox13.Buttons")) });
            repositoryItemComboBox13.Name = "repositoryItemComboBox13";
            repositoryItemComboBox13.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn20
            // 
            gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(gridColumn20, "gridColumn20");
            gridColumn20.ColumnEdit = repositoryItemComboBox11;
            gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn20.FieldName = "PntdifCnvCeft";
            gridColumn20.Name = "gridColumn20";
            gridColumn20.OptionsColumn.AllowMove = false;
            gridColumn20.OptionsColumn.AllowShowHide = false;
            gridColumn20.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemComboBox11
            // 
            resources.ApplyResources(repositoryItemComboBox11, "repositoryItemComboBox11");
            repositoryItemComboBox11.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox11.Buttons")) });
            repositoryItemComboBox11.Name = "repositoryItemComboBox11";
            repositoryItemComboBox11.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemTextEdit13
            // 
            resources.ApplyResources(repositoryItemTextEdit13, "repositoryItemTextEdit13");
            repositoryItemTextEdit13.Name = "repositoryItemTextEdit13";
            // 
            // xtpFwd
            // 
            xtpFwd.Controls.Add(gcForward);
            xtpFwd.Name = "xtpFwd";
            resources.ApplyResources(xtpFwd, "xtpFwd");
            // 
            // gcForward
            // 
            resources.ApplyResources(gcForward, "gcForward");
            gcForward.MainView = gridView2;
            gcForward.Name = "gcForward";
            gcForward.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemSpinEdit1, repositoryItemComboBox1, cbeForwardSkewValue, cbeForwardAllow, teForwardBid, teForwardAsk, cbeForwardZero });
            gcForward.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView2 });
            // 
            // gridView2
            // 
            gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { forwardTenor, forwarAllow, forwardBid, forwardAsk, forwardZero, forwardSkew });
            gridView2.GridControl = gcForward;
            gridView2.Name = "gridView2";
            gridView2.OptionsCustomization.AllowFilter = false;
            gridView2.OptionsCustomization.AllowSort = false;
            gridView2.OptionsEditForm.PopupEditFormWidth = 600;
            gridView2.OptionsMenu.EnableColumnMenu = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            gridView2.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            gridView2.OptionsView.ShowIndicator = false;
            gridView2.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            gridView2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView2_CellValueChanged);
            gridView2.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gridView2_CellValueChanging);
            gridView2.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(gridView2_InvalidValueException);
            // 
            // forwardTenor
            // 
            forwardTenor.AppearanceHeader.Options.UseTextOptions = true;
            forwardTenor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(forwardTenor, "forwardTenor");
            forwardTenor.FieldName = "TrmCd";
            forwardTenor.Name = "forwardTenor";
            forwardTenor.OptionsColumn.AllowEdit = false;
            forwardTenor.OptionsColumn.AllowMove = false;
            forwardTenor.OptionsColumn.AllowShowHide = false;
            forwardTenor.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // forwarAllow
            // 
            forwarAllow.AppearanceHeader.Options.UseTextOptions = true;
            forwarAllow.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(forwarAllow, "forwarAllow");
            forwarAllow.ColumnEdit = cbeForwardAllow;
            forwarAllow.FieldName = "Strusind";
            forwarAllow.Name = "forwarAllow";
            forwarAllow.OptionsColumn.AllowMove = false;
            forwarAllow.OptionsColumn.AllowShowHide = false;
            forwarAllow.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // cbeForwardAllow
            // 
            resources.ApplyResources(cbeForwardAllow, "cbeForwardAllow");
            cbeForwardAllow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbeForwardAllow.Buttons")) });
            cbeForwardAllow.Name = "cbeForwardAllow";
            cbeForwardAllow.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // forwardBid
            // 
            forwardBid.AppearanceHeader.Options.UseTextOptions = true;
            forwardBid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(forwardBid, "forwardBid");
            forwardBid.ColumnEdit = teForwardBid;
            forwardBid.FieldName = "BuyPntdif";
            forwardBid.Name = "forwardBid";
            forwardBid.OptionsColumn.AllowMove = false;
            forwardBid.OptionsColumn.AllowShowHide = false;
            forwardBid.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // teForwardBid
            // 
            resources.ApplyResources(teForwardBid, "teForwardBid");
            teForwardBid.DisplayFormat.FormatString = "N3";
            teForwardBid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            teForwardBid.EditFormat.FormatString = "N3";
            teForwardBid.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            teForwardBid.Name = "teForwardBid";
            // 
            // forwardAsk
            // 
            forwardAsk.AppearanceHeader.Options.UseTextOptions = true;
            forwardAsk.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(forwardAsk, "forwardAsk");
            forwardAsk.ColumnEdit = teForwardAsk;
            forwardAsk.FieldName = "SellPntdif";
            forwardAsk.Name = "forwardAsk";
            forwardAsk.OptionsColumn.AllowMove = false;
            forwardAsk.OptionsColumn.AllowShowHide = false;
            forwardAsk.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // teForwardAsk
            // 
            resources.ApplyResources(teForwardAsk, "teForwardAsk");
            teForwardAsk.DisplayFormat.FormatString = "N3";
            teForwardAsk.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            teForwardAsk.EditFormat.FormatString = "N3";
            teForwardAsk.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            teForwardAsk.Name = "teForwardAsk";
            // 
            // forwardZero
            // 
            forwardZero.AppearanceHeader.Options.UseTextOptions = true;
            forwardZero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(forwardZero, "forwardZero");
            forwardZero.ColumnEdit = cbeForwardZero;
            forwardZero.FieldName = "CanAncZrInd";
            forwardZero.Name = "forwardZero";
            forwardZero.OptionsColumn.AllowMove = false;
            forwardZero.OptionsColumn.AllowShowHide = false;
            forwardZero.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // cbeForwardZero
            // 
            resources.ApplyResources(cbeForwardZero, "cbeForwardZero");
            cbeForwardZero.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbeForwardZero.Buttons")) });
            cbeForwardZero.Name = "cbeForwardZero";
            cbeForwardZero.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // forwardSkew
            // 
            forwardSkew.AppearanceHeader.Options.UseTextOptions = true;
            forwardSkew.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(forwardSkew, "forwardSkew");
            forwardSkew.ColumnEdit = cbeForwardSkewValue;
            forwardSkew.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            forwardSkew.FieldName = "PntdifCnvCeft";
            forwardSkew.Name = "forwardSkew";
            forwardSkew.OptionsColumn.AllowMove = false;
            forwardSkew.OptionsColumn.AllowShowHide = false;
            forwardSkew.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // cbeForwardSkewValue
            // 
            resources.ApplyResources(cbeForwardSkewValue, "cbeForwardSkewValue");
            cbeForwardSkewValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbeForwardSkewValue.Buttons")) });
            cbeForwardSkewValue.Name = "cbeForwardSkewValue";
            cbeForwardSkewValue.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemSpinEdit1
            // 
            resources.ApplyResources(repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
            repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(repositoryItemComboBox1, "repositoryItemComboBox1");
            repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox1.Buttons")) });
            repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemComboBox2
            // 
            repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox2.Buttons")) });
            repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            repositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemComboBox3
            // 
            repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox3.Buttons")) });
            repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            repositoryItemComboBox3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemTextEdit2
            // 
            repositoryItemTextEdit2.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemTextEdit2.Mask.EditMask = (string)resources.GetObject("repositoryItemTextEdit2.Mask.EditMask");
            repositoryItemTextEdit2.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("repositoryItemTextEdit2.Mask.MaskType");
            repositoryItemTextEdit2.Mask.ShowPlaceHolders = (bool)resources.GetObject("repositoryItemTextEdit2.Mask.ShowPlaceHolders");
            repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemTextEdit3
            // 
            repositoryItemTextEdit3.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemTextEdit3.Mask.EditMask = (string)resources.GetObject("repositoryItemTextEdit3.Mask.EditMask");
            repositoryItemTextEdit3.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("repositoryItemTextEdit3.Mask.MaskType");
            repositoryItemTextEdit3.Mask.ShowPlaceHolders = (bool)resources.GetObject("repositoryItemTextEdit3.Mask.ShowPlaceHolders");
            repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // repositoryItemTextEdit4
            // 
            repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // repositoryItemComboBox4
            // 
            repositoryItemComboBox4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox4.Buttons")) });
            repositoryItemComboBox4.Name = "repositoryItemComboBox4";
            repositoryItemComboBox4.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridView3
            // 
            gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6 });
            gridView3.Name = "gridView3";
            gridView3.OptionsCustomization.AllowFilter = false;
            gridView3.OptionsCustomization.AllowSort = false;
            gridView3.OptionsMenu.EnableColumnMenu = false;
            gridView3.OptionsView.ShowGroupPanel = false;
            gridView3.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            gridView3.OptionsView.ShowIndicator = false;
            gridView3.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.FieldName = "TrmCd";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.AllowEdit = false;
            gridColumn1.OptionsColumn.AllowMove = false;
            gridColumn1.OptionsColumn.AllowShowHide = false;
            gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.ColumnEdit = repositoryItemComboBox3;
            gridColumn2.FieldName = "Strusind";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.AllowMove = false;
            gridColumn2.OptionsColumn.AllowShowHide = false;
            gridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.ColumnEdit = repositoryItemTextEdit2;
            gridColumn3.FieldName = "BuyPntdif";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.AllowMove = false;
            gridColumn3.OptionsColumn.AllowShowHide = false;
            gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.ColumnEdit = repositoryItemTextEdit3;
            gridColumn4.FieldName = "SellPntdif";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.AllowMove = false;
            gridColumn4.OptionsColumn.AllowShowHide = false;
            gridColumn4.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.ColumnEdit = repositoryItemComboBox4;
            gridColumn5.FieldName = "CanAncZrInd";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.AllowMove = false;
            gridColumn5.OptionsColumn.AllowShowHide = false;
            gridColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.ColumnEdit = repositoryItemComboBox2;
            gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn6.FieldName = "PntdifCnvCeft";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.AllowMove = false;
            gridColumn6.OptionsColumn.AllowShowHide = false;
            gridColumn6.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // repositoryItemComboBox5
            // 
            repositoryItemComboBox5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox5.Buttons")) });
            repositoryItemComboBox5.Name = "repositoryItemComboBox5";
            repositoryItemComboBox5.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemComboBox6
            // 
            repositoryItemComboBox6.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox6.Buttons")) });
            repositoryItemComboBox6.Name = "repositoryItemComboBox6";
            repositoryItemComboBox6.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemTextEdit5
            // 
            repositoryItemTextEdit5.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemTextEdit5.Mask.EditMask = (string)resources.GetObject("repositoryItemTextEdit5.Mask.EditMask");
            repositoryItemTextEdit5.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("repositoryItemTextEdit5.Mask.MaskType");
            repositoryItemTextEdit5.Mask.ShowPlaceHolders = (bool)resources.GetObject("repositoryItemTextEdit5.Mask.ShowPlaceHolders");
            repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            // 
            // repositoryItemTextEdit6
            // 
            repositoryItemTextEdit6.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemTextEdit6.Mask.EditMask = (string)resources.GetObject("repositoryItemTextEdit6.Mask.EditMask");
            repositoryItemTextEdit6.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("repositoryItemTextEdit6.Mask.MaskType");
            repositoryItemTextEdit6.Mask.ShowPlaceHolders = (bool)resources.GetObject("repositoryItemTextEdit6.Mask.ShowPlaceHolders");
            repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
            // 
            // repositoryItemTextEdit7
            // 
            repositoryItemTextEdit7.Name = "repositoryItemTextEdit7";
            // 
            // repositoryItemComboBox7
            // 
            repositoryItemComboBox7.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemComboBox7.Buttons")) });
            repositoryItemComboBox7.Name = "repositoryItemComboBox7";
            repositoryItemComboBox7.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridView4
            // 
            gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn7, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn12 });
            gridView4.Name = "gridView4";
            gridView4.OptionsCustomization.AllowFilter = false;
            gridView4.OptionsCustomization.AllowSort = false;
            gridView4.OptionsMenu.EnableColumnMenu = false;
            gridView4.OptionsView.ShowGroupPanel = false;
            gridView4.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            gridView4.OptionsView.ShowIndicator = false;
            gridView4.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.FieldName = "TrmCd";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.AllowEdit = false;
            gridColumn7.OptionsColumn.AllowMove = false;
            gridColumn7.OptionsColumn.AllowShowHide = false;
            gridColumn7.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn8
            // 
            gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn8.ColumnEdit = repositoryItemComboBox6;
            gridColumn8.FieldName = "Strusind";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.AllowMove = false;
            gridColumn8.OptionsColumn.AllowShowHide = false;
            gridColumn8.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.ColumnEdit = repositoryItemTextEdit5;
            gridColumn9.FieldName = "BuyPntdif";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.OptionsColumn.AllowMove = false;
            gridColumn9.OptionsColumn.AllowShowHide = false;
            gridColumn9.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn10
            // 
            gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.ColumnEdit = repositoryItemTextEdit6;
            gridColumn10.FieldName = "SellPntdif";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.OptionsColumn.AllowMove = false;
            gridColumn10.OptionsColumn.AllowShowHide = false;
            gridColumn10.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn11
            // 
            gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn11.ColumnEdit = repositoryItemComboBox7;
            gridColumn11.FieldName = "CanAncZrInd";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.OptionsColumn.AllowMove = false;
            gridColumn11.OptionsColumn.AllowShowHide = false;
            gridColumn11.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gridColumn12
            // 
            gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.ColumnEdit = repositoryItemComboBox5;
            gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn12.FieldName = "PntdifCnvCeft";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.OptionsColumn.AllowMove = false;
            gridColumn12.OptionsColumn.AllowShowHide = false;
            gridColumn12.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // Forward_SwapUI
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "Forward_SwapUI";
            Load += new System.EventHandler(this.Forward_SwapUI_Load);
            ((System.ComponentModel.ISupportInitialize)imageCollection1).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProvider1).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupStaling).EndInit();
            groupStaling.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)teStaleTime.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)teMaxTime.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupThrottling).EndInit();
            groupThrottling.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)teMinInterval.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)seChangeTrigger.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)seMinMovement.Properties).EndInit();
            tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl).EndInit();
            groupControl.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cbeSpread.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbeRound.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabControl).EndInit();
            tabControl.ResumeLayout(false);
            xtpSwap.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcSwap).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbeSwapAllow).EndInit();
            ((System.ComponentModel.ISupportInitialize)teSwapBid).EndInit();
            ((System.ComponentModel.ISupportInitialize)teSwapAsk).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbeSwapZero).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbeSwapSkewValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView7).EndInit();
            CstpSwap.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)CgcSwap).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView5).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox9).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit8).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit9).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox10).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox8).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit10).EndInit();
            CstpFwd.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView6).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox12).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit11).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit12).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox13).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox11).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit13).EndInit();
            xtpFwd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gcForward).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbeForwardAllow).EndInit();
            ((System.ComponentModel.ISupportInitialize)teForwardBid).EndInit();
            ((System.ComponentModel.ISupportInitialize)teForwardAsk).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbeForwardZero).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbeForwardSkewValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit3).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit4).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView3).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox5).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox6).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit5).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit6).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit7).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBox7).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
