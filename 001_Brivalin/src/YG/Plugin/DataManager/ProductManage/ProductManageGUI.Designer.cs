using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Common;
using Ats.Foundation.Utils;
using Ats.Model.Common;
using Ats.Model.YG;

namespace Brivalin.YG.Plugin.DataManager.ProductManage
{
    public class ProductManageGUI : Brivalin.Plugin.Imp.IPluginDevImpl
    {
        private ProductDetail productDetail;
        public ProductDetail ProductDetail { get { return productDetail; } set { productDetail = value; } }
        private Ats.Foundation.Utils.BidirectionalMapping<string, string> TradingStyleMap = new Ats.Foundation.Utils.BidirectionalMapping<string, string>();
        //合约类型下拉框列表数组
        private Ats.Foundation.Utils.BidirectionalMapping<string, string> SymbolGroupIDMap = new Ats.Foundation.Utils.BidirectionalMapping<string, string>();
        //交易状态下拉框列表数组
        private Ats.Foundation.Utils.BidirectionalMapping<string, string> TradeStatusMap = new Ats.Foundation.Utils.BidirectionalMapping<string, string>();
        //合约状态下拉框列表数组
        private Ats.Foundation.Utils.BidirectionalMapping<string, string> SymbolStatusMap = new Ats.Foundation.Utils.BidirectionalMapping<string, string>();

        private IYgSymbolBLLService iYgSymbolBLLService;
        public IYgSymbolBLLService IYgSymbolBLLService { get { return iYgSymbolBLLService; } set { iYgSymbolBLLService = value; } }

        public Brivalin.Common.Data.IAdbChoices IAdbChoices { get { return iAdbChoices; } set { iAdbChoices = value; } }

        private Brivalin.Common.Data.IAdbChoices iAdbChoices;

        private System.Windows.Forms.TableLayoutPanel tblyGoodsManage;
        private System.Windows.Forms.TableLayoutPanel tblyTop;
        private DevExpress.XtraEditors.LabelControl lbSymbol;
        private DevExpress.XtraEditors.LabelControl lbTradeStatus;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit SymbolGroupIDCBE;
        private DevExpress.XtraEditors.ComboBoxEdit TradeStatusCBE;
        private DevExpress.XtraEditors.ComboBoxEdit SymbolStatusCBE;
        private DevExpress.XtraEditors.ComboBoxEdit TradingStyleCBE;

        private System.ComponentModel.IContainer components = null;

        public ProductManageGUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绑定交易类型
        /// </summary>
        private void bindTradingStyleCBE(List<Adbchoicesvalues> list)
        {
            if (list != null)
            {
                TradingStyleCBE.Properties.Items.Add("");
                foreach (Adbchoicesvalues adbChoices in list)
                {
                    TradingStyleMap.Add(adbChoices.Internalvalue, adbChoices.Itemdisplayname);
                }
                TradingStyleCBE.Properties.Items.AddRange(TradingStyleMap.GetAllT2());
            }
        }
        /// <summary>
        /// 绑定合约类型
        /// </summary>
        private void bindSymbolGroupIDCBE(List<YgSymbolGroup> list)
        {
            if (list != null)
            {
                SymbolGroupIDCBE.Properties.Items.Add("");
                foreach (YgSymbolGroup ygSymbolGroup in list)
                {
                    SymbolGroupIDMap.Add(ygSymbolGroup.SymbolGroupId.ToString(), ygSymbolGroup.SymbolGroupCn);
                }
                SymbolGroupIDCBE.Properties.Items.AddRange(SymbolGroupIDMap.GetAllT2());
            }
        }
        /// <summary>
        /// 绑定交易状态
        /// </summary>
        private void bindTradeStatusCBE(List<Adbchoicesvalues> list)
        {
            if (list != null)
            {
                TradeStatusCBE.Properties.Items.Add("");
                foreach (Adbchoicesvalues adbChoices in list)
                {
                    TradeStatusMap.Add(adbChoices.Internalvalue, adbChoices.Itemdisplayname);
                }
                TradeStatusCBE.Properties.Items.AddRange(TradeStatusMap.GetAllT2());
            }
        }

