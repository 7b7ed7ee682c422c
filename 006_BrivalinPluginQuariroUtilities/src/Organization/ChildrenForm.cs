/*
 * Shows and edits the child users of one parent user as a two-level tree: a root node named by the
 * parent short name, with one node under it per child. init stores the parent short name, clears
 * the tree and the input, and loads the children from ATSUserLinkServer.SelectChildren. The
 * toolbar Insert and Delete items send an ATSUSERLINK XML message naming parent and child to the
 * link server, and change the tree only when the reply code is "0000". The quick-input control
 * calls back through the IEdtJoinCom methods to fill its user list and to enable Insert once a
 * child is picked. Each server-facing method re-invokes itself on the UI thread when called from
 * another thread.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;

using Brivalin.Common;
using Ats.Foundation;
using Ats.Foundation.Utils;
using Ats.Message;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using Brivalin.Quariro.Utils.UI.Dailog;

#endregion

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
	/// <summary>
	/// Summary description for ChildrenForm.
	/// </summary>
	public class ChildrenForm : XtraUserControl , IEdtJoinComListener
	{


        #region ---------Components---------

        private TableLayoutPanel tableLayoutPanel5;
        private TreeView m_childrenTree;
        private TableLayoutPanel tableLayoutPanel6;
        private LabelControl labelControl7;
        private XtraUserToolBar m_childrenToolBar;
        private XtraEdtJoinCom m_childrenQuickInput;
        

        #endregion

        #region ---------Instance fields---------

        /// <summary>
        /// Top tree node whose text is the parent short name; null whenever no child is shown.
        /// SelectChildrenByShortName and InsertChildren create it with the first child, and
        /// DeleteChildren removes it and resets it to null after the last child goes, so the next
        /// insert builds it again.
        /// </summary>
        private TreeNode m_childrenRootNode = null;

        /// <summary>
        /// Parent short name set by init; empty until init runs, and insert, delete and the
        /// Insert-enabling check all test it first.
        /// </summary>
        private string shortname = "";

        /// <summary>
        /// Caption pair in English and Chinese; Title returns its DisplayCaption.
        /// </summary>
        private static LanguageObject userTitle = new LanguageObject("User Chilidren Set", "用户下级设置");

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region ---------Constructors and finalizer---------

        public ChildrenForm()
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // These replace the flag strings set in InitializeComponent, which runs first.
            this.m_childrenToolBar.ShowItemValue = "10100";
            this.m_childrenToolBar.EnableItemValue = "00000";
            
            // Each handler runs its server round trip and shows ResourceUtil.GetValue's text for
            // any returned code other than "0000".
            this.m_childrenToolBar.m_barInsert.ItemClick += new ItemClickEventHandler(BarInsert_Children_ItemClick);
            this.m_childrenToolBar.m_barDelete.ItemClick += new ItemClickEventHandler(BarDelete_Children_ItemClick);
            

            // The title replaces the designer's "Folder". The id "ChildrenQuickInput" is the value
            // EdtJoinCom_GetDataSource and EdtJoinCom_SelectValue test to recognise calls from
            // this input.
            this.m_childrenQuickInput.Title = "User";
            this.m_childrenQuickInput.UserControlId = "ChildrenQuickInput";
            // The short name box is read-only, so the child comes from picking in the list.
            this.m_childrenQuickInput.m_ShortName.Properties.ReadOnly = true;

            // Registers this control so the input calls back into the EdtJoinCom methods below.
            this.m_childrenQuickInput.AddEdtJoinComListener(this);

            this.LookAndFeel.StyleChanged += new System.EventHandler(LookAndFeel_StyleChanged);
            // Called once directly with null arguments, which the handler ignores, so the tree
            // colors match the current skin before any style change.
            this.LookAndFeel_StyleChanged(null, null);
        }

        #endregion

        #region ---------Properties---------
        public string Title
        {
            get 
            {
                string rt = ChildrenForm.userTitle.DisplayCaption;

                return rt;
            }
        }


        #endregion
        #region ---------Event Handling---------

        /// <summary>
        /// Delete is enabled only for child nodes, because the root stands for the parent itself;
        /// DeleteChildren would refuse it anyway with "7010".
        /// </summary>
        private void m_childrenTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Equals(this.m_childrenRootNode))
            {
                this.m_childrenToolBar.m_barDelete.Enabled = false;
            }
            else
            {
                this.m_childrenToolBar.m_barDelete.Enabled = true;
            }
        }

        /// <summary>
        /// Delete is disabled whenever the tree loses focus; selecting a child again re-enables it
        /// through AfterSelect.
        /// </summary>
        private void m_childrenTree_Leave(object sender, EventArgs e)
        {
            this.m_childrenToolBar.m_barDelete.Enabled = false;
        }

        #endregion

        /// <summary>
        /// Reloads the control for a new parent, re-invoking itself through Invoke when called off
        /// the UI thread. The tree, root reference and input names are cleared before the load, so
        /// no child of the previous parent remains. The load's return code is not used here.
        /// </summary>
        public void init(string name)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SimpleStr(init), new object[] { name });
            }
            else
            {
                shortname = name;

                this.m_childrenTree.Nodes.Clear();
                this.m_childrenRootNode = null;

                this.m_childrenQuickInput.ShortName = null;
                this.m_childrenQuickInput.FullName = null;

                SelectChildrenByShortName(shortname);
            }

        }

        private void BarInsert_Children_ItemClick(object sender, ItemClickEventArgs e)
        {
            String returnCode;

            //------------------
            // Insert
            //------------------
            returnCode = InsertChildren();

            if (returnCode != "0000")
            {
                MessageBox.Show(ResourceUtil.GetValue(returnCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BarDelete_Children_ItemClick(object sender, ItemClickEventArgs e)
        {
            String returnCode;

            //------------------
            // Delete
            //------------------
            returnCode = DeleteChildren();

            if (returnCode != "0000")
            {
                MessageBox.Show(ResourceUtil.GetValue(returnCode), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        #region Insert Children

        /// <summary>
        /// Links the picked quick-input user as a child of the current parent. It returns "7008"
        /// when no parent is loaded or the child equals the parent, "7009" when no child is picked,
        /// and "2024" when the server call throws; otherwise it returns the server's Code header.
        /// The tree is updated only on "0000", so it shows no link the server rejected.
        /// </summary>
        private string InsertChildren()
        {
            String rtn = "";

            //--------------
            // Invoke
            //--------------
            if (this.InvokeRequired)
            {
                // Invoke runs the method synchronously on the UI thread and hands back its return
                // value, which is cast back to String.
                rtn = (String)this.Invoke(new deStr(InsertChildren));
            }
            else
            {

                String ShortNameParent = this.shortname;

                //------------
                // Check out
                //------------
                if (ShortNameParent == null || ShortNameParent.Equals(""))
                {
                    return "7008";
                }

                //----
                // Get Child
                //----
                string ShortNameChild = this.m_childrenQuickInput.ShortName;
                if (ShortNameChild == null || ShortNameChild.Equals(""))
                {
                    return "7009";
                }

                if (ShortNameParent.Equals(ShortNameChild))
                {
                    return "7008";
                }

                //-----
                // Message
                //-----
                String message = "<ATSUSERLINK type=\"T\">";
                // Values are escaped so names containing markup characters keep the message well
                // formed, for example "A&B" becomes "A&amp;B".
                message += "<ATSUSERSHORTNAMEPARENT type=\"S\">" + XmlNodeReplace(ShortNameParent) + "</ATSUSERSHORTNAMEPARENT>";
                message += "<ATSUSERSHORTNAMECHILD type=\"S\">" + XmlNodeReplace(ShortNameChild) + "</ATSUSERSHORTNAMECHILD>";
                message += "</ATSUSERLINK>";

                //Package Client
                ATSFeedMessage fMessage = null;
                try
                {
                    fMessage = Ats.Pingo.Utilites.Administrator.ATSUser.ATSUserLinkServer.Insert(new string[] { message });
                }
                catch (Exception e1)
                {
                    Console.WriteLine(e1);
                    return "2024";
                }
                // The Code header field carries the server result, and "0000" is the only value
                // treated as success.
                rtn = fMessage.GetHeaderField("Code").GetFieldValue();

                //Deal With Result
                if (rtn.Equals("0000"))
                {
                    TreeNode tnChild = new TreeNode(ShortNameChild);

                    // This is the first child for this parent, so the root is built with the child
                    // already inside it. For example, parent "P" with no children plus child "C"
                    // gives root "P" holding "C".
                    if (m_childrenRootNode == null)
                    {
                        m_childrenRootNode = new TreeNode(ShortNameParent, new TreeNode[] { tnChild });
                        this.m_childrenTree.Nodes.Add(m_childrenRootNode);
                    }
                    else
                    {
                        m_childrenRootNode.Nodes.Add(tnChild);
                    }

                    this.m_childrenQuickInput.ShortName = "";
                    this.m_childrenQuickInput.FullName = "";
                    //----
                    // Set focus
                    //----
                    this.m_childrenTree.SelectedNode = tnChild;
                    this.m_childrenTree.Focus();
                }
            }

            return rtn;

        }

        #endregion

        #region Delete Children

        /// <summary>
        /// Unlinks the selected tree node from the current parent. It returns "7010" when no parent
        /// is loaded or the root is selected, "7011" when nothing is selected, and "2024" when the
        /// server call throws; otherwise it returns the server's Code header. The tree changes only
        /// on "0000".
        /// </summary>
        private string DeleteChildren()
        {
            string rtn = "";

            //--------------
            // Invoke
            //--------------
            if (this.InvokeRequired)
            {
                rtn = (String)this.Invoke(new deStr(DeleteChildren));
            }
            else
            {


                String ShortNameParent = this.shortname;

                //------------
                // Check out
                //------------
                if (ShortNameParent == null || ShortNameParent.Equals(""))
                {
                    return "7010";
                }

                //----
                // Get Child
                //----
                TreeNode tnChild = this.m_childrenTree.SelectedNode;
                if (tnChild == null || tnChild.Text.Equals(""))
                {
                    return "7011";
                }

                // The comparison is by text, and the root's text is the parent short name, so this
                // rejects the root node.
                if (tnChild.Text.Equals(ShortNameParent))
                {
                    return "7010";
                }

                //-----
                // Message
                //-----
                String message = "<ATSUSERLINK type=\"T\">";
                message += "<ATSUSERSHORTNAMEPARENT type=\"S\">" + XmlNodeReplace(ShortNameParent) + "</ATSUSERSHORTNAMEPARENT>";
                message += "<ATSUSERSHORTNAMECHILD type=\"S\">" + XmlNodeReplace(tnChild.Text) + "</ATSUSERSHORTNAMECHILD>";
                message += "</ATSUSERLINK>";

                //Package Client
                ATSFeedMessage fMessage = null;
                try
                {
                    fMessage = Ats.Pingo.Utilites.Administrator.ATSUser.ATSUserLinkServer.Delete(new string[] { message });
                }
                catch (Exception e1)
                {
                    Console.WriteLine(e1);
                    return "2024";
                }
                rtn = fMessage.GetHeaderField("Code").GetFieldValue();

                //Deal With Result
                if (rtn.Equals("0000"))
                {
                    tnChild.Remove();

                    //----
                    // Remove root
                    //----
                    if (m_childrenRootNode.GetNodeCount(true) <= 0)
                    {
                        m_childrenRootNode.Remove();
                        m_childrenRootNode = null;
                    }

                    // The removed node was the selection, so Delete stays off until another child
                    // is selected.
                    this.m_childrenToolBar.m_barDelete.Enabled = false;
                }
            }

            return rtn;

        }

        #endregion

        //----------------
        // Base methods
        //----------------
        #region Base methods

        public static String XmlNodeReplace(String strValue)
        {
            // Null becomes an empty string, so a missing value gives an empty element.
            if (strValue == null)
            {
                return "";
            }

            // "&" must be replaced first. Otherwise the "&" inside the entities added below would
            // be escaped again, for example "<" would end up as "&amp;lt;".
            strValue = strValue.Replace("&", "&amp;");
            strValue = strValue.Replace("<", "&lt;");
            strValue = strValue.Replace(">", "&gt;");
            // Both quote characters are escaped too; for example it's becomes it&apos;s.
            strValue = strValue.Replace("'", "&apos;");
            strValue = strValue.Replace("\"", "&quot;");

            return strValue;
        }

        #endregion

        /// <summary>
        /// Delegate shapes that let InsertChildren, DeleteChildren and SelectChildrenByShortName be
        /// passed to Invoke.
        /// </summary>
        private delegate String deStr();
        private delegate String deStr2(string shortName);



        #region Select Children

        /// <summary>
        /// select children information by shortname
        /// </summary>
        private string SelectChildrenByShortName(string shortName)
        {
            // Asks the link server for the children of shortName and adds one tree node per
            // ATSUSERSHORTNAMECHILD field in the reply, creating the root with the first one. A
            // reply without such fields leaves the tree empty and the root null. Returns "2024"
            // when the call throws; otherwise it returns the server's Code header, and codes other
            // than "0000" add nothing.
            string rtn = "";

            //--------------
            // Invoke
            //--------------
            if (this.InvokeRequired)
            {
                rtn = (String)this.Invoke(new deStr2(SelectChildrenByShortName), new object[] { shortName });
            }
            else
            {
                //Package Client
                ATSFeedMessage fMessage = null;
                try
                {
                    fMessage = Ats.Pingo.Utilites.Administrator.ATSUser.ATSUserLinkServer.SelectChildren(new string[] { shortName });
                }

                catch (Exception e1)
                {
                    Console.WriteLine(e1);
                    return "2024";
                }

                rtn = fMessage.GetHeaderField("Code").GetFieldValue();

                if (rtn.Equals("0000"))
                {
                    // NextComponent moves to the next record, and Next walks that record's fields
                    // until it returns null; fields with other names are skipped.
                    while (fMessage.NextComponent() != null)
                    {
                        IField f = null;
                        while ((f = fMessage.Next()) != null)
                        {
                            if (f.GetFieldName() == "ATSUSERSHORTNAMECHILD")
                            {
                                if (m_childrenRootNode == null)
                                {
                                    m_childrenRootNode = new TreeNode(shortName, new TreeNode[] { new TreeNode(f.GetFieldValue()) });
                                    m_childrenTree.Nodes.Add(m_childrenRootNode);
                                }
                                else
                                {
                                    m_childrenRootNode.Nodes.Add(new TreeNode(f.GetFieldValue()));
                                }
                            }
                        }
                    }
                }
            }

            return rtn;
        }

        #endregion

        /// <summary>
        /// Fills the list for either the head or the children input with the full user list from
        /// ATSUserServer.Select. The table needs "ShortName" and "Name" columns, and each reply
        /// component becomes one row. A code other than "0000" adds no rows, and exceptions inside
        /// the try are swallowed, so rows added before one stay in the table.
        /// </summary>
        public void EdtJoinCom_GetDataSource(DataTable table, string UserControlId)
        {
            ATSFeedMessage fMsg = null;

            if ("HeadQuickInput" == UserControlId || "ChildrenQuickInput" == UserControlId)
            {
                fMsg = Brivalin.Quariro.Utilities.Administrator.ATSUser.ATSUserServer.Select();
            }

            String msgInfo = fMsg.ToXML();

            try
            {
                if (fMsg != null)
                {
                    String Code = fMsg.GetHeaderField("Code").GetFieldValue();

                    if (!Code.Equals("0000"))
                    {
                        return;
                    }

                    while (fMsg.NextComponent() != null)
                    {
                        DataRow rRow = table.NewRow();
                        IField f = null;
                        while ((f = fMsg.Next()) != null)
                        {
                            if (f.GetFieldName() == "SHORTNAME")
                            {
                                rRow["ShortName"] = f.GetFieldValue();

                            }
                            else if (f.GetFieldName() == "NAME")
                            {
                                rRow["Name"] = f.GetFieldValue();
                            }
                        }
                        table.Rows.Add(rRow);
                    }
                }
            }
            catch
            {
            }
        }

        public void EdtJoinCom_ShortNameLeave(string UserControlId)
        {
            
        }

        /// <summary>
        /// Runs when a user is picked in the children input. It clears any input error and enables
        /// Insert only when init has loaded a parent, since InsertChildren refuses an empty parent
        /// with "7008".
        /// </summary>
        public void EdtJoinCom_SelectValue(string UserControlId)
        {
            if ("ChildrenQuickInput".Equals(UserControlId))
            {
                if (this.m_childrenQuickInput.HasError())
                {
                    this.m_childrenQuickInput.ClearError();
                }

                if (!string.IsNullOrEmpty(this.shortname))
                    this.m_childrenToolBar.m_barInsert.Enabled = true;
                else
                    this.m_childrenToolBar.m_barInsert.Enabled = false;
            }
        }

        #region Style Changed Event

        /// <summary>
        /// Reapplies the tree colors for the active skin name and repaints. The event arguments are
        /// not read, which allows the direct call from the constructor.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            ChangedStyle(this.LookAndFeel.ActiveSkinName, "");
            this.Refresh();
        }

        /// <summary>
        /// Only the skin name in color1 is matched. Skins not listed get a white background and
        /// black text.
        /// </summary>
        private void ChangedStyle(string color1, string color2)
        {
            switch (color1)
            {
                case "Engaging Metropolis Dark":
                    // The dark skin gets a dark gray background with white text; the other two
                    // branches both use black on white.
                    this.m_childrenTree.BackColor = Color.FromArgb(51, 51, 51);
                    this.m_childrenTree.ForeColor = Color.White;
                    break;
                case "Engaging Metropolis":
                    this.m_childrenTree.BackColor = Color.White;
                    this.m_childrenTree.ForeColor = Color.Black;
                    break;
                default:
                    this.m_childrenTree.BackColor = Color.White;
                    this.m_childrenTree.ForeColor = Color.Black;
                    break;
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on explicit disposal, not when called from a
            // finalizer.
            if( disposing )
            {

                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.m_childrenTree = new TreeView();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.labelControl7 = new LabelControl();
            this.m_childrenToolBar = new XtraUserToolBar();
            this.m_childrenQuickInput = new XtraEdtJoinCom();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 61.11111F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.88889F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel5.Controls.Add(this.m_childrenTree, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 3);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 3;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.75F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 81.25F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 404F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(591, 262);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // m_childrenTree
            // 
            this.m_childrenTree.Dock = DockStyle.Fill;
            this.m_childrenTree.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this.m_childrenTree.HideSelection = false;
            this.m_childrenTree.Location = new System.Drawing.Point(3, 3);
            this.m_childrenTree.Name = "m_childrenTree";
            this.tableLayoutPanel5.SetRowSpan(this.m_childrenTree, 3);
            this.m_childrenTree.Size = new System.Drawing.Size(288, 165);
            this.m_childrenTree.TabIndex = 0;
            this.m_childrenTree.AfterSelect += new TreeViewEventHandler(this.m_childrenTree_AfterSelect);
            m_childrenTree.Leave += new EventHandler(m_childrenTree_Leave);
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel5.SetColumnSpan(this.tableLayoutPanel6, 4);
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Controls.Add(this.labelControl7, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.m_childrenToolBar, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.m_childrenQuickInput, 0, 2);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 174);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel5.SetRowSpan(this.tableLayoutPanel6, 2);
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(585, 86);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // labelControl7
            // 

            this.labelControl7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelControl7.Location = new System.Drawing.Point(3, 42);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(29, 14);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "Child:";
            // 
            // m_childrenToolBar
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.m_childrenToolBar, 2);
            this.m_childrenToolBar.Dock = DockStyle.Top;
            this.m_childrenToolBar.EnableItemValue = "111100";
            this.m_childrenToolBar.Location = new System.Drawing.Point(0, 0);
            this.m_childrenToolBar.Margin = new Padding(0);
            this.m_childrenToolBar.Name = "m_childrenToolBar";
            this.m_childrenToolBar.ShowItemValue = "111000";
            this.m_childrenToolBar.Size = new System.Drawing.Size(585, 27);
            this.m_childrenToolBar.TabIndex = 2;
            // 
            // m_childrenQuickInput
            // 
            this.m_childrenQuickInput.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_childrenQuickInput.Appearance.Options.UseBackColor = true;
            this.m_childrenQuickInput.Dock = DockStyle.Fill;
            this.m_childrenQuickInput.FullName = "";
            this.m_childrenQuickInput.Location = new System.Drawing.Point(3, 62);
            this.m_childrenQuickInput.Name = "m_childrenQuickInput";
            this.m_childrenQuickInput.ShortName = "";
            this.m_childrenQuickInput.Size = new System.Drawing.Size(462, 21);
            this.m_childrenQuickInput.TabIndex = 3;
            this.m_childrenQuickInput.Title = "Folder";
            this.m_childrenQuickInput.UserControlId = "";
            // 
            // ChildrenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 262);
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "ChildrenForm";
            this.Text = "ChildrenForm";
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
        #endregion
    }
}
