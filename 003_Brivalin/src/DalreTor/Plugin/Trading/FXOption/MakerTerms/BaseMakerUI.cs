/*
 * Builds a DevExpress user control for FX option maker terms: a header of editors and a banded
 * grid where each row is one field (its label sits in column Name0) and each band after the label
 * band holds one leg's values. Derived controls fill dt and FXOptionOrder, and the helpers here
 * turn grid rows and order legs into pricing inputs. Those inputs go to IFxoPricingToolBLLService
 * or a pricing engine fetched from Spring, which produce strike, forward, greeks, premium, rates
 * and quotes; most results are written back onto the legs. A band index becomes a leg index by
 * subtracting getAdd, which is 1 or 2 depending on how many bands setBandedGridColumn built. On
 * Load the theme is applied and the pair, vol-surface and tenor caches are filled, so the service
 * must be assigned before the control loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using Ats.Foundation.Common.FxOptionPricing.Model;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Model;
using Brivalin.DalreTor.Plugin.Trading.Utils;
using Brivalin.DalreTor.Plugin.Trading.Order.Maker;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using Brivalin.DalreTor.Plugin.Trading.FXOption.Terms;
using DevExpress.XtraEditors;
using Brivalin.Common;
using Brivalin.Common.Core;
using Ats.Model.DataManager.StaticData;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.DalreTor.Plugin.Trading.FXOption.MakerTerms
{
    /// <summary>
    /// 基础期权交易类型用户控件，构建uc页面板
    /// </summary>
    public class BaseMakerUI : DevExpress.XtraEditors.XtraUserControl, IOptionTerms
    {
        /// <summary>
        /// Prefix for column field names: setBandedGridColumn builds "Name0", "Name1" and so on,
        /// and getPricingData reads a leg with the same "Name" + i key.
        /// </summary>
        protected const string _name = "Name";
        /// <summary>
        /// Prefix for band names, combined with a running index in setBandedGridColumn.
        /// </summary>
        protected const string _leg = "Leg";
        /// <summary>
        /// Field name of the grouping column that both layout builders add, so rows are grouped by
        /// this value in dt.
        /// </summary>
        protected const string groupName = "GroupName";
        /// <summary>
        /// These column labels are matched against a row's Name0 text in ValidateCheck and
        /// getPricingData to decide how that row's value is checked or parsed.
        /// </summary>
        protected const string colQuanto = "Quanto";
        protected const string colDeliveryDate = "Delivery Date";
        protected const string colComment = "Comments";
        protected const string colDeliveryMode = "Delivery Mode";
        /// <summary>
        /// Starts with a space, so a rate row is named as the currency code followed by " Depo%",
        /// for example "EUR Depo%". getPricingData builds ccy1 + colDepo and ccy2 + colDepo to find
        /// these rows, while ValidateCheck matches any label containing "Depo%".
        /// </summary>
        protected const string colDepo = " Depo%";
        protected const string colPair = "Pair";
        protected const string colPricingDate = "Pricing Date";
        protected const string colSpot = "Spot";
        protected const string colSpotDate = "Spot Date";
        protected const string colType = "Type";
        protected const string colExpireDate = "Expiry Date";
        protected const string colDirection = "Direction";
        protected const string colCallPut = "Call/Put";
        protected const string colStrike = "Strike";
        protected const string colNotional = "Notional";
        protected const string colForward = "Forward";
        protected const string colPoints = "Points";
        protected const string colVol = "Vol";
        protected const string colPrice = "Price";
        protected const string colMarketPrice = "MarketPrice";
        protected const string colPremium = "Premium";
        protected const string colDelta = "Delta";
        /// <summary>
        /// The row with this label is parsed into PricingData.VolSpreed_bid and validated with its
        /// own unsigned pattern.
        /// </summary>
        protected const string colVolSpreed = "Vol Spread %";
        protected const string colVolSurface = "Vol Surface";
        protected const string colGamma = "Gamma";
        protected const string colDeltaAmount = "DeltaAmount";
        protected const string colTheta = "Theta";
        protected const string colVega = "Vega";
        protected const string colVolga = "Volga";
        protected const string colRho = "Rho";
        protected const string colPremiumSpread = "PremiumSpread";

        /// <summary>
        /// 比较时默认设置的价差值
        /// </summary>
        protected const double premiumSpread = 0.01;
        #region  设计代码

        /// <summary>
        /// Hint controller for the grid; it is created inside components, so Dispose releases it
        /// with the container.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// Main view of gridControl1; it is built without columns, and its bands and columns are
        /// created at run time by setBandedGridColumn or setSpecialBandedGridColumn.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Header editors; derived classes reach them through the protected accessors below instead
        /// of the designer fields.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_OptType;
        private DevExpress.XtraEditors.TextEdit textEdit_Pair;
        private DevExpress.XtraEditors.TextEdit textEdit_Quanto;
        private DevExpress.XtraEditors.TextEdit textEdit_ExeType;
        private DevExpress.XtraEditors.TextEdit textEdit_RefMkt;
        private DevExpress.XtraEditors.TextEdit textEdit_CutOffTime;
        private DevExpress.XtraEditors.RadioGroup radioGroup_SettleMode;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Comment;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textEdit_Side;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// Holds the components the designer creates with a container, which here is the tooltip
        /// controller.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the container first and then lets the base class dispose the control and its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the control from the resource file. A split container keeps the header table in
        /// its fixed first panel and the grid table in the second. Labels sit in table columns 1
        /// and 3 with editors in columns 2 and 4, and the comment memo spans three columns. The two
        /// settlement-mode radio items take both their text and value from resources. The grid view
        /// turns off column auto-width, headers, group panel and row indicator, so the widths set
        /// by the layout builders apply as given.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseMakerUI));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_OptType = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pair = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Quanto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ExeType = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_RefMkt = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CutOffTime = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_SettleMode = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Comment = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Side = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OptType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pair.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quanto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ExeType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RefMkt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CutOffTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_SettleMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Comment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Side.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleDescription = null;
            this.splitContainer1.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.splitContainer1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("splitContainer1.AllowHtmlText"))));
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackgroundImage = null;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Font = null;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AccessibleDescription = null;
            this.splitContainer1.Panel1.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.splitContainer1.Panel1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("splitContainer1.Panel1.AllowHtmlText"))));
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel1.Font = null;
            this.toolTipController1.SetTitle(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.Title"));
            this.toolTipController1.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.splitContainer1.Panel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("splitContainer1.Panel1.ToolTipIconType"))));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.splitContainer1.Panel2, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("splitContainer1.Panel2.AllowHtmlText"))));
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Panel2.Font = null;
            this.toolTipController1.SetTitle(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.Title"));
            this.toolTipController1.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.splitContainer1.Panel2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("splitContainer1.Panel2.ToolTipIconType"))));
            this.toolTipController1.SetTitle(this.splitContainer1, resources.GetString("splitContainer1.Title"));
            this.toolTipController1.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.splitContainer1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("splitContainer1.ToolTipIconType"))));
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.tableLayoutPanel1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("tableLayoutPanel1.AllowHtmlText"))));
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl7, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.textEdit_OptType, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.textEdit_Pair, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.textEdit_Quanto, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textEdit_ExeType, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.textEdit_RefMkt, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.textEdit_CutOffTime, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.radioGroup_SettleMode, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl9, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.memoEdit_Comment, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.textEdit_Side, 4, 3);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.toolTipController1.SetTitle(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.Title"));
            this.toolTipController1.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.tableLayoutPanel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tableLayoutPanel1.ToolTipIconType"))));
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.AccessibleDescription = null;
            this.labelControl5.AccessibleName = null;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.AccessibleDescription = null;
            this.labelControl6.AccessibleName = null;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            this.labelControl7.AccessibleDescription = null;
            this.labelControl7.AccessibleName = null;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            this.labelControl8.AccessibleDescription = null;
            this.labelControl8.AccessibleName = null;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // textEdit_OptType
            // 
            resources.ApplyResources(this.textEdit_OptType, "textEdit_OptType");
            this.textEdit_OptType.BackgroundImage = null;
            this.textEdit_OptType.EditValue = null;
            this.textEdit_OptType.Name = "textEdit_OptType";
            this.textEdit_OptType.Properties.AccessibleDescription = null;
            this.textEdit_OptType.Properties.AccessibleName = null;
            this.textEdit_OptType.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_OptType.Properties.AutoHeight")));
            this.textEdit_OptType.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_OptType.Properties.Mask.AutoComplete")));
            this.textEdit_OptType.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_OptType.Properties.Mask.BeepOnError")));
            this.textEdit_OptType.Properties.Mask.EditMask = resources.GetString("textEdit_OptType.Properties.Mask.EditMask");
            this.textEdit_OptType.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_OptType.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_OptType.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_OptType.Properties.Mask.MaskType")));
            this.textEdit_OptType.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_OptType.Properties.Mask.PlaceHolder")));
            this.textEdit_OptType.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_OptType.Properties.Mask.SaveLiteral")));
            this.textEdit_OptType.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_OptType.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_OptType.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_OptType.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_OptType.Properties.NullValuePrompt = resources.GetString("textEdit_OptType.Properties.NullValuePrompt");
            this.textEdit_OptType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_OptType.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // textEdit_Pair
            // 
            resources.ApplyResources(this.textEdit_Pair, "textEdit_Pair");
            this.textEdit_Pair.BackgroundImage = null;
            this.textEdit_Pair.EditValue = null;
            this.textEdit_Pair.Name = "textEdit_Pair";
            this.textEdit_Pair.Properties.AccessibleDescription = null;
            this.textEdit_Pair.Properties.AccessibleName = null;
            this.textEdit_Pair.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_Pair.Properties.AutoHeight")));
            this.textEdit_Pair.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_Pair.Properties.Mask.AutoComplete")));
            this.textEdit_Pair.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_Pair.Properties.Mask.BeepOnError")));
            this.textEdit_Pair.Properties.Mask.EditMask = resources.GetString("textEdit_Pair.Properties.Mask.EditMask");
            this.textEdit_Pair.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_Pair.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_Pair.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Pair.Properties.Mask.MaskType")));
            this.textEdit_Pair.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_Pair.Properties.Mask.PlaceHolder")));
            this.textEdit_Pair.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_Pair.Properties.Mask.SaveLiteral")));
            this.textEdit_Pair.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_Pair.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_Pair.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_Pair.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_Pair.Properties.NullValuePrompt = resources.GetString("textEdit_Pair.Properties.NullValuePrompt");
            this.textEdit_Pair.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_Pair.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // textEdit_Quanto
            // 
            resources.ApplyResources(this.textEdit_Quanto, "textEdit_Quanto");
            this.textEdit_Quanto.BackgroundImage = null;
            this.textEdit_Quanto.EditValue = null;
            this.textEdit_Quanto.Name = "textEdit_Quanto";
            this.textEdit_Quanto.Properties.AccessibleDescription = null;
            this.textEdit_Quanto.Properties.AccessibleName = null;
            this.textEdit_Quanto.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_Quanto.Properties.AutoHeight")));
            this.textEdit_Quanto.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_Quanto.Properties.Mask.AutoComplete")));
            this.textEdit_Quanto.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_Quanto.Properties.Mask.BeepOnError")));
            this.textEdit_Quanto.Properties.Mask.EditMask = resources.GetString("textEdit_Quanto.Properties.Mask.EditMask");
            this.textEdit_Quanto.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_Quanto.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_Quanto.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Quanto.Properties.Mask.MaskType")));
            this.textEdit_Quanto.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_Quanto.Properties.Mask.PlaceHolder")));
            this.textEdit_Quanto.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_Quanto.Properties.Mask.SaveLiteral")));
            this.textEdit_Quanto.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_Quanto.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_Quanto.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_Quanto.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_Quanto.Properties.NullValuePrompt = resources.GetString("textEdit_Quanto.Properties.NullValuePrompt");
            this.textEdit_Quanto.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_Quanto.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // textEdit_ExeType
            // 
            resources.ApplyResources(this.textEdit_ExeType, "textEdit_ExeType");
            this.textEdit_ExeType.BackgroundImage = null;
            this.textEdit_ExeType.EditValue = null;
            this.textEdit_ExeType.Name = "textEdit_ExeType";
            this.textEdit_ExeType.Properties.AccessibleDescription = null;
            this.textEdit_ExeType.Properties.AccessibleName = null;
            this.textEdit_ExeType.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_ExeType.Properties.AutoHeight")));
            this.textEdit_ExeType.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_ExeType.Properties.Mask.AutoComplete")));
            this.textEdit_ExeType.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_ExeType.Properties.Mask.BeepOnError")));
            this.textEdit_ExeType.Properties.Mask.EditMask = resources.GetString("textEdit_ExeType.Properties.Mask.EditMask");
            this.textEdit_ExeType.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_ExeType.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_ExeType.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_ExeType.Properties.Mask.MaskType")));
            this.textEdit_ExeType.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_ExeType.Properties.Mask.PlaceHolder")));
            this.textEdit_ExeType.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_ExeType.Properties.Mask.SaveLiteral")));
            this.textEdit_ExeType.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_ExeType.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_ExeType.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_ExeType.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_ExeType.Properties.NullValuePrompt = resources.GetString("textEdit_ExeType.Properties.NullValuePrompt");
            this.textEdit_ExeType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_ExeType.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // textEdit_RefMkt
            // 
            resources.ApplyResources(this.textEdit_RefMkt, "textEdit_RefMkt");
            this.textEdit_RefMkt.BackgroundImage = null;
            this.textEdit_RefMkt.EditValue = null;
            this.textEdit_RefMkt.Name = "textEdit_RefMkt";
            this.textEdit_RefMkt.Properties.AccessibleDescription = null;
            this.textEdit_RefMkt.Properties.AccessibleName = null;
            this.textEdit_RefMkt.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_RefMkt.Properties.AutoHeight")));
            this.textEdit_RefMkt.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_RefMkt.Properties.Mask.AutoComplete")));
            this.textEdit_RefMkt.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_RefMkt.Properties.Mask.BeepOnError")));
            this.textEdit_RefMkt.Properties.Mask.EditMask = resources.GetString("textEdit_RefMkt.Properties.Mask.EditMask");
            this.textEdit_RefMkt.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_RefMkt.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_RefMkt.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_RefMkt.Properties.Mask.MaskType")));
            this.textEdit_RefMkt.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_RefMkt.Properties.Mask.PlaceHolder")));
            this.textEdit_RefMkt.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_RefMkt.Properties.Mask.SaveLiteral")));
            this.textEdit_RefMkt.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_RefMkt.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_RefMkt.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_RefMkt.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_RefMkt.Properties.NullValuePrompt = resources.GetString("textEdit_RefMkt.Properties.NullValuePrompt");
            this.textEdit_RefMkt.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_RefMkt.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // textEdit_CutOffTime
            // 
            resources.ApplyResources(this.textEdit_CutOffTime, "textEdit_CutOffTime");
            this.textEdit_CutOffTime.BackgroundImage = null;
            this.textEdit_CutOffTime.EditValue = null;
            this.textEdit_CutOffTime.Name = "textEdit_CutOffTime";
            this.textEdit_CutOffTime.Properties.AccessibleDescription = null;
            this.textEdit_CutOffTime.Properties.AccessibleName = null;
            this.textEdit_CutOffTime.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_CutOffTime.Properties.AutoHeight")));
            this.textEdit_CutOffTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_CutOffTime.Properties.Mask.AutoComplete")));
            this.textEdit_CutOffTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_CutOffTime.Properties.Mask.BeepOnError")));
            this.textEdit_CutOffTime.Properties.Mask.EditMask = resources.GetString("textEdit_CutOffTime.Properties.Mask.EditMask");
            this.textEdit_CutOffTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_CutOffTime.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_CutOffTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_CutOffTime.Properties.Mask.MaskType")));
            this.textEdit_CutOffTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_CutOffTime.Properties.Mask.PlaceHolder")));
            this.textEdit_CutOffTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_CutOffTime.Properties.Mask.SaveLiteral")));
            this.textEdit_CutOffTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_CutOffTime.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_CutOffTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_CutOffTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_CutOffTime.Properties.NullValuePrompt = resources.GetString("textEdit_CutOffTime.Properties.NullValuePrompt");
            this.textEdit_CutOffTime.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_CutOffTime.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // radioGroup_SettleMode
            // 
            resources.ApplyResources(this.radioGroup_SettleMode, "radioGroup_SettleMode");
            this.radioGroup_SettleMode.BackgroundImage = null;
            this.radioGroup_SettleMode.EditValue = null;
            this.radioGroup_SettleMode.Name = "radioGroup_SettleMode";
            this.radioGroup_SettleMode.Properties.AccessibleDescription = null;
            this.radioGroup_SettleMode.Properties.AccessibleName = null;
            this.radioGroup_SettleMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_SettleMode.Properties.Items"), resources.GetString("radioGroup_SettleMode.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("radioGroup_SettleMode.Properties.Items2"), resources.GetString("radioGroup_SettleMode.Properties.Items3"))});
            // 
            // labelControl9
            // 
            this.labelControl9.AccessibleDescription = null;
            this.labelControl9.AccessibleName = null;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // memoEdit_Comment
            // 
            resources.ApplyResources(this.memoEdit_Comment, "memoEdit_Comment");
            this.memoEdit_Comment.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.memoEdit_Comment, 3);
            this.memoEdit_Comment.EditValue = null;
            this.memoEdit_Comment.Name = "memoEdit_Comment";
            this.memoEdit_Comment.Properties.AccessibleDescription = null;
            this.memoEdit_Comment.Properties.AccessibleName = null;
            this.memoEdit_Comment.Properties.NullValuePrompt = resources.GetString("memoEdit_Comment.Properties.NullValuePrompt");
            this.memoEdit_Comment.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("memoEdit_Comment.Properties.NullValuePromptShowForEmptyValue")));
            this.memoEdit_Comment.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // textEdit_Side
            // 
            resources.ApplyResources(this.textEdit_Side, "textEdit_Side");
            this.textEdit_Side.BackgroundImage = null;
            this.textEdit_Side.EditValue = null;
            this.textEdit_Side.Name = "textEdit_Side";
            this.textEdit_Side.Properties.AccessibleDescription = null;
            this.textEdit_Side.Properties.AccessibleName = null;
            this.textEdit_Side.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_Side.Properties.AutoHeight")));
            this.textEdit_Side.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_Side.Properties.Mask.AutoComplete")));
            this.textEdit_Side.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_Side.Properties.Mask.BeepOnError")));
            this.textEdit_Side.Properties.Mask.EditMask = resources.GetString("textEdit_Side.Properties.Mask.EditMask");
            this.textEdit_Side.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_Side.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_Side.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Side.Properties.Mask.MaskType")));
            this.textEdit_Side.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_Side.Properties.Mask.PlaceHolder")));
            this.textEdit_Side.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_Side.Properties.Mask.SaveLiteral")));
            this.textEdit_Side.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_Side.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_Side.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_Side.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_Side.Properties.NullValuePrompt = resources.GetString("textEdit_Side.Properties.NullValuePrompt");
            this.textEdit_Side.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_Side.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.tableLayoutPanel2, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("tableLayoutPanel2.AllowHtmlText"))));
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.gridControl1, 1, 0);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.toolTipController1.SetTitle(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.Title"));
            this.toolTipController1.SetToolTip(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.tableLayoutPanel2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tableLayoutPanel2.ToolTipIconType"))));
            // 
            // gridControl1
            // 
            this.gridControl1.AccessibleDescription = null;
            this.gridControl1.AccessibleName = null;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.BackgroundImage = null;
            // 
            // 
            // 
            this.gridControl1.EmbeddedNavigator.AccessibleDescription = null;
            this.gridControl1.EmbeddedNavigator.AccessibleName = null;
            this.gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl1.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl1.EmbeddedNavigator.Anchor")));
            this.gridControl1.EmbeddedNavigator.BackgroundImage = null;
            this.gridControl1.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl1.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode")));
            this.gridControl1.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation")));
            this.gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
            this.gridControl1.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
            this.gridControl1.Font = null;
            this.gridControl1.MainView = this.bandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView1});
            // 
            // bandedGridView1
            // 
            resources.ApplyResources(this.bandedGridView1, "bandedGridView1");
            this.bandedGridView1.GridControl = this.gridControl1;
            this.bandedGridView1.Name = "bandedGridView1";
            this.bandedGridView1.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView1.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView1.OptionsView.ShowGroupPanel = false;
            this.bandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView1.OptionsView.ShowIndicator = false;
            this.bandedGridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // BaseMakerUI
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.splitContainer1);
            this.Name = "BaseMakerUI";
            this.toolTipController1.SetTitle(this, resources.GetString("$this.Title"));
            this.toolTipController1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_OptType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pair.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quanto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ExeType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RefMkt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CutOffTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_SettleMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Comment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Side.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView1)).EndInit();
            this.ResumeLayout(false);

        }


        #region 属性

        /// <summary>
        /// Read-only accessors that let derived controls fill or read the header editors without
        /// touching the private designer fields.
        /// </summary>
        protected DevExpress.XtraEditors.TextEdit textEditSide => this.textEdit_Side;
        protected DevExpress.XtraEditors.TextEdit textEditOptType => this.textEdit_OptType;

        protected DevExpress.XtraEditors.TextEdit textEditPair => this.textEdit_Pair;

        protected DevExpress.XtraEditors.TextEdit textEditExeType => this.textEdit_ExeType;

        protected DevExpress.XtraEditors.TextEdit textEditCutOffTime => this.textEdit_CutOffTime;

        protected DevExpress.XtraEditors.TextEdit textEditQuanto => this.textEdit_Quanto;

        protected DevExpress.XtraEditors.TextEdit textEditRefMkt => this.textEdit_RefMkt;

        /// <summary>
        /// Radio group whose two items and their values come from resources in InitializeComponent.
        /// </summary>
        protected DevExpress.XtraEditors.RadioGroup groupSettleMode => this.radioGroup_SettleMode;

        /// <summary>
        /// Free-text comment editor, spanning three table columns in the header.
        /// </summary>
        protected DevExpress.XtraEditors.MemoEdit memoEditComment => this.memoEdit_Comment;



        #endregion
        #endregion
        /// <summary>
        /// 事件
        /// </summary>
        public virtual event ValueChanged UIValueChangedEvent;
        /// <summary>
        /// 值变化委托
        /// </summary>
        /// <param name="risk"></param>
        public delegate void ValueChanged(RiskPo risk);
        /// <summary>
        /// 单参数委托
        /// </summary>
        public delegate void DelInt(int leg);
        /// <summary>
        /// 双参数委托
        /// </summary>
        public delegate void Del2Int(int leg, int legSub);
        /// <summary>
        /// 通过pair及expirydate查询汇率
        /// </summary>
        /// <param name="pair"></param>
        /// <param name="expireDate"></param>
        /// <returns></returns>
        public virtual Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.InterestRate getRdRf(string pair, string expireDate)
        {
            // A new InterestRate is returned unchanged when the pair has no vol surface, so
            // callers get the object's initial Rf and Rd rather than null.
            InterestRate rate = new InterestRate();
            // The pair's vol surface names the deposit curves used below.
            Ats.Model.DX.DxVolsurface volsurface = IFxoPricingToolBLLService.GetVolsurfaceByPair(pair);
            if (volsurface != null)
            {
                string curveName = volsurface.Ccy1depocurve;
                string curveNameBid = volsurface.Ccy2depocurve;
                // Trade date is today's local date as a yyyyMMdd integer, giving the start of the
                // rate period.
                int tradeDate = 0; //交易日
                int.TryParse(DateTime.Now.ToString("yyyyMMdd"), out tradeDate);
                int expdate = 0;
                // Slashes and dashes are removed so "yyyy/MM/dd" or "yyyy-MM-dd" becomes yyyyMMdd
                // digits. If that does not parse, expdate stays 0 and is still passed on.
                // expireDate must not be null, since Replace is called on it.
                int.TryParse(expireDate.Replace("/", "").Replace("-", ""), out expdate);
                // The depo curve for the first currency gives Rf, and the one for the second
                // currency gives Rd. If fetching the rates fails, the error goes to the caller.
                rate.Rf = IFxoPricingToolBLLService.GetFloatingRate(curveName, tradeDate, expdate);
                rate.Rd = IFxoPricingToolBLLService.GetFloatingRate(curveNameBid, tradeDate, expdate);
                // Both rates are rounded to 6 decimals away from zero, for example 0.01234567
                // becomes 0.012346.
                rate.Rf = Math.Round(rate.Rf, 6, MidpointRounding.AwayFromZero);
                rate.Rd = Math.Round(rate.Rd, 6, MidpointRounding.AwayFromZero);
            }
            return rate;
        }
        #region 属性

        /// <summary>
        /// 数据源
        /// </summary>
        public virtual DataTable dt { get; set; }

        /// <summary>
        /// 期权类型
        /// </summary>
        public virtual string OptionType { get; set; }

        /// <summary>
        /// pair报价（含波动率矩阵）
        /// </summary>
        public virtual IFxoPricingToolBLLService IFxoPricingToolBLLService { get; set; }

        /// <summary>
        /// 保存所有期权类型
        /// </summary>
        public virtual Dictionary<string, Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.PricPo> dicPricPo { get; set; }

        /// <summary>
        /// 保存所有pair的vol
        /// </summary>
        public virtual Dictionary<string, double> dicVol { get; set; }

        /// <summary>
        /// 保存所有pair的vol surface
        /// </summary>
        public virtual Dictionary<string, List<Ats.Model.DX.DxVolsurface>> dicVolsurface { get; set; }

        /// <summary>
        /// 保存所有pair
        /// </summary>
        public virtual Dictionary<string, Ats.Model.DX.FxoPair> dicPair { get; set; }

        /// <summary>
        /// 保存所有pair
        /// </summary>
        public virtual List<Ats.Model.DX.FxoPair> FxoPairList { get; set; }

        /// <summary>
        /// 保存所有Tenor
        /// </summary>
        public virtual List<Ats.Model.DataManager.StaticData.DdlnDefTbl> TenorsList { get; set; }

        /// <summary>
        /// 用于存储vega
        /// </summary>
        public virtual Dictionary<string, double> dicVega { get; set; }

        public virtual Dictionary<string, List<string>> dicEditInt { get; set; }

        public virtual Dictionary<string, List<string>> dicCellChanged { get;set; }

        /// <summary>
        /// 列数
        /// </summary>
        public virtual int ColumnIndex { get; set; }

        /// <summary>
        /// 期权交易类型
        /// </summary>
        public virtual OptionType UIOptionType { get; set; }

        /// <summary>
        /// 交易日
        /// </summary>
        public virtual string TraderDate { get { return DateTime.Now.ToString("yyyyMMdd"); } }

        /// <summary>
        /// grid控件
        /// </summary>
        public virtual DevExpress.XtraGrid.GridControl GridControl { get { return this.gridControl1; } }

        /// <summary>
        /// Exposes the main view; getAdd and ValidateCheck work through this property.
        /// </summary>
        public virtual BandedGridView BandedGridView { get { return this.bandedGridView1; } }

        /// <summary>
        /// 鼠标悬浮title
        /// </summary>
        public virtual DevExpress.Utils.ToolTipController ToolTipController { get { return this.toolTipController1; } }
        #endregion

        #region 公用方法


        /// <summary>
        /// 根据权利金计算strike
        /// </summary>
        /// <param name="leg"></param>
        public virtual double CalStrikeByPremium(Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Legs leg)
        {
            // A null leg gives 0 instead of calling the service.
            if (leg == null) return 0;
            double strike = 0;
            FxArguments param = new FxArguments();
            param.Pair = FXOptionOrder.Symbol;//交易对
            param.Type = leg.CallPut;//期权类型
            param.OptionType = Ats.Foundation.Common.FxOptionPricing.Model.OptionType.Vanilla;//期权模型
            // The stored leg price is made positive first, because CalGreeks writes a Buy leg's
            // price as a negative number. It is then rounded to 4 decimals.
            param.P = Math.Abs(toDouble(leg.price, 4));//权利金
            param.S = leg.spot;//即期报价
            param.rd = toDouble(leg.InterestRd, 4);//境内利率
            param.rf = toDouble(leg.InterestRf, 4);//境外利率
            param.TradeDate = TraderDate;//交易日
            param.ExpiryDate = leg.ExpireDate;//到期日
            param.V = leg.Vol;//波动率
            // Direction text must equal a DealDirection member name, or Enum.Parse throws.
            param.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), leg.Direction);//交易方向
            // The service solves for the strike that matches this premium at the given vol, rates,
            // spot and dates under vanilla pricing.
            strike = IFxoPricingToolBLLService.CalStrikePriceByPremiumAndVol(param);//根据权利金计算strike
            return strike;
        }
        /// <summary>
        /// 根据买卖方向获取报价
        /// </summary>
        /// <param name="CurrencyPair"></param>
        /// <param name="side"></param>
        public virtual double getMidPric(string CurrencyPair, string side)
        {
            // Stays 0 when no price model comes back.
            double price = 0;
            PricPo mid = new PricPo();
            // Today's date is sent to toPric, which strips its separators for the request.
            string dateStr = DateTime.Now.ToString("yyy/MM/dd");
            var priceParams = toPric(dateStr, CurrencyPair);
            // Quote request built by toPric, with caching enabled.
            var priceModel = IFxoPricingToolBLLService.GetNewPrice(priceParams);
            if (priceModel != null)
            {
                var midEntries = priceModel.NOMDEntries;
                // Each entry coded "B" fills Bid and each coded "S" fills Ask, both rounded to 4
                // decimals. A later entry with the same code overwrites an earlier one, and other
                // codes are ignored.
                foreach (var md in midEntries)
                {
                     // Logs each entry's side code as it is read.
                     LogHelper.Info(md.BySlDrc_Cd);
                    if (md.BySlDrc_Cd == "B")
                    {
                        mid.Bid = Math.Round((double)md.Ofr_Prc, 4, MidpointRounding.AwayFromZero);
                    }
                    else if (md.BySlDrc_Cd == "S")
                    {
                        mid.Ask = Math.Round((double)md.Ofr_Prc, 4, MidpointRounding.AwayFromZero);
                    }
                }
                // Only the exact text "Buy" returns the Bid value. Any other side, including null
                // or "buy", returns the Ask value.
                if ("Buy" == side)
                {
                    price = mid.Bid;
                }
                else
                {
                    price = mid.Ask;
                }
            }
            return price;
        }

        /// <summary>
        /// Builds the quote request: date as digits only, fixed instrument and type codes, cache
        /// on, and the user's group, role and location taken from the local environment.
        /// </summary>
        private Common.Price.PriceParas toPric(string date, string CurrencyPair)
        {
            Common.Price.PriceParas priceParams = new Common.Price.PriceParas();
            priceParams.Date = date.Replace("/", "").Replace("-", "");
            priceParams.Instrument = "1";
            priceParams.Symbol = CurrencyPair;
            priceParams.IsCache = true;
            priceParams.Type = "01";
            priceParams.UserGroup = LocalEnv.UserInfo.GroupName;
            priceParams.UserLocation = Quariro.Utils.Constants.LocalParams.LOCATION_PARAM;
            priceParams.UserRole = LocalEnv.UserInfo.RoleName;
            return priceParams;
        }

        /// <summary>
        /// 输入校验
        /// </summary>
        /// <param name="e"></param>
        public virtual void ValidateCheck(DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // With no selected row it returns without setting e or formatStatus, so formatStatus
            // keeps whatever the last check left.
            if (BandedGridView.GetSelectedRows().Count() <= 0)
                return;
            // The first selected row handle is mapped to its data-source index, so dt.Rows points
            // at the right record even when the grid is grouped or sorted.
            int row = BandedGridView.GetSelectedRows()[0];
            row = this.BandedGridView.GetDataSourceRowIndex(row);
            // The label column is named Name0, and DataTable column lookup ignores case here, so
            // "name0" finds it. A null label becomes an empty string and falls to the default
            // branch.
            string fieldName = dt.Rows[row]["name0"]?.ToString() ?? "";
            // formatStatus is reset before the checks, and every branch below sets it again, so
            // after this call it reflects only the current value.
            formatStatus = false;
            string value = e.Value?.ToString() ?? "";
            GridColumn col = this.bandedGridView1.FocusedColumn;
            switch (fieldName)
            {
                // Commas are removed, then the value must have an optional leading sign character,
                // 1–5 integer digits, and optionally a dot with up to 6 decimals. For example
                // "1,234.5" becomes "1234.5" and passes, while "123456" fails on six integer
                // digits.
                case colPoints:
                    value = value.Replace(",", "");
                    Regex reg = new Regex("^[-/+]{0,1}(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                    if (!reg.IsMatch(value))
                    {
                        e.ErrorText = "格式错误";
                        e.Valid = false;
                        formatStatus = false;
                        break;
                    }
                    formatStatus = true;
                    break;
                // Vol uses the same signed pattern as Points, after removing commas.
                case colVol:
                    value = value.Replace(",", "");
                    Regex regVol = new Regex("^[-/+]{0,1}(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                    if (!regVol.IsMatch(value))
                    {
                        e.ErrorText = "格式错误";
                        e.Valid = false;
                        formatStatus = false;
                        break;
                    }
                    formatStatus = true;
                    break;
                // Forward allows no sign: 1–5 integer digits and up to 6 decimals, after removing
                // commas.
                case colForward:
                    Regex regDelta = new Regex("^(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                    value = value.Replace(",", "");
                    if (!regDelta.IsMatch(value))
                    {
                        e.ErrorText = "格式错误";
                        e.Valid = false;
                        formatStatus = false;
                        break;
                    }
                    formatStatus = true;
                    break;
                // Vol spread must be unsigned, with 1–4 integer digits and up to 5 decimals.
                case colVolSpreed:
                    Regex volSpreed = new Regex("^(\\d){1,4}(\\.\\d{0,5}){0,1}$");
                    if (!volSpreed.IsMatch(value))
                    {
                        e.ErrorText = "格式错误";
                        e.Valid = false;
                        formatStatus = false;
                        break;
                    }
                    formatStatus = true;
                    break;
                // Any row whose label contains "Depo%" gets the signed rate pattern. Every other
                // label is accepted as it is and sets formatStatus to true.
                default:
                    if (fieldName.Contains("Depo%"))
                    {
                        fieldName = "Depo%";
                        Regex rf = new Regex("^[-/+]{0,1}(\\d){1,5}(\\.\\d{0,6}){0,1}$");
                        value = value.Replace(",", "");
                        if (!rf.IsMatch(value))
                        {
                            e.ErrorText = "格式错误";
                            e.Valid = false;
                            formatStatus = false;
                            break;
                        }
                        formatStatus = true;
                        break;
                    }
                    formatStatus = true;
                    break;
            }
        }

        /// <summary>
        /// Recomputes each leg's StrikeType from its strike, spot, rates and vol, with today as
        /// trade date and the expiry as digits only. A null order leaves the legs untouched. Strike
        /// and rates are rounded to 4 decimals before the call.
        /// </summary>
        public virtual void CalStrikeTypeByValue()
        {
            if (this.FXOptionOrder == null)
                return;
            foreach (Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Legs leg in this.FXOptionOrder.Legss)
            {
                var type = leg.CallPut;
                var spot = leg.spot;
                var rd = toDouble(leg.InterestRd, 4);
                var rf = toDouble(leg.InterestRf, 4);
                var strike = toDouble(leg.Strike, 4);
                var vol = leg.Vol;
                // The first argument passed to the service is null.
                string strikeType = IFxoPricingToolBLLService.CalTypebyStrike(null,
                    strike, type, spot, rd, rf, vol, TraderDate, leg.ExpireDate.Replace("/", "").Replace("-", ""));
                leg.StrikeType = strikeType;
            }
        }

        /// <summary>
        /// 根据bandIndex和forward获取strike值
        /// </summary>
        /// <param name="bandIndex"></param>
        /// <param name="forward"></param>
        /// <param name="strike"></param>
        public virtual void setStrikePriceByForward(int bandIndex, double forward, out double strike)
        {
            // With no order the out value is 0, and nothing is written to the grid.
            if (this.FXOptionOrder == null) { strike = 0; return; }
            // Decimal places for the symbol are stored in the shared dps field, which CalGreeks
            // and calP later use to round the strike. A result of 0 becomes 5.
            dps = this.IFxoPricingToolBLLService.getDps(this.FXOptionOrder.Symbol);
            dps = dps == 0 ? 5 : dps;
            // The band index is turned into a leg index. With 3 bands getAdd is 2, so band 2 is
            // leg 0; with 2 bands it is 1, so band 1 is leg 0.
            Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Legs leg = this.FXOptionOrder.Legss[bandIndex - getAdd()];
            string type = leg.CallPut;
            // Only strike types ending in "f", in any case, derive the strike from the forward.
            // Any other type returns 0 and leaves the grid unchanged.
            if (leg.StrikeType.ToLower().EndsWith("f"))
            {
                strike = this.IFxoPricingToolBLLService.CalStrikeByType(leg.StrikeType, type, forward);
                // If dt has no Strike row, the out value is forced to 0 even though a strike was
                // computed.
                var drS = this.dt.Select("Name0='Strike'");
                if (drS == null || drS.Length == 0)
                {
                    strike = 0;
                    return;
                }
                // The first column of the band holds this leg's cell. The strike is written as
                // fixed-point text with dps decimals, for example 7.123456 at dps 4 becomes
                // "7.1235".
                string keyVal = this.BandedGridView.Bands[bandIndex].Columns[0].FieldName;
                drS[0][keyVal] = toStr(strike, dps);
            }
            else
            {
                strike = 0;
            }
        }
        /// <summary>
        /// 由于单腿有两个leg列，多腿只有一个leg列，所以要减一个（forward和strike除外）
        /// </summary>
        /// <returns></returns>
        public virtual int getAdd()
        {
            // Band 0 holds the row labels. When setBandedGridColumn is given more than two bands,
            // band 1 is a single narrow column without a caption, so legs start at band 2 and the
            // offset is 2. With one or two bands, legs start at band 1.
            int add = 1;//多腿
            int legCount = this.BandedGridView.Bands.Count;
            if (legCount > 2)//单腿
                add = 2;
            return add;
        }

        /// <summary>
        /// 计算greek值
        /// </summary>
        /// <param name="bandIndex"></param>
        public virtual void CalGreeks(int bandIndex)
        {
            // FXOptionOrder is not checked here and must be set, and bandIndex must map to an
            // existing leg.
            string symbol = this.FXOptionOrder.Symbol;
            int count = this.bandedGridView1.Bands.Count;
            Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Legs opt= this.FXOptionOrder.Legss[bandIndex - getAdd()];
            FxArguments param = new FxArguments();
            param.OptionType = UIOptionType;//BS模型时，类型属于什么
            param.Type = opt.CallPut;
            param.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            param.ExpiryDate = opt.ExpireDate.Replace("/", "").Replace("-", "");
            // The strike is rounded to the shared dps, which is 4 until setStrikePriceByForward
            // replaces it. Notional is rounded to 2 decimals.
            param.K = toDouble(opt.Strike, this.dps);
            param.S = opt.spot;
            param.Pair = symbol;
            param.rd = toDouble(opt.InterestRd, 4);
            param.rf = toDouble(opt.InterestRf, 4);
            param.V = opt.Vol;
            param.NotionalAmount = toDouble(opt.Notionals, 2);
            // The pricing engine is fetched from Spring by name on every call. calP fetches it
            // again and prices the same inputs a second time to get P.
            var option = Common.Core.SpringHelper.GetObject<Brivalin.DX.Common.Option.IFxOptionPricing>("FxOptionPricing");
            Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks g = new Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks();
            param.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), opt.Direction);
            g = option.CalAll(param);
            // Buy legs store price as -P minus the spread and other legs as P plus the spread. For
            // example, P 0.0250 gives -0.0350 for Buy and 0.0350 for Sell.
            double p = calP(opt);
            if (opt.Direction == "Buy")
            {
                p = p * -1;
                p -= premiumSpread;
            }
            else p += premiumSpread;
            opt.delta = g.Delta.ToString("N4");
            opt.theta = g.Theta.ToString("N4");
            // Gamma and vega are filled as negated text for a Sell, and as plain text otherwise.
            if (opt.Direction == "Sell")
            {
                opt.gamma = "-" + g.Gamma.ToString("N4");
                opt.vega = "-" + g.Vega.ToString("N4");
            }
            else
            {
                opt.gamma = g.Gamma.ToString("N4");
                opt.vega = g.Vega.ToString("N4");
            }
            opt.volga = g.Volga.ToString("N4");
            opt.price = p.ToString("N4");
            // The two rho parts stay numeric while the combined rho is stored as text.
            opt.Rhod = g.Rho_d;
            opt.Rhof = g.Rho_f;
            opt.rho = g.Rho.ToString("N4");
        }

        /// <summary>
        /// 计算premium值
        /// </summary>
        /// <param name="index"></param>
        /// <param name="ccy1"></param>
        /// <returns></returns>
        public virtual double calPremium(int index, string ccy1)
        {
            double premium = 0;
            string curr = "";
            double not = 0;
            double spot = 0;
            double strike = 0;
            double p = 0;
            List<Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Legs> list = this.FXOptionOrder.Legss;
            // The premium currency comes from the first NoSide, so the order needs at least one
            // side.
            curr = this.FXOptionOrder.NoSides[0].LastQtyCurrency;
            // The caller passes a band index, which is turned into a leg index by the same offset
            // rule as getAdd.
            index = GetIndexByBandCount(index);
            // When the index is out of range, notional, spot, strike and price all stay 0.
            if (list != null && index >= 0 && list.Count > index)
            {
                not = toDouble(list[index].Notionals, 4);
                spot = list[index].spot;
                strike = toDouble(list[index].Strike, 4);
                p = toDouble(list[index].price, 4);
            }

            // When the quantity currency is ccy1, premium is price × notional. Otherwise the
            // notional is first divided by the strike. For example, with price 0.02, notional
            // 1,000,000 and strike 7, the first case gives 20000.00 and the second gives 0.02 ×
            // 142857.142857 = 2857.14.
            if (curr == ccy1)
            {
                premium = p * not;
            }
            else
            {
                premium = p * (not / strike);
            }
            // The result is rounded to 2 decimals away from zero.
            premium = Math.Round(premium, 2, MidpointRounding.AwayFromZero);
            return premium;
        }
        /// <summary>
        /// 根据bandIndex的值获取对应的索引
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual int GetIndexByBandCount(int index)
        {
            // Reads the band count directly from the view. With 4 bands, band index 3 becomes leg
            // 1; with 2 bands, band 1 becomes leg 0.
            int count = this.bandedGridView1.Bands.Count;
            int add = 1;
            if (count > 2)
                add = 2;
            return index - add;
        }

        /// <summary>
        /// 计算p
        /// </summary>
        /// <param name="opt"></param>
        /// <returns></returns>
        private double calP(Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Legs opt)
        {
            // Builds the same arguments as CalGreeks but returns only the engine's P value; a null
            // leg gives 0.
            if (opt == null) return 0;
            FxArguments param = new FxArguments();
            param.OptionType = UIOptionType;//BS模型时，类型属于什么
            param.Type = opt.CallPut;
            param.TradeDate = DateTime.Now.ToString("yyyyMMdd");
            param.ExpiryDate = opt.ExpireDate.Replace("/", "").Replace("-", "");
            param.K = toDouble(opt.Strike, this.dps);
            param.Pair = FXOptionOrder.Symbol;
            var option = Common.Core.SpringHelper.GetObject<Brivalin.DX.Common.Option.IFxOptionPricing>("FxOptionPricing");
            Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks g = new Ats.Foundation.Common.FxOptionPricing.Model.FxGreeks();
            param.DealDirection = (DealDirection)Enum.Parse(typeof(DealDirection), opt.Direction);
            param.S = opt.spot;
            param.V = opt.Vol;
            param.rd = toDouble(opt.InterestRd, 4);
            param.rf = toDouble(opt.InterestRf, 4);
            param.NotionalAmount = toDouble(opt.Notionals, 2);
            g = option.CalAll(param);
            return g.P;
        }

        /// <summary>
        /// 设置界面等待状态
        /// </summary>
        /// <param name="status">true隐藏等待，false显示等待</param>
        protected void setUIStatus(bool status)
        {
            // When called off the UI thread it re-enters itself through a blocking Invoke, so the
            // loading overlay is only ever touched on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Ats.Foundation.Utils.SimpleBool(setUIStatus), status);
            }
            else
            {
                // true hides the overlay; false shows it over the grid.
                if (status)
                    loading.Hide();
                else
                    loading.Show(this.gridControl1);
            }
        }

        /// <summary>
        /// 列是否可编辑
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual bool IsColumnEdit(int index)
        {
            // Only column indexes 0 and 3 are treated as read-only; every other index counts as
            // editable.
            if (index == 0 || index == 3)
                return false;
            return true;
        }

        /// <summary>
        /// 日期字符串转为int（yyyyMMdd）
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public virtual int timeToInt(string time)
        {
            // Strips slashes and dashes, then keeps the first 8 characters, so "yyyy/MM/dd
            // HH:mm:ss" becomes "yyyyMMdd" before parsing. Null, empty or unparsable input gives
            // 0.
            if (!string.IsNullOrEmpty(time))
            {
                if (time.Contains("/")) time = time.Replace("/", "");
                if (time.Contains("-")) time = time.Replace("-", "");
                if (time.Length > 8) time = time.Substring(0, 8);
            }
            int result = 0;
            int.TryParse(time, out result);
            return result;
        }

        /// <summary>
        /// 根据tenor计算日期
        /// </summary>
        /// <param name="tenor"></param>
        /// <param name="ccy"></param>
        /// <returns></returns>
        public virtual string calValueDate(string tenor, string ccy)
        {
            string valueDate = "";
            // Counts from DBTime, the local clock plus the configured tick offset, taken as a
            // yyyyMMdd integer.
            DateTime date = DBTime;
            int tradeDate = 0;
            int.TryParse(date.ToString("yyyyMMdd"), out tradeDate);
            // Dots in the currency text become slashes, so "EUR.USD" is sent as "EUR/USD". The
            // service moves the trade date forward by the tenor, and the result is formatted
            // yyyy/MM/dd, matching the date editors' mask.
            date = IFxoPricingToolBLLService.AdvanceDateSimple(ccy.Replace(".", "/"), tradeDate, tenor);
            valueDate = date.ToString("yyyy/MM/dd");
            return valueDate;
        }

        /// <summary>
        /// 设置表格列状态
        /// </summary>
        public virtual void setBandedGridColumn(int leg)
        {
            // When called off the UI thread it re-enters itself on the UI thread through Invoke,
            // because it rebuilds the view's bands and columns.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelInt(setBandedGridColumn), leg);
            }
            else
            {
                // Each leg band gets two 100-px columns, so its width is 10 + 100 + 100 = 210.
                int[] columns = new int[] { 100, 100 };
                // Columns, bands and sort settings are all cleared, so every call builds the
                // layout from scratch; the grouping column and its sort are added again at the
                // end.
                this.bandedGridView1.Columns.Clear();
                this.bandedGridView1.Bands.Clear();
                this.bandedGridView1.SortInfo.Clear();
                int columnsIndex = 0;//延续下去

                //band
                int bandIndex = -1;//band本身不延续
                // leg counts every band, including the label band. With fewer than 3, band names
                // start at "Leg0"; otherwise the first band is "Leg-1", so the first leg band
                // after the label and spacer bands is named "Leg1".
                if (leg < 3)
                    bandIndex++;//freestyle,onetouch
                for (int j = 0; j < leg; j++)
                {
                    int width = 10;
                    for (int wf = 0; wf < columns.Length; wf++)
                    {
                        width += columns[wf];
                    }
                    string bandName = _leg + bandIndex;
                    GridBand band = this.CreateBand(bandName, width, bandName);
                    bandIndex++;
                    string name = "";//延续下去
                    // The first band holds a single left-aligned, read-only, 120-px column Name0
                    // for the row labels.
                    if (j == 0)
                    {
                        name = _name + columnsIndex;
                        BandedGridColumn bdc = CreateBandColumn(name, 120);
                        bdc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                        bdc.OptionsColumn.AllowEdit = false;
                        band.Columns.Add(bdc);
                        this.bandedGridView1.Columns.Add(bdc);
                        columnsIndex++;
                    }
                    else
                    {
                        band.OptionsBand.ShowCaption = true;
                        int colLength = columns.Length;
                        // With more than two bands, the second band keeps only one column and
                        // hides its caption. This is why getAdd and GetIndexByBandCount subtract 2
                        // in that layout.
                        if (j == 1 && leg > 2)
                        {
                            band.OptionsBand.ShowCaption = false;
                            colLength = 1;// 只留一列
                        }
                        for (int ci = 0; ci < colLength; ci++)
                        {
                            // Field names keep counting across bands. With leg = 3 the columns are
                            // Name0 | Name1 | Name2, Name3, so dt must have columns with those
                            // names to show data.
                            name = _name + columnsIndex;
                            BandedGridColumn bdc = CreateBandColumn(name, columns[ci]);
                            if (j == 0)
                            {
                                bdc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                            }
                            // Every built column is read-only; nothing in this method makes a leg
                            // cell editable.
                            bdc.OptionsColumn.AllowEdit = false;
                            band.Columns.Add(bdc);
                            this.bandedGridView1.Columns.Add(bdc);
                            columnsIndex++;
                        }
                    }
                    this.bandedGridView1.Bands.Add(band);

                }
                // The GroupName column groups rows in ascending order. The group format leaves out
                // the column caption and shows only the group value and summary.
                BandedGridColumn groupCol = new BandedGridColumn();
                groupCol.Name = groupName;
                groupCol.FieldName = groupName;
                groupCol.GroupIndex = 0;
                groupCol.Visible = true;
                this.bandedGridView1.GroupCount = 1;
                this.bandedGridView1.Columns.Add(groupCol);
                this.bandedGridView1.GroupFormat = "[#image]{1} {2}";
                this.bandedGridView1.SortInfo.Add(new DevExpress.XtraGrid.Columns.GridColumnSortInfo(groupCol, DevExpress.Data.ColumnSortOrder.Ascending));
            }
        }

        /// <summary>
        /// Same layout rule as setBandedGridColumn, except each non-label band gets subLeg 100-px
        /// columns and takes its caption from legNames. bandNum must not be larger than legNames,
        /// which holds five entries.
        /// </summary>
        public virtual void setSpecialBandedGridColumn(int bandNum, int subLeg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Del2Int(setSpecialBandedGridColumn), bandNum, subLeg);
            }
            else
            {
                int[] columns = new int[] { 100, 100 };
                this.bandedGridView1.Columns.Clear();
                this.bandedGridView1.Bands.Clear();
                this.bandedGridView1.SortInfo.Clear();
                int columnsIndex = 0;//延续下去
                //band
                int bandIndex = -1;//band本身不延续
                string bandName = _leg + bandIndex;
                for (int j = 0; j < bandNum; j++)
                {
                    int width = 10;
                    for (int wf = 0; wf < columns.Length; wf++)
                    {
                        width += columns[wf];
                    }
                    // legNames[j] gives the caption. Entries 0 and 1 are empty, and band 1's
                    // caption is hidden anyway, so visible captions start at band 2.
                    GridBand band = this.CreateBand(bandName, width, legNames[j]);
                    bandIndex++;
                    string name = "";//延续下去
                    if (j == 0)
                    {
                        name = _name + columnsIndex;
                        BandedGridColumn bdc = CreateBandColumn(name, 120);
                        bdc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                        bdc.OptionsColumn.AllowEdit = false;
                        band.Columns.Add(bdc);
                        this.bandedGridView1.Columns.Add(bdc);
                        columnsIndex++;
                    }
                    else
                    {
                        band.OptionsBand.ShowCaption = true;
                        if (j == 1)
                        {
                            band.OptionsBand.ShowCaption = false;
                        }
                        for (int ci = 0; ci < subLeg; ci++)
                        {
                            name = _name + columnsIndex;
                            BandedGridColumn bdc = CreateBandColumn(name, 100);
                            bdc.OptionsColumn.AllowEdit = false;
                            band.Columns.Add(bdc);
                            this.bandedGridView1.Columns.Add(bdc);
                            columnsIndex++;
                        }
                    }
                    this.bandedGridView1.Bands.Add(band);

                }
                BandedGridColumn groupCol = new BandedGridColumn();
                groupCol.Name = groupName;
                groupCol.FieldName = groupName;
                groupCol.GroupIndex = 0;
                groupCol.Visible = true;
                this.bandedGridView1.GroupCount = 1;
                this.bandedGridView1.Columns.Add(groupCol);
                this.bandedGridView1.GroupFormat = "[#image]{1} {2}";
                this.bandedGridView1.SortInfo.Add(new DevExpress.XtraGrid.Columns.GridColumnSortInfo(groupCol, DevExpress.Data.ColumnSortOrder.Ascending));
            }
        }
        /// <summary>
        /// 获取当前的GridColumn属于第几个Band
        /// </summary>
        /// <param name="gc">BandedGridColumn</param>
        /// <returns></returns>
        public virtual int getBandIndex(DevExpress.XtraGrid.Columns.GridColumn gc)
        {
            // Only bands from index 1 on are scanned, so a column in the label band, or one in no
            // band, returns 0.
            int bandIndex = 0;
            int bandCount = this.bandedGridView1.Bands.Count;
            for (int i = 1; i < bandCount; i++)
            {
                foreach (BandedGridColumn bg in this.bandedGridView1.Bands[i].Columns)
                {
                    if (bg == gc)
                    {
                        bandIndex = i;
                        break;
                    }
                }
            }
            return bandIndex;
        }

        /// <summary>
        /// 编辑forward框值实时获取
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual double getForwardByRdRf(int index)
        {
            // index here is already a leg index, unlike the band index taken by
            // setStrikePriceByForward. A null order gives 0.
            double forward = 0;
            if (this.FXOptionOrder == null)
                return forward;
            Brivalin.DalreTor.Plugin.Trading.FXOption.Model.Legs opt = this.FXOptionOrder.Legss[index];
            double spot = opt.spot;
            double rd = toDouble(opt.InterestRd, 4);
            double rf = toDouble(opt.InterestRf, 4);
            // Forward comes from spot and the two rates, rounded to 4 decimals, between today and
            // the expiry written as digits only.
            forward = this.IFxoPricingToolBLLService.CalFwdRate(spot, rd, rf, TraderDate, opt.ExpireDate.Replace("/", "").Replace("-", ""));
            return forward;
        }

        public virtual PricingData getPricingData(DataRow[] drS, int i)
        {
            // Reads one leg, column "Name" + i, from the given rows, choosing the target field for
            // each value by that row's Name0 label.
            PricingData priceModel = new PricingData();
            string pair = this.FXOptionOrder.Symbol;
            // The symbol must contain "/", or the [1] index throws. Currency 1 is the text before
            // the slash and currency 2 the text after it.
            string ccy1 = pair.Split('/')[0];
            string ccy2 = pair.Split('/')[1];
            string columnName = _name + i;
            string val = "";
            foreach (DataRow dr in drS)
            {
                string field = dr["Name0"]?.ToString() ?? "";
                switch (field)
                {
                    case colExpireDate:
                        priceModel.ExpireDate = (dr[columnName]?.ToString() ?? "").Replace("/", "").Replace("-", "");
                        break;
                    case colCallPut:
                        priceModel.CPType = dr[columnName]?.ToString() ?? "";
                        break;
                    case colSpot:
                        val = dr[columnName]?.ToString() ?? "";
                        // Spot, Strike, Points and Forward are parsed without removing commas. A
                        // failed parse leaves the target field at 0, because TryParse writes 0 on
                        // failure.
                        double.TryParse(val ?? "", out priceModel.Spot);
                        break;
                    case colStrike:
                        double.TryParse(dr[columnName]?.ToString() ?? "", out priceModel.Strike);
                        break;
                    case colVol:
                        double.TryParse(dr[columnName]?.ToString() ?? "", out priceModel.V);
                        // Vol is entered as a percentage and stored as a fraction, for example
                        // 12.5 becomes 0.125.
                        priceModel.V = priceModel.V / 100;
                        break;
                    case colNotional:
                        // Notional may carry thousands separators, which are removed before
                        // parsing.
                        string nt = (dr[columnName]?.ToString() ?? "").Replace(",", "");
                        double.TryParse(nt, out priceModel.Notional);
                        break;
                    case colPoints:
                        double.TryParse(dr[columnName]?.ToString() ?? "", out priceModel.Points);
                        break;
                    case colForward:
                        double.TryParse(dr[columnName]?.ToString() ?? "", out priceModel.Forward);
                        break;
                    // Premium, price and delta rows are read but not used.
                    case colPremium:
                        break;
                    case colPrice:
                        break;
                    case colDelta:
                        break;
                    case colDirection:
                        string dire = dr[columnName]?.ToString() ?? "";
                        // Any direction text containing "Buy" becomes "Buy". Everything else,
                        // including an empty cell, becomes "Sell".
                        if (dire.Contains("Buy"))
                            priceModel.Direction = "Buy";
                        else
                            priceModel.Direction = "Sell";
                        break;
                    case colVolSpreed:
                        double.TryParse(dr[columnName]?.ToString() ?? "", out priceModel.VolSpreed_bid);
                        break;
                    default:
                        // Rate rows are matched by exact label: the currency-1 row fills Rf and
                        // the currency-2 row fills Rd, each divided by 100. For example, with pair
                        // "EUR/USD", row "EUR Depo%" holding 3.5 gives Rf 0.035.
                        if (field == ccy1 + colDepo)
                        {
                            double.TryParse(dr[columnName]?.ToString() ?? "", out priceModel.Rf);
                            priceModel.Rf = priceModel.Rf / 100;
                        }
                        else if (field == ccy2 + colDepo)
                        {
                            double.TryParse(dr[columnName]?.ToString() ?? "", out priceModel.Rd);
                            priceModel.Rd = priceModel.Rd / 100;
                        }
                        break;
                }
            }
            return priceModel;
        }
        /// <summary>
        /// 买卖方向判断
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public virtual DealDirection GetDealDiretion(string str)
        {
            DealDirection direct = DealDirection.Sell;
            return direct;
        }


        /// <summary>
        /// 数值转为double
        /// </summary>
        /// <param name="o"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public virtual double toDouble(object o, int len)
        {
            // Null or unparsable input gives 0, and a parsed NaN also becomes 0. Parsing uses the
            // current culture and accepts thousands separators. For example, "1,234.56789" with
            // len 4 gives 1234.5679.
            double result = 0;
            double.TryParse(o?.ToString() ?? "", out result);
            if (Double.IsNaN(result))
                return 0;
            return Math.Round(result, len, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 数值转为decimal
        /// </summary>
        /// <param name="o"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public virtual decimal toDecimal(object o, int len)
        {
            // No NaN case is needed for decimal. len must be between 0 and 28, or Math.Round
            // throws.
            decimal result = new decimal();
            decimal.TryParse(o?.ToString() ?? "", out result);
            return Math.Round(result, len, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 数值转为string
        /// </summary>
        /// <param name="o"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public virtual string toStr(object o, int len)
        {
            // Returns fixed-point text with exactly len decimals, for example 3.14159 with len 2
            // gives "3.14". NaN gives "0" without decimals, and unparsable input gives 0 formatted
            // to len decimals.
            double result = 0;
            double.TryParse(o?.ToString() ?? "", out result);
            if (Double.IsNaN(result))
                return "0";
            result = Math.Round(result, len, MidpointRounding.AwayFromZero);
            return result.ToString("f" + len);
        }
        /// <summary>
        /// 数值转为format
        /// </summary>
        /// <param name="o"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public virtual string toFormat(object o, int len)
        {
            // Like toStr but with N format, so group separators are added, for example 1234567.891
            // with len 2 gives "1,234,567.89" in a culture that uses commas and dots.
            double result = 0;
            double.TryParse(o?.ToString() ?? "", out result);
            result = Math.Round(result, len, MidpointRounding.AwayFromZero);
            return String.Format("{0:N" + len + "}", result);
        }

        /// <summary>
        /// 转为1.0链接后台的入参Po
        /// </summary>
        public virtual IrArgument Po2IrArgument(Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model.CashFlowPo cashFlow)
        {
            IrArgument argument = new IrArgument();
            return argument;
        }
        /// <summary>
        ///BandedGridColumn 构建
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private BandedGridColumn CreateBandColumn(string name, int width)
        {
            // Setting FieldName equal to Name binds the column to the dt column of that name.
            // Caption, merge, move, hide, sort and filter are all turned off, so the layout stays
            // as the builders made it.
            BandedGridColumn bdc = new BandedGridColumn();
            bdc.Name = name;
            bdc.FieldName = name;
            bdc.Visible = true;
            bdc.Width = width;
            bdc.OptionsColumn.ShowCaption = false;
            bdc.AppearanceCell.Options.UseTextOptions = true;
            bdc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            bdc.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            bdc.OptionsColumn.AllowMove = false;
            bdc.OptionsColumn.AllowShowHide = false;
            bdc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            bdc.OptionsFilter.AllowFilter = false;
            return bdc;
        }

        /// <summary>
        /// GridBand 构建
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private GridBand CreateBand(string name, int width, string captionName)
        {
            // The band caption is hidden by default; the layout builders turn it on for leg bands.
            GridBand band = new GridBand();
            band.Caption = captionName;
            band.Name = name;
            band.OptionsBand.ShowCaption = false;
            band.Width = width;
            return band;
        }

        /// <summary>
        /// RepositoryItemCheckEdit构建
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual RepositoryItemCheckEdit CreateReposCheckEdit(string name)
        {
            RepositoryItemCheckEdit reposCheckEdit = new RepositoryItemCheckEdit();
            reposCheckEdit.Name = name;
            reposCheckEdit.AutoHeight = false;
            reposCheckEdit.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            return reposCheckEdit;
        }

        /// <summary>
        /// RepositoryItemComboBox构建
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual RepositoryItemComboBox CreateReposComboBox(string name)
        {
            // HideTextEditor stops typing, so a value can only be picked from the list.
            RepositoryItemComboBox reposComboBox = new RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(reposComboBox)).BeginInit();
            reposComboBox.AutoHeight = false;
            reposComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            reposComboBox.Name = name;
            reposComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            return reposComboBox;
        }

        /// <summary>
        /// RepositoryItemDateEdit构建
        /// </summary>
        public virtual RepositoryItemDateEdit CreateReposDateEdit(string name)
        {
            // Display, edit and mask formats are all yyyy/MM/dd, the same format calValueDate
            // returns. Every date editor made here uses the shared serializableAppearanceObject1
            // for its button.
            RepositoryItemDateEdit reposDateEdit = new RepositoryItemDateEdit();
            ((System.ComponentModel.ISupportInitialize)(reposDateEdit)).BeginInit();
            reposDateEdit.AutoHeight = false;
            this.serializableAppearanceObject1.Options.UseTextOptions = true;
            reposDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            reposDateEdit.DisplayFormat.FormatString = "yyyy/MM/dd";
            reposDateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            reposDateEdit.EditFormat.FormatString = "yyyy/MM/dd";
            reposDateEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            reposDateEdit.Mask.EditMask = "yyyy/MM/dd";
            reposDateEdit.Name = name;
            reposDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            return reposDateEdit;
        }

        /// <summary>
        /// RepositoryItemButtonEdit构建
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual RepositoryItemButtonEdit CreateReposButtonEdit(string name)
        {
            // Text entry is disabled, so the value changes only through the refresh-image ellipsis
            // button's handler.
            RepositoryItemButtonEdit reposButtonEdit = new RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(reposButtonEdit)).BeginInit();
            reposButtonEdit.AutoHeight = false;
            reposButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::Brivalin.YG.Plugin.Trading.Properties.Resources.refresh, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            reposButtonEdit.Name = name;
            reposButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            return reposButtonEdit;
        }

        /// <summary>
        /// RepositoryItemTimeEdit构建
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual RepositoryItemTimeEdit CreateReposTimeEdit(string name)
        {
            // Display, edit and mask formats are all HH:mm, a 24-hour time.
            RepositoryItemTimeEdit reposTimeEdit = new RepositoryItemTimeEdit();
            ((System.ComponentModel.ISupportInitialize)(reposTimeEdit)).BeginInit();
            reposTimeEdit.AutoHeight = false;
            reposTimeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            reposTimeEdit.Name = name;
            reposTimeEdit.DisplayFormat.FormatString = "HH:mm";
            reposTimeEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            reposTimeEdit.EditFormat.FormatString = "HH:mm";
            reposTimeEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            reposTimeEdit.Mask.EditMask = "HH:mm";
            return reposTimeEdit;
        }


        /// <summary>
        /// RepositoryItemTextEdit构建
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public virtual RepositoryItemTextEdit CreateReposTextEidt(string name)
        {
            // Plain text editor with auto height off, so it fits the grid row height.
            RepositoryItemTextEdit reposTextEdit = new RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(reposTextEdit)).BeginInit();
            reposTextEdit.AutoHeight = false;
            reposTextEdit.Name = name;
            return reposTextEdit;
        }



        #endregion



        #region 数据

        /// <summary>
        /// 交易类型
        /// </summary>
        public virtual string Group { get; set; }
        /// <summary>
        /// 交易类型 spot forward option
        /// </summary>
        public virtual string Type { get; set; }
        /// <summary>
        /// Most calculation methods read legs from this order, and Legss is indexed by leg index,
        /// not band index.
        /// </summary>
        public virtual Brivalin.DalreTor.Plugin.Trading.FXOption.Model.FXOptionOrder FXOptionOrder { get; set; }

        public virtual void setEnable(bool flag)
        {

        }
        public virtual void setEnable1(bool flag)
        {

        }
        #endregion

        #region ITerms 

        /// <summary>
        /// The base version accepts any values.
        /// </summary>
        public virtual bool ValidateValues(bool flag) { return true; }

        /// <summary>
        /// The local clock plus a fixed tick offset, read afresh on each use, so every value date
        /// built from it counts from the current day, even if the screen stays open past midnight.
        /// </summary>
        public static System.DateTime DBTime => new DateTime(System.DateTime.Now.Ticks + Quariro.Utils.Constants.LocalParams.ADD_ServerTimeTicks);


        #region 业务


        public virtual void onPairChanged(string pair) { }
        public virtual void onDirectionChanged(string direction) { }
        #endregion


        /// <summary>
        /// Raised through onTermsValueChanged, which does nothing while there are no subscribers.
        /// </summary>
        public event ChangedTypeDel TermsValueChanged;
        protected void onTermsValueChanged(ChangedType ct, object value)
        {
            if (TermsValueChanged != null)
            {
                TermsValueChanged(ct, value);
            }
        }
        #endregion

        /// <summary>
        /// Returns a new, empty list on each call.
        /// </summary>
        public virtual List<SummaryRow> GetSummary()
        {
            return new List<SummaryRow>();
        }

        public virtual void OnComplete()
        {

        }

        /// <summary>
        /// Backed by isShowDeltaHedge, which starts as false.
        /// </summary>
        public virtual bool IsShowDeltaHedge
        {
            get
            {
                return this.isShowDeltaHedge;
            }
            set
            {
                this.isShowDeltaHedge = value;
            }
        }


        public virtual void onSpotChange(decimal spot)
        {

        }


        public virtual void reflash()
        {

        }

        public virtual void OnChange()
        {
        }

        /// <summary>
        /// 弹出执行价界面高度
        /// </summary>
        public int OrderHeight
        {
            // Size of the strike popup, set by default to 760 high and 665 wide through the
            // backing fields.
            get { return this.orderHeight; }
            set { this.orderHeight = value; }
        }

        /// <summary>
        /// 弹出执行价界面宽度
        /// </summary>
        public int OrderWidth
        {
            get { return this.orderWidth; }
            set { this.orderWidth = value; }
        }

        /// <summary>
        /// 交易描述标题
        /// </summary>
        public virtual string Title
        {
            get
            {
                string title = "";
                if (this.FXOptionOrder != null)
                {
                    // The title is built from the first side only; with no order the title is an
                    // empty string.
                    NoSideOption side = this.FXOptionOrder.NoSides[0];
                    string format = "I {0} {1} {2} {3:N2} vs {4} {5} @Strike {6:N4}";
                    // When the quantity currency equals the three characters at offset 4 of the
                    // symbol (the currency after the slash in "EUR/USD"), the amount is moved
                    // after that currency. For example: "I Buy EUR Call vs USD Put 1,000,000.00
                    // @Strike 1.1000".
                    if (side.LastQtyCurrency != null && this.FXOptionOrder.Symbol.Substring(4, 3) == side.LastQtyCurrency)
                    {
                        format = "I {0} {1} {2} vs {4} {5} {3:N2} @Strike {6:N4}";
                    }
                    // Side 1 reads "Buy" and any other side reads "Sell". A "P" option is shown as
                    // a put on the first currency and a call on the second; any other value is
                    // shown the other way round.
                    title = string.Format(format,
                        side.Side == 1 ? "Buy" : "Sell",
                        side.Currency,
                        side.PutOrCall == "P" ? "Put" : "Call",
                        side.OrderQty,
                        side.Currency2,
                        side.PutOrCall == "P" ? "Call" : "Put",
                        side.StrikePrice);
                }
                return title;
            }
        }

        /// <summary>
        /// Appearance objects shared by every editor the factories create: the first is used for
        /// date-edit buttons and the second for button-edit buttons.
        /// </summary>
        protected DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        protected DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        protected DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();

        protected MyGridPainter myGridPainter = null;

        /// <summary>
        /// 是否加载完成
        /// </summary>
        protected bool LoadStatus = true;
        /// <summary>
        /// 判断输入是否有格式错误
        /// </summary>
        protected bool formatStatus = true;
        /// <summary>
        /// Decimal places used for strike rounding; 4 until setStrikePriceByForward sets it from
        /// the service.
        /// </summary>
        protected int dps = 4;
        /// <summary>
        /// 定义是可编辑的列
        /// </summary>
        protected Dictionary<string, List<int>> dicCellEdit = null;
        /// <summary>
        /// 障碍方向
        /// </summary>
        protected List<string> dirs = new List<string>() { "Up In", "Down In", "Up Out", "Down Out" };

        /// <summary>
        /// 定价接口（名称获取等）
        /// </summary>
        private Brivalin.DX.Common.IrOption.IIrOptionPricing IIrOptionPricing = Common.Core.SpringHelper.GetObject<Brivalin.DX.Common.IrOption.IIrOptionPricing>("IrOptionPricing");


        /// <summary>
        /// 目标腿（delta计算目标值腿）(等于leg0不计算，正常赋值leg1、2、3)
        /// </summary>
        /// 
        protected string targetLeg = "";
        /// <summary>
        /// 目标字段（where条件过滤）
        /// </summary>
        protected string targetField = "";

        /// <summary>
        /// 是否为交叉盘
        /// </summary>
        protected bool isCombined = false;
        /// <summary>
        /// 目标场（的index）
        /// </summary>
        protected int targetLegIndex = 0;
        /// <summary>
        /// legName
        /// </summary>
        protected List<string> legNames = new List<string> { "", "", "原交易", "对冲交易", "新交易" };
        /// <summary>
        /// 等待
        /// </summary>
        private Brivalin.UI.Loading.Loading loading = new Brivalin.UI.Loading.Loading();

        /// <summary>
        /// 是否显示deltaHedge转换的值
        /// </summary>
        protected bool isShowDeltaHedge = false;

        /// <summary>
        /// 弹出执行价界面高度
        /// </summary>
        private int orderHeight = 760;
        /// <summary>
        /// 弹出执行价界面宽度
        /// </summary>
        private int orderWidth = 665;
        /// <summary>
        /// InitializeComponent must run first, because the MouseMove subscription needs
        /// bandedGridView1 to exist. The theme handler is attached to a static event, and Load
        /// later applies the theme and fills the caches.
        /// </summary>
        public BaseMakerUI()
        {
            InitializeComponent();
            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged += new EventHandler<Brivalin.Frame.Utils.StyleEventArgs>(ThemeAndMainColor_ThemeChanged);
            this.Load += new System.EventHandler(this.BasePricingUI_Load);
            this.bandedGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bandedGridView1_MouseMove);
        }

        /// <summary>
        /// 更改窗体主题色
        /// </summary>
        public virtual event Ats.Foundation.Utils.SimpleStr MainColorChanged = null;

        /// <summary>
        /// Applies the current theme to the shared style and passes the theme to MainColorChanged
        /// subscribers. Load calls it with null arguments, which is fine because neither argument
        /// is read.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
            Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI.CStyle.ChangedStyle(Brivalin.Frame.Utils.ThemeAndMainColor.Theme);
            if (MainColorChanged != null)
                MainColorChanged(Brivalin.Frame.Utils.ThemeAndMainColor.Theme);
        }

        private void bandedGridView1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BandedGridHitInfo info = bandedGridView1.CalcHitInfo(new Point(e.X, e.Y));
            //不在行、列上 或者在group行上 隐藏tooltip
            if (info.RowHandle < 0 || info.Column == null)
                toolTipController1.HideHint();
            else
            {
                //判断当前行是否是group行
                DataRow dr = bandedGridView1.GetDataRow(info.RowHandle);
                if (dr == null)//是group行
                    toolTipController1.HideHint();
                else
                {
                    toolTipController1.HideHint();
                }
            }
        }

    
        /// <summary>
        /// The theme is applied before initData; initData calls IFxoPricingToolBLLService, so that
        /// property must already be set.
        /// </summary>
        private void BasePricingUI_Load(object sender, EventArgs e)
        {
            this.ThemeAndMainColor_ThemeChanged(null, null);
            this.initData();
        }

        private void initData()
        {
            // Both caches are replaced with new dictionaries on each load, so earlier entries are
            // dropped.
            this.dicVolsurface = new Dictionary<string, List<Ats.Model.DX.DxVolsurface>>();
            this.dicPair = new Dictionary<string, Ats.Model.DX.FxoPair>();
            this.FxoPairList = this.IFxoPricingToolBLLService.selectDalretorFxoPair();
            List<Ats.Model.DX.DxVolsurface> dxVolsurfaceList = this.IFxoPricingToolBLLService.selectVolsurface();
            this.TenorsList =this.IFxoPricingToolBLLService.GetAllTenors();
            // For each pair row, the first row seen for a pair name is kept in dicPair, and the
            // vol surfaces whose Pair matches exactly are collected.
            foreach (var yu in this.FxoPairList)
            {
                if (!this.dicPair.ContainsKey(yu.Pair))
                {
                    this.dicPair.Add(yu.Pair, yu);
                }

                List<Ats.Model.DX.DxVolsurface> bl = dxVolsurfaceList.Where(a =>
                {
                    if (yu.Pair == a.Pair)
                    {
                        return true;
                    }
                    return false;
                }).ToList();

                // The first time a pair appears its surface list is stored. On a repeat, surfaces
                // not already in the list are appended, with the check going through
                // List.Contains.
                if (!this.dicVolsurface.ContainsKey(yu.Pair))
                {
                    this.dicVolsurface.Add(yu.Pair, bl);
                }
                else
                {
                    foreach (var v in bl)
                    {
                        List<Ats.Model.DX.DxVolsurface> vs = this.dicVolsurface[yu.Pair];
                        if (!vs.Contains(v)) vs.Add(v);
                    }
                }

            }

        }
    }

}