        /// <summary>
        /// 绑定合约状态
        /// </summary>
        private void bindSymbolStatusCBE(List<Adbchoicesvalues> list)
        {
            if (list != null)
            {
                SymbolStatusCBE.Properties.Items.Add("");
                foreach (Adbchoicesvalues adbChoices in list)
                {
                    SymbolStatusMap.Add(adbChoices.Internalvalue, adbChoices.Itemdisplayname);
                }
                SymbolStatusCBE.Properties.Items.AddRange(SymbolStatusMap.GetAllT2());
            }
        }

        //加载商品管理
        private void GoodsManageUI_Load(object sender, EventArgs e)
        {
            List<Adbchoicesvalues> TradingStyleList = iAdbChoices.GetAdbchoicesvalues("YG_TRADING_STYLE");
            bindTradingStyleCBE(TradingStyleList);
            List<YgSymbolGroup> SymbolGroupIDList = iYgSymbolBLLService.SelectYgSymbolGroup();
            bindSymbolGroupIDCBE(SymbolGroupIDList);
            List<Adbchoicesvalues> TradeStatusList = iAdbChoices.GetAdbchoicesvalues("YM_SYMBOL_TRADE_STATUS");
            bindTradeStatusCBE(TradeStatusList);
            List<Adbchoicesvalues> SymbolStatusList = iAdbChoices.GetAdbchoicesvalues("YM_SYMBOL_STATUS");
            bindSymbolStatusCBE(SymbolStatusList);

            this.productDetail.TradingStyleMap = this.TradingStyleMap;
            this.productDetail.SymbolGroupIDMap = this.SymbolGroupIDMap;
            this.productDetail.TradeStatusMap = this.TradeStatusMap;
            this.productDetail.SymbolStatusMap = this.SymbolStatusMap;
            this.productDetail.Dock = DockStyle.Fill;
            this.tblyGoodsManage.Controls.Add(this.productDetail);
        }

        private void search()
        {
            this.productDetail.SymbolGroupID = SymbolGroupIDCBE.Text;
            this.productDetail.SymbolStatus = SymbolStatusCBE.Text;
            this.productDetail.TradeStatus = TradeStatusCBE.Text;
            this.productDetail.TradingStyle = TradingStyleCBE.Text;
            this.productDetail.search();
        }


        private void SymbolGroupIDCBE_EditValueChanged(object sender, EventArgs e)
        {
            search();
        }

        private void SymbolStatusCBE_EditValueChanged(object sender, EventArgs e)
        {
            search();
        }

        private void TradeStatusCBE_EditValueChanged(object sender, EventArgs e)
        {
            search();
        }

