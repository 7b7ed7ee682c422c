/*
 * Modal dialog that collects a new scene's name, description and type; the caller reads ShortName,
 * Description and Type once it closes. OK requires both texts to be non-empty after trimming and
 * refuses a name already in SceneExist, then stores the values and closes with DialogResult.OK.
 * Cancel sets ShortName and Description to null and closes with DialogResult.Cancel, leaving Type
 * as it was.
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
    /// 新增场景：场景名(不能与 SceneExist 重复)、描述、类型(0 自动，1 手工)。取消时 ShortName 与 Description 为空
    /// </summary>
    public class AddScene : XtraForm
    {
        private LanguageObject LOTitle = new LanguageObject("Add Scene", "新增场景");
        private LanguageObject LOScene = new LanguageObject("Scene:", "场景：");
        private LanguageObject LODescription = new LanguageObject("Description:", "描述：");
        private LanguageObject LOType = new LanguageObject("Type:", "类型：");
        private LanguageObject LOOk = new LanguageObject("OK", "确定");
        private LanguageObject LOCancel = new LanguageObject("Cancel", "取消");

        /// <summary>
        /// 同一货币对下已有的场景名
        /// </summary>
        public IList<string> SceneExist { get; set; }

        public string ShortName { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// 0 自动(Auto)，1 手工(Manual)
        /// </summary>
        public int Type { get; set; }

        public AddScene()
        {
            InitializeComponent();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Both values are trimmed, so text made only of spaces fails the checks below.
            string name = txScene.Text.Trim();
            string description = txDescription.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Scene Can't Be Empty", "场景不能为空" });
                return;
            }
            if (string.IsNullOrEmpty(description))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "SceneDescription Can't Be Empty", "场景描述不能为空" });
                return;
            }
            // Uses the list's own Contains, so the name must match exactly; a null SceneExist
            // skips the check.
            if (SceneExist != null && SceneExist.Contains(name))
            {
                MsgBox.InfoMsgBox("Info", new string[] { "Scene already exists!", "场景已存在！" });
                return;
            }
            ShortName = name;
            Description = description;
            // Any index other than 1 maps to 0, so even -1 ends up as Auto.
            Type = cbType.SelectedIndex == 1 ? 1 : 0;
            // The result is set before Close so that a caller using ShowDialog receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Both strings are cleared so a caller that checks them instead of the dialog result
            // also sees a cancel.
            ShortName = null;
            Description = null;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The caption is placed 4 px below the editor's y so it lines up with the text inside the
        /// editor.
        /// </summary>
        private LabelControl label(LanguageObject text, int y)
        {
            LabelControl lb = new LabelControl();
            lb.Location = new System.Drawing.Point(20, y + 4);
            lb.Text = text.DisplayCaption;
            return lb;
        }

        /// <summary>
        /// Absolute layout; the scene name is capped at 20 characters and the description at 100,
        /// and the type combo cannot be typed into and starts on Auto.
        /// </summary>
        private void InitializeComponent()
        {
            this.txScene = new TextEdit();
            this.txDescription = new TextEdit();
            this.cbType = new ComboBoxEdit();
            this.btOk = new SimpleButton();
            this.btCancel = new SimpleButton();
            this.SuspendLayout();
            this.txScene.Location = new System.Drawing.Point(110, 20);
            this.txScene.Name = "txScene";
            this.txScene.Size = new System.Drawing.Size(180, 22);
            this.txScene.Properties.MaxLength = 20;
            this.txDescription.Location = new System.Drawing.Point(110, 52);
            this.txDescription.Name = "txDescription";
            this.txDescription.Size = new System.Drawing.Size(180, 22);
            this.txDescription.Properties.MaxLength = 100;
            this.cbType.Location = new System.Drawing.Point(110, 84);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(180, 22);
            this.cbType.Properties.Items.AddRange(new object[] { "Auto", "Manual" });
            this.cbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbType.SelectedIndex = 0;
            this.btOk.Location = new System.Drawing.Point(70, 126);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(80, 26);
            this.btOk.Text = LOOk.DisplayCaption;
            this.btOk.Click += new EventHandler(this.btOk_Click);
            this.btCancel.Location = new System.Drawing.Point(170, 126);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(80, 26);
            this.btCancel.Text = LOCancel.DisplayCaption;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            this.ClientSize = new System.Drawing.Size(320, 172);
            this.Controls.Add(label(LOScene, 20));
            this.Controls.Add(label(LODescription, 52));
            this.Controls.Add(label(LOType, 84));
            this.Controls.Add(this.txScene);
            this.Controls.Add(this.txDescription);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddScene";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = LOTitle.DisplayCaption;
            this.ResumeLayout(false);
        }

        private TextEdit txScene;
        private TextEdit txDescription;
        private ComboBoxEdit cbType;
        private SimpleButton btOk;
        private SimpleButton btCancel;
    }
}
