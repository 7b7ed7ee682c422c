/*
 * Builds one tab per bank cash-control record. Each tab hosts a DiscrepancyGoldUI editor and
 * stores the bank code in its Tag. Load creates the tabs and fills two bank-code-to-caption maps.
 * A tab change or the editor's refresh button reloads the selected bank's records through
 * IDiscrepancyGoldBLLService, and its save button reads the editor back and passes the records to
 * Update. IDiscrepancyGoldBLLService must be assigned before the Load event, because Load calls it
 * directly.
 */
using Brivalin.Frame.Language;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.Plugin.Imp;
using Ats.Foundation.Utils;
using Ats.Model.YG;
using Ats.Model.YM;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ats.Model.Common;

namespace Brivalin.YG.Plugin.DataManager.DiscrepancyGold
{
    public class DiscrepancyGoldControlGUI : IPluginDevImpl, ILanguage
    {
        private XtraTabControl xtraTabControl1;
        public IDiscrepancyGoldBLLService IDiscrepancyGoldBLLService { get; set; }
        /// <summary>
        /// Maps a bank's internal value to its Itemdisplayname. Tab captions are looked up by
        /// calling GetT2 with the bank code when the language is Chinese.
        /// </summary>
        private BidirectionalMapping<string, string> dicBankCN = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Same keys as dicBankCN but mapped to Switchvalue, used for English captions.
        /// </summary>
        private BidirectionalMapping<string, string> dicBankEN = new BidirectionalMapping<string, string>();
        /// <summary>
        /// Distinct bank codes from the control records. The Contains check keeps one entry per
        /// code.
        /// </summary>
        private List<string> BankList = new List<string>();
        private IContainer components = null;

        public DiscrepancyGoldControlGUI()
        {
            InitializeComponent();
            // Registers with the language handler. Set, the ILanguage member, re-captions the
            // tabs.
            LanguageHandler.Instance.Registor(this);
        }

        private void DiscrepancyGoldControlGUI_Load(object sender, EventArgs e)
        {
            // The three service reads run once per load. The "YM_BANK" choices feed both caption
            // maps.
            List<Adbchoicesvalues> lstBanks = IDiscrepancyGoldBLLService.GetAdbchoicesvaluesByParam("YM_BANK");
            List<YmBkCashControl> lstYmBkCashControl = IDiscrepancyGoldBLLService.SelectYmBkCashControl();
            List<YgCurrency> ygCurencyList = IDiscrepancyGoldBLLService.SelectYgCurrency();
            // One tab is made per control record, not per distinct bank, so two records with the
            // same bank give two tabs.
            foreach (YmBkCashControl item in lstYmBkCashControl)
            {
                if (!BankList.Contains(item.Bank))
                    BankList.Add(item.Bank);
                //initial dictionary
                foreach (Adbchoicesvalues choice in lstBanks)
                {
                    // Both maps are filled from the whole choice list on every pass of the outer
                    // loop.
                    dicBankCN.Add(choice.Internalvalue, choice.Itemdisplayname);
                    dicBankEN.Add(choice.Internalvalue, choice.Switchvalue);
                }
                //initial control
                DiscrepancyGoldUI discrepancyGoldUI = new DiscrepancyGoldUI();
                // All editors get the same currency list instance.
                discrepancyGoldUI.YgCurrencyList = ygCurencyList;
                // Both editor buttons route here, and the handlers act on the selected tab rather
                // than on the sender.
                discrepancyGoldUI.btnRefresh_ClickEvent += new DiscrepancyGoldUI.btnClick(di_btnRefresh_ClickEvent);
                discrepancyGoldUI.btnSave_ClickEvent += new DiscrepancyGoldUI.btnClick(di_btnSave_ClickEvent);
                discrepancyGoldUI.Dock = DockStyle.Fill;

                XtraTabPage tabPage = new XtraTabPage();
                // A caption is set only for English or Chinese. Any other language leaves the page
                // text at its default.
                if (EnvDef.CurrentLanguageType == LanguageType.English)
                {
                    tabPage.Text = dicBankEN.GetT2(item.Bank);
                }
                else if (EnvDef.CurrentLanguageType == LanguageType.Chinese)
                {
                    tabPage.Text = dicBankCN.GetT2(item.Bank);
                }
                // The bank code in Tag is what save, RefreshUI and Set read back.
                tabPage.Tag = item.Bank;
                tabPage.Controls.Add(discrepancyGoldUI);
                xtraTabControl1.TabPages.Add(tabPage);
            }
        }

