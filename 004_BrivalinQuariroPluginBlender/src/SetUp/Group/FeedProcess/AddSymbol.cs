/*
 * A modal picker for adding one currency pair. The caller fills the combo with InitPair and sets
 * PairExist. On Load the form drops every listed pair that PairExist already holds, so both must
 * be set before the form is shown. OK accepts only a non-empty choice and closes with
 * DialogResult.OK, Cancel closes with DialogResult.Cancel, and the caller reads ItemText once the
 * dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraEditors;

namespace Brivalin.Quariro.Plugin.Blender.SetUp.Group.FeedProcess
{
    /// <summary>
    /// 新增货币对：从可选货币对中选一个不在 PairExist 里的；确定后 ItemText 为所选货币对，取消时为空
    /// </summary>
    public class AddSymbol : XtraForm
    {
        private LanguageObject LOTitle = new LanguageObject("Add Symbol", "新增货币对");
        private LanguageObject LOSymbol = new LanguageObject("Symbol:", "货币对：");
        private LanguageObject LOOk = new LanguageObject("OK", "确定");
        private LanguageObject LOCancel = new LanguageObject("Cancel", "取消");

        /// <summary>
        /// 已在表格中的货币对，不再列出
        /// </summary>
        public IList<string> PairExist { get; set; }

        /// <summary>
        /// 选中的货币对
        /// </summary>
        public string ItemText { get; set; }

        public AddSymbol()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 可选的货币对
        /// </summary>
        public void InitPair(IList<string> pairs)
        {
            // Clearing first means a second call replaces the list rather than appending to it;
            // the filtering against PairExist happens later, on Load.
            cbSymbol.Properties.Items.Clear();
            foreach (string pair in pairs)
            {
                cbSymbol.Properties.Items.Add(pair);
            }
        }

        private void AddSymbol_Load(object sender, EventArgs e)
        {
            if (PairExist != null)
            {
                // Walks backwards so RemoveAt does not shift the items still to be checked. For
                // example, items EURUSD, USDJPY, GBPUSD with PairExist holding USDJPY leave EURUSD
                // and GBPUSD.
                for (int i = cbSymbol.Properties.Items.Count - 1; i >= 0; i--)
                {
                    if (PairExist.Contains(cbSymbol.Properties.Items[i] as string))
                    {
                        cbSymbol.Properties.Items.RemoveAt(i);
                    }
                }
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // The editor is set to DisableTextEditor below, so Text can only come from a list
            // item; it stays empty until the user picks one, and the dialog then stays open.
            if (string.IsNullOrEmpty(cbSymbol.Text))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Please select a symbol!", "请选择货币对！" });
                return;
            }
            ItemText = cbSymbol.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            ItemText = null;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.lbSymbol = new LabelControl();
            this.cbSymbol = new ComboBoxEdit();
            this.btOk = new SimpleButton();
            this.btCancel = new SimpleButton();
            this.SuspendLayout();
            this.lbSymbol.Location = new System.Drawing.Point(20, 24);
            this.lbSymbol.Name = "lbSymbol";
            this.lbSymbol.Text = LOSymbol.DisplayCaption;
            this.cbSymbol.Location = new System.Drawing.Point(100, 20);
            this.cbSymbol.Name = "cbSymbol";
            this.cbSymbol.Size = new System.Drawing.Size(160, 22);
            this.cbSymbol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btOk.Location = new System.Drawing.Point(60, 64);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(80, 26);
            this.btOk.Text = LOOk.DisplayCaption;
            this.btOk.Click += new EventHandler(this.btOk_Click);
            this.btCancel.Location = new System.Drawing.Point(160, 64);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(80, 26);
            this.btCancel.Text = LOCancel.DisplayCaption;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            this.ClientSize = new System.Drawing.Size(290, 110);
            this.Controls.Add(this.lbSymbol);
            this.Controls.Add(this.cbSymbol);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddSymbol";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = LOTitle.DisplayCaption;
            this.Load += new EventHandler(this.AddSymbol_Load);
            this.ResumeLayout(false);
        }

        private LabelControl lbSymbol;
        private ComboBoxEdit cbSymbol;
        private SimpleButton btOk;
        private SimpleButton btCancel;
    }
}
