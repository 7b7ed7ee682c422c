/*
 * Lets the user move one customer to another managing area and saves the change remotely. The
 * caller assigns Cu and Ag before the form loads. On load a pool thread fetches the areas into
 * dicbranch (display name to short name) and into the combo box. It then shows the customer's name
 * and selects its current area by reverse lookup in that map, which is why the areas must be bound
 * first. Both UI steps marshal onto the form's thread through Invoke. Saving maps the chosen name
 * back to a short name, changes cu and ag in place, stamps audit fields and sends both through
 * changeManage.
 */
namespace Brivalin.Plugin.Quariro.Utilities.XWManage
{
    using Ats.DAL.WebService.XW;
    using Ats.Foundation.Condition;
    using Ats.Foundation.Message;
    using Ats.Model.XW;
    using Brivalin.Common;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows.Forms;

    public class manageareaForm : XtraForm
    {
        private Ats.Model.XW.CustomerExtend cust;
        private Ats.Model.XW.Customer cu;
        private List<Ats.Model.XW.Customer> list = new List<Ats.Model.XW.Customer>();
        private Ats.Model.XW.Atsgroup ag;
        private PanelControl panelControl1;
        private ComboBoxEdit manageBoxEdit;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private TextEdit comName;
        private SimpleButton saveBtn;
        /// <summary>
        /// Maps each area's display name to its short name; read by the reverse lookup when binding
        /// and by the save.
        /// </summary>
        private Dictionary<string, string> dicbranch = new Dictionary<string, string>();
        private IContainer components = null;

        public manageareaForm()
        {
            this.InitializeComponent();
            base.Load += new EventHandler(this.manageareaForm_Load);
        }

        private void BindCompanyName()
        {
            // Called from the pool thread at load and from the UI thread after a save. In the
            // first case it re-enters itself through Invoke, which blocks until the UI thread has
            // run it.
            if (base.InvokeRequired)
            {
                base.Invoke(new CompanyDel(this.BindCompanyName), null);
            }
            else
            {
                this.comName.Text = this.cu.Name;
                foreach (KeyValuePair<string, string> pair in this.dicbranch)
                {
                    // Compares each short name with the customer's Branchname; the first match
                    // sets the box to that display name, and with no match the box keeps its text.
                    if (pair.Value.Equals(this.cu.Branchname))
                    {
                        this.manageBoxEdit.Text = pair.Key;
                        return;
                    }
                }
            }
        }

