/*
 * Manages users on a plugin page. A top short-name selector loads one user into a properties tab,
 * a parent tree, a children tree and an external-application grid. Toolbar buttons send insert,
 * update and delete requests to server classes as hand-built XML strings. Server replies are
 * judged by their "Code" header field, with "0000" taken as success, and the methods hand that
 * code string back to click handlers that turn it into a message box. An access tab keeps three
 * DataTables of ShortName, Name and Access rows, filled on worker threads that pass grid refreshes
 * back to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.UI.Inputbox;
using Brivalin.Quariro.Utilities.DevExpressImp;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using System.Xml;
using Ats.Message;
using Brivalin.Common;

namespace Brivalin.Plugin.Quariro.Utilities.Administrator.User
{
	/// <summary>
	/// Control1 用户管理页面
	/// </summary>
	public class UserGUI : Brivalin.Plugin.Imp.IPluginDevImpl, IEdtJoinComListener
	{
		#region 初始化设置信息

		/// <summary>
		/// Values returned unchanged by the plugin-interface getters near the end of the class. Of
		/// these fields, only m_bIsStart is changed in this class, through Start and Stop.
		/// </summary>
		private string m_strUID = "";
		private string m_strVersion = "";
		private string m_strParameter = "";
		private string m_strAboutInfo = "UserGUI";

		private int m_intIsEdit = 0;
		private int m_intIsFormat = 0;
		/// <summary>
		/// Returned by Cut, Copy and Paste; nothing in this class assigns them after
		/// initialisation, so those calls report false.
		/// </summary>
		private bool m_bisCut = false;
		private bool m_bIsCopy = false;
		private bool m_bIsStart = false;
		private bool m_bIsPaste = false;

		#endregion
        #region 菜单栏重命名
        /// <summary>
        /// Folder short name captured by ProfileShowAccess; the access tab is shown only when it
        /// equals "Trader".
        /// </summary>
        private string m_Profile = "";
		/// <summary>
		/// Re-entry guards for the access load and save threads. The toolbar handlers set a flag
		/// before starting a thread, and the thread method clears it when it finishes or returns
		/// early, so clicks made while a run is in progress are ignored.
		/// </summary>
		private bool m_falgSerch = false;
		private bool m_falgupdate = false;
		#endregion
		#region 服务器返回的数据集，以及树控件根节点
        /// <summary>
        /// Children节点下treeView的根节点
        /// </summary>
        private TreeNode m_childrenRootNode = null;
        /// <summary>
        /// 存放Instrument<Table>数据
        /// </summary>
        private DataTable m_DTInstrument = null;
        /// <summary>
        /// 存放Cpty<Table>数据
        /// </summary>
        private DataTable m_DTCounterparty = null;
        /// <summary>
        /// 存放Folder<Table>数据
        /// </summary>
        private DataTable m_DTFolder = null;
		#endregion
		#region ExtApp
		/// <summary>
		/// Bound as the external-application grid's data source in the constructor. SearchExAPP
		/// refills it from the server and BarUpdate_ExAPP_ItemClick sends its whole content back,
		/// so grid edits and Delete-key removals act on this list directly.
		/// </summary>
		private GridIBindingListRecords m_Collection = new GridIBindingListRecords();
		#endregion
		/// <summary>
		/// Snapshot of the top input's trimmed short name, taken when an access save or reload
		/// starts; updateAccessT returns at once when it is empty.
		/// </summary>
		private string _shortName = "";

		/// <summary>
		/// Delegate types for BeginInvoke, used to re-run a method on the UI thread: Delegate is
		/// used by GridRefresh and Delegate_SetChecked, InitChecked by InitCheckEdit_Checked.
		/// </summary>
		private delegate void Delegate(object o);
		private delegate void HaveArgNoReturn(string result);
		private delegate void InitChecked();
		private delegate void NoArgNoReturn();

		#region 构造函数
		/// <summary>
		/// Constructor
		/// </summary>
		public UserGUI()
		{
			// The child controls must exist before the toolbar, input and grid setup below touches
			// them.
			InitializeComponent();
			this.Dock = DockStyle.Fill;
			//设置工具栏 设置工具栏选项按钮显示值

			//用户属性工具栏
            m_propertiesToolBar.ShowItemValue = "01000";
            // Both toolbars start with an all-zero enable mask; the lookup and clear methods
            // replace these masks once a user is loaded or cleared.
            m_propertiesToolBar.EnableItemValue = "00000";
            //Children工具栏
            m_childrenToolBar.ShowItemValue = "10100";
            m_childrenToolBar.EnableItemValue = "00000";
            //初始化菜单按钮事件
            m_propertiesToolBar.m_barInsert.ItemClick += new ItemClickEventHandler(this.BarInsert_Properties_Click);
            m_propertiesToolBar.m_barUpdate.ItemClick += new ItemClickEventHandler(this.BarUpdate_Properties_Click);
            m_propertiesToolBar.m_barDelete.ItemClick += new ItemClickEventHandler(this.BarDelete_Properties_Click);
            m_childrenToolBar.m_barInsert.ItemClick += new ItemClickEventHandler(this.BarInsert_Children_ItemClick);
            m_childrenToolBar.m_barDelete.ItemClick += new ItemClickEventHandler(this.BarDelete_Children_ItemClick);

            //初始化用户输入控件，设置唯一控件名称
            m_headQuickInput.UserControlId = "HeadQuickInput";
            // The listener callbacks compare against these IDs to tell the three inputs apart.
            // Renaming one here means changing the matching string tests in
            // EdtJoinCom_GetDataSource, EdtJoinCom_ShortNameLeave and EdtJoinCom_SelectValue.
            m_xtraEdtJoinComFolder.UserControlId = "FolderInput";
            m_childrenQuickInput.UserControlId = "ChildrenQuickInput";

            //设置包含下拉列表控件标题
            m_headQuickInput.Title = "User";
            m_xtraEdtJoinComFolder.Title = "Folder";
            m_childrenQuickInput.Title = "User";

            m_childrenQuickInput.m_ShortName.Properties.ReadOnly = true; //只读

            //添加包含下拉列表控件的接口
            m_headQuickInput.AddEdtJoinComListener(this);
            m_childrenQuickInput.AddEdtJoinComListener(this);
            m_xtraEdtJoinComFolder.AddEdtJoinComListener(this);
            // Creates the three access tables and binds them to their grids; the access loader and
            // the check handlers assume these tables exist.
            InitDataTable();

			#region ExtApp
			m_xtra_ExApp_ToolBar.ShowItemValue = "01001";
			m_xtra_ExApp_ToolBar.EnableItemValue = "01001";

			// On the external-application toolbar, update saves the grid and search reloads it.
			m_xtra_ExApp_ToolBar.m_barUpdate.ItemClick += new ItemClickEventHandler(this.BarUpdate_ExAPP_ItemClick);
			m_xtra_ExApp_ToolBar.m_barSearch.ItemClick += new ItemClickEventHandler(this.BarSearch_ExAPP_ItemClick);

			// Because the grid is bound to the list object itself, rows added, edited or removed
			// in the grid are rows of m_Collection.
			m_gridControl_ExternalApp.DataSource = m_Collection;
			#endregion
			// The access tab starts hidden; in this class only ProfileShowAccess shows it again.
			m_access.PageVisible = false;

			m_Collection.ListChanged += new ListChangedEventHandler(m_Collection_ListChanged);
		}
		#endregion

		private void m_Collection_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemAdded)
			{

			}
			else if (e.ListChangedType == ListChangedType.ItemChanged)
			{
				GridIBindingListRecord record = m_Collection[e.NewIndex];
			}
		}

		/// <summary>
		/// Moves focus to the top input first, then reloads the grid for the short name in that
		/// input.
		/// </summary>
		private void BarSearch_ExAPP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			m_headQuickInput.Focus();
			SearchExAPP();
			
		}
		/// <summary>
		/// Replaces the grid content with the external-application rows the server holds for the
		/// top input's user. The list is cleared first, so an empty short name or a reply code
		/// other than "0000" leaves an empty grid. Each reply component becomes one record, and
		/// fields are matched by name. A component without a KEY field gives a record whose Key is
		/// not set here.
		/// </summary>
		private void SearchExAPP()
		{
			m_Collection.Clear();
			if (!string.IsNullOrEmpty(m_headQuickInput.ShortName))
			{
				// The short name is trimmed, as it is in the save path, so " bob" and "bob" load
				// the same rows.
				ATSFeedMessage SMFReturn = Brivalin.Quariro.ExteralApplications.ExteralApplicationsServer.SelectByATSUserName(new string[] { m_headQuickInput.ShortName.Trim() });

				if (SMFReturn.GetHeaderField("Code").GetFieldValue() == "0000")
				{
					while (SMFReturn.NextComponent() != null)
					{
						GridIBindingListRecord record = new GridIBindingListRecord();
						Ats.Message.IField field = null;

						while ((field = SMFReturn.Next()) != null)
						{
							if (field.GetFieldName() == "EXTERALAPPLICATIONSHORTNAME")
							{
								record.ExternApp = field.GetFieldValue();
							}
							if (field.GetFieldName() == "LOGINID")
							{
								record.LoginId = field.GetFieldValue();
							}
							if (field.GetFieldName() == "SHORTNAME")
							{
								record.ShortName = field.GetFieldValue();
							}
							if (field.GetFieldName() == "NAME")
							{
								record.Name = field.GetFieldValue();
							}
							if (field.GetFieldName() == "KEY")
							{
								record.Key = field.GetFieldValue();
							}
						}
						m_Collection.Add(record);
					}
				}
			}
			// The grid is refreshed once, after the whole list is built, not once for each record.
			m_gridControl_ExternalApp.RefreshDataSource();
		}
		/// <summary>
		/// Saves the grid as the full external-application list of the top input's user. It first
		/// asks the server to delete that user's records, then inserts one EXTERALAPPLICATIONS
		/// element for each grid row in a single body. Nothing is sent when the top input is empty.
		/// </summary>
		private void BarUpdate_ExAPP_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Focus moves to the toolbar, away from the grid, before the collection is read.
			m_xtra_ExApp_ToolBar.Focus();


			if (!string.IsNullOrEmpty(m_headQuickInput.ShortName))
			{
				ATSFeedMessage SMF = Brivalin.Quariro.ExteralApplications.ExteralApplicationsServer.Delete(new string[] { m_headQuickInput.ShortName.Trim() });
				string xml1 = SMF.ToXML();
				// The insert goes ahead after a delete reply of "0000" or "3101". Any other delete
				// code is only written to the console, and the method returns before inserting.
				if (SMF.GetHeaderField("Code").GetFieldValue() != "0000")
				{
					if (SMF.GetHeaderField("Code").GetFieldValue() != "3101")
					{
						Console.WriteLine("ExteralApplicationsServer.Delete error");
						return;
					}
				}
				// With an empty grid the body is just <BODY></BODY>, and it is still passed to
				// Insert.
				string strBody = "<BODY>";
				foreach (GridIBindingListRecord record in m_Collection)
				{
					strBody += "<EXTERALAPPLICATIONS type=\"T\">";
					// The owner's short name is repeated in every element, so each inserted row
					// carries its user. Every value passes through XmlNodeReplace, so a login id
					// such as a<b is sent as a&lt;b.
					strBody = strBody + "<ATSUSERSHORTNAME type=\"S\">" + UserGUI.XmlNodeReplace(m_headQuickInput.ShortName.Trim()) + "</ATSUSERSHORTNAME>";
					strBody = strBody + " <EXTERALAPPLICATIONSHORTNAME type=\"S\">" + UserGUI.XmlNodeReplace(record.ExternApp) + "</EXTERALAPPLICATIONSHORTNAME>";
					strBody = strBody + "<LOGINID type=\"S\">" + UserGUI.XmlNodeReplace(record.LoginId) + "</LOGINID>";
					strBody = strBody + "<SHORTNAME type=\"S\">" + UserGUI.XmlNodeReplace(record.ShortName) + "</SHORTNAME>";
					strBody = strBody + "<NAME type=\"S\">" + UserGUI.XmlNodeReplace(record.Name) + "</NAME>";
					strBody = strBody + "<KEY type=\"S\">" + UserGUI.XmlNodeReplace(record.Key) + "</KEY>";
					strBody += "</EXTERALAPPLICATIONS>";
				}
				strBody += "</BODY>";

				SMF = Brivalin.Quariro.ExteralApplications.ExteralApplicationsServer.Insert(new string[] { strBody });
				string xml = SMF.ToXML();
				// An insert failure is shown to the user through the resource text for its code.
				if (SMF.GetHeaderField("Code").GetFieldValue() != "0000")
				{
					Console.WriteLine("ExteralApplicationsServer.Insert error");
					MessageBox.Show(ResourceUtil.GetValue(SMF.GetHeaderField("Code").GetFieldValue()), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
		}
		#region del
		/// <summary>
		/// Pressing Delete in the external-application grid removes the focused record from
		/// m_Collection. Negative row handles, which the grid uses for rows that are not data rows
		/// such as the new-item row at the top, are ignored. The removal is local only; it reaches
		/// the server with the next save.
		/// </summary>
		private void GridControl1_ProcessGridKey(object sender, KeyEventArgs e)
		{

			if (e.KeyCode == Keys.Delete)
			{
				if (gridView1.FocusedRowHandle < 0)
					return;

				GridIBindingListRecord record = (GridIBindingListRecord)gridView1.GetRow(gridView1.FocusedRowHandle);
				GridIBindingListRecords Col = (GridIBindingListRecords)m_gridControl_ExternalApp.DataSource;
				// IndexOf gives -1 when the focused object is not in the collection, and then
				// nothing is removed.
				int ind = Col.IndexOf(record);
				if (ind != -1)
					Col.RemoveAt(ind);
			}

		}
		#endregion
		/// <summary>
		/// Builds three tables with the same ShortName, Name and Access columns. ShortName is the
		/// primary key, so adding a second row with a short name already present throws. The access
		/// loader catches that for each group separately, and the group stops filling at that row.
		/// </summary>
		private void InitDataTable()
        {
            m_DTInstrument = new DataTable();
            m_DTCounterparty = new DataTable();
            m_DTFolder = new DataTable();

            m_DTInstrument.Columns.Add("ShortName");
            m_DTInstrument.Columns.Add("Name");
            m_DTInstrument.Columns.Add("Access");
            m_DTInstrument.PrimaryKey = new DataColumn[] { m_DTInstrument.Columns["ShortName"] };

            m_DTCounterparty.Columns.Add("ShortName");
            m_DTCounterparty.Columns.Add("Name");
            m_DTCounterparty.Columns.Add("Access");
            m_DTCounterparty.PrimaryKey = new DataColumn[] { m_DTCounterparty.Columns["ShortName"] };

            m_DTFolder.Columns.Add("ShortName");
            m_DTFolder.Columns.Add("Name");
            m_DTFolder.Columns.Add("Access");
            m_DTFolder.PrimaryKey = new DataColumn[] { m_DTFolder.Columns["ShortName"] };

            // The tables themselves are bound, so the check handlers can edit rows in place and
            // then only call RefreshDataSource.
            m_gridcontrolInStrument.DataSource = m_DTInstrument;
            m_gridControlCpty.DataSource = m_DTCounterparty;
            m_gridControlFolder.DataSource = m_DTFolder;
        }
        #region 用户属性工具栏
        /// <summary>
        /// Maps InsertUser's result to a message. "-1" and "-2" come from the password encryptor's
        /// error code and are shown as the too-short and too-long texts. Any other code except
        /// "0000" is looked up through ResourceUtil.
        /// </summary>
        private void BarInsert_Properties_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string insertRt = InsertUser();
            if (insertRt=="-1")
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.ErrorMsgBox(insertRt, "Length of new passward is not enough 6 chars!", "新设置的密码长度不能小于6位！");
            }
            else if (insertRt == "-2")
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.ErrorMsgBox(insertRt, "Length of new passward is out of 12 chars!", "新设置的密码长度不能大于12位！");
            }
            else if (insertRt != "0000")
            {
                MessageBox.Show(ResourceUtil.GetValue(insertRt), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void BarUpdate_Properties_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Focusing the toolbar takes focus away from whichever editor had it before UpdateUser
            // reads the field values.
            this.m_propertiesToolBar.Focus(); //获取焦点
            string updateRt = UpdateUser();
             if (updateRt=="-1")
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.ErrorMsgBox(updateRt, "Length of new passward is not enough 6 chars!", "新设置的密码长度不能小于6位！");
            }
            else if (updateRt == "-2")
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.ErrorMsgBox(updateRt, "Length of new passward is out of 12 chars!", "新设置的密码长度不能大于12位！");
            }
            else if (updateRt == "7006") //名称为空
            {
                Brivalin.Quariro.Utils.UI.Dialog.MsgBox.ErrorMsgBox(updateRt);
            }
            else if (updateRt != "0000")
            {
                MessageBox.Show(ResourceUtil.GetValue(updateRt), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Any code other than "0000" from DeleteUser is shown as its resource text.
        /// </summary>
        private void BarDelete_Properties_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string deleteRt = DeleteUser();
            if (deleteRt != "0000")
            {
                MessageBox.Show(ResourceUtil.GetValue(deleteRt), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region ChildrenTree工具栏
        /// <summary>
        /// Shows the resource text of any failure code from InsertChildren; success needs no
        /// message because the tree is updated in place.
        /// </summary>
        private void BarInsert_Children_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string insertRt = InsertChildren();
            if (insertRt != "0000")
            {
                MessageBox.Show(ResourceUtil.GetValue(insertRt), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BarDelete_Children_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string deleteRt = DeleteChildren();
            if (deleteRt != "0000")
            {
                MessageBox.Show(ResourceUtil.GetValue(deleteRt), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        /// <summary>
        /// 用户插入
        /// </summary>
        private string InsertUser()
        {
            //名称
            string shortName = this.m_shortNameText.Text;
            // Checks run in a fixed order and the first failure wins: empty short name "7005",
            // empty name "7006", empty password "2017", then an encryption error, then a
            // confirmation mismatch "2007". Encryption runs before the confirmation check, so a
            // password the encryptor rejects reports the encryptor's code even when the
            // confirmation also differs.
            if (shortName == null || shortName.Equals(""))
            {
                return "7005";
            }
            string name = this.m_nameText.Text;
            if (name == null || name.Equals(""))
            {
                return "7006";
            }

            int errorCode;
            //密码
            string password = "";//加密后的密码
            if (!string.IsNullOrEmpty(m_passwordText.Text))
            {
                // The password is trimmed before encryption, but the confirmation check compares
                // the untrimmed texts. So " abc123" with confirmation "abc123" encrypts and is
                // then refused with "2007".
                password = Brivalin.Quariro.Utils.Public.PassWordUtils.Password.Init().EncryptPWD(this.m_passwordText.Text.Trim(), out errorCode);
                if (!errorCode.Equals(0))
                {
                    // A nonzero errorCode is returned as its decimal text: -1 becomes "-1", which
                    // BarInsert_Properties_Click matches.
                    return errorCode.ToString();
                }
            }
            else
            {
                return "2017";
            }
			
            //确认密码
            if (!this.m_passwordText.Text.Equals(this.m_confirmPasswordText.Text))
            {
                return "2007";
            }
            //权限 ,是否禁用

            char authority;

            // ACTIVE is '1' unless the locked box is ticked, in which case it is '0';
            // SelectUserByShortName maps "0" back to a ticked box.
            authority = '1';
            if (this.m_chelocked.Checked)
            {
                authority = '0';
            }

            //构造XML数据包
            string strBody = "<ATSUSER type=\"T\">";
            // Every text value goes through XmlNodeReplace. LOGINNAME is filled from the short
            // name, not from the login-name box.
            strBody = strBody + "<SHORTNAME type=\"S\">" + XmlNodeReplace(shortName) + "</SHORTNAME>";
            strBody = strBody + "<NAME type=\"S\">" + XmlNodeReplace(name) + "</NAME>";
            strBody = strBody + "<LOGINNAME type=\"S\">" + XmlNodeReplace(shortName) + "</LOGINNAME>";
            strBody = strBody + "<PASSWORD type=\"S\">" + XmlNodeReplace(password) + "</PASSWORD>";
            strBody = strBody + "<FOLDERSHORTNAME type=\"S\">" + XmlNodeReplace(this.m_xtraEdtJoinComFolder.ShortName) + "</FOLDERSHORTNAME>";
            strBody += "<ACTIVE type=\"S\">" + authority + "</ACTIVE>";
            strBody += "</ATSUSER>";
            ATSFeedMessage SMFReturn = null;
            try
            {
                // A thrown exception is logged and reported as "2024", the code the user and link
                // methods of this class all return in that case.
                SMFReturn = Brivalin.Quariro.Utilities.Administrator.ATSUser.ATSUserServer.Insert(new String[] { strBody });
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return "2024";
            }
            string result = SMFReturn.GetHeaderField("Code").GetFieldValue();
            //插入成功
            if (result.Equals("0000"))
            {
                // On success the top input is pointed at the new user, so InsertChildren and the
                // external-application actions, which read the top input, work on that user next.
                this.m_headQuickInput.ShortName = shortName;
                this.m_headQuickInput.FullName = name;

                // The version label is cleared first and then set from an AUDITVERSION field if
                // the reply has one; if there are several, the last one wins.
                this.m_labelVersion.Text = "";
                while (SMFReturn.NextComponent() != null)
                {
                    Ats.Message.IField field = null;
                    while ((field = SMFReturn.Next()) != null)
                    {
                        if (field.GetFieldName() == "AUDITVERSION")
                        {
                            this.m_labelVersion.Text = field.GetFieldValue();
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        private string UpdateUser()
        {
            //名称
            string shortName = this.m_shortNameText.Text;
            // Uses the same validation order, codes and XML body as InsertUser. A password is
            // required here too. After a lookup, the decrypted password is already in both boxes,
            // so an update without retyping sends it again.
            if (shortName == null || shortName.Equals(""))
            {
                return "7005";
            }
            string name = this.m_nameText.Text;
            if (name == null || name.Equals(""))
            {
                return "7006";
            }

            int errorCode;
            //密码
            string password = "";//加密后的密码
            if (!string.IsNullOrEmpty(m_passwordText.Text))
            {
                password = Brivalin.Quariro.Utils.Public.PassWordUtils.Password.Init().EncryptPWD(this.m_passwordText.Text.Trim(), out errorCode);
                if (!errorCode.Equals(0))
                {
                    return errorCode.ToString();
                }
            }
            else
            {
                return "2017";
            }
            //确认密码
            if (!this.m_passwordText.Text.Equals(this.m_confirmPasswordText.Text))
            {
                return "2007";
            }
            //权限 ,是否禁用

            char authority;

            authority = '1';
            if (this.m_chelocked.Checked)
            {
                authority = '0';
            }

            //构造XML数据包
            string strBody = "<ATSUSER type=\"T\">";
            strBody = strBody + "<SHORTNAME type=\"S\">" + XmlNodeReplace(shortName) + "</SHORTNAME>";
            strBody = strBody + "<NAME type=\"S\">" + XmlNodeReplace(name) + "</NAME>";
            strBody = strBody + "<LOGINNAME type=\"S\">" + XmlNodeReplace(shortName) + "</LOGINNAME>";
            strBody = strBody + "<PASSWORD type=\"S\">" + XmlNodeReplace(password) + "</PASSWORD>";
            strBody = strBody + "<FOLDERSHORTNAME type=\"S\">" + XmlNodeReplace(this.m_xtraEdtJoinComFolder.ShortName) + "</FOLDERSHORTNAME>";
            strBody += "<ACTIVE type=\"S\">" + authority + "</ACTIVE>";
            strBody += "</ATSUSER>";
            ATSFeedMessage SMFReturn = null;
            try
            {
                SMFReturn = Brivalin.Quariro.Utilities.Administrator.ATSUser.ATSUserServer.Update(new String[] { strBody });
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return "2024";
            }
            string result = SMFReturn.GetHeaderField("Code").GetFieldValue();

            //修改成功
            if (result.Equals("0000"))
            {
                // Only the full name is copied back to the top input; its short name stays as it
                // was.
                this.m_headQuickInput.FullName = name;
                this.m_labelVersion.Text = "";
                while (SMFReturn.NextComponent() != null)
                {
                    Ats.Message.IField field = null;
                    while ((field = SMFReturn.Next()) != null)
                    {
                        if (field.GetFieldName() == "AUDITVERSION")
                        {
                            this.m_labelVersion.Text = field.GetFieldValue();
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        private string DeleteUser()
        {
            // Only SHORTNAME is sent; an empty properties short name returns "7005" without
            // calling the server.
            string shortname = this.m_shortNameText.Text;
            if (shortname == null || shortname.Equals(""))
            {
                return "7005";
            }

            //构造XML包
            string strBody = "<ATSUSER type=\"T\">";
            strBody = strBody + "<SHORTNAME type=\"S\">" + XmlNodeReplace(shortname) + "</SHORTNAME>";
            strBody += "</ATSUSER>";
            ATSFeedMessage SMFReturn = null;
            try
            {
                SMFReturn = Brivalin.Quariro.Utilities.Administrator.ATSUser.ATSUserServer.Delete(new String[] { strBody });
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return "2024";
            }
            string result = SMFReturn.GetHeaderField("Code").GetFieldValue();

            // On success every pane is emptied (top input, properties, both trees and the
            // external-application grid), so nothing still shows the deleted user.
            if (result.Equals("0000"))
            {
                //清空版本号
                this.m_labelVersion.Text = "";
                this.ClearUserQuickInput();
                this.ClearProperties();
                this.ClearParent();
                this.ClearChildren();
				this.ClearExternalApplication();
                return "0000";
            }
            else
                return result;
        }

        /// <summary>
        /// 插入下级用户
        /// </summary>
        private string InsertChildren()
        {
            //获取父级用户层次短名
            string parentUserShortName = this.m_headQuickInput.ShortName;
            // A missing parent, a parent equal to the child, and a parent without a full name all
            // give "7008"; only a missing child gives "7009". The full-name test means the parent
            // must first have been looked up or inserted, since those paths fill FullName.
            if (parentUserShortName == null || parentUserShortName.Equals(""))
            {
                return "7008";
            }

            //获取子级用户层次短名
            string childrenUserShortName = this.m_childrenQuickInput.ShortName;
            if (childrenUserShortName == null || childrenUserShortName.Equals(""))
            {
                return "7009";
            }

            //不允许自我插入
            if (parentUserShortName.Equals(childrenUserShortName))
            {
                return "7008";
            }

            //获取全称
            string parentUserFullName = this.m_headQuickInput.FullName;
            if (parentUserFullName == null || parentUserFullName.Equals(""))
            {
                return "7008";
            }

            //构造XML包
            string strBody = "<ATSUSERLINK type=\"T\">";
            strBody = strBody + "<ATSUSERSHORTNAMEPARENT type=\"S\">" + XmlNodeReplace(parentUserShortName) + "</ATSUSERSHORTNAMEPARENT>";
            strBody = strBody + "<ATSUSERSHORTNAMECHILD type=\"S\">" + XmlNodeReplace(childrenUserShortName) + "</ATSUSERSHORTNAMECHILD>";
            strBody += "</ATSUSERLINK>";
            ATSFeedMessage SMFReturn = null;
            try
            {
                SMFReturn = Ats.Pingo.Utilites.Administrator.ATSUser.ATSUserLinkServer.Insert(new String[] { strBody });
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return "2024";
            }
            string result = SMFReturn.GetHeaderField("Code").GetFieldValue();
            // The tree is only extended after the server accepts the link. The first child also
            // creates the root node, labelled with the parent's short name, which keeps
            // m_childrenRootNode as the single top node.
            if (result.Equals("0000"))
            {
                TreeNode childNode = new TreeNode(childrenUserShortName);
                if (m_childrenRootNode == null)
                {
                    m_childrenRootNode = new TreeNode(parentUserShortName, new TreeNode[] { childNode });
                    this.m_childrenTree.Nodes.Add(m_childrenRootNode);
                }
                else
                {
                    m_childrenRootNode.Nodes.Add(childNode);
                }
                // The child input is emptied, and the new node is selected and focused. Selecting
                // it raises ChildrenTree_AfterSelect, which enables the delete button because the
                // node is not the root.
                this.m_childrenQuickInput.ShortName = "";
                this.m_childrenQuickInput.FullName = "";
                this.m_childrenTree.SelectedNode = childNode; //定位为添加项
                this.m_childrenTree.Focus();
            }
            return result;
        }

        /// <summary>
        /// 删除下级用户
        /// </summary>
        private string DeleteChildren()
        {
            //获取当前用户短名
            string parentUserShortName = this.m_headQuickInput.ShortName;
            // Codes: no current user gives "7010", no selected node or a blank node text gives
            // "7011". "7010" is returned again when the selected node is the root, whose text is
            // the current user's short name.
            if (parentUserShortName == null || parentUserShortName.Equals(""))
            {
                return "7010";
            }

            //获取下级用户短名
            TreeNode deletedNode = this.m_childrenTree.SelectedNode;
            if (deletedNode == null || deletedNode.Text.Equals(""))
            {
                return "7011";
            }

            //短名相同不允许删除
            if (deletedNode.Text.Equals(parentUserShortName))
            {
                return "7010";
            }

            //构造XML包
            string strBody = "<ATSUSERLINK type=\"T\">";
            strBody = strBody + "<ATSUSERSHORTNAMEPARENT type=\"S\">" + XmlNodeReplace(parentUserShortName) + "</ATSUSERSHORTNAMEPARENT>";
            strBody = strBody + "<ATSUSERSHORTNAMECHILD type=\"S\">" + XmlNodeReplace(deletedNode.Text) + "</ATSUSERSHORTNAMECHILD>";
            strBody += "</ATSUSERLINK>";
            ATSFeedMessage SMFReturn = null;
            try
            {
                SMFReturn = Ats.Pingo.Utilites.Administrator.ATSUser.ATSUserLinkServer.Delete(new String[] { strBody });
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return "2024";
            }
            string result = SMFReturn.GetHeaderField("Code").GetFieldValue();

            if (result.Equals("0000"))
            {
                deletedNode.Remove();
                // GetNodeCount(true) counts all descendants. When the last child is gone, the root
                // is removed too and the field reset, so the next InsertChildren builds a new
                // root.
                if (m_childrenRootNode.GetNodeCount(true) <= 0)
                {
                    m_childrenRootNode.Remove();
                    m_childrenRootNode = null;
                }
                //删除按钮不可用
                this.m_childrenToolBar.m_barDelete.Enabled = false;
            }
            return result;
        }
        /// <summary>
        /// 查询父级用户
        /// </summary>
        /// <param name="shortName">查询条件</param>
        private string SelectParentByShortName(string shortName)
        {
            // The parent tree is cleared before the request, so a failure code leaves it empty.
            // Each reply component becomes one top-level parent node holding a new node for
            // shortName. For example, user B with parents A and C shows as A with child B and C
            // with child B.
            this.ClearParent();

            ATSFeedMessage SMFReturn = null;
            try
            {
                SMFReturn = Ats.Pingo.Utilites.Administrator.ATSUser.ATSUserLinkServer.SelectParent(new String[] { shortName });
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return "2024";
            }
            string result = SMFReturn.GetHeaderField("Code").GetFieldValue();
            if (result.Equals("0000"))
            {
                while (SMFReturn.NextComponent() != null)
                {
                    Ats.Message.IField field = null;
                    TreeNode parentNode = null;
                    TreeNode childNode = new TreeNode(shortName);
                    while ((field = SMFReturn.Next()) != null)
                    {
                        if (field.GetFieldName() == "ATSUSERSHORTNAMEPARENT")
                        {
                            // If one component carries several ATSUSERSHORTNAMEPARENT fields, only
                            // the node built from the last of them is added.
                            parentNode = new TreeNode(field.GetFieldValue(), new TreeNode[] { childNode });
                        }
                    }
                    //添加node节点
                    if (parentNode != null)
                    {
                        this.m_parentTree.Nodes.Add(parentNode);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 查询下级用户
        /// </summary>
        /// <param name="shortName">查询条件</param>
        private string SelectChildrenByShortName(string shortName)
        {
            // ClearChildren also empties the child input and resets the children toolbar mask. The
            // root is created at the first child field, so a user without children leaves the tree
            // empty and m_childrenRootNode null. Children X and Y give a root named shortName with
            // X and then Y under it.
            this.ClearChildren();

            ATSFeedMessage SMFReturn = null;
            try
            {
                SMFReturn = Ats.Pingo.Utilites.Administrator.ATSUser.ATSUserLinkServer.SelectChildren(new String[] { shortName });
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return "2024";
            }
            string result = SMFReturn.GetHeaderField("Code").GetFieldValue();
            if (result.Equals("0000"))
            {
                while (SMFReturn.NextComponent() != null)
                {
                    Ats.Message.IField field = null;
                    while ((field = SMFReturn.Next()) != null)
                    {
                        if (field.GetFieldName() == "ATSUSERSHORTNAMECHILD")
                        {
                            if (m_childrenRootNode == null)
                            {
                                TreeNode childNode = new TreeNode(field.GetFieldValue());
                                m_childrenRootNode = new TreeNode(shortName, new TreeNode[] { childNode });
                                this.m_childrenTree.Nodes.Add(m_childrenRootNode);
                            }
                            else
                            {
                                this.m_childrenRootNode.Nodes.Add(new TreeNode(field.GetFieldValue()));
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Xml节点值中不能包含< > & " '
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static string XmlNodeReplace(string strValue)
        {
            // A null value becomes an empty string, so a missing value produces an empty element
            // rather than an exception.
            if (strValue == null)
                return "";
            // The ampersand must be replaced first. Otherwise the entities produced by the later
            // replacements would have their own ampersands escaped a second time. Example: a<b&c
            // becomes a&lt;b&amp;c, whereas replacing "<" first would give a&amp;lt;b&amp;c.
            strValue = strValue.Replace("&", "&amp;");
            strValue = strValue.Replace("<", "&lt;");
            strValue = strValue.Replace(">", "&gt;");
            strValue = strValue.Replace("'", "&apos;");
            strValue = strValue.Replace("\"", "&quot;");
            return strValue;
        }
        /// <summary>
        /// 查询用户信息
        /// </summary>
        /// <param name="shortName">条件</param>
        private string SelectUserByShortName(string shortName)
        {
            // The properties box and the top input take the short name before the request, so both
            // keep it even when the lookup fails.
            this.m_shortNameText.Text = shortName;
            this.m_headQuickInput.ShortName = shortName;

            ATSFeedMessage SMFReturn = null;
            try
            {
                SMFReturn = Brivalin.Quariro.Utilities.Administrator.ATSUser.ATSUserServer.SelectByShortName(new string[] { shortName });
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return "2024";
            }
            string xml = SMFReturn.ToXML();
            string result = SMFReturn.GetHeaderField("Code").GetFieldValue();

            if (result == "0000")
            {
                while (SMFReturn.NextComponent() != null)
                {
                    Ats.Message.IField field = null;
                    // The text fields and folder input are emptied at the start of each component,
                    // so a field missing from the reply does not keep the previous user's value.
                    this.m_shortNameText.Text = "";
                    this.m_nameText.Text = "";
                    this.m_loginNameText.Text = "";
                    this.m_passwordText.Text = "";
                    this.m_confirmPasswordText.Text = "";
                    this.m_xtraEdtJoinComFolder.ShortName = "";
                    while ((field = SMFReturn.Next()) != null)
                    {
                        switch (field.GetFieldName())
                        {
							case "SHORTNAME":
                                this.m_shortNameText.Text = field.GetFieldValue();
                                break;
                            case "NAME":
                                this.m_nameText.Text = field.GetFieldValue();
                                this.m_headQuickInput.FullName = field.GetFieldValue();
                                break;
                            case "LOGINNAME":
                                this.m_loginNameText.Text = field.GetFieldValue();
                                break;
                            case "PASSWORD":
                                // The stored password is decrypted into both boxes, so the
                                // confirmation matches and a later update without retyping passes
                                // the "2007" check.
                                this.m_passwordText.Text = Brivalin.Quariro.Utils.Public.PassWordUtils.Password.Init().Decrypt(field.GetFieldValue());
                                this.m_confirmPasswordText.Text = this.m_passwordText.Text;
                                break;
                            case "FOLDERSHORTNAME":
                                // The folder input's short name is set before the lookup because
                                // SelectFolderByShortName queries the value held in that input;
                                // its return value is then used as the full name.
                                this.m_xtraEdtJoinComFolder.ShortName = field.GetFieldValue();
                                this.m_xtraEdtJoinComFolder.FullName = SelectFolderByShortName(field.GetFieldValue());
                                break;
                            case "ACTIVE":
                                // This is the reverse of the ACTIVE mapping in InsertUser: "0"
                                // ticks the locked box and any other value clears it.
                                this.m_chelocked.Checked = field.GetFieldValue() == "0";
                                break;
                            case "AUDITVERSION":
                                this.m_labelVersion.Text = field.GetFieldValue();
                                break;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// ChildrenQuickInput根据短名查询并填充短名和全称
        /// </summary>
        /// <param name="shortName">短名</param>
        /// <returns></returns>
        private string ChildrenQuickInputSelect(string shortName)
        {
            string xml = null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode root = doc.DocumentElement;
            string result = root.SelectSingleNode("body/result/code").InnerText.Trim();
            if (result.Equals("0000"))
            {
                this.m_childrenQuickInput.ShortName = root.SelectSingleNode("body/User/ShortName").InnerText.Trim();
                this.m_childrenQuickInput.FullName = root.SelectSingleNode("body/User/Name").InnerText.Trim();
            }
            return result;
        }
        /// <summary>
        /// 根据短名查数据文件夹
        /// </summary>
        /// <param name="shortName"></param>
        /// <returns></returns>
        private string SelectFolderByShortName(string shortName)
        {
            // Queries by the trimmed short name currently held in the folder input. On "0000" the
            // input's FullName takes the reply's NAME field, the last one if there are several. On
            // any other code the input shows an error and its FullName is emptied. The return
            // value is that FullName; an exception gives "2024" instead.
            Ats.Message.ATSFeedMessage SMF = null;
            try
            {
                SMF = Ats.Pingo.DataManager.StaticData.Folder.FolderServer.SelectByShortName(new String[] { this.m_xtraEdtJoinComFolder.ShortName.Trim() });
                if (SMF.GetHeaderField("Code").GetFieldValue() == "0000")
                {
                    string xml = SMF.ToXML();
                    while (SMF.NextComponent() != null)
                    {
                        Ats.Message.IField field = null;
                        while ((field = SMF.Next()) != null)
                        {
                            if (field.GetFieldName() == "NAME")
                            {
                                this.m_xtraEdtJoinComFolder.FullName = field.GetFieldValue();
                            }
                        }

                    }
                }
                else
                {
                    this.m_xtraEdtJoinComFolder.SetError(" Can't find the value!");
                    this.m_xtraEdtJoinComFolder.FullName = "";
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return "2024";
            }
            return this.m_xtraEdtJoinComFolder.FullName;
        }
        #region 编辑栏输入处理方法
        /// <summary>
        /// 编辑栏控件事件
        /// </summary>
        /// <param name="table"></param>
        /// <param name="UserControlId"></param>
        public void EdtJoinCom_GetDataSource(DataTable table, string UserControlId)
        {
            // Fills the table supplied by an input with the full user list for either user input,
            // or with the folder list for the folder input. Each reply component becomes one row
            // holding its SHORTNAME and NAME values. Writing to a column the table lacks throws,
            // and the empty catch then ends the fill with the rows added so far kept.
            Ats.Message.ATSFeedMessage SMF = null;
            if ("HeadQuickInput" == UserControlId || "ChildrenQuickInput" == UserControlId)
            {
                SMF = Brivalin.Quariro.Utilities.Administrator.ATSUser.ATSUserServer.Select();
            }
            if ("FolderInput" == UserControlId)
            {
                SMF = Ats.Pingo.DataManager.StaticData.Folder.FolderServer.Select();
            }
            string xml = SMF.ToXML();
            try
            {
                if (SMF != null)
                {
                    string result = SMF.GetHeaderField("Code").GetFieldValue();
                    if (!result.Equals("0000"))
                    {
                        this.m_headQuickInput.SetError(SMF.GetHeaderField("Comment").GetFieldValue());
                        this.m_headQuickInput.FullName = "";
                        return;
                    }
                    // A successful load clears any error left on the top input by an earlier
                    // failure.
                    if (this.m_headQuickInput.HasError())
                    {
                        this.m_headQuickInput.ClearError();
                    }
                    while (SMF.NextComponent() != null)
                    {
                        DataRow row = table.NewRow();
                        Ats.Message.IField field = null;
                        while ((field = SMF.Next()) != null)
                        {
                            if (field.GetFieldName() == "SHORTNAME")
                            {
                                row["ShortName"] = field.GetFieldValue();
                            }
                            else if (field.GetFieldName() == "NAME")
                            {
                                row["Name"] = field.GetFieldValue();
                            }
                        }
                        table.Rows.Add(row);
                    }
                }

            }
            catch
            {

            }
        }
        /// <summary>
        /// 下拉控件录入短名时触发（录入控件） BUG号：1836882
        /// </summary>
        /// <param name="UserControlId"></param>
        public void EdtJoinCom_ShortNameLeave(string UserControlId)
        {
            // Runs when the short name of one of the inputs is left. For the top input, an empty
            // box clears properties and both trees. Otherwise it loads, in order, the user's
            // properties, parents, children and external applications.
            if ("HeadQuickInput".Equals(UserControlId))
            {
                //userName移走先要进行查重操作
                if (this.m_headQuickInput.HasError())
                {
                    this.m_headQuickInput.ClearError();
                }
                string shortName = this.m_headQuickInput.m_ShortName.Text;
                if (shortName == null || shortName.Equals(""))
                {
                    //清空编辑栏及键盘树选择的数据
                    this.ClearProperties();
                    this.ClearParent();
                    this.ClearChildren();
                }
                else
                {
                    //查询编辑栏及键盘树输入的用户信息，并填充用户属性栏
                    string result = this.SelectUserByShortName(shortName);
                    if (result.Equals("0000"))
                    {
                        if (this.m_headQuickInput.HasError())
                        {
                            this.m_headQuickInput.ClearError();
                        }
                        //当前用户更新快捷栏变化
                        if (this.m_shortNameText.Text.Equals(LocalEnv.UserInfo.UserName.ToString().Trim()))
                        {
                            // The enable mask chosen depends on whether the loaded user is the
                            // logged-in user, so the two cases get different toolbar states.
                            this.m_propertiesToolBar.EnableItemValue = "01000";
                        }
                        else
                        {
                            this.m_propertiesToolBar.EnableItemValue = "01100";
                        }
                    }
                    else
                    {
                        // The lookup failed. Fields tied to a loaded user are cleared, the typed
                        // short name stays, and the properties toolbar gets "10000", the mask the
                        // other lookup handlers also set on a failed lookup.
                        this.m_labelVersion.Text = "";
                        this.m_passwordText.Text = "";
                        this.m_confirmPasswordText.Text = "";
                        this.ClearParent();
                        this.ClearChildren();
						this.ClearExternalApplication();
						this.m_propertiesToolBar.EnableItemValue = "10000";
                    }

                    //父级用户信息查询
                    string selectParentRes = this.SelectParentByShortName(shortName);
                    // Parents and children are still queried after a failed user lookup. "0000"
                    // and "3101" both count as no error. Any other code is shown on the top input
                    // and clears its full name.
                    if (selectParentRes.Equals("0000") || selectParentRes.Equals("3101")) //3101非系统异常
                    {
                        if (this.m_headQuickInput.HasError())
                        {
                            this.m_headQuickInput.ClearError();
                        }
                    }
                    else
                    {
                        this.m_headQuickInput.SetError(ResourceUtil.GetValue(selectParentRes) + " ");
                        this.m_headQuickInput.FullName = "";
                    }

                    //下级用户查询
                    string selectChildrenRes = this.SelectChildrenByShortName(shortName);
                    if (selectChildrenRes.Equals("0000") || selectChildrenRes.Equals("3101"))
                    {
                        if (this.m_headQuickInput.HasError())
                        {
                            this.m_headQuickInput.ClearError();
                        }
                    }
                    else
                    {
                        this.m_headQuickInput.SetError(ResourceUtil.GetValue(selectChildrenRes) + " ");
                        this.m_headQuickInput.FullName = "";
                    }

					// The external-application grid is reloaded last, after both trees.
					SearchExAPP();

                }
            }
            if ("ChildrenQuickInput".Equals(UserControlId))
            {
                // For the child input, an empty short name does nothing. A failing result shows
                // its code's text on the child input and disables the children insert button.
                string shortName = this.m_childrenQuickInput.ShortName;
                if (shortName == null || shortName.Equals(""))
                {
                    return;
                }
                string result = ChildrenQuickInputSelect(shortName);
                if (result.Equals("0000"))
                {
                    if (this.m_childrenQuickInput.HasError())
                    {
                        this.m_childrenQuickInput.ClearError();
                    }
                    //用户栏不为空
                    if (this.m_headQuickInput.ShortName != null
                        && !this.m_headQuickInput.ShortName.Equals("")
                        && !this.m_headQuickInput.HasError())
                    {
                        // Insert is enabled only while the top input holds a short name and shows
                        // no error, because InsertChildren links the child to that user.
                        this.m_childrenToolBar.m_barInsert.Enabled = true;
                    }
                }
                else
                {
                    this.m_childrenQuickInput.SetError(ResourceUtil.GetValue(result) + " ");
                    this.m_childrenQuickInput.FullName = "";
                    this.m_childrenToolBar.m_barInsert.Enabled = false;
                }
            }
            if ("FolderInput".Equals(UserControlId))
            {
                //输入为空，则清空文件夹
                if (string.IsNullOrEmpty(this.m_xtraEdtJoinComFolder.ShortName))
                {
                    this.m_xtraEdtJoinComFolder.FullName = "";
                    return;
                }
                // A non-empty folder short name clears the old error and looks up the full name;
                // an empty one, handled above, only clears the full name.
                this.m_xtraEdtJoinComFolder.ClearError();
                this.m_xtraEdtJoinComFolder.FullName = SelectFolderByShortName(this.m_xtraEdtJoinComFolder.ShortName.Trim());
            }
        }
        /// <summary>
        /// 下拉控件选择值时触发（录入、快捷）
        /// </summary>
        /// <param name="UserControlId"></param>
        public void EdtJoinCom_SelectValue(string UserControlId)
        {
            // Choosing from a list runs the same top-input sequence as leaving the box, except
            // that the parent and child lookup codes are not checked and no error is set from
            // them.
            if ("HeadQuickInput".Equals(UserControlId))
            {
                if (this.m_headQuickInput.HasError())
                {
                    this.m_headQuickInput.ClearError();
                }
                string shortName = this.m_headQuickInput.m_ShortName.Text;
                if (string.IsNullOrEmpty(shortName))
                {
                    this.ClearProperties();
                    this.ClearParent();
                    this.ClearChildren();
                    return;
                }
                string selectRes = this.SelectUserByShortName(shortName);
                if (selectRes.Equals("0000"))
                {
                    if (this.m_shortNameText.Text.Equals(LocalEnv.UserInfo.UserName.ToString().Trim()))
                    {
                        this.m_propertiesToolBar.EnableItemValue = "01000";
                    }
                    else
                    {
                        this.m_propertiesToolBar.EnableItemValue = "01100";
                    }
                }
                else
                {
                    this.m_propertiesToolBar.EnableItemValue = "10000";
                }

                //查询该条件的父级用户信息
                this.SelectParentByShortName(shortName);

                //查询该条件的下级用户信息
                this.SelectChildrenByShortName(shortName);

				this.SearchExAPP();


			}
            if ("ChildrenQuickInput".Equals(UserControlId)) //childrenQuickInput
            {
                if (this.m_childrenQuickInput.HasError())
                {
                    this.m_childrenQuickInput.ClearError();
                }
                // Choosing a child enables insert when the top input has no error; clearing the
                // child disables it.
                if (!string.IsNullOrEmpty(this.m_childrenQuickInput.ShortName))
                {
                    if (!this.m_headQuickInput.HasError())
                    {
                        this.m_childrenToolBar.m_barInsert.Enabled = true;
                    }
                }
                else
                {
                    this.m_childrenToolBar.m_barInsert.Enabled = false;
                }
            }
            if ("FolderInput".Equals(UserControlId)) //Folder
            {
                if (this.m_xtraEdtJoinComFolder.HasError())
                {
                    this.m_xtraEdtJoinComFolder.ClearError();
                }
            }
        }
        #endregion
        /// <summary>
        /// 用户控件清空 非用户权限控件无需清空
        /// </summary>
        private void ClearUserQuickInput()
        {
            // Empties only the top input and its error; the other panes have their own Clear
            // methods.
            if (this.m_headQuickInput.HasError())
            {
                this.m_headQuickInput.ClearError();
            }
            this.m_headQuickInput.ShortName = "";
            this.m_headQuickInput.FullName = "";
        }
        /// <summary>
        /// 清空属性栏
        /// </summary>
        private void ClearProperties()
        {
            // Also sets the properties toolbar's enable mask back to the value the constructor
            // gave it.
            this.m_labelVersion.Text = "";
            this.m_shortNameText.Text = "";
            this.m_nameText.Text = "";
            this.m_loginNameText.Text = "";
            this.m_passwordText.Text = "";
            this.m_confirmPasswordText.Text = "";
            this.m_chelocked.Checked = false;
            this.m_xtraEdtJoinComFolder.ClearError();
            this.m_xtraEdtJoinComFolder.ShortName = "";
            this.m_xtraEdtJoinComFolder.FullName = "";
            this.m_propertiesToolBar.EnableItemValue = "00000";
        }
        /// <summary>
        /// 清空父级用户Tree
        /// </summary>
        private void ClearParent()
        {
            this.m_parentTree.Nodes.Clear();
        }
        /// <summary>
        /// 清空子级用户Tree
        /// </summary>
        private void ClearChildren()
        {
            // Drops the root reference as well as the nodes, so InsertChildren and
            // SelectChildrenByShortName start a new root next time. It also empties the child
            // input and resets the children toolbar mask.
            if (this.m_childrenRootNode != null)
            {
                this.m_childrenRootNode.Nodes.Clear();
                this.m_childrenRootNode = null;
            }
            this.m_childrenTree.Nodes.Clear();
            if (this.m_childrenQuickInput.HasError())
            {
                this.m_childrenQuickInput.ClearError();
            }
            this.m_childrenQuickInput.ShortName = "";
            this.m_childrenQuickInput.FullName = "";

            this.m_childrenToolBar.EnableItemValue = "000000";
        }

		/// <summary>
		/// Empties the external-application list and refreshes its grid, since the grid is bound to
		/// that list.
		/// </summary>
		private void ClearExternalApplication()
		{
			m_Collection.Clear();

			m_gridControl_ExternalApp.RefreshDataSource();
		}

        #region 接口函数

        public void ChangeFontSize(float size)
        {
        }

        public bool Copy()
        {
            return m_bIsCopy;
        }

        public bool Cut()
        {
            return m_bisCut;
        }

        public void ExchangeMessage(object msg)
        {
        }

        public string GetAboutInfo()
        {
            return m_strAboutInfo;
        }

        public string GetClassName()
        {
            // Uses the runtime type, so a subclass reports its own full name.
            return this.GetType().FullName;
        }

        public string GetParameter()
        {
            return m_strParameter;
        }

        public string GetUID()
        {
            return m_strUID;
        }

        public string GetVersion()
        {
            return m_strVersion;
        }

        public int IsEditAble()
        {
            return m_intIsEdit;
        }

        public int IsFormatAble()
        {
            return m_intIsFormat;
        }

        public bool IsStarted()
        {
            return m_bIsStart;
        }

        public void LinkedMessage(string msg)
        {
        }

        public bool Paste()
        {
            return m_bIsPaste;
        }

        public void Pause(bool bFlag)
        {
        }

        public void RefreshPlugin()
        {
        }

        public void SetFormat(Brivalin.Plugin.Imp.FormateObject format)
        {
        }

        public void SetParameter(string strParameter)
        {
        }

        /// <summary>
        /// Start and Stop only toggle the flag that IsStarted returns.
        /// </summary>
        public void Start()
        {
            m_bIsStart = true;
        }

        public void Stop()
        {
            m_bIsStart = false;
        }

        #endregion

        /// <summary>
        /// Clears every pane in the same order as a successful delete, without any server call.
        /// </summary>
        private void ClearButton_Click(object sender, System.EventArgs e)
        {
			this.ClearUserQuickInput();
			this.ClearProperties();
			this.ClearParent();
			this.ClearChildren();
			this.ClearExternalApplication();
		}

		/// <summary>
		/// 用户属性栏
		/// 用户短名失去焦点
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Properties_ShortNameText_Leave(object sender, EventArgs e)
        {
            // Leaving the properties short-name box with text reloads that user by the trimmed
            // name. On "0000" the toolbar mask depends on whether this is the logged-in user. On
            // "3101" the user-bound fields, the folder input, both trees and the grid are cleared,
            // the typed names stay and the mask changes. Any other code changes nothing here.
            if (string.IsNullOrEmpty(this.m_shortNameText.Text))
            {
                return;
            }
            string result = SelectUserByShortName(this.m_shortNameText.Text.Trim()); //去空格
            if (result == "0000")
            {
                //当前用户更新快捷栏变化
                if (this.m_shortNameText.Text.Equals(LocalEnv.UserInfo.UserName.ToString().Trim()))
                {
                    this.m_propertiesToolBar.EnableItemValue = "01000";
                }
                else
                {
                    this.m_propertiesToolBar.EnableItemValue = "01100";
                }
            }
            else if (result == "3101")
            {
                this.m_labelVersion.Text = "";
                this.m_passwordText.Text = "";
                this.m_confirmPasswordText.Text = "";
                this.m_xtraEdtJoinComFolder.ClearError();
                this.m_xtraEdtJoinComFolder.ShortName = "";
                this.m_xtraEdtJoinComFolder.FullName = "";
                this.ClearParent();
                this.ClearChildren();
                this.ClearExternalApplication();
                this.m_propertiesToolBar.EnableItemValue = "10000";
            }
        }

        /// <summary>
        /// Pressing Enter in the box runs the same lookup as leaving it, except that the folder
        /// input is not cleared on "3101".
        /// </summary>
        private void m_shortNameText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (string.IsNullOrEmpty(this.m_shortNameText.Text))
                {
                    return;
                }
                string result = SelectUserByShortName(this.m_shortNameText.Text.Trim()); //去空格
                if (result == "0000")
                {
                    //当前用户更新快捷栏变化
                    if (this.m_shortNameText.Text.Equals(LocalEnv.UserInfo.UserName.ToString().Trim()))
                    {
                        this.m_propertiesToolBar.EnableItemValue = "01000";
                    }
                    else
                    {
                        this.m_propertiesToolBar.EnableItemValue = "01100";
                    }
                }
                else if (result == "3101")
                {
                    this.m_labelVersion.Text = "";
                    this.m_passwordText.Text = "";
                    this.m_confirmPasswordText.Text = "";
                    this.ClearParent();
                    this.ClearChildren();
                    this.ClearExternalApplication();
                    this.m_propertiesToolBar.EnableItemValue = "10000";
                }
            }
        }
        /// <summary>
        /// Only non-root nodes can be deleted. Selecting the root, which stands for the current
        /// user, disables the delete button.
        /// </summary>
        private void ChildrenTree_AfterSelect(object sender, TreeViewEventArgs e)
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
        /// Leaving the tree disables delete again until a child node is selected once more.
        /// </summary>
        private void ChildrenTree_Leave(object sender, EventArgs e)
        {
            this.m_childrenToolBar.m_barDelete.Enabled = false;
        }

        /// <summary>
        /// 用户权限
        /// </summary>
        /// 
        #region 界面加载
        private void InitAccessTab()
        {
            // Sets up the access toolbar, subscribes its refresh and update buttons to the load
            // and save handlers, and starts a load.
            xtraUserToolBar1.ShowItemValue = "0101";
            xtraUserToolBar1.EnableItemValue = "0101";
            xtraUserToolBar1.m_barRefresh.ItemClick += new ItemClickEventHandler(this.BarSearch_ItemClick);
            xtraUserToolBar1.m_barUpdate.ItemClick += new ItemClickEventHandler(this.BarUpdate_ItemClick);

            InitAccessThread();
        }
        #endregion

        #region 查询权限方法
        /// <summary>
        /// The flag stops a second reload from starting while one is still running;
        /// InitAccessThreadM clears it.
        /// </summary>
        private void BarSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!m_falgSerch)
            {
                m_falgSerch = true;
                InitAccessThread();
            }
        }

        /// <summary>
        /// Empties the three tables and refreshes their grids on the UI thread, sets the three
        /// select-all boxes to Indeterminate, and then fills the tables on a background thread.
        /// Because IsBackground is set, that thread does not keep the process alive.
        /// </summary>
        private void InitAccessThread()
        {
            m_DTInstrument.Clear();
            m_DTCounterparty.Clear();
            m_DTFolder.Clear();
            m_gridControlCpty.RefreshDataSource();
            m_gridControlFolder.RefreshDataSource();
            m_gridcontrolInStrument.RefreshDataSource();
            m_checkSelectAll.CheckState = CheckState.Indeterminate;
            m_CptySelectAll.CheckState = CheckState.Indeterminate;
            m_FolderSelectAll.CheckState = CheckState.Indeterminate;

            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(InitAccessThreadM));
            thread.IsBackground = true;
            thread.Start();
        } 
        #endregion

        #region 保存权限方法
        /// <summary>
        /// Captures the top input's trimmed short name into _shortName before starting the save
        /// thread, and ignores clicks while a save is still running.
        /// </summary>
        private void BarUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!m_falgupdate)
            {
                m_falgupdate = true;
                _shortName = this.m_headQuickInput.ShortName.Trim();//将当前选中的ShortName保存下来
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(updateAccessT));
                thread.IsBackground = true;
                thread.Start();
            }
        } 
        #endregion

        /// <summary>
        /// Returns at once, clearing the search flag, when the top input is empty. Otherwise each
        /// of the instrument, folder and cpty groups is read from records/&lt;group&gt;/record
        /// nodes in its own try block, so an error in one group does not stop the others. An
        /// accessmode of "1" becomes "√"; anything else becomes an empty Access cell.
        /// </summary>
        private void InitAccessThreadM()
		{
			if (string.IsNullOrEmpty(this.m_headQuickInput.ShortName.Trim())) { m_falgSerch = false; return; }
			Ats.Pingo.BaseServer.XmlMessage xmlMsg = null;
            if (xmlMsg.Code.Equals("0000"))
            {
                try //获取Instrument权限
                {
                    XmlNodeList xNodeList = xmlMsg.Body.SelectNodes("./records/instrument/record");
                    foreach (XmlNode node in xNodeList)
                    {
                        DataRow row = m_DTInstrument.NewRow();
                        row["ShortName"] = node.SelectSingleNode("./shortname").InnerText;
                        row["Name"] = node.SelectSingleNode("./name").InnerText;
                        row["Access"] = node.SelectSingleNode("./accessmode").InnerText.Equals("1") ? "√" : "";
                        m_DTInstrument.Rows.Add(row);
                    }
                    // The refresh goes through GridRefresh because this method runs both on the
                    // thread started by InitAccessThread and directly on the UI thread from the
                    // select-all handlers.
                    this.GridRefresh(m_gridcontrolInStrument);
                }
                catch
                {
                }
                try //获取Folder权限
                {
                    XmlNodeList xNodeList = xmlMsg.Body.SelectNodes("./records/folder/record");
                    foreach (XmlNode node in xNodeList)
                    {
                        DataRow row = m_DTFolder.NewRow();
                        row["ShortName"] = node.SelectSingleNode("./shortname").InnerText;
                        row["Name"] = node.SelectSingleNode("./name").InnerText;
                        row["Access"] = node.SelectSingleNode("./accessmode").InnerText.Equals("1") ? "√" : "";
                        m_DTFolder.Rows.Add(row);
                    }
                    this.GridRefresh(m_gridControlFolder);
                }
                catch
                {
                }
                try //获取Cpty权限
                {
                    XmlNodeList xNodeList = xmlMsg.Body.SelectNodes("./records/cpty/record");
                    foreach (XmlNode node in xNodeList)
                    {
                        DataRow row = m_DTCounterparty.NewRow();
                        row["ShortName"] = node.SelectSingleNode("./shortname").InnerText;
                        row["Name"] = node.SelectSingleNode("./name").InnerText;
                        row["Access"] = node.SelectSingleNode("./accessmode").InnerText.Equals("1") ? "√" : "";
                        m_DTCounterparty.Rows.Add(row);
                    }
                    this.GridRefresh(m_gridControlCpty);
                }
                catch
                {
                }
            }
            else
            {
                Console.WriteLine(xmlMsg.Comment);
            }
            m_falgSerch = false;
		}

		/// <summary>
		/// Refreshes a grid on its own thread. Called from another thread, it queues itself with
		/// BeginInvoke on this control and returns without waiting; on the UI thread it refreshes
		/// directly.
		/// </summary>
		private void GridRefresh(object ct)
		{
			GridControl gc = ct as GridControl;
			if (gc.InvokeRequired)
			{
				Delegate d = new Delegate(GridRefresh);
				BeginInvoke(d, new object[] { ct });
			}
			else
			{
				gc.RefreshDataSource();
			}
		}

		/// <summary>
		/// Runs on the save thread started by BarUpdate_ItemClick; when no short name was captured
		/// it clears the update flag and stops.
		/// </summary>
		private void updateAccessT()
		{
			if (string.IsNullOrEmpty(_shortName)) { m_falgupdate = false; return; }
			string xml = "<msg><body><records>";
			xml = xml + "<trader><![CDATA[" + this.m_headQuickInput.ShortName + "]]></trader>";
			xml += "<instrument>";
			foreach (DataRow row in m_DTInstrument.Rows)
			{
				xml += "<record>";
				xml = xml + "<shortname><![CDATA[" + row["ShortName"]?.ToString() + "]]></shortname>";
				xml = xml + "<accessmode>" + ("√".Equals(row["Access"] as string) ? "1" : "0") + "</accessmode>";
				xml += "</record>";
			}
			xml += "</instrument>";
			xml += "<cpty>";
			foreach (DataRow row in m_DTCounterparty.Rows)
			{
				xml += "<record>";
				xml = xml + "<shortname><![CDATA[" + row["ShortName"]?.ToString() + "]]></shortname>";
				xml = xml + "<accessmode>" + ("√".Equals(row["Access"] as string) ? "1" : "0") + "</accessmode>";
				xml += "</record>";
			}
			xml += "</cpty>";
			xml += "<folder>";
			foreach (DataRow row in m_DTFolder.Rows)
			{
				xml += "<record>";
				xml = xml + "<shortname><![CDATA[" + row["ShortName"]?.ToString() + "]]></shortname>";
				xml = xml + "<accessmode>" + ("√".Equals(row["Access"] as string) ? "1" : "0") + "</accessmode>";
				xml += "</record>";
			}
			xml += "</folder>";
			xml += "</records></body></msg>";

			// Clearing the flag lets BarUpdate_ItemClick start another run.
			m_falgupdate = false;
		}
		#region 当用户权限选项卡可见时，初始化

		/// <summary>
		/// 选中权限关联的卡片
		/// </summary>
		private void ProfileShowAccess()
		{
			// Shows the access tab and loads it only when the folder input's short name is exactly
			// "Trader". Otherwise, if the access page belongs to the tab control, it hides the
			// page and selects the first tab, so a hidden page is not left selected.
			m_Profile = this.m_xtraEdtJoinComFolder.ShortName;
			if (!string.IsNullOrEmpty(m_Profile) && m_Profile.Equals("Trader"))
			{
				m_access.PageVisible = true;
				InitAccessTab();
			}
			else
			{
				if (this.m_pageTab.TabPages.IndexOf(this.m_access) >= 0)
				{
					this.m_access.PageVisible = false;
					this.m_pageTab.SelectedTabPageIndex = 0;
				}
			}
		}
		#endregion
		#region 权限菜单单击事件
		/// <summary>
		/// Checked writes "√" into the Access cell of the first selected instrument row only, and
		/// Unchecked clears that cell. With no selection only the grid is refreshed, and
		/// Indeterminate changes nothing.
		/// </summary>
		private void Ins_CheckAllowed_CheckedChanged(object sender, EventArgs e)
        {
            switch (this.m_checkAllowed.CheckState)
            {
                case CheckState.Checked:
                    if (this.m_gridViewInstrument.SelectedRowsCount > 0)
                    {
                        int selectIndex = this.m_gridViewInstrument.GetSelectedRows()[0]; //获取第一个
                        DataRowView rows = this.m_gridViewInstrument.GetRow(selectIndex) as DataRowView;
                        rows.Row["Access"] = "√";
                    }
                    this.m_gridcontrolInStrument.RefreshDataSource();
                    break;
                case CheckState.Unchecked:
                    if (this.m_gridViewInstrument.SelectedRowsCount > 0)
                    {
                        int selectIndex = this.m_gridViewInstrument.GetSelectedRows()[0];
                        DataRowView rows = this.m_gridViewInstrument.GetRow(selectIndex) as DataRowView;
                        rows.Row["Access"] = "";
                    }
                    this.m_gridcontrolInStrument.RefreshDataSource();
                    break;
                case CheckState.Indeterminate: //选中全部时
                    break;
            }
        }


        /// <summary>
        /// Checked or Unchecked sets every instrument row's Access cell and mirrors the state on
        /// the single-row box. Indeterminate, the state InitAccessThread puts the box in, clears
        /// all three tables and reloads them synchronously for the current top input.
        /// </summary>
        private void Ins_CheckSelectAll_CheckStateChanged(object sender, EventArgs e)
        {
            switch (this.m_checkSelectAll.CheckState)
            {
                case CheckState.Checked:
                    foreach (DataRow row in m_DTInstrument.Rows)
                    {
                        row["Access"] = "√";
                    }
                    this.m_gridcontrolInStrument.RefreshDataSource();
                    this.m_checkAllowed.Checked = true;
                    break;
                case CheckState.Unchecked:
                    foreach (DataRow row in m_DTInstrument.Rows)
                    {
                        row["Access"] = "";
                    }
                    this.m_gridcontrolInStrument.RefreshDataSource();
                    this.m_checkAllowed.Checked = false;
                    break;
                case CheckState.Indeterminate:
                    this.m_DTInstrument.Clear();
                    this.m_DTCounterparty.Clear();
                    this.m_DTFolder.Clear();
                    _shortName = this.m_headQuickInput.ShortName.Trim();//将当前选中的ShortName保存下来
                    InitAccessThreadM();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Works like the instrument select-all but over the counterparty table; its Indeterminate
        /// branch also clears and reloads all three tables.
        /// </summary>
        private void Cpty_CheckSelectAll_CheckStateChanged(object sender, EventArgs e)
        {
            switch (this.m_CptySelectAll.CheckState)
            {
                case CheckState.Checked:
                    foreach (DataRow row in m_DTCounterparty.Rows)
                    {
                        row["Access"] = "√";
                    }
                    this.m_gridControlCpty.RefreshDataSource();
                    this.m_cptyAllowed.Checked = true;
                    break;
                case CheckState.Unchecked:
                    foreach (DataRow row in m_DTCounterparty.Rows)
                    {
                        row["Access"] = "";
                    }
                    this.m_gridControlCpty.RefreshDataSource();
                    this.m_cptyAllowed.Checked = false;
                    break;
                case CheckState.Indeterminate:
                    this.m_DTInstrument.Clear();
                    this.m_DTCounterparty.Clear();
                    this.m_DTFolder.Clear();
                    _shortName = this.m_headQuickInput.ShortName.Trim();//将当前选中的ShortName保存下来
                    InitAccessThreadM();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same single-row rule as the instrument box: only the first selected counterparty row is
        /// written.
        /// </summary>
        private void Cpty_CheckAllowed_CheckStateChanged(object sender, EventArgs e)
        {
            switch (this.m_cptyAllowed.CheckState)
            {
                case CheckState.Checked:
                    if (this.m_gridViewCpty.SelectedRowsCount > 0)
                    {
                        int selectIndex = this.m_gridViewCpty.GetSelectedRows()[0]; //获取第一个
                        DataRowView rows = this.m_gridViewCpty.GetRow(selectIndex) as DataRowView;
                        rows.Row["Access"] = "√";
                    }
                    this.m_gridControlCpty.RefreshDataSource();
                    break;
                case CheckState.Unchecked:
                    if (this.m_gridViewCpty.SelectedRowsCount > 0)
                    {
                        int selectIndex = this.m_gridViewCpty.GetSelectedRows()[0]; //获取第一个
                        DataRowView rows = this.m_gridViewCpty.GetRow(selectIndex) as DataRowView;
                        rows.Row["Access"] = "";
                    }
                    this.m_gridControlCpty.RefreshDataSource();
                    break;
                case CheckState.Indeterminate: //选中全部时
                    break;
            }
        }

        /// <summary>
        /// Same single-row rule for the folder grid: only the first selected row's Access cell
        /// changes.
        /// </summary>
        private void Folder_CheckAllowed_CheckedChanged(object sender, EventArgs e)
        {
            switch (this.m_FolderAllowed.CheckState)
            {
                case CheckState.Checked:
                    if (this.m_gridViewFolder.SelectedRowsCount > 0)
                    {
                        int selectIndex = this.m_gridViewFolder.GetSelectedRows()[0]; //获取第一个
                        DataRowView rows = this.m_gridViewFolder.GetRow(selectIndex) as DataRowView;
                        rows.Row["Access"] = "√";
                    }
                    this.m_gridControlFolder.RefreshDataSource();
                    break;
                case CheckState.Unchecked:
                    if (this.m_gridViewFolder.SelectedRowsCount > 0)
                    {
                        int selectIndex = this.m_gridViewFolder.GetSelectedRows()[0];
                        DataRowView rows = this.m_gridViewFolder.GetRow(selectIndex) as DataRowView;
                        rows.Row["Access"] = "";
                    }
                    this.m_gridControlFolder.RefreshDataSource();
                    break;
                case CheckState.Indeterminate: //选中全部时
                    break;
            }
        }

        /// <summary>
        /// Works like the other select-all handlers over the folder table, with the same full
        /// three-table reload on Indeterminate.
        /// </summary>
        private void Folder_CheckSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            switch (this.m_FolderSelectAll.CheckState)
            {
                case CheckState.Checked:
                    foreach (DataRow row in m_DTFolder.Rows)
                    {
                        row["Access"] = "√";
                    }
                    this.m_gridControlFolder.RefreshDataSource();
                    this.m_FolderAllowed.Checked = true;
                    break;
                case CheckState.Unchecked:
                    foreach (DataRow row in m_DTFolder.Rows)
                    {
                        row["Access"] = "";
                    }
                    this.m_gridControlFolder.RefreshDataSource();
                    this.m_FolderAllowed.Checked = false;
                    break;
                case CheckState.Indeterminate:
                    this.m_DTInstrument.Clear();
                    this.m_DTCounterparty.Clear();
                    this.m_DTFolder.Clear();
                    _shortName = this.m_headQuickInput.ShortName.Trim();//将当前选中的ShortName保存下来
                    InitAccessThreadM();
                    break;
                default:
                    break;
            }
        } 
        /// <summary>
        /// Sets the single-row box of whichever access page is selected, matched by the page Name
        /// values given in the layout code. From a worker thread it posts itself back with
        /// BeginInvoke. The flag must be a boxed bool, or the cast throws.
        /// </summary>
        private void Delegate_SetChecked(object flag)
        {
            if (this.InvokeRequired)
            {
                Delegate dt = new Delegate(Delegate_SetChecked);
                this.BeginInvoke(dt, new object[] { flag });
            }
            else
            {
                switch (this.XtraTabControlAccess.SelectedTabPage.Name)
                {
                    case "xtraTabPageInstrument":
                        this.m_checkAllowed.Checked = (bool)flag;
                        break;
                    case "xtraTabPageCpty":
                        this.m_cptyAllowed.Checked = (bool)flag;
                        break;
                    case "xtraTabPageFolder":
                        this.m_FolderAllowed.Checked = (bool)flag;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
        /// <summary>
        /// When focus moves to a row, ticks the single-row box of the selected access page if that
        /// row's Access is "√" and clears it otherwise; a null or other value counts as not
        /// allowed.
        /// </summary>
        private void GridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            GridView gv = sender as GridView;
            if (gv != null)
            {
                string flag = gv.GetFocusedRowCellValue("Access") as string;
                if (flag != null && flag.Equals("√"))
                {
                    Delegate_SetChecked(true);
                }
                else
                {
                    Delegate_SetChecked(false);
                }
            }
        }
        /// <summary>
        /// Brings all three single-row boxes in line with the Access value of each grid's focused
        /// row, first moving to the UI thread when needed. A grid without a focused row reads as
        /// null and leaves its box unticked.
        /// </summary>
        public void InitCheckEdit_Checked()
        {
            if (this.InvokeRequired)
            {
                InitChecked ic = new InitChecked(InitCheckEdit_Checked);
                this.BeginInvoke(ic);
            }
            else
            {
                string fIns = this.m_gridViewInstrument.GetFocusedRowCellValue("Access") as string;
                string fCpty = this.m_gridViewCpty.GetFocusedRowCellValue("Access") as string;
                string fFolder = this.m_gridViewFolder.GetFocusedRowCellValue("Access") as string;

                if (fIns != null && fIns.Equals("√"))
                {
                    this.m_checkAllowed.Checked = true;
                }
                else
                {
                    this.m_checkAllowed.Checked = false;
                }
                if (fCpty != null && fCpty.Equals("√"))
                {
                    this.m_cptyAllowed.Checked = true;
                }
                else
                {
                    this.m_cptyAllowed.Checked = false;
                }
                if (fFolder != null && fFolder.Equals("√"))
                {

                    this.m_FolderAllowed.Checked = true;
                }
                else
                {
                    this.m_FolderAllowed.Checked = false;
                }
            }
        }

        private void labelControl8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Errors raised during disposal are written to the console instead of leaving Dispose.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_clearButton = new DevExpress.XtraEditors.SimpleButton();
            this.m_headQuickInput = new Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom();
            this.m_pageTab = new DevExpress.XtraTab.XtraTabControl();
            this.m_properties = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.m_shortNameText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.m_propertiesToolBar = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            this.m_chelocked = new DevExpress.XtraEditors.CheckEdit();
            this.m_nameText = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.m_labelVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.m_passwordText = new DevExpress.XtraEditors.TextEdit();
            this.m_confirmPasswordText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.m_xtraEdtJoinComFolder = new Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.m_loginNameText = new DevExpress.XtraEditors.TextEdit();
            this.m_parent = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.m_parentTree = new System.Windows.Forms.TreeView();
            this.m_children = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.m_childrenTree = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.m_childrenToolBar = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            this.m_childrenQuickInput = new Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom();
            this.m_access = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.xtraUserToolBar1 = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            this.XtraTabControlAccess = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageCpty = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.m_gridControlCpty = new DevExpress.XtraGrid.GridControl();
            this.m_gridViewCpty = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ColShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccess2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_CptySelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.m_cptyAllowed = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPageInstrument = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.m_gridcontrolInStrument = new DevExpress.XtraGrid.GridControl();
            this.m_gridViewInstrument = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colShortName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccess1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_checkSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.m_checkAllowed = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabPageFolder = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.m_gridControlFolder = new DevExpress.XtraGrid.GridControl();
            this.m_gridViewFolder = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colShortName3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccess3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.m_FolderAllowed = new DevExpress.XtraEditors.CheckEdit();
            this.m_FolderSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.m_pageExApp = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.m_xtra_ExApp_ToolBar = new Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar();
            this.m_gridControl_ExternalApp = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colExternApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLoginId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pageTab)).BeginInit();
            this.m_pageTab.SuspendLayout();
            this.m_properties.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_shortNameText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chelocked.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nameText.Properties)).BeginInit();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_passwordText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_confirmPasswordText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_loginNameText.Properties)).BeginInit();
            this.m_parent.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.m_children.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.m_access.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XtraTabControlAccess)).BeginInit();
            this.XtraTabControlAccess.SuspendLayout();
            this.xtraTabPageCpty.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControlCpty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewCpty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_CptySelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cptyAllowed.Properties)).BeginInit();
            this.xtraTabPageInstrument.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridcontrolInStrument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewInstrument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkAllowed.Properties)).BeginInit();
            this.xtraTabPageFolder.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControlFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_FolderAllowed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_FolderSelectAll.Properties)).BeginInit();
            this.m_pageExApp.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControl_ExternalApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_pageTab, 0, 1);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.m_clearButton, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_headQuickInput, 1, 0);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // m_clearButton
            // 
            this.m_clearButton.AccessibleDescription = null;
            this.m_clearButton.AccessibleName = null;
            resources.ApplyResources(this.m_clearButton, "m_clearButton");
            this.m_clearButton.BackgroundImage = null;
            this.m_clearButton.Image = ((System.Drawing.Image)(resources.GetObject("m_clearButton.Image")));
            this.m_clearButton.Name = "m_clearButton";
            this.m_clearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // m_headQuickInput
            // 
            this.m_headQuickInput.AccessibleDescription = null;
            this.m_headQuickInput.AccessibleName = null;
            resources.ApplyResources(this.m_headQuickInput, "m_headQuickInput");
            this.m_headQuickInput.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_headQuickInput.Appearance.Options.UseBackColor = true;
            this.m_headQuickInput.BackgroundImage = null;
            this.m_headQuickInput.FullName = "";
            this.m_headQuickInput.Name = "m_headQuickInput";
            this.m_headQuickInput.ShortName = "";
            this.m_headQuickInput.Title = "Folder";
            this.m_headQuickInput.UserControlId = "";
            // 
            // m_pageTab
            // 
            this.m_pageTab.AccessibleDescription = null;
            this.m_pageTab.AccessibleName = null;
            resources.ApplyResources(this.m_pageTab, "m_pageTab");
            this.m_pageTab.BackgroundImage = null;
            this.m_pageTab.Font = null;
            this.m_pageTab.Images = null;
            this.m_pageTab.Name = "m_pageTab";
            this.m_pageTab.SelectedTabPage = this.m_properties;
            this.m_pageTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_properties,
            this.m_parent,
            this.m_children,
            this.m_access,
            this.m_pageExApp});
            // 
            // m_properties
            // 
            this.m_properties.AccessibleDescription = null;
            this.m_properties.AccessibleName = null;
            resources.ApplyResources(this.m_properties, "m_properties");
            this.m_properties.BackgroundImage = null;
            this.m_properties.Controls.Add(this.tableLayoutPanel3);
            this.m_properties.Font = null;
            this.m_properties.Name = "m_properties";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AccessibleDescription = null;
            this.tableLayoutPanel3.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackgroundImage = null;
            this.tableLayoutPanel3.Controls.Add(this.m_shortNameText, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelControl1, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.m_propertiesToolBar, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.m_chelocked, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.m_nameText, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel12, 5, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl5, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.labelControl6, 3, 5);
            this.tableLayoutPanel3.Controls.Add(this.m_passwordText, 1, 6);
            this.tableLayoutPanel3.Controls.Add(this.m_confirmPasswordText, 3, 6);
            this.tableLayoutPanel3.Controls.Add(this.labelControl8, 1, 7);
            this.tableLayoutPanel3.Controls.Add(this.m_xtraEdtJoinComFolder, 1, 8);
            this.tableLayoutPanel3.Controls.Add(this.labelControl4, 1, 9);
            this.tableLayoutPanel3.Controls.Add(this.m_loginNameText, 1, 10);
            this.tableLayoutPanel3.Font = null;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // m_shortNameText
            // 
            this.m_shortNameText.AllowDrop = true;
            resources.ApplyResources(this.m_shortNameText, "m_shortNameText");
            this.m_shortNameText.BackgroundImage = null;
            this.m_shortNameText.EditValue = null;
            this.m_shortNameText.Name = "m_shortNameText";
            this.m_shortNameText.Properties.AccessibleDescription = null;
            this.m_shortNameText.Properties.AccessibleName = null;
            this.m_shortNameText.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_shortNameText.Properties.Appearance.Options.UseFont = true;
            this.m_shortNameText.Properties.AutoHeight = ((bool)(resources.GetObject("m_shortNameText.Properties.AutoHeight")));
            this.m_shortNameText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_shortNameText.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("m_shortNameText.Properties.Mask.AutoComplete")));
            this.m_shortNameText.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("m_shortNameText.Properties.Mask.BeepOnError")));
            this.m_shortNameText.Properties.Mask.EditMask = resources.GetString("m_shortNameText.Properties.Mask.EditMask");
            this.m_shortNameText.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("m_shortNameText.Properties.Mask.IgnoreMaskBlank")));
            this.m_shortNameText.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("m_shortNameText.Properties.Mask.MaskType")));
            this.m_shortNameText.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("m_shortNameText.Properties.Mask.PlaceHolder")));
            this.m_shortNameText.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("m_shortNameText.Properties.Mask.SaveLiteral")));
            this.m_shortNameText.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("m_shortNameText.Properties.Mask.ShowPlaceHolders")));
            this.m_shortNameText.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("m_shortNameText.Properties.Mask.UseMaskAsDisplayFormat")));
            this.m_shortNameText.Properties.MaxLength = 30;
            this.m_shortNameText.Leave += new System.EventHandler(this.Properties_ShortNameText_Leave);
            this.m_shortNameText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_shortNameText_KeyPress);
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
            // m_propertiesToolBar
            // 
            this.m_propertiesToolBar.AccessibleDescription = null;
            this.m_propertiesToolBar.AccessibleName = null;
            resources.ApplyResources(this.m_propertiesToolBar, "m_propertiesToolBar");
            this.m_propertiesToolBar.BackgroundImage = null;
            this.tableLayoutPanel3.SetColumnSpan(this.m_propertiesToolBar, 6);
            this.m_propertiesToolBar.EnableItemValue = "11110";
            this.m_propertiesToolBar.Name = "m_propertiesToolBar";
            this.m_propertiesToolBar.ShowItemValue = "11100";
            // 
            // m_chelocked
            // 
            resources.ApplyResources(this.m_chelocked, "m_chelocked");
            this.m_chelocked.BackgroundImage = null;
            this.m_chelocked.Name = "m_chelocked";
            this.m_chelocked.Properties.AccessibleDescription = null;
            this.m_chelocked.Properties.AccessibleName = null;
            this.m_chelocked.Properties.AutoHeight = ((bool)(resources.GetObject("m_chelocked.Properties.AutoHeight")));
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(this.m_chelocked.Properties)).Caption = resources.GetString("m_chelocked.Properties.Caption");
            // 
            // m_nameText
            // 
            resources.ApplyResources(this.m_nameText, "m_nameText");
            this.m_nameText.BackgroundImage = null;
            this.tableLayoutPanel3.SetColumnSpan(this.m_nameText, 3);
            this.m_nameText.EditValue = null;
            this.m_nameText.Name = "m_nameText";
            this.m_nameText.Properties.AccessibleDescription = null;
            this.m_nameText.Properties.AccessibleName = null;
            this.m_nameText.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_nameText.Properties.Appearance.Options.UseFont = true;
            this.m_nameText.Properties.AutoHeight = ((bool)(resources.GetObject("m_nameText.Properties.AutoHeight")));
            this.m_nameText.Properties.DisplayFormat.FormatString = "d";
            this.m_nameText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_nameText.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("m_nameText.Properties.Mask.AutoComplete")));
            this.m_nameText.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("m_nameText.Properties.Mask.BeepOnError")));
            this.m_nameText.Properties.Mask.EditMask = resources.GetString("m_nameText.Properties.Mask.EditMask");
            this.m_nameText.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("m_nameText.Properties.Mask.IgnoreMaskBlank")));
            this.m_nameText.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("m_nameText.Properties.Mask.MaskType")));
            this.m_nameText.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("m_nameText.Properties.Mask.PlaceHolder")));
            this.m_nameText.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("m_nameText.Properties.Mask.SaveLiteral")));
            this.m_nameText.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("m_nameText.Properties.Mask.ShowPlaceHolders")));
            this.m_nameText.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("m_nameText.Properties.Mask.UseMaskAsDisplayFormat")));
            this.m_nameText.Properties.MaxLength = 50;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.AccessibleDescription = null;
            this.tableLayoutPanel12.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.BackgroundImage = null;
            this.tableLayoutPanel12.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.m_labelVersion, 1, 0);
            this.tableLayoutPanel12.Font = null;
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl3.Appearance.Options.UseBackColor = true;
            this.labelControl3.Name = "labelControl3";
            // 
            // m_labelVersion
            // 
            this.m_labelVersion.AccessibleDescription = null;
            this.m_labelVersion.AccessibleName = null;
            resources.ApplyResources(this.m_labelVersion, "m_labelVersion");
            this.m_labelVersion.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVersion.Appearance.Options.UseBackColor = true;
            this.m_labelVersion.Name = "m_labelVersion";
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
            // m_passwordText
            // 
            resources.ApplyResources(this.m_passwordText, "m_passwordText");
            this.m_passwordText.BackgroundImage = null;
            this.m_passwordText.EditValue = null;
            this.m_passwordText.Name = "m_passwordText";
            this.m_passwordText.Properties.AccessibleDescription = null;
            this.m_passwordText.Properties.AccessibleName = null;
            this.m_passwordText.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_passwordText.Properties.Appearance.Options.UseFont = true;
            this.m_passwordText.Properties.AutoHeight = ((bool)(resources.GetObject("m_passwordText.Properties.AutoHeight")));
            this.m_passwordText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_passwordText.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("m_passwordText.Properties.Mask.AutoComplete")));
            this.m_passwordText.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("m_passwordText.Properties.Mask.BeepOnError")));
            this.m_passwordText.Properties.Mask.EditMask = resources.GetString("m_passwordText.Properties.Mask.EditMask");
            this.m_passwordText.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("m_passwordText.Properties.Mask.IgnoreMaskBlank")));
            this.m_passwordText.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("m_passwordText.Properties.Mask.MaskType")));
            this.m_passwordText.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("m_passwordText.Properties.Mask.PlaceHolder")));
            this.m_passwordText.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("m_passwordText.Properties.Mask.SaveLiteral")));
            this.m_passwordText.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("m_passwordText.Properties.Mask.ShowPlaceHolders")));
            this.m_passwordText.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("m_passwordText.Properties.Mask.UseMaskAsDisplayFormat")));
            this.m_passwordText.Properties.MaxLength = 48;
            this.m_passwordText.Properties.PasswordChar = '.';
            // 
            // m_confirmPasswordText
            // 
            this.m_confirmPasswordText.AllowDrop = true;
            resources.ApplyResources(this.m_confirmPasswordText, "m_confirmPasswordText");
            this.m_confirmPasswordText.BackgroundImage = null;
            this.m_confirmPasswordText.EditValue = null;
            this.m_confirmPasswordText.Name = "m_confirmPasswordText";
            this.m_confirmPasswordText.Properties.AccessibleDescription = null;
            this.m_confirmPasswordText.Properties.AccessibleName = null;
            this.m_confirmPasswordText.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_confirmPasswordText.Properties.Appearance.Options.UseFont = true;
            this.m_confirmPasswordText.Properties.AutoHeight = ((bool)(resources.GetObject("m_confirmPasswordText.Properties.AutoHeight")));
            this.m_confirmPasswordText.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_confirmPasswordText.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("m_confirmPasswordText.Properties.Mask.AutoComplete")));
            this.m_confirmPasswordText.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("m_confirmPasswordText.Properties.Mask.BeepOnError")));
            this.m_confirmPasswordText.Properties.Mask.EditMask = resources.GetString("m_confirmPasswordText.Properties.Mask.EditMask");
            this.m_confirmPasswordText.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("m_confirmPasswordText.Properties.Mask.IgnoreMaskBlank")));
            this.m_confirmPasswordText.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("m_confirmPasswordText.Properties.Mask.MaskType")));
            this.m_confirmPasswordText.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("m_confirmPasswordText.Properties.Mask.PlaceHolder")));
            this.m_confirmPasswordText.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("m_confirmPasswordText.Properties.Mask.SaveLiteral")));
            this.m_confirmPasswordText.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("m_confirmPasswordText.Properties.Mask.ShowPlaceHolders")));
            this.m_confirmPasswordText.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("m_confirmPasswordText.Properties.Mask.UseMaskAsDisplayFormat")));
            this.m_confirmPasswordText.Properties.MaxLength = 48;
            this.m_confirmPasswordText.Properties.PasswordChar = '.';
            // 
            // labelControl8
            // 
            this.labelControl8.AccessibleDescription = null;
            this.labelControl8.AccessibleName = null;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.SkyBlue;
            this.labelControl8.Appearance.Options.UseBackColor = true;
            this.labelControl8.Appearance.Options.UseForeColor = true;
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Click += new System.EventHandler(this.labelControl8_Click);
            // 
            // m_xtraEdtJoinComFolder
            // 
            this.m_xtraEdtJoinComFolder.AccessibleDescription = null;
            this.m_xtraEdtJoinComFolder.AccessibleName = null;
            resources.ApplyResources(this.m_xtraEdtJoinComFolder, "m_xtraEdtJoinComFolder");
            this.m_xtraEdtJoinComFolder.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_xtraEdtJoinComFolder.Appearance.Options.UseBackColor = true;
            this.m_xtraEdtJoinComFolder.BackgroundImage = null;
            this.tableLayoutPanel3.SetColumnSpan(this.m_xtraEdtJoinComFolder, 4);
            this.m_xtraEdtJoinComFolder.FullName = "";
            this.m_xtraEdtJoinComFolder.Name = "m_xtraEdtJoinComFolder";
            this.m_xtraEdtJoinComFolder.ShortName = "";
            this.m_xtraEdtJoinComFolder.Title = "Folder";
            this.m_xtraEdtJoinComFolder.UserControlId = "";
            // 
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // m_loginNameText
            // 
            resources.ApplyResources(this.m_loginNameText, "m_loginNameText");
            this.m_loginNameText.BackgroundImage = null;
            this.tableLayoutPanel3.SetColumnSpan(this.m_loginNameText, 3);
            this.m_loginNameText.EditValue = null;
            this.m_loginNameText.Name = "m_loginNameText";
            this.m_loginNameText.Properties.AccessibleDescription = null;
            this.m_loginNameText.Properties.AccessibleName = null;
            this.m_loginNameText.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this.m_loginNameText.Properties.Appearance.Options.UseFont = true;
            this.m_loginNameText.Properties.AutoHeight = ((bool)(resources.GetObject("m_loginNameText.Properties.AutoHeight")));
            this.m_loginNameText.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_loginNameText.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("m_loginNameText.Properties.Mask.AutoComplete")));
            this.m_loginNameText.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("m_loginNameText.Properties.Mask.BeepOnError")));
            this.m_loginNameText.Properties.Mask.EditMask = resources.GetString("m_loginNameText.Properties.Mask.EditMask");
            this.m_loginNameText.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("m_loginNameText.Properties.Mask.IgnoreMaskBlank")));
            this.m_loginNameText.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("m_loginNameText.Properties.Mask.MaskType")));
            this.m_loginNameText.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("m_loginNameText.Properties.Mask.PlaceHolder")));
            this.m_loginNameText.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("m_loginNameText.Properties.Mask.SaveLiteral")));
            this.m_loginNameText.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("m_loginNameText.Properties.Mask.ShowPlaceHolders")));
            this.m_loginNameText.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("m_loginNameText.Properties.Mask.UseMaskAsDisplayFormat")));
            this.m_loginNameText.Properties.MaxLength = 32;
            // 
            // m_parent
            // 
            this.m_parent.AccessibleDescription = null;
            this.m_parent.AccessibleName = null;
            resources.ApplyResources(this.m_parent, "m_parent");
            this.m_parent.BackgroundImage = null;
            this.m_parent.Controls.Add(this.tableLayoutPanel4);
            this.m_parent.Font = null;
            this.m_parent.Name = "m_parent";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AccessibleDescription = null;
            this.tableLayoutPanel4.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackgroundImage = null;
            this.tableLayoutPanel4.Controls.Add(this.m_parentTree, 0, 0);
            this.tableLayoutPanel4.Font = null;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // m_parentTree
            // 
            this.m_parentTree.AccessibleDescription = null;
            this.m_parentTree.AccessibleName = null;
            resources.ApplyResources(this.m_parentTree, "m_parentTree");
            this.m_parentTree.BackgroundImage = null;
            this.m_parentTree.HideSelection = false;
            this.m_parentTree.Name = "m_parentTree";
            this.tableLayoutPanel4.SetRowSpan(this.m_parentTree, 3);
            // 
            // m_children
            // 
            this.m_children.AccessibleDescription = null;
            this.m_children.AccessibleName = null;
            resources.ApplyResources(this.m_children, "m_children");
            this.m_children.BackgroundImage = null;
            this.m_children.Controls.Add(this.tableLayoutPanel5);
            this.m_children.Font = null;
            this.m_children.Name = "m_children";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AccessibleDescription = null;
            this.tableLayoutPanel5.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.BackgroundImage = null;
            this.tableLayoutPanel5.Controls.Add(this.m_childrenTree, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 3);
            this.tableLayoutPanel5.Font = null;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // m_childrenTree
            // 
            this.m_childrenTree.AccessibleDescription = null;
            this.m_childrenTree.AccessibleName = null;
            resources.ApplyResources(this.m_childrenTree, "m_childrenTree");
            this.m_childrenTree.BackgroundImage = null;
            this.m_childrenTree.HideSelection = false;
            this.m_childrenTree.Name = "m_childrenTree";
            this.tableLayoutPanel5.SetRowSpan(this.m_childrenTree, 3);
            this.m_childrenTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ChildrenTree_AfterSelect);
            this.m_childrenTree.Leave += new System.EventHandler(this.ChildrenTree_Leave);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AccessibleDescription = null;
            this.tableLayoutPanel6.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.BackgroundImage = null;
            this.tableLayoutPanel5.SetColumnSpan(this.tableLayoutPanel6, 4);
            this.tableLayoutPanel6.Controls.Add(this.labelControl7, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.m_childrenToolBar, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.m_childrenQuickInput, 0, 2);
            this.tableLayoutPanel6.Font = null;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel5.SetRowSpan(this.tableLayoutPanel6, 2);
            // 
            // labelControl7
            // 
            this.labelControl7.AccessibleDescription = null;
            this.labelControl7.AccessibleName = null;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // m_childrenToolBar
            // 
            this.m_childrenToolBar.AccessibleDescription = null;
            this.m_childrenToolBar.AccessibleName = null;
            resources.ApplyResources(this.m_childrenToolBar, "m_childrenToolBar");
            this.m_childrenToolBar.BackgroundImage = null;
            this.tableLayoutPanel6.SetColumnSpan(this.m_childrenToolBar, 2);
            this.m_childrenToolBar.EnableItemValue = "11110";
            this.m_childrenToolBar.Name = "m_childrenToolBar";
            this.m_childrenToolBar.ShowItemValue = "11100";
            // 
            // m_childrenQuickInput
            // 
            this.m_childrenQuickInput.AccessibleDescription = null;
            this.m_childrenQuickInput.AccessibleName = null;
            resources.ApplyResources(this.m_childrenQuickInput, "m_childrenQuickInput");
            this.m_childrenQuickInput.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_childrenQuickInput.Appearance.Options.UseBackColor = true;
            this.m_childrenQuickInput.BackgroundImage = null;
            this.m_childrenQuickInput.FullName = "";
            this.m_childrenQuickInput.Name = "m_childrenQuickInput";
            this.m_childrenQuickInput.ShortName = "";
            this.m_childrenQuickInput.Title = "Folder";
            this.m_childrenQuickInput.UserControlId = "";
            // 
            // m_access
            // 
            this.m_access.AccessibleDescription = null;
            this.m_access.AccessibleName = null;
            resources.ApplyResources(this.m_access, "m_access");
            this.m_access.BackgroundImage = null;
            this.m_access.Controls.Add(this.tableLayoutPanel7);
            this.m_access.Font = null;
            this.m_access.Name = "m_access";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AccessibleDescription = null;
            this.tableLayoutPanel7.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.BackgroundImage = null;
            this.tableLayoutPanel7.Controls.Add(this.xtraUserToolBar1, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.XtraTabControlAccess, 0, 1);
            this.tableLayoutPanel7.Font = null;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // xtraUserToolBar1
            // 
            this.xtraUserToolBar1.AccessibleDescription = null;
            this.xtraUserToolBar1.AccessibleName = null;
            resources.ApplyResources(this.xtraUserToolBar1, "xtraUserToolBar1");
            this.xtraUserToolBar1.BackgroundImage = null;
            this.xtraUserToolBar1.EnableItemValue = "11110";
            this.xtraUserToolBar1.Name = "xtraUserToolBar1";
            this.xtraUserToolBar1.ShowItemValue = "11100";
            // 
            // XtraTabControlAccess
            // 
            this.XtraTabControlAccess.AccessibleDescription = null;
            this.XtraTabControlAccess.AccessibleName = null;
            resources.ApplyResources(this.XtraTabControlAccess, "XtraTabControlAccess");
            this.XtraTabControlAccess.BackgroundImage = null;
            this.XtraTabControlAccess.Font = null;
            this.XtraTabControlAccess.Images = null;
            this.XtraTabControlAccess.Name = "XtraTabControlAccess";
            this.XtraTabControlAccess.SelectedTabPage = this.xtraTabPageCpty;
            this.XtraTabControlAccess.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageInstrument,
            this.xtraTabPageCpty,
            this.xtraTabPageFolder});
            // 
            // xtraTabPageCpty
            // 
            this.xtraTabPageCpty.AccessibleDescription = null;
            this.xtraTabPageCpty.AccessibleName = null;
            resources.ApplyResources(this.xtraTabPageCpty, "xtraTabPageCpty");
            this.xtraTabPageCpty.BackgroundImage = null;
            this.xtraTabPageCpty.Controls.Add(this.tableLayoutPanel9);
            this.xtraTabPageCpty.Font = null;
            this.xtraTabPageCpty.Name = "xtraTabPageCpty";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.AccessibleDescription = null;
            this.tableLayoutPanel9.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.BackgroundImage = null;
            this.tableLayoutPanel9.Controls.Add(this.m_gridControlCpty, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.m_CptySelectAll, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.m_cptyAllowed, 1, 2);
            this.tableLayoutPanel9.Font = null;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // m_gridControlCpty
            // 
            this.m_gridControlCpty.AccessibleDescription = null;
            this.m_gridControlCpty.AccessibleName = null;
            resources.ApplyResources(this.m_gridControlCpty, "m_gridControlCpty");
            this.m_gridControlCpty.BackgroundImage = null;
            // 
            // 
            // 
            this.m_gridControlCpty.EmbeddedNavigator.AccessibleDescription = null;
            this.m_gridControlCpty.EmbeddedNavigator.AccessibleName = null;
            this.m_gridControlCpty.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_gridControlCpty.EmbeddedNavigator.Anchor")));
            this.m_gridControlCpty.EmbeddedNavigator.BackgroundImage = null;
            this.m_gridControlCpty.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("m_gridControlCpty.EmbeddedNavigator.BackgroundImageLayout")));
            this.m_gridControlCpty.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_gridControlCpty.EmbeddedNavigator.ImeMode")));
            this.m_gridControlCpty.EmbeddedNavigator.Name = "";
            this.m_gridControlCpty.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("m_gridControlCpty.EmbeddedNavigator.TextLocation")));
            this.m_gridControlCpty.EmbeddedNavigator.ToolTip = resources.GetString("m_gridControlCpty.EmbeddedNavigator.ToolTip");
            this.m_gridControlCpty.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("m_gridControlCpty.EmbeddedNavigator.ToolTipIconType")));
            this.m_gridControlCpty.EmbeddedNavigator.ToolTipTitle = resources.GetString("m_gridControlCpty.EmbeddedNavigator.ToolTipTitle");
            this.m_gridControlCpty.Font = null;
            this.m_gridControlCpty.FormsUseDefaultLookAndFeel = false;
            this.m_gridControlCpty.MainView = this.m_gridViewCpty;
            this.m_gridControlCpty.Name = "m_gridControlCpty";
            this.tableLayoutPanel9.SetRowSpan(this.m_gridControlCpty, 4);
            this.m_gridControlCpty.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridViewCpty});
            // 
            // m_gridViewCpty
            // 
            resources.ApplyResources(this.m_gridViewCpty, "m_gridViewCpty");
            this.m_gridViewCpty.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColShortName,
            this.colName2,
            this.colAccess2});
            this.m_gridViewCpty.GridControl = this.m_gridControlCpty;
            this.m_gridViewCpty.Name = "m_gridViewCpty";
            this.m_gridViewCpty.OptionsView.ShowGroupPanel = false;
            // 
            // ColShortName
            // 
            resources.ApplyResources(this.ColShortName, "ColShortName");
            this.ColShortName.FieldName = "ShortName";
            this.ColShortName.Name = "ColShortName";
            this.ColShortName.OptionsColumn.AllowEdit = false;
            this.ColShortName.OptionsColumn.AllowFocus = false;
            // 
            // colName2
            // 
            resources.ApplyResources(this.colName2, "colName2");
            this.colName2.FieldName = "Name";
            this.colName2.Name = "colName2";
            this.colName2.OptionsColumn.AllowEdit = false;
            this.colName2.OptionsColumn.AllowFocus = false;
            // 
            // colAccess2
            // 
            resources.ApplyResources(this.colAccess2, "colAccess2");
            this.colAccess2.FieldName = "Access";
            this.colAccess2.Name = "colAccess2";
            this.colAccess2.OptionsColumn.AllowEdit = false;
            this.colAccess2.OptionsColumn.AllowFocus = false;
            // 
            // m_CptySelectAll
            // 
            resources.ApplyResources(this.m_CptySelectAll, "m_CptySelectAll");
            this.m_CptySelectAll.BackgroundImage = null;
            this.m_CptySelectAll.EditValue = null;
            this.m_CptySelectAll.Name = "m_CptySelectAll";
            this.m_CptySelectAll.Properties.AccessibleDescription = null;
            this.m_CptySelectAll.Properties.AccessibleName = null;
            this.m_CptySelectAll.Properties.AllowGrayed = true;
            this.m_CptySelectAll.Properties.AutoHeight = ((bool)(resources.GetObject("m_CptySelectAll.Properties.AutoHeight")));
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(this.m_CptySelectAll.Properties)).Caption = resources.GetString("m_CptySelectAll.Properties.Caption");
            // 
            // m_cptyAllowed
            // 
            resources.ApplyResources(this.m_cptyAllowed, "m_cptyAllowed");
            this.m_cptyAllowed.BackgroundImage = null;
            this.m_cptyAllowed.Name = "m_cptyAllowed";
            this.m_cptyAllowed.Properties.AccessibleDescription = null;
            this.m_cptyAllowed.Properties.AccessibleName = null;
            this.m_cptyAllowed.Properties.AutoHeight = ((bool)(resources.GetObject("m_cptyAllowed.Properties.AutoHeight")));
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(this.m_cptyAllowed.Properties)).Caption = resources.GetString("m_cptyAllowed.Properties.Caption");
            // 
            // xtraTabPageInstrument
            // 
            this.xtraTabPageInstrument.AccessibleDescription = null;
            this.xtraTabPageInstrument.AccessibleName = null;
            resources.ApplyResources(this.xtraTabPageInstrument, "xtraTabPageInstrument");
            this.xtraTabPageInstrument.BackgroundImage = null;
            this.xtraTabPageInstrument.Controls.Add(this.tableLayoutPanel8);
            this.xtraTabPageInstrument.Font = null;
            this.xtraTabPageInstrument.Name = "xtraTabPageInstrument";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AccessibleDescription = null;
            this.tableLayoutPanel8.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.BackgroundImage = null;
            this.tableLayoutPanel8.Controls.Add(this.m_gridcontrolInStrument, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.m_checkSelectAll, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.m_checkAllowed, 1, 2);
            this.tableLayoutPanel8.Font = null;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // m_gridcontrolInStrument
            // 
            this.m_gridcontrolInStrument.AccessibleDescription = null;
            this.m_gridcontrolInStrument.AccessibleName = null;
            resources.ApplyResources(this.m_gridcontrolInStrument, "m_gridcontrolInStrument");
            this.m_gridcontrolInStrument.BackgroundImage = null;
            // 
            // 
            // 
            this.m_gridcontrolInStrument.EmbeddedNavigator.AccessibleDescription = null;
            this.m_gridcontrolInStrument.EmbeddedNavigator.AccessibleName = null;
            this.m_gridcontrolInStrument.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_gridcontrolInStrument.EmbeddedNavigator.Anchor")));
            this.m_gridcontrolInStrument.EmbeddedNavigator.BackgroundImage = null;
            this.m_gridcontrolInStrument.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("m_gridcontrolInStrument.EmbeddedNavigator.BackgroundImageLayout")));
            this.m_gridcontrolInStrument.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_gridcontrolInStrument.EmbeddedNavigator.ImeMode")));
            this.m_gridcontrolInStrument.EmbeddedNavigator.Name = "";
            this.m_gridcontrolInStrument.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("m_gridcontrolInStrument.EmbeddedNavigator.TextLocation")));
            this.m_gridcontrolInStrument.EmbeddedNavigator.ToolTip = resources.GetString("m_gridcontrolInStrument.EmbeddedNavigator.ToolTip");
            this.m_gridcontrolInStrument.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("m_gridcontrolInStrument.EmbeddedNavigator.ToolTipIconType")));
            this.m_gridcontrolInStrument.EmbeddedNavigator.ToolTipTitle = resources.GetString("m_gridcontrolInStrument.EmbeddedNavigator.ToolTipTitle");
            this.m_gridcontrolInStrument.Font = null;
            this.m_gridcontrolInStrument.FormsUseDefaultLookAndFeel = false;
            this.m_gridcontrolInStrument.MainView = this.m_gridViewInstrument;
            this.m_gridcontrolInStrument.Name = "m_gridcontrolInStrument";
            this.tableLayoutPanel8.SetRowSpan(this.m_gridcontrolInStrument, 4);
            this.m_gridcontrolInStrument.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridViewInstrument});
            // 
            // m_gridViewInstrument
            // 
            resources.ApplyResources(this.m_gridViewInstrument, "m_gridViewInstrument");
            this.m_gridViewInstrument.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colShortName1,
            this.colName1,
            this.colAccess1});
            this.m_gridViewInstrument.GridControl = this.m_gridcontrolInStrument;
            this.m_gridViewInstrument.Name = "m_gridViewInstrument";
            this.m_gridViewInstrument.OptionsView.ShowGroupPanel = false;
            // 
            // colShortName1
            // 
            resources.ApplyResources(this.colShortName1, "colShortName1");
            this.colShortName1.FieldName = "ShortName";
            this.colShortName1.Name = "colShortName1";
            this.colShortName1.OptionsColumn.AllowEdit = false;
            this.colShortName1.OptionsColumn.AllowFocus = false;
            // 
            // colName1
            // 
            resources.ApplyResources(this.colName1, "colName1");
            this.colName1.FieldName = "Name";
            this.colName1.Name = "colName1";
            this.colName1.OptionsColumn.AllowEdit = false;
            this.colName1.OptionsColumn.AllowFocus = false;
            // 
            // colAccess1
            // 
            resources.ApplyResources(this.colAccess1, "colAccess1");
            this.colAccess1.FieldName = "Access";
            this.colAccess1.Name = "colAccess1";
            this.colAccess1.OptionsColumn.AllowEdit = false;
            this.colAccess1.OptionsColumn.AllowFocus = false;
            // 
            // m_checkSelectAll
            // 
            resources.ApplyResources(this.m_checkSelectAll, "m_checkSelectAll");
            this.m_checkSelectAll.BackgroundImage = null;
            this.m_checkSelectAll.EditValue = null;
            this.m_checkSelectAll.Name = "m_checkSelectAll";
            this.m_checkSelectAll.Properties.AccessibleDescription = null;
            this.m_checkSelectAll.Properties.AccessibleName = null;
            this.m_checkSelectAll.Properties.AllowGrayed = true;
            this.m_checkSelectAll.Properties.AutoHeight = ((bool)(resources.GetObject("m_checkSelectAll.Properties.AutoHeight")));
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(this.m_checkSelectAll.Properties)).Caption = resources.GetString("m_checkSelectAll.Properties.Caption");
            // 
            // m_checkAllowed
            // 
            resources.ApplyResources(this.m_checkAllowed, "m_checkAllowed");
            this.m_checkAllowed.BackgroundImage = null;
            this.m_checkAllowed.Name = "m_checkAllowed";
            this.m_checkAllowed.Properties.AccessibleDescription = null;
            this.m_checkAllowed.Properties.AccessibleName = null;
            this.m_checkAllowed.Properties.AutoHeight = ((bool)(resources.GetObject("m_checkAllowed.Properties.AutoHeight")));
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(this.m_checkAllowed.Properties)).Caption = resources.GetString("m_checkAllowed.Properties.Caption");
            // 
            // xtraTabPageFolder
            // 
            this.xtraTabPageFolder.AccessibleDescription = null;
            this.xtraTabPageFolder.AccessibleName = null;
            resources.ApplyResources(this.xtraTabPageFolder, "xtraTabPageFolder");
            this.xtraTabPageFolder.BackgroundImage = null;
            this.xtraTabPageFolder.Controls.Add(this.tableLayoutPanel10);
            this.xtraTabPageFolder.Font = null;
            this.xtraTabPageFolder.Name = "xtraTabPageFolder";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.AccessibleDescription = null;
            this.tableLayoutPanel10.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.BackgroundImage = null;
            this.tableLayoutPanel10.Controls.Add(this.m_gridControlFolder, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.m_FolderAllowed, 1, 2);
            this.tableLayoutPanel10.Controls.Add(this.m_FolderSelectAll, 1, 1);
            this.tableLayoutPanel10.Font = null;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // m_gridControlFolder
            // 
            this.m_gridControlFolder.AccessibleDescription = null;
            this.m_gridControlFolder.AccessibleName = null;
            resources.ApplyResources(this.m_gridControlFolder, "m_gridControlFolder");
            this.m_gridControlFolder.BackgroundImage = null;
            // 
            // 
            // 
            this.m_gridControlFolder.EmbeddedNavigator.AccessibleDescription = null;
            this.m_gridControlFolder.EmbeddedNavigator.AccessibleName = null;
            this.m_gridControlFolder.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_gridControlFolder.EmbeddedNavigator.Anchor")));
            this.m_gridControlFolder.EmbeddedNavigator.BackgroundImage = null;
            this.m_gridControlFolder.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("m_gridControlFolder.EmbeddedNavigator.BackgroundImageLayout")));
            this.m_gridControlFolder.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_gridControlFolder.EmbeddedNavigator.ImeMode")));
            this.m_gridControlFolder.EmbeddedNavigator.Name = "";
            this.m_gridControlFolder.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("m_gridControlFolder.EmbeddedNavigator.TextLocation")));
            this.m_gridControlFolder.EmbeddedNavigator.ToolTip = resources.GetString("m_gridControlFolder.EmbeddedNavigator.ToolTip");
            this.m_gridControlFolder.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("m_gridControlFolder.EmbeddedNavigator.ToolTipIconType")));
            this.m_gridControlFolder.EmbeddedNavigator.ToolTipTitle = resources.GetString("m_gridControlFolder.EmbeddedNavigator.ToolTipTitle");
            this.m_gridControlFolder.Font = null;
            this.m_gridControlFolder.FormsUseDefaultLookAndFeel = false;
            this.m_gridControlFolder.MainView = this.m_gridViewFolder;
            this.m_gridControlFolder.Name = "m_gridControlFolder";
            this.tableLayoutPanel10.SetRowSpan(this.m_gridControlFolder, 4);
            this.m_gridControlFolder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_gridViewFolder});
            // 
            // m_gridViewFolder
            // 
            resources.ApplyResources(this.m_gridViewFolder, "m_gridViewFolder");
            this.m_gridViewFolder.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colShortName3,
            this.colName3,
            this.colAccess3});
            this.m_gridViewFolder.GridControl = this.m_gridControlFolder;
            this.m_gridViewFolder.Name = "m_gridViewFolder";
            this.m_gridViewFolder.OptionsView.ShowGroupPanel = false;
            // 
            // colShortName3
            // 
            resources.ApplyResources(this.colShortName3, "colShortName3");
            this.colShortName3.FieldName = "ShortName";
            this.colShortName3.Name = "colShortName3";
            this.colShortName3.OptionsColumn.AllowEdit = false;
            this.colShortName3.OptionsColumn.AllowFocus = false;
            // 
            // colName3
            // 
            resources.ApplyResources(this.colName3, "colName3");
            this.colName3.FieldName = "Name";
            this.colName3.Name = "colName3";
            this.colName3.OptionsColumn.AllowEdit = false;
            this.colName3.OptionsColumn.AllowFocus = false;
            // 
            // colAccess3
            // 
            resources.ApplyResources(this.colAccess3, "colAccess3");
            this.colAccess3.FieldName = "Access";
            this.colAccess3.Name = "colAccess3";
            this.colAccess3.OptionsColumn.AllowEdit = false;
            this.colAccess3.OptionsColumn.AllowFocus = false;
            // 
            // m_FolderAllowed
            // 
            resources.ApplyResources(this.m_FolderAllowed, "m_FolderAllowed");
            this.m_FolderAllowed.BackgroundImage = null;
            this.m_FolderAllowed.Name = "m_FolderAllowed";
            this.m_FolderAllowed.Properties.AccessibleDescription = null;
            this.m_FolderAllowed.Properties.AccessibleName = null;
            this.m_FolderAllowed.Properties.AutoHeight = ((bool)(resources.GetObject("m_FolderAllowed.Properties.AutoHeight")));
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(this.m_FolderAllowed.Properties)).Caption = resources.GetString("m_FolderAllowed.Properties.Caption");
            // 
            // m_FolderSelectAll
            // 
            this.m_FolderSelectAll.AllowDrop = true;
            resources.ApplyResources(this.m_FolderSelectAll, "m_FolderSelectAll");
            this.m_FolderSelectAll.BackgroundImage = null;
            this.m_FolderSelectAll.EditValue = null;
            this.m_FolderSelectAll.Name = "m_FolderSelectAll";
            this.m_FolderSelectAll.Properties.AccessibleDescription = null;
            this.m_FolderSelectAll.Properties.AccessibleName = null;
            this.m_FolderSelectAll.Properties.AllowGrayed = true;
            this.m_FolderSelectAll.Properties.AutoHeight = ((bool)(resources.GetObject("m_FolderSelectAll.Properties.AutoHeight")));
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)(this.m_FolderSelectAll.Properties)).Caption = resources.GetString("m_FolderSelectAll.Properties.Caption");
            // 
            // m_pageExApp
            // 
            this.m_pageExApp.AccessibleDescription = null;
            this.m_pageExApp.AccessibleName = null;
            resources.ApplyResources(this.m_pageExApp, "m_pageExApp");
            this.m_pageExApp.BackgroundImage = null;
            this.m_pageExApp.Controls.Add(this.tableLayoutPanel11);
            this.m_pageExApp.Font = null;
            this.m_pageExApp.Name = "m_pageExApp";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.AccessibleDescription = null;
            this.tableLayoutPanel11.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.BackgroundImage = null;
            this.tableLayoutPanel11.Controls.Add(this.m_xtra_ExApp_ToolBar, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.m_gridControl_ExternalApp, 0, 1);
            this.tableLayoutPanel11.Font = null;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // m_xtra_ExApp_ToolBar
            // 
            this.m_xtra_ExApp_ToolBar.AccessibleDescription = null;
            this.m_xtra_ExApp_ToolBar.AccessibleName = null;
            resources.ApplyResources(this.m_xtra_ExApp_ToolBar, "m_xtra_ExApp_ToolBar");
            this.m_xtra_ExApp_ToolBar.BackgroundImage = null;
            this.m_xtra_ExApp_ToolBar.EnableItemValue = "11110";
            this.m_xtra_ExApp_ToolBar.Name = "m_xtra_ExApp_ToolBar";
            this.m_xtra_ExApp_ToolBar.ShowItemValue = "11100";
            // 
            // m_gridControl_ExternalApp
            // 
            this.m_gridControl_ExternalApp.AccessibleDescription = null;
            this.m_gridControl_ExternalApp.AccessibleName = null;
            resources.ApplyResources(this.m_gridControl_ExternalApp, "m_gridControl_ExternalApp");
            this.m_gridControl_ExternalApp.BackgroundImage = null;
            // 
            // 
            // 
            this.m_gridControl_ExternalApp.EmbeddedNavigator.AccessibleDescription = null;
            this.m_gridControl_ExternalApp.EmbeddedNavigator.AccessibleName = null;
            this.m_gridControl_ExternalApp.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_gridControl_ExternalApp.EmbeddedNavigator.Anchor")));
            this.m_gridControl_ExternalApp.EmbeddedNavigator.BackgroundImage = null;
            this.m_gridControl_ExternalApp.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("m_gridControl_ExternalApp.EmbeddedNavigator.BackgroundImageLayout")));
            this.m_gridControl_ExternalApp.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_gridControl_ExternalApp.EmbeddedNavigator.ImeMode")));
            this.m_gridControl_ExternalApp.EmbeddedNavigator.Name = "";
            this.m_gridControl_ExternalApp.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("m_gridControl_ExternalApp.EmbeddedNavigator.TextLocation")));
            this.m_gridControl_ExternalApp.EmbeddedNavigator.ToolTip = resources.GetString("m_gridControl_ExternalApp.EmbeddedNavigator.ToolTip");
            this.m_gridControl_ExternalApp.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("m_gridControl_ExternalApp.EmbeddedNavigator.ToolTipIconType")));
            this.m_gridControl_ExternalApp.EmbeddedNavigator.ToolTipTitle = resources.GetString("m_gridControl_ExternalApp.EmbeddedNavigator.ToolTipTitle");
            this.m_gridControl_ExternalApp.Font = null;
            this.m_gridControl_ExternalApp.FormsUseDefaultLookAndFeel = false;
            this.m_gridControl_ExternalApp.MainView = this.gridView1;
            this.m_gridControl_ExternalApp.Name = "m_gridControl_ExternalApp";
            this.m_gridControl_ExternalApp.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.m_gridControl_ExternalApp.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.GridControl1_ProcessGridKey);
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colExternApp,
            this.colLoginId,
            this.colSN,
            this.ColName,
            this.colKey});
            this.gridView1.GridControl = this.m_gridControl_ExternalApp;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colExternApp
            // 
            resources.ApplyResources(this.colExternApp, "colExternApp");
            this.colExternApp.FieldName = "ExternApp";
            this.colExternApp.Name = "colExternApp";
            // 
            // colLoginId
            // 
            resources.ApplyResources(this.colLoginId, "colLoginId");
            this.colLoginId.FieldName = "LoginId";
            this.colLoginId.Name = "colLoginId";
            // 
            // colSN
            // 
            resources.ApplyResources(this.colSN, "colSN");
            this.colSN.FieldName = "ShortName";
            this.colSN.Name = "colSN";
            // 
            // ColName
            // 
            resources.ApplyResources(this.ColName, "ColName");
            this.ColName.FieldName = "Name";
            this.ColName.Name = "ColName";
            // 
            // colKey
            // 
            resources.ApplyResources(this.colKey, "colKey");
            this.colKey.FieldName = "Key";
            this.colKey.Name = "colKey";
            // 
            // UserGUI
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = null;
            this.Name = "UserGUI";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pageTab)).EndInit();
            this.m_pageTab.ResumeLayout(false);
            this.m_properties.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_shortNameText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chelocked.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nameText.Properties)).EndInit();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_passwordText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_confirmPasswordText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_loginNameText.Properties)).EndInit();
            this.m_parent.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.m_children.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.m_access.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.XtraTabControlAccess)).EndInit();
            this.XtraTabControlAccess.ResumeLayout(false);
            this.xtraTabPageCpty.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControlCpty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewCpty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_CptySelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cptyAllowed.Properties)).EndInit();
            this.xtraTabPageInstrument.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridcontrolInStrument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewInstrument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkSelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_checkAllowed.Properties)).EndInit();
            this.xtraTabPageFolder.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControlFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_FolderAllowed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_FolderSelectAll.Properties)).EndInit();
            this.m_pageExApp.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridControl_ExternalApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Top selector: its short name drives the parent, child, external-application and access
        /// lookups and the link and external-application saves.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom m_headQuickInput;
        private DevExpress.XtraEditors.SimpleButton m_clearButton;
        private DevExpress.XtraTab.XtraTabControl m_pageTab;
        private DevExpress.XtraTab.XtraTabPage m_properties;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        /// <summary>
        /// Its Leave event and the Enter key reload the user whose short name is typed here.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit m_shortNameText;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit m_nameText;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit m_loginNameText;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Holds the password as plain text; it is encrypted only while the insert or update body
        /// is built.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit m_passwordText;
        /// <summary>
        /// Ticked means locked, which is sent as ACTIVE '0'.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit m_chelocked;
        private Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar m_propertiesToolBar;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraTab.XtraTabPage m_parent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        /// <summary>
        /// Holds one top node for each parent, each with the current user beneath it.
        /// </summary>
        private System.Windows.Forms.TreeView m_parentTree;
        private DevExpress.XtraTab.XtraTabPage m_children;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        /// <summary>
        /// Holds at most one top node, m_childrenRootNode, with the current user's children under
        /// it.
        /// </summary>
        private System.Windows.Forms.TreeView m_childrenTree;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar m_childrenToolBar;
        private Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom m_childrenQuickInput;
        private DevExpress.XtraTab.XtraTabPage m_access;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// Access-tab toolbar, wired to its handlers in InitAccessTab.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar xtraUserToolBar1;
        private DevExpress.XtraTab.XtraTabControl XtraTabControlAccess;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageInstrument;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraGrid.GridControl m_gridcontrolInStrument;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridViewInstrument;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCpty;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageFolder;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private DevExpress.XtraGrid.GridControl m_gridControlCpty;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridViewCpty;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraGrid.GridControl m_gridControlFolder;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridViewFolder;
        private DevExpress.XtraEditors.CheckEdit m_checkSelectAll;
        private DevExpress.XtraEditors.CheckEdit m_checkAllowed;
        private DevExpress.XtraEditors.CheckEdit m_CptySelectAll;
        private DevExpress.XtraEditors.CheckEdit m_cptyAllowed;
        private DevExpress.XtraEditors.CheckEdit m_FolderAllowed;
        private DevExpress.XtraEditors.CheckEdit m_FolderSelectAll;
        private DevExpress.XtraGrid.Columns.GridColumn colShortName1;
        private DevExpress.XtraGrid.Columns.GridColumn colName1;
        private DevExpress.XtraGrid.Columns.GridColumn colAccess1;
        private DevExpress.XtraGrid.Columns.GridColumn ColShortName;
        private DevExpress.XtraGrid.Columns.GridColumn colName2;
        private DevExpress.XtraGrid.Columns.GridColumn colAccess2;
        private DevExpress.XtraGrid.Columns.GridColumn colShortName3;
        private DevExpress.XtraGrid.Columns.GridColumn colName3;
        private DevExpress.XtraGrid.Columns.GridColumn colAccess3;
        private DevExpress.XtraEditors.TextEdit m_confirmPasswordText;
        /// <summary>
        /// Folder input; its short name also decides in ProfileShowAccess whether the access tab is
        /// shown.
        /// </summary>
        private Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom m_xtraEdtJoinComFolder;
        private DevExpress.XtraTab.XtraTabPage m_pageExApp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private Brivalin.Quariro.Utils.UI.Dailog.XtraUserToolBar m_xtra_ExApp_ToolBar;
        /// <summary>
        /// Bound to m_Collection; the Delete key removes its focused record.
        /// </summary>
        private DevExpress.XtraGrid.GridControl m_gridControl_ExternalApp;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colExternApp;
        private DevExpress.XtraGrid.Columns.GridColumn colLoginId;
        private DevExpress.XtraGrid.Columns.GridColumn colSN;
        private DevExpress.XtraGrid.Columns.GridColumn ColName;
        private DevExpress.XtraGrid.Columns.GridColumn colKey;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Shows the AUDITVERSION of the user last loaded or saved, and is emptied whenever the
        /// properties are cleared.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl m_labelVersion;

    }
}
