/*
 * Shows one tab per stored risk warning setting, each hosting a RiskLimitUI editor. On load it
 * reads the trading style choices and the settings list from IRiskBLLService, titles each tab with
 * the English or Chinese name for the setting's style code, and keeps that code in the tab's Tag.
 * Save and revoke clicks and tab switches are queued with BeginInvoke. Saving writes the selected
 * editor's values back under the Tag's style, while refreshing re-reads all settings and reloads
 * the selected editor. IRiskBLLService must be assigned before Load runs.
 */
using Brivalin.Plugin.Imp;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Brivalin.Frame.Language;
using System.Collections.Generic;
using Ats.Foundation.Utils;
using Ats.Model.Common;
using Ats.Model.YG;
using Brivalin.Quariro.Utils.Public;
using DevExpress.XtraTab;

// Ignore Spelling: YG

namespace Brivalin.YG.Plugin.DataManager.RiskLimit
{
    /// <summary>
    /// 风险限额设置UI
    /// </summary>
    public class RiskLimitGUI : IPluginDevImpl, ILanguage
    {
        #region 属性
        /// <summary>
        /// Set by the host. Load, save and RefreshUI all call through it.
        /// </summary>
        public IRiskBLLService IRiskBLLService
        {
            get;
            set;
        }
        private XtraTabControl xtraTabControl1;
        #endregion

        #region 变量

        /// <summary>
        /// 交易方式
        ///  Key英文：Value中文
        /// </summary>
        private BidirectionalMapping<string, string> TSCN = new BidirectionalMapping<string, string>();

        /// <summary>
        /// 交易方式
        /// Key英文：Value英文
        /// </summary>
        private BidirectionalMapping<string, string> TSEN = new BidirectionalMapping<string, string>();

        #endregion

        #region UI

        /// <summary>
        /// UI
        /// </summary>
        public RiskLimitGUI()
        {
            InitializeComponent();

            LanguageHandler.Instance.Registor(this);
        }
        #endregion

        private void DiscrepancyGoldControlGUI_Load(object sender, EventArgs e)
        {
            List<Adbchoicesvalues> tsList = this.IRiskBLLService.GetAdbchoicesvaluesByParam("YG_TRADING_STYLE");

            List<YgRiskWarnSet> srcSetList = this.IRiskBLLService.SelectYgRiskWarnSet();
            foreach (var result in srcSetList)
            {
                foreach (var item in tsList)
                {
                    TSCN.Add(item.Internalvalue, item.Itemdisplayname);
                    TSEN.Add(item.Internalvalue, item.Switchvalue);
                }

                // Every editor is wired to the same two handlers, which act on the selected tab
                // rather than on the sender.
                var rl = new RiskLimitUI();
                rl.btRevoke_ItemClickEvent += rl_btRevoke_ItemClickEvent;
                rl.btSave_ItemClickEvent += rl_btSave_ItemClickEvent;
                rl.Dock = DockStyle.Fill;
                XtraTabPage tab = new XtraTabPage();

                // If the current language is neither EN nor CN, the tab keeps its default text.
                if (EnvDef.CurrentLanguageType == Brivalin.Quariro.Utils.Public.Objects.LanguageType.EN)
                {
                    tab.Text = TSEN.GetT2(result.TradingStyle);
                }
                else if (EnvDef.CurrentLanguageType == Brivalin.Quariro.Utils.Public.Objects.LanguageType.CN)
                {
                    tab.Text = TSCN.GetT2(result.TradingStyle);
                }

                // The style code in Tag is the only link from a tab back to its setting row. Save
                // and RefreshUI both read it.
                tab.Tag = result.TradingStyle;
                tab.Controls.Add(rl);
                this.xtraTabControl1.TabPages.Add(tab);
            }
        }

        private void rl_btSave_ItemClickEvent(object sender, EventArgs e)
        {
            // Deferring the save lets the click handling finish before the service call and
            // message box run.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                save();
            }));
        }

        private void rl_btRevoke_ItemClickEvent(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)(() =>
            {
                this.RefreshUI();
            }));
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void save()
        {
            // Both save and RefreshUI act on the currently selected tab. An empty Tag code means
            // nothing is saved and no message is shown.
            var selPage = this.xtraTabControl1.SelectedTabPage;
            string paramItemKey = selPage.Tag.ToString();
            if (!string.IsNullOrEmpty(paramItemKey))
            {
                // Load adds the editor as the page's only control, so it is always at index 0.
                var ui = (RiskLimitUI)selPage.Controls[0];
                YgRiskWarnSet risk = ui.getRisk();
                // The style is overwritten with the tab's code, so the update targets this tab's
                // row whatever the editor returned.
                risk.TradingStyle = paramItemKey;
                bool flag = this.IRiskBLLService.Update_YgRiskWarnSet(risk);
                if (flag)
                {
                    var dsResult = Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("info", new string[] { "", "保存成功。" }, MessageBoxButtons.OK);
                }
                else
                {
                    var dsResult = Brivalin.Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("info", new string[] { "", "保存失败。" }, MessageBoxButtons.OK);
                }
            }
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Switching tabs reloads the newly selected editor from the service, so it shows the
            // stored values.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                this.RefreshUI();
            }));
        }

        /// <summary>
        /// UI刷新
        /// </summary>
        private void RefreshUI()
        {
            var selPage = this.xtraTabControl1.SelectedTabPage;
            string paramItemKey = selPage.Tag.ToString();
            if (!string.IsNullOrEmpty(paramItemKey))
            {
                // Re-reads the full list and picks the row with the tab's style. If no row
                // matches, the editor keeps its current values.
                List<YgRiskWarnSet> retSetList = this.IRiskBLLService.SelectYgRiskWarnSet();
                var ui = (RiskLimitUI)selPage.Controls[0];
                YgRiskWarnSet match = retSetList.Find(r => r.TradingStyle == paramItemKey);
                if (match != null)
                {
                    ui.setRiskWarn(match);
                }
            }
        }

        #region ILanguage 成员

        /// <summary>
        /// Always reports true to the language handler.
        /// </summary>
        public bool IsExist()
        {
            return true;
        }

        public void Set(LanguageEnum language)
        {
            if (EnvDef.CurrentLanguageType == Brivalin.Quariro.Utils.Public.Objects.LanguageType.EN)
            {
            }
            else if (EnvDef.CurrentLanguageType == Brivalin.Quariro.Utils.Public.Objects.LanguageType.CN)
            {
            }
        }
        #endregion

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container first, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Besides sizing, it hooks SelectedPageChanged and Load, which drive all
        /// data loading above.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 31);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(552, 339);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // DiscrepancyGoldControlGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "DiscrepancyGoldControlGUI";
            this.Size = new System.Drawing.Size(552, 370);
            this.Load += new System.EventHandler(this.DiscrepancyGoldControlGUI_Load);
            this.Controls.SetChildIndex(this.xtraTabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