        private void BindInstitution()
        {
            // If the header check fails the list keeps its earlier value, empty at first, so the box
            // is left without areas.
            AtsMsg<List<Ats.Model.XW.Customer>> msg = HrCustomerRelationshipDALServer.selectBelongManage(new string[] { "Area" });
            if (WebServicesHelper.CheckResult(msg.Header, true))
            {
                this.list = msg.Body;
            }

            var names = new List<string>();
            foreach (var customer in this.list)
            {
                // The box and the save look areas up by display name, so of two areas with the
                // same name only the first is listed and mapped.
                if (this.dicbranch.ContainsKey(customer.Name))
                {
                    continue;
                }
                names.Add(customer.Name);
                this.dicbranch.Add(customer.Name, customer.Shortname);
            }

            var st = names.ToArray();
            this.setInstitution(st);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout loaded from the form's resources; the company name box is read-only and
        /// the area box hides its text editor, so an area is picked from the list.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(manageareaForm));
            this.panelControl1 = new PanelControl();
            this.saveBtn = new SimpleButton();
            this.manageBoxEdit = new ComboBoxEdit();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.comName = new TextEdit();
            this.panelControl1.BeginInit();
            this.panelControl1.SuspendLayout();
            this.manageBoxEdit.Properties.BeginInit();
            this.comName.Properties.BeginInit();
            base.SuspendLayout();
            this.panelControl1.AccessibleDescription = null;
            this.panelControl1.AccessibleName = null;
            manager.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.saveBtn);
            this.panelControl1.Controls.Add(this.manageBoxEdit);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.comName);
            this.panelControl1.Name = "panelControl1";
            this.saveBtn.AccessibleDescription = null;
            this.saveBtn.AccessibleName = null;
            manager.ApplyResources(this.saveBtn, "saveBtn");
            this.saveBtn.BackgroundImage = null;
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Click += new EventHandler(this.saveBtn_Click);
            manager.ApplyResources(this.manageBoxEdit, "manageBoxEdit");
            this.manageBoxEdit.BackgroundImage = null;
            this.manageBoxEdit.EditValue = null;
            this.manageBoxEdit.Name = "manageBoxEdit";
            this.manageBoxEdit.Properties.AccessibleDescription = null;
            this.manageBoxEdit.Properties.AccessibleName = null;
            this.manageBoxEdit.Properties.AutoHeight = (bool)manager.GetObject("manageBoxEdit.Properties.AutoHeight");
            this.manageBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)manager.GetObject("manageBoxEdit.Properties.Buttons")) });
            this.manageBoxEdit.Properties.NullValuePrompt = manager.GetString("manageBoxEdit.Properties.NullValuePrompt");
            this.manageBoxEdit.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject("manageBoxEdit.Properties.NullValuePromptShowForEmptyValue");
            this.manageBoxEdit.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            manager.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            manager.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            manager.ApplyResources(this.comName, "comName");
            this.comName.BackgroundImage = null;
            this.comName.EditValue = null;
            this.comName.Name = "comName";
            this.comName.Properties.AccessibleDescription = null;
            this.comName.Properties.AccessibleName = null;
            this.comName.Properties.AutoHeight = (bool)manager.GetObject("comName.Properties.AutoHeight");
            this.comName.Properties.Mask.AutoComplete = (AutoCompleteType)manager.GetObject("comName.Properties.Mask.AutoComplete");
            this.comName.Properties.Mask.BeepOnError = (bool)manager.GetObject("comName.Properties.Mask.BeepOnError");
            this.comName.Properties.Mask.EditMask = manager.GetString("comName.Properties.Mask.EditMask");
            this.comName.Properties.Mask.IgnoreMaskBlank = (bool)manager.GetObject("comName.Properties.Mask.IgnoreMaskBlank");
            this.comName.Properties.Mask.MaskType = (MaskType)manager.GetObject("comName.Properties.Mask.MaskType");
            this.comName.Properties.Mask.PlaceHolder = (char)manager.GetObject("comName.Properties.Mask.PlaceHolder");
            this.comName.Properties.Mask.SaveLiteral = (bool)manager.GetObject("comName.Properties.Mask.SaveLiteral");
            this.comName.Properties.Mask.ShowPlaceHolders = (bool)manager.GetObject("comName.Properties.Mask.ShowPlaceHolders");
            this.comName.Properties.Mask.UseMaskAsDisplayFormat = (bool)manager.GetObject("comName.Properties.Mask.UseMaskAsDisplayFormat");
            this.comName.Properties.NullValuePrompt = manager.GetString("comName.Properties.NullValuePrompt");
            this.comName.Properties.NullValuePromptShowForEmptyValue = (bool)manager.GetObject("comName.Properties.NullValuePromptShowForEmptyValue");
            this.comName.Properties.ReadOnly = true;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panelControl1);
            base.Icon = null;
            base.Name = "manageareaForm";
            this.panelControl1.EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.manageBoxEdit.Properties.EndInit();
            this.comName.Properties.EndInit();
            base.ResumeLayout(false);
        }

        private void manageareaForm_Load(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(delegate(object o)
                {
                    BindInstitution();
                    BindCompanyName();
                }
            );
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            string branchname = this.manageBoxEdit.Text.Trim();
            string username = LocalEnv.UserInfo.UserName;
            AtsMsg<HrCustomerRelationship> msg;
            try
            {
                // Compares the chosen display name with the group's current parent short name and
                // leaves without saving or any message when they are equal.
                if (this.ag.Parentshortname.Equals(branchname))
                {
                    return;
                }

                // Choosing the name equal to the group's Location makes the customer its own
                // branch: Branchname becomes cu.Shortname and the parent becomes Location.
                if (branchname.Equals(this.ag.Location))
                {
                    this.cu.Branchname = this.cu.Shortname;
                    this.ag.Parentshortname = this.ag.Location;
                }
                else
                {
                    // A name missing from the map (an empty box) throws here; the error is logged,
                    // the failure shown and nothing is saved.
                    this.cu.Branchname = this.dicbranch[branchname];
                    this.ag.Parentshortname = this.dicbranch[branchname];
                }
                // Audit fields are cleared and only the action and the current user name are set,
                // so the record is sent as an UPDATE by this user.
                this.cu.AuditId = null;
                this.cu.AuditDatetime = null;
                this.cu.AuditCurrent = null;
                this.cu.AuditIshistory = null;
                this.cu.AuditAction = "UPDATE";
                this.cu.AuditUser = username;
            }
            catch (Exception exception)
            {
                LogHelper.Error(exception.Message);
                MessageBox.Show("修改失败");
                return;
            }

            // cu and ag already hold the new values here, so a rejected save leaves these objects
            // changed while the screen reports failure.
            msg = HrCustomerRelationshipDALServer.changeManage(this.ag, this.cu);

            var isSuccess = false;
            if (WebServicesHelper.CheckResult(msg.Header, true))
            {
                isSuccess = true;
            }

            if (isSuccess)
            {
                MessageBox.Show("修改成功");
                // Runs on the UI thread here, so it re-selects the area from the updated
                // Branchname without Invoke.
                BindCompanyName();
            }
            else
            {
                MessageBox.Show("修改失败");
            }

        }

        private void setInstitution(string[] str)
        {
            if (base.InvokeRequired)
            {
                // The array is wrapped in an object array so Invoke passes it as the single
                // argument rather than spreading its elements.
                base.Invoke(new InstitutionDel(this.setInstitution), new object[] { str });
            }
            else
            {
                // Items are appended to whatever the box already holds, not replaced.
                foreach (string str2 in str)
                {
                    this.manageBoxEdit.Properties.Items.Add(str2);
                }
            }
        }

        public Ats.Model.XW.CustomerExtend Cust
        {
            get
            {
                return this.cust;
            }
            set
            {
                this.cust = value;
            }
        }

        public Ats.Model.XW.Customer Cu
        {
            get
            {
                return this.cu;
            }
            set
            {
                this.cu = value;
            }
        }

        public Ats.Model.XW.Atsgroup Ag
        {
            get
            {
                return this.ag;
            }
            set
            {
                this.ag = value;
            }
        }

        public delegate void CompanyDel();

        public delegate void InstitutionDel(string[] str);
    }
}
