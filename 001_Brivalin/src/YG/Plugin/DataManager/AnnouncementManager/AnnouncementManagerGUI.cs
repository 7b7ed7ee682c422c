/*
 * Runs the announcement search panel. The date range, publisher-type box and optional subject box
 * build a query, and the query is handed to the AnnouncementDetail control, which is docked into
 * the layout on Load. The host must first assign AnnouncementDetail and IModuleActionPermission,
 * then call Initialize to wire the detail's row-count event and the pager's page clicks, and only
 * then let the control load. A search from the button always asks for page 1. The pager re-reads
 * the same filters and asks for the clicked page. The detail reports its matching row count back
 * through InitPage, and the pager is sized from that count and the fixed page size.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivalin.Plugin;
using Brivalin.Plugin.Imp;
using Ats.Model.DataManager;
using Brivalin.Common.Data;
using Brivalin.YG.Plugin.DataManager.Properties;
using Ats.Foundation;
using Ats.Foundation.Utils;
using Brivalin.Common;
using Brivalin.Common.Permission;
using static Brivalin.Common.LocalEnv;
using Brivalin.Frame.Module;
using Ats.Model.DataManager.StaticData;
using System.Xml;
using DevExpress.XtraEditors;
using Brivalin.Quariro.Utils.UI.Dialog;

namespace Brivalin.YG.Plugin.DataManager.AnnouncementManager
{
  public partial class AnnouncementManagerGUI : IPluginDevImpl
  {
        /// <summary>
        /// Supplied by the host through the AnnouncementDetail property. Initialize, Load and the
        /// button handlers all dereference it, so it must be set before any of them run.
        /// </summary>
        private AnnouncementDetail announcementDetail;
        private IAdbChoices iAdbChoices;

        /// <summary>
        /// Signature setSubjectVisible uses to re-invoke itself, with its bool, on the UI thread.
        /// </summary>
        private delegate void UIChange(bool flag);
        private List<YmInstitution> insList;
        /// <summary>
        /// Read by setPermission during Load, so it must be assigned before the control loads.
        /// </summary>
        private IModuleActionPermission iModuleActionPermission;

        /// <summary>
        /// Rows per page. The same value goes into every search and into the pager, so requested
        /// pages and page counts agree.
        /// </summary>
        private int _pageSize = 200;
        //机构结构

        private List<string> childAccount = new List<string>();

        public AnnouncementDetail AnnouncementDetail
        {
            get { return announcementDetail; }
            set { announcementDetail = value; }
        }

        public IAdbChoices IAdbChoices
        {
            get { return iAdbChoices; }
            set { iAdbChoices = value; }
        }

        /// <summary>
        /// These return the live editor instances, so setting a value through them changes the
        /// search criteria shown on screen.
        /// </summary>
        public DateEdit GetDtSearchDate
        {
            get { return this.dtSearchDate; }
        }

        public DateEdit GetDtSearchDate2
        {
            get { return this.dtSearchDate2; }
        }

        public ComboBoxEdit GetJigouu
        {
            get { return this.jigouu; }
        }

        public ComboBoxEdit getSubject
        {
            get { return this.comSubject; }
        }

        public IModuleActionPermission IModuleActionPermission
        {
            get { return iModuleActionPermission; }
            set { iModuleActionPermission = value; }
        }

        /// <summary>
        /// Export and New are wired here, while Search and the date and publisher boxes are wired
        /// in InitializeComponent. Both handlers here only forward to the detail control.
        /// </summary>
        public AnnouncementManagerGUI()
        {
            InitializeComponent();
            btn_New.Click += new EventHandler(btn_New_Click);
            btn_Export.Click += new EventHandler(btn_Export_Click);
        }

        /// <summary>
        /// Call once, after AnnouncementDetail is assigned. Calling again adds the handlers a
        /// second time, and each event would then run them twice.
        /// </summary>
        public void Initialize()
        {
            announcementDetail.InitPage += new AnnouncementDetail.DataCountDel(announcementDetail_InitPage);
            announcementDetail.RefreshData += new AnnouncementDetail.RefreshDel(announcementDetail_RefreshData);
            pageControl1.button_Click += new Brivalin.UI.PageControl.PageControl.ClickDel(pageControl1_button_Click);
        }

        void btn_Export_Click(object sender, EventArgs e)
        {

            announcementDetail.ExportFile();
        }

        void btn_New_Click(object sender, EventArgs e)
        {
            
            announcementDetail.AddNewAccounce(); 
        }
          

        private void AnnouncementManagerGUI_Load(object sender, EventArgs e)
        {
            //绑定下拉框
            BindCombox();
            //设置按钮权限
             setPermission();
            //是否可以显示科目下拉框
             bool SubjectVisible = SubjectisVisible();
            // The subject label and box are shown or hidden together. The item list is filled only
            // when the module configuration enables it.
            if(SubjectVisible)
            {
                BindSubject();
                setSubjectVisible(SubjectVisible);
            }
            else
            {
                setSubjectVisible(SubjectVisible);
            }
            
             // The detail control is created elsewhere and only placed here. It is added after the
             // search bar panel, so it takes the next free cell of tblyDetail.
             announcementDetail.Dock = DockStyle.Fill;             
             tblyDetail.Controls.Add(announcementDetail);
            string systemDate = SystemEnv.GetEnvironment("SystemDate");
            DateTime systemDateTime = DateTime.ParseExact(systemDate, "yyyyMMdd", null);
            // Both ends of the range start at the server's date, so an immediate search covers
            // just today.
            dtSearchDate.Text = DateTimeEx.ServerTime.ToString("yyyy/MM/dd");
            dtSearchDate2.Text = DateTimeEx.ServerTime.ToString("yyyy/MM/dd");
        }

        private void setPermission()
        {
            // Off the UI thread the method re-invokes itself through Invoke, and only the
            // UI-thread pass touches the button.
            if (this.InvokeRequired)
            {
                Simple method = setPermission;
                Invoke(method);
            }
            else
            {
                //判断是否有新建权限
                if (!iModuleActionPermission.IsActionAuthorised("AnnouncementManagerGUI", "Insert"))
                {
                    // Without the Insert action right the New button is hidden. Nothing here sets
                    // it visible again.
                    btn_New.Visible = false;
                }
            }
        }

        delegate void bindComBoxData();
        //绑定下拉框
        void BindCombox()
        {
            
            //异步线程中调用窗口控件
            if (this.InvokeRequired)
            {
                Simple method = BindCombox;
                Invoke(method);
            }
            else
            {
                // The publisher types the search knows (see PublisherType); an empty box searches all.
                jigouu.Properties.Items.Clear();
                // The query doesn't depend on item order, because PublisherType matches on the
                // displayed text.
                jigouu.Properties.Items.AddRange(new object[] { "交易中心", "经纪会员", "风险提示" });
            }
        }

        //查询
        void search()
        {
            //开始日期
            string startDate = "";
            // An empty editor leaves its bound as an empty string, so either side of the range can
            // be left open.
            if (!string.IsNullOrEmpty(dtSearchDate.Text.Trim()))
            {
                DateTime startDateTime = dtSearchDate.DateTime;
                // The start bound is midnight at the beginning of the chosen day, written as date
                // digits followed by 00:00:00.
                startDate = startDateTime.ToString("yyyyMMdd 00:00:00");
            }
            //结束日期
            string endDate = "";
            if (!string.IsNullOrEmpty(dtSearchDate2.Text.Trim()))
            {
                DateTime endDateTime = dtSearchDate2.DateTime;
                // The end bound is midnight at the beginning of the day after the chosen one, so
                // the whole chosen day lies below it. AddDays rolls over months, e.g. picking the
                // 31st gives the 1st of the next month.
                endDate = endDateTime.AddDays(1).ToString("yyyyMMdd 00:00:00");
            }

            string isValid = PublisherType();
            string strSubject = comSubject.Text.Trim();
            // A new search always requests page 1 with the fixed page size.
            announcementDetail.search(startDate, endDate, isValid, _pageSize, 1, strSubject);
        }

        //机构类型：与导出相同
        private string PublisherType()
        {
            string ins = jigouu.Text.Trim();
            // Maps the box text to a one-letter code: 交易中心 gives E, 经纪会员 gives B and 风险提示 gives R.
            // Empty or any other text gives an empty code.
            return ins.Equals("交易中心") ? "E" : ins.Equals("经纪会员") ? "B" : ins.Equals("风险提示") ? "R" : "";
        }
  
        private void announcementDetail_RefreshData()
        {

        }

        private void announcementDetail_InitPage(int dataCount)
        {
            // The detail's row count and the page size used in the query are handed to the pager
            // to lay out its pages.
            pageControl1.PagingUtil(dataCount,_pageSize);
        }

        /// <summary>
        /// 查询点击事件
        /// </summary>
        /// <param name="pageIndex"></param>
        private void pageControl1_button_Click(int pageIndex)
        {

            //开始日期
            string startDate = "";
            // Same filter construction as search, rebuilt from the current editors. Filters
            // changed since the last search therefore apply to the clicked page, without returning
            // to page 1.
            if (!string.IsNullOrEmpty(dtSearchDate.Text.Trim()))
            {
                DateTime startDateTime = dtSearchDate.DateTime;
                startDate = startDateTime.ToString("yyyyMMdd 00:00:00");
            }
            //结束日期
            string endDate = "";
            if (!string.IsNullOrEmpty(dtSearchDate2.Text.Trim()))
            {
                DateTime endDateTime = dtSearchDate2.DateTime;
                endDate = endDateTime.AddDays(1).ToString("yyyyMMdd 00:00:00");
            }

            string ins = jigouu.Text.Trim();
            string isValid = "";
     
                isValid = PublisherType();
         

            string strSubject = comSubject.Text.Trim();
            //查询            
            announcementDetail.search(startDate, endDate, isValid, _pageSize, pageIndex, strSubject);
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            search();
        }

        private void dtSearchDate_EditValueChanged(object sender, EventArgs e)
        {
            // Nothing is checked until both ends have text. After that, Search is enabled and an
            // end date earlier than the start is corrected.
            if (dtSearchDate.Text.Trim() == "" || dtSearchDate2.Text.Trim() == "")
            {
            }
            else
            {
                btSearch.Enabled = true;
                //结束日期不可小于开始日期
                if (!string.IsNullOrEmpty(dtSearchDate.Text.Trim()))
                {
                    if (!string.IsNullOrEmpty(dtSearchDate2.Text.Trim()))
                    {
                        if (dtSearchDate2.DateTime.Date < dtSearchDate.DateTime.Date)
                        {
                            MsgBox.InfoMsgBox("结束日期不可小于开始日期!");
                            // Here the start is reset, not the end, to the server's current date
                            // in display format.
                            this.dtSearchDate.EditValue = DateTimeEx.ServerTime.ToString("yyyy/MM/dd");
                        }
                    }
                }
            }
        }

        private void dtSearchDate2_EditValueChanged(object sender, EventArgs e)
        {
            if (dtSearchDate.Text.Trim() == "" || dtSearchDate2.Text.Trim() == "")
            {
            }
            else
            {
                btSearch.Enabled = true;
                //结束日期不可小于开始日期
                if (!string.IsNullOrEmpty(dtSearchDate.Text.Trim()))
                {
                    if (!string.IsNullOrEmpty(dtSearchDate2.Text.Trim()))
                    {
                        if (dtSearchDate2.DateTime.Date < dtSearchDate.DateTime.Date)
                        {
                            MsgBox.InfoMsgBox("结束日期不可小于开始日期!");
                            // Here the end is pulled up to equal the start, so after this
                            // correction the range covers exactly one day.
                            this.dtSearchDate2.EditValue = this.dtSearchDate.EditValue;
                        }
                    }
                }
            }
        }

        private void jigouu_EditValueChanged(object sender, EventArgs e)
        {

        }

        //绑定科目下拉框

        void BindSubject()
        {

            //异步线程中调用窗口控件
            if (this.InvokeRequired)
            {
                // Same UI-thread re-invocation as BindCombox, through the parameterless delegate
                // declared above.
                bindComBoxData method = BindSubject;
                Invoke(method);
            }
            else
            {
                try
                {
                    // Clearing first stops repeated binding from duplicating entries.
                    if (comSubject.Properties.Items.Count > 0)
                    {
                        comSubject.Properties.Items.Clear();
                    }
                    // The single-space first item gives a blank choice. Search trims it, so
                    // picking it sends an empty subject.
                    comSubject.Properties.Items.Add(" ");
                    comSubject.Properties.Items.Add("Insert Non-Today Deal");
                    comSubject.Properties.Items.Add("Update Non-Today Deal");
                    comSubject.Properties.Items.Add("Update Verified Deal");
                    comSubject.Properties.Items.Add("Cancel Verified Deal");
                    comSubject.Properties.Items.Add("New Customer Deal");
                }
                catch (Exception ex)
                {
                    // A failure is only logged, and the box keeps whatever items were added before
                    // the exception.
                    LogHelper.Error(ex);

                }
            }
        }

        //判断是否可以显示科目
        bool SubjectisVisible()
        {
            bool blnResult = false;
            try
            {
                // The flag comes from the module's configuration XML, found through this
                // instance's module ID. If the module has no Params, the result stays false.
                ModuleObject mo = ModuleManager.GetByInstance(this);
                string mid = mo.ID;
                XmlNode xn = ModuleManager.Get(mid).Params;
                if (xn != null)
                {
                    // If the SubjectEditVisible node is absent, SelectSingleNode returns null.
                    // Reading InnerText then throws, and the catch below turns that into false.
                    var subject = xn.SelectSingleNode("SubjectEditVisible").InnerText;
                    // Matching is case-insensitive, so true, True and TRUE all enable the box. Any
                    // other text, including empty, disables it.
                    if (!string.IsNullOrEmpty(subject) && "TRUE" == subject.ToUpper())
                    {
                        blnResult = true;
                    }
                    else
                    {
                        blnResult = false;
                    }
                }
                
            }
            catch (Exception)
            {

                // Any exception during the lookup hides the subject box instead of stopping Load.
                blnResult = false;
            }
            return blnResult;
        }

        //设定科目是可以显示
        void setSubjectVisible(bool flag)
        {
            //异步线程中调用窗口控件
            if (this.InvokeRequired)
            {
                UIChange method = setSubjectVisible;
                // The bool is passed as the single Invoke argument, matching the UIChange
                // signature.
                Invoke(method, new object[] { flag });
            }
            else
            {
                this.labelControl4.Visible = flag;
                this.comSubject.Visible = flag;
            }
        }
    }
  
}
