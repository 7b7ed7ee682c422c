/*
 * Lets the user view and edit the external application rows (AppName, Info, Key) of one location
 * in a grid. Setting Location1 to a new non-empty value queues a load that calls
 * LocationExtAppServer.SelectLocationExtAppByShortName, refills the shared binding list and
 * refreshes the grid. The toolbar update button checks every key, builds a tagged body from all
 * rows and sends it with LocationExtAppServer.Update. The Delete key removes the focused row from
 * the same list, which Load binds as the grid's data source.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraGrid.Views.Grid;
using Ats.Foundation.Utils;
using Ats.DAL.WebService;
using Ats.Message;
using Ats.Foundation;
using Brivalin.Quariro.Utils.UI.Dailog;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Ats.Pingo.Utilites.UserManagement;

namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
	public partial class ExternalApplicationGUI : UserControl
	{
		#region Variable
		/// <summary>
		/// Single list shared by loading, saving, deleting and Clear; the grid shows it only after
		/// Load binds it.
		/// </summary>
		GridIBindingListRecords ExtAppgridview = new GridIBindingListRecords();
		private string location = "";
		private static LanguageObject externalApplicationTitle = new LanguageObject("External Application", "外部接口");
		private TableLayoutPanel tableLayoutPanel2;
		public string Title {
			get { return externalApplicationTitle.DisplayCaption; }
		}
		public string Location1 {
			set {
				// Only a change to a different non-empty value reloads, so assigning the same
				// location or an empty string keeps the current rows.
				if (!String.IsNullOrEmpty(value) && !value.Equals(this.location)) {
					this.location = value;
					GetLocationExtAppByShorNameSync(this.location);
				}
			}
			get { return this.location; }
		}
		#endregion
		#region constructor
		public ExternalApplicationGUI()
		{
			InitializeComponent();
			// Runs after InitializeComponent so it replaces the toolbar values set by the
			// designer.
			xtraUserToolBar1.ShowItemValue = "01000";
			xtraUserToolBar1.EnableItemValue = "01000";
			xtraUserToolBar1.m_barUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarUpdate_ExtApp_ItemClick);
		}

		#endregion

		#region override
		protected override CreateParams CreateParams {
			get {
				CreateParams cp = base.CreateParams;
				cp.Style &= ~(int)0x02000000;
				return cp;
			}
		}
		#endregion

		#region public method
		public void Clear()
		{
			if( this.InvokeRequired )
				this.Invoke( new Simple( this.Clear ) );
			else
			{
				// Both steps are needed: the list is emptied, then the grid is told to redraw from
				// it.
				this.ExtAppgridview.Clear();
				this.ExtAppgridControl.RefreshDataSource();
			}
		}
		#endregion
		#region private method
		private void BarUpdate_ExtApp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			this.Cursor = Cursors.WaitCursor;
			xtraUserToolBar1.Focus();
			String result = "";
			if (!String.IsNullOrEmpty(this.Location1)) {
				ATSFeedMessage message = null;
				String location = this.Location1;
				Dictionary<String, ExtApp> dict = new Dictionary<string, ExtApp>();
				String components = "<BODY>";
				// Any empty key or duplicate key stops the save before anything is sent; with keys
				// "a", "b", "a" the third Add throws and the duplicate warning is shown.
				foreach (ExtApp extApp in this.ExtAppgridview) {
					if (String.IsNullOrEmpty(extApp.Key)) {
						MsgBox.InfoMsgBox("Warning", new string[] { "Key can't be null", "键值不能为空" });
						this.Cursor = Cursors.Default;
						return;
					}
					try {
						dict.Add(extApp.Key, extApp);
					} catch {
						MsgBox.InfoMsgBox("Warning", new string[] { "Duplicate key ", "存在重复的键值" });
						this.Cursor = Cursors.Default;
						return;
					}
					// Each row becomes one block; app name, info and key pass through
					// SecurityElement.Escape, so "a<b" is written as "a&lt;b", while the location
					// is only trimmed.
					components += "<LOCATIONEXTAPP type=\"T\"><LOCATIONSHORTNAME type=\"S\">" + this.Location1.ToString().Trim() + "</LOCATIONSHORTNAME><EXTAPP type=\"S\">" + System.Security.SecurityElement.Escape(extApp.AppName) + "</EXTAPP><INFO type=\"S\">" + System.Security.SecurityElement.Escape(extApp.Info) + "</INFO><KEY type=\"S\">" + System.Security.SecurityElement.Escape(extApp.Key) + "</KEY></LOCATIONEXTAPP>";
				}
				components += "</BODY>";
				// With no rows the body sent is just "<BODY></BODY>".
				message = Ats.Pingo.Utilites.UserManagement.LocationExtAppServer.Update(new string[2] {
						location,
						components
					});
				result = message.GetHeaderField("Code").GetFieldValue();
				if (!result.Equals("0000")) {
					MsgBox.ErrorMsgBox(result);
				} else {
					this.Cursor = Cursors.Default;
				}
			}
		}

		private void ExtAppgridControl_ProcessGridKey(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Delete) {//处理删除
				// Negative handles, such as the new item row placed at the top, are skipped.
				if (ExtAppgridView.FocusedRowHandle >= 0) {
					ExtApp model = (ExtApp)this.ExtAppgridView.GetRow(ExtAppgridView.FocusedRowHandle);
					// Relies on DataSource being the list bound in Load.
					GridIBindingListRecords list = (GridIBindingListRecords)ExtAppgridControl.DataSource;
					int index = list.IndexOf(model);
					if (index != -1) {
						list.RemoveAt(index);
					}
				}
			}
		}

		#region 附加的线程方法
		private void GetLocationExtAppByShorNameSync(string shortName)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new SimpleStr( GetLocationExtAppByShorNameSync ), shortName);
			}
			else
			{
				ThreadPool.QueueUserWorkItem( new WaitCallback( GetLocationExtAppByShorName ), shortName );
			}
		}

		private void GetLocationExtAppByShorName(object o)
		{
			if(this.InvokeRequired)
			{
				// The pool thread marshals straight back, so the service call and list filling run
				// on the UI thread.
				this.Invoke(new SimpleObj( GetLocationExtAppByShorName ), o);
			}
			else
			{
				string location = o as string;
				ATSFeedMessage message = null;
				string result = "";
				// The list is cleared before the query, so a non-"0000" code leaves the grid empty
				// after refresh.
				ExtAppgridview.Clear();

				message = LocationExtAppServer.SelectLocationExtAppByShortName(new string[] { location });
				result = message.GetHeaderField("Code").GetFieldValue();
				if(result.Equals("0000"))
				{
					// Each component becomes one ExtApp; fields other than EXTAPP, INFO and KEY
					// are ignored, and missing ones leave that property unset.
					while(message.NextComponent() != null)
					{
						ExtApp extApp = new ExtApp();
						IField field = null;
						while(( field = message.Next() ) != null)
						{
							if (field.GetFieldName() == "EXTAPP")
							{
								extApp.AppName = field.GetFieldValue();
							}
							if (field.GetFieldName() == "INFO")
							{
								extApp.Info = field.GetFieldValue();
							}
							if (field.GetFieldName() == "KEY")
							{
								extApp.Key = field.GetFieldValue();
							}
						}
						ExtAppgridview.Add( extApp );
					}
				}
				// Runs whatever the result code, so the grid always reflects the cleared or
				// refilled list.
				this.refresh();
			}
		}

		private delegate void Simple();
		private void refresh()
		{
			if(this.InvokeRequired)
			{
				Simple d = new Simple( refresh );
				this.Invoke(d , null );
			}
			else
			{
				this.ExtAppgridControl.RefreshDataSource();
			}
		}
		#endregion
		#endregion

		#region intialize & dispose
		private void ExternalApplicationGUI_Load(object sender, EventArgs e)
		{
			this.ExtAppgridControl.DataSource = ExtAppgridview;
		}
		#endregion

	}
}