        private void di_btnSave_ClickEvent(object sender, EventArgs e)
        {
            // Save is posted to the UI thread, so the click handler returns before the service
            // call runs.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                this.save();
            }));
        }
        /// <summary>
        /// Saves the selected tab's editor values. Because the call is posted, it uses whichever
        /// tab is selected when it runs.
        /// </summary>
        private void save()
        {
            XtraTabPage tabPage = xtraTabControl1.SelectedTabPage;
            String bank = tabPage.Tag.ToString();
            if (!string.IsNullOrEmpty(bank))
            {
                // Assumes the editor is the page's first child, as added in Load.
                DiscrepancyGoldUI discrepancyGoldUI = (DiscrepancyGoldUI)tabPage.Controls[0];
                YmBkCashControl ymBkCashControl = discrepancyGoldUI.getCashControl();
                ymBkCashControl.Bank = bank;
                YgBkCashApprove ygBkCashApprove = discrepancyGoldUI.getCashApprove();
                ygBkCashApprove.Bank = bank;
                // Default objects, so Update always gets non-null status and time arguments. At
                // most one of the two is replaced by editor data.
                YmBkCashStatus ymBkCashStatus = new YmBkCashStatus();
                YmBkCashTime ymBkCashTime = new YmBkCashTime();
                // Type "M" sends the editor's status and type "A" sends its times. Any other type
                // sends both as new empty objects.
                if (ymBkCashControl.BkCashControlType == "M")
                {
                    ymBkCashStatus = discrepancyGoldUI.getCashStatus();
                    ymBkCashStatus.Bank = bank;
                }
                else if (ymBkCashControl.BkCashControlType == "A")
                {
                    ymBkCashTime = discrepancyGoldUI.getCashTime();
                    // Only equal start and end times are rejected. For example, with type "A" and
                    // the deposit start equal to the deposit end, a message is shown and the
                    // method returns before Update. A start later than its end still passes.
                    if (ymBkCashTime.DepositStartTime == ymBkCashTime.DepositEndTime)
                    {
                        DialogResult dialogResult = MsgBox.InfoMsgBox("info", new String[] { "", "入金时间范围不正确。" }, MessageBoxButtons.OK);
                        return;
                    }
                    if (ymBkCashTime.WithdrawEndTime == ymBkCashTime.WithdrawStartTime)
                    {
                        DialogResult dialogResult = MsgBox.InfoMsgBox("info", new String[] { "", "出金时间范围不正确。" }, MessageBoxButtons.OK);
                        return;
                    }
                    ymBkCashTime.Bank = bank;
                }
                // The four records go to the service together, and the returned flag alone chooses
                // the success or failure message.
                bool flag = IDiscrepancyGoldBLLService.Update(
                    ymBkCashControl,
                    ymBkCashStatus,
                    ymBkCashTime,
                    ygBkCashApprove);
                if (flag)
                {
                    DialogResult dialogResult = MsgBox.InfoMsgBox("info", new String[] { "", "保存成功。" }, MessageBoxButtons.OK);
                }
                else
                {
                    DialogResult dialogResult = MsgBox.InfoMsgBox("info", new String[] { "", "保存失败。" }, MessageBoxButtons.OK);
                }
            }
        }

        private void di_btnRefresh_ClickEvent(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)(() =>
            {
                this.RefreshUI();
            }));
        }

        /// <summary>
        /// Posted so the reload runs after the page change has completed, against the newly
        /// selected page.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)(() =>
            {
                RefreshUI();
            }));
        }

        /// <summary>
        /// Queries the four record lists for the selected tab's bank and pushes the first item of
        /// each into the editor. An empty list leaves that part of the editor unchanged.
        /// </summary>
        private void RefreshUI()
        {
            XtraTabPage tabPage = xtraTabControl1.SelectedTabPage;
            String bank = tabPage.Tag.ToString();
            if (!string.IsNullOrEmpty(bank))
            {
                List<YmBkCashControl> ymBkCashControlList = IDiscrepancyGoldBLLService.SelectYmBkCashControl(bank);
                List<YmBkCashStatus> ymBkCashStatusList = IDiscrepancyGoldBLLService.SelectYmBkCashStatus(bank);
                List<YmBkCashTime> ymBkCashTimeList = IDiscrepancyGoldBLLService.SelectYmBkCashTime(bank);
                List<YgBkCashApprove> ygBkCashApproveList = IDiscrepancyGoldBLLService.SelectYgBkCashApprove(bank);

                DiscrepancyGoldUI discrepancyGoldUI = (DiscrepancyGoldUI)tabPage.Controls[0];
                YmBkCashControl ymBkCashControl = new YmBkCashControl();
                if (ymBkCashControlList.Count > 0)
                {
                    ymBkCashControl = ymBkCashControlList[0];
                    discrepancyGoldUI.setCashControl(ymBkCashControl);
                }
                if (ymBkCashStatusList.Count > 0)
                {
                    discrepancyGoldUI.setCashStatus(ymBkCashStatusList[0]);
                }
                if (ymBkCashTimeList.Count > 0)
                {
                    discrepancyGoldUI.setCashTime(ymBkCashTimeList[0]);
                }
                if (ygBkCashApproveList.Count > 0)
                {
                    discrepancyGoldUI.setCashApprove(ygBkCashApproveList[0]);
                }
            }
        }

        /// <summary>
        /// Always reports the plugin as present.
        /// </summary>
        public bool IsExist()
        {
            return true;
        }

        /// <summary>
        /// The language argument is not read. Captions follow EnvDef.CurrentLanguageType, and the
        /// bank code in each page's Tag is looked up in the matching map.
        /// </summary>
        public void Set(LanguageEnum language)
        {
            if (EnvDef.CurrentLanguageType == LanguageType.English)
            {
                foreach (XtraTabPage tabPage in xtraTabControl1.TabPages)
                {
                    tabPage.Text = dicBankEN.GetT2(tabPage.Tag.ToString());
                }
            }
            else if (EnvDef.CurrentLanguageType == LanguageType.Chinese)
            {
                foreach (XtraTabPage tabPage in xtraTabControl1.TabPages)
                {
                    tabPage.Text = dicBankCN.GetT2(tabPage.Tag.ToString());
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when called with disposing true, then the base class.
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
        /// Designer layout. This is also where SelectedPageChanged and Load are wired, so these
        /// handlers depend on this method running in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl1 = new XtraTabControl();
            ((ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Location = new Point(0, 31);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new Size(552, 339);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.SelectedPageChanged += new TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // DiscrepancyGoldControlGUI
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "DiscrepancyGoldControlGUI";
            this.Size = new Size(552, 370);
            this.Load += new EventHandler(this.DiscrepancyGoldControlGUI_Load);
            this.Controls.SetChildIndex(this.xtraTabControl1, 0);
            ((ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