        private void TradingStyleCBE_EditValueChanged(object sender, EventArgs e)
        {
            search();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductManageGUI));
            this.tblyGoodsManage = new System.Windows.Forms.TableLayoutPanel();
            this.tblyTop = new System.Windows.Forms.TableLayoutPanel();
            this.lbSymbol = new DevExpress.XtraEditors.LabelControl();
            this.lbTradeStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.SymbolGroupIDCBE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TradeStatusCBE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.SymbolStatusCBE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TradingStyleCBE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tblyGoodsManage.SuspendLayout();
            this.tblyTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolGroupIDCBE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TradeStatusCBE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolStatusCBE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TradingStyleCBE.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mnView
            // 
            resources.ApplyResources(this.mnView, "mnView");
            this.mnView.ImageOptions.ImageIndex = ((int)(resources.GetObject("mnView.ImageOptions.ImageIndex")));
            this.mnView.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("mnView.ImageOptions.LargeImageIndex")));
            this.mnView.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mnView.ImageOptions.SvgImage")));
            // 
            // mnTab
            // 
            resources.ApplyResources(this.mnTab, "mnTab");
            this.mnTab.ImageOptions.ImageIndex = ((int)(resources.GetObject("mnTab.ImageOptions.ImageIndex")));
            this.mnTab.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("mnTab.ImageOptions.LargeImageIndex")));
            this.mnTab.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mnTab.ImageOptions.SvgImage")));
            // 
            // mnEdit
            // 
            resources.ApplyResources(this.mnEdit, "mnEdit");
            this.mnEdit.ImageOptions.ImageIndex = ((int)(resources.GetObject("mnEdit.ImageOptions.ImageIndex")));
            this.mnEdit.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("mnEdit.ImageOptions.LargeImageIndex")));
            this.mnEdit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mnEdit.ImageOptions.SvgImage")));
            // 
            // mnFile
            // 
            resources.ApplyResources(this.mnFile, "mnFile");
            this.mnFile.ImageOptions.ImageIndex = ((int)(resources.GetObject("mnFile.ImageOptions.ImageIndex")));
            this.mnFile.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("mnFile.ImageOptions.LargeImageIndex")));
            this.mnFile.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("mnFile.ImageOptions.SvgImage")));
            // 
            // tblyGoodsManage
            // 
            resources.ApplyResources(this.tblyGoodsManage, "tblyGoodsManage");
            this.tblyGoodsManage.Controls.Add(this.tblyTop, 0, 0);
            this.tblyGoodsManage.Name = "tblyGoodsManage";
            // 
            // tblyTop
            // 
            resources.ApplyResources(this.tblyTop, "tblyTop");
            this.tblyTop.Controls.Add(this.lbSymbol, 0, 0);
            this.tblyTop.Controls.Add(this.lbTradeStatus, 2, 0);
            this.tblyTop.Controls.Add(this.labelControl1, 4, 0);
            this.tblyTop.Controls.Add(this.labelControl2, 6, 0);
            this.tblyTop.Controls.Add(this.SymbolGroupIDCBE, 3, 0);
            this.tblyTop.Controls.Add(this.TradeStatusCBE, 5, 0);
            this.tblyTop.Controls.Add(this.SymbolStatusCBE, 7, 0);
            this.tblyTop.Controls.Add(this.TradingStyleCBE, 1, 0);
            this.tblyTop.Name = "tblyTop";
            // 
            // lbSymbol
            // 
            resources.ApplyResources(this.lbSymbol, "lbSymbol");
            this.lbSymbol.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbSymbol.Appearance.Options.UseForeColor = true;
            this.lbSymbol.Name = "lbSymbol";
            // 
            // lbTradeStatus
            // 
            resources.ApplyResources(this.lbTradeStatus, "lbTradeStatus");
            this.lbTradeStatus.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lbTradeStatus.Appearance.Options.UseForeColor = true;
            this.lbTradeStatus.Name = "lbTradeStatus";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // SymbolGroupIDCBE
            // 
            resources.ApplyResources(this.SymbolGroupIDCBE, "SymbolGroupIDCBE");
            this.SymbolGroupIDCBE.Name = "SymbolGroupIDCBE";
            this.SymbolGroupIDCBE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SymbolGroupIDCBE.Properties.Buttons"))))});
            this.SymbolGroupIDCBE.EditValueChanged += new System.EventHandler(this.SymbolGroupIDCBE_EditValueChanged);
            // 
            // TradeStatusCBE
            // 
            resources.ApplyResources(this.TradeStatusCBE, "TradeStatusCBE");
            this.TradeStatusCBE.Name = "TradeStatusCBE";
            this.TradeStatusCBE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("TradeStatusCBE.Properties.Buttons"))))});
            this.TradeStatusCBE.EditValueChanged += new System.EventHandler(this.TradeStatusCBE_EditValueChanged);
            // 
            // SymbolStatusCBE
            // 
            resources.ApplyResources(this.SymbolStatusCBE, "SymbolStatusCBE");
            this.SymbolStatusCBE.Name = "SymbolStatusCBE";
            this.SymbolStatusCBE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SymbolStatusCBE.Properties.Buttons"))))});
            this.SymbolStatusCBE.EditValueChanged += new System.EventHandler(this.SymbolStatusCBE_EditValueChanged);
            // 
            // TradingStyleCBE
            // 
            resources.ApplyResources(this.TradingStyleCBE, "TradingStyleCBE");
            this.TradingStyleCBE.Name = "TradingStyleCBE";
            this.TradingStyleCBE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("TradingStyleCBE.Properties.Buttons"))))});
            this.TradingStyleCBE.EditValueChanged += new System.EventHandler(this.TradingStyleCBE_EditValueChanged);
            // 
            // ProductManageGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblyGoodsManage);
            this.Name = "ProductManageGUI";
            this.Load += new System.EventHandler(this.GoodsManageUI_Load);
            this.Controls.SetChildIndex(this.tblyGoodsManage, 0);
            this.tblyGoodsManage.ResumeLayout(false);
            this.tblyTop.ResumeLayout(false);
            this.tblyTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolGroupIDCBE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TradeStatusCBE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolStatusCBE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TradingStyleCBE.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
