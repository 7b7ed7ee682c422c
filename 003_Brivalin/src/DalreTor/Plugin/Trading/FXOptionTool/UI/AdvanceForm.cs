/*
 * Collects the rule for a multi-leg sheet's Advance solve in a small fixed-size dialog. The
 * constructor lays out five caption and editor rows and fills the choices from the sheet's leg
 * count. It then preselects the first item of each list. OK checks the input before closing with
 * DialogResult.OK, and the caller then reads the entries back through GetRules. Cancel or Escape
 * closes with DialogResult.Cancel and skips the check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model;
using DevExpress.XtraEditors;

namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.UI
{
    /// <summary>
    /// 高级方案: the rule of a multi-leg sheet's Advance solve. The user gives the total to reach (Price or Delta %, changeField
    /// and changeFieldValue) and the leg and field solved for it (targetIndex "Leg1".., targetField Strike/Notional/Volatility);
    /// changeleg is the leg the total is read from ("Total": all legs). OK closes the dialog with DialogResult.OK.
    /// </summary>
    public class AdvanceForm : XtraForm
    {
        /// <summary>
        /// Sheet whose leg count fills the two leg lists; it may be null, and then neither list
        /// offers a leg.
        /// </summary>
        private readonly BasePricingUI pricingUI;
        private ComboBoxEdit cbChangeField = new ComboBoxEdit();
        private TextEdit teChangeValue = new TextEdit();
        private ComboBoxEdit cbChangeLeg = new ComboBoxEdit();
        private ComboBoxEdit cbTargetLeg = new ComboBoxEdit();
        private ComboBoxEdit cbTargetField = new ComboBoxEdit();
        private SimpleButton btnOK = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        public AdvanceForm(BasePricingUI pricingUI)
        {
            this.pricingUI = pricingUI;
            Text = "Advance";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 215);
            // Running top edge of the next row. Five rows of 32 pixels starting at 12 end at 172,
            // so the buttons sit at 176 and end at 202, inside the 215-pixel client height.
            int y = 12;
            AddRow("Change Field", cbChangeField, ref y);
            AddRow("Value", teChangeValue, ref y);
            AddRow("Change Leg", cbChangeLeg, ref y);
            AddRow("Target Leg", cbTargetLeg, ref y);
            AddRow("Target Field", cbTargetField, ref y);
            cbChangeField.Properties.Items.AddRange(new object[] { SolveTargeType.Price, "Delta %" });
            cbTargetField.Properties.Items.AddRange(new object[] { SolveTargeType.Strike, SolveTargeType.Notional, SolveTargeType.Volatility });
            // Only the change leg offers Total; the target leg must be a real leg.
            cbChangeLeg.Properties.Items.Add("Total");
            // LegNum counts the grid's bands less the name band, so a sheet with three leg bands
            // gives Leg1 to Leg3 in both lists.
            int legs = pricingUI == null ? 0 : pricingUI.LegNum();
            for (int i = 1; i <= legs; i++)
            {
                cbChangeLeg.Properties.Items.Add("Leg" + i);
                cbTargetLeg.Properties.Items.Add("Leg" + i);
            }
            cbChangeField.SelectedIndex = 0;
            cbChangeLeg.SelectedIndex = 0;
            cbTargetField.SelectedIndex = 0;
            // With no legs the target leg stays empty, and OK then refuses to close.
            if (legs > 0) cbTargetLeg.SelectedIndex = 0;
            btnOK.Text = "OK";
            btnOK.Bounds = new Rectangle(120, y + 4, 80, 26);
            // OK gets no DialogResult of its own, so both a click and Enter pass through the check
            // in btnOK_Click first.
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.Bounds = new Rectangle(208, y + 4, 80, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Each label sits 4 pixels below its editor's top so it lines up with the editor text, and
        /// each call moves y down by 32.
        /// </summary>
        private void AddRow(string caption, Control editor, ref int y)
        {
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.Location = new Point(12, y + 4);
            editor.Bounds = new Rectangle(110, y, 178, 22);
            Controls.Add(label);
            Controls.Add(editor);
            y += 32;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double value;
            // The target leg must be chosen and the value must parse as a double. The parsed
            // number is not kept, because GetRules hands back the text.
            if (string.IsNullOrEmpty(cbTargetLeg.Text) || !double.TryParse(teChangeValue.Text, out value))
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.WarnMsgBox("Advance", "Enter a numeric value and pick the target leg.");
                return;
            }
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        /// <summary>The rule as entered.</summary>
        public Rules GetRules()
        {
            // Every field is the displayed text of its editor, and only the value is trimmed.
            // Nothing is parsed here; the value was checked as a number only when OK was pressed.
            Rules rules = new Rules();
            rules.changeField = cbChangeField.Text;
            rules.changeFieldValue = teChangeValue.Text.Trim();
            rules.changeleg = cbChangeLeg.Text;
            rules.targetIndex = cbTargetLeg.Text;
            rules.targetField = cbTargetField.Text;
            return rules;
        }
    }
}
