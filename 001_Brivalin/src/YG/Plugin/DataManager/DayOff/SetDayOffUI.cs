/*
 * Runs a modal dialog for creating or editing one day-off calendar entry (YmCalender). On Load it
 * fills the symbol list from IYgSymbolBLLService. If Id is set, it loads that entry through
 * IDayOffBLLService and copies it into the editors. OK copies the editors back into the shared ymC
 * record, checks the date and the hour range, and asks the service for entries with a matching
 * symbol and holiday, rejecting any whose hours overlap. It then inserts or updates the entry and
 * sets DialogResult to OK. Both service properties and Id must be assigned before the form loads.
 */
using Brivalin.Frame.Language;
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.UI.Dialog;
using Brivalin.YG.Plugin.DataManager.ProductManage;
using Ats.Foundation.Condition;
using Ats.Foundation.Utils;
using Ats.Model.DataManager.StaticData;
using Ats.Model.YG;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;




namespace Brivalin.YG.Plugin.DataManager.DayOff
{
    public class SetDayOffUI : DevExpress.XtraEditors.XtraForm, ILanguage
    {
        
        /// <summary>
        /// Supplies the calendar query, insert, update and lookup-by-Id calls used by Load and OK.
        /// </summary>
        IDayOffBLLService iDayOffBLLService;
        public IDayOffBLLService IDayOffBLLService
        {
            get { return iDayOffBLLService; }
            set { iDayOffBLLService = value; }
        }
        /// <summary>
        /// Its SelectYgSymbol result fills the symbol combo in init.
        /// </summary>
        IYgSymbolBLLService iYgSymbolBLLService;
        public IYgSymbolBLLService IYgSymbolBLLService
        {
            get { return iYgSymbolBLLService; }
            set { iYgSymbolBLLService = value; }
        }
        /// <summary>
        /// Caption pair for English and Chinese; DisplayCaption is the title of every validation
        /// message box.
        /// </summary>
        private LanguageObject Info = new LanguageObject("Info", "提示");
        List<YgSymbol> ymSymbollist;
        /// <summary>
        /// The record that OK fills and saves. When Load is editing, it is replaced by the stored
        /// entry, so its CalenderId carries through to the duplicate filter and to
        /// Update_YmCalender.
        /// </summary>
        YmCalender ymC = new YmCalender();
        /// <summary>
        /// Null means OK inserts a new entry; any other value is looked up in Load and makes OK
        /// update instead.
        /// </summary>
        string id = null;
        public string Id { get => id; set => id = value; }
        private LanguageObject isEnglish = new LanguageObject("true", "false");
        private System.ComponentModel.IContainer components = null;

        public SetDayOffUI()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Subscribes to theme changes and then calls the handler once with null arguments, which
        /// the handler never reads, so the current theme applies at once.
        /// </summary>
        public void Initialize()
        {
            Brivalin.Frame.Utils.ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            ThemeAndMainColor_ThemeChanged(null, null);
        }
        /// <summary>
        /// When called from a worker thread it re-invokes itself on the UI thread and returns, so
        /// later steps run on the control's thread.
        /// </summary>
        private void LanguageChange()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Simple(LanguageChange));
                return;
            }

        }
        /// <summary>
        /// Puts "All" at index 0 ahead of each symbol returned by the service and selects it. OK
        /// treats that exact text as "no symbol filter".
        /// </summary>
        public void init()
        {
            ymSymbollist = iYgSymbolBLLService.SelectYgSymbol();
            this.SymbolComboBE.Properties.Items.Clear();
            this.SymbolComboBE.Properties.Items.Add("All");
            foreach (YgSymbol ys in ymSymbollist)
            {
                this.SymbolComboBE.Properties.Items.Add(ys.Symbol);
            }
            this.SymbolComboBE.SelectedIndex = 0;
        }
        private delegate void formSize(int wdith, int height);
        /// <summary>
        /// UI size
        /// </summary>
        /// <param name="wdith"></param>
        /// <param name="height"></param>
        private void warnUISize(int wdith, int height)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new formSize(warnUISize), wdith, height);
            }
            else
            {
                this.Size = new Size(wdith, height);
            }
        }
        /// <summary>
        /// True only when both values are non-negative and d1 is strictly greater. For example (5,
        /// 3) gives true, while (3, 3) and (-1, -5) give false.
        /// </summary>
        private bool ContrastSize(decimal d1, decimal d2)
        {
            bool isNum = false;
            if (d1 >= 0 & d2 >= 0)
            {
                if (d1 > d2)
                {
                    isNum = true;
                }
            }
            return isNum;
        }
        /// <summary>
        /// A theme other than "black" or "white", compared case-insensitively, leaves BackColor
        /// unchanged.
        /// </summary>
        private void ThemeAndMainColor_ThemeChanged(object sender, Brivalin.Frame.Utils.StyleEventArgs e)
        {
            switch (Brivalin.Frame.Utils.ThemeAndMainColor.Theme.ToLower())
            {
                case "black":
                    this.BackColor = Color.FromArgb(51, 51, 51);

                    break;
                case "white":
                    this.BackColor = Color.White;
                    break;
            }
        }
        /// <summary>
        /// Formly change language.
        /// </summary>
        /// <param name="language">target language.</param>
        public void Set(Brivalin.Frame.Language.LanguageEnum language)
        {
            this.LanguageChange();
        }
        public bool IsExist()
        {
            return true;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Fills the shared record from the editors before validation, so an early return still
            // leaves these values in ymC.
            ymC.Symbol = this.SymbolComboBE.Text;
            ymC.TimeFrom = this.starttimeEd.Text;
            ymC.TimeTo = this.endtimeEd.Text;
            ymC.Comments = this.CommentsTE.Text;
            bool isSuccess = false;
            if ((bool)this.EnableCE.EditValue)
                ymC.Enable = "Y";
            else
                ymC.Enable = "N";

            // With OK as the only button, the message returns OK and the handler stops without
            // saving.
            if (this.HolidayDE.Text == "" || this.HolidayDE.Text.Length == 0)
            {
                DialogResult result = MsgBox.InfoMsgBox(Info.DisplayCaption, new string[] { "Date entered incorrectly", "日期输入不正确" }, MessageBoxButtons.OK);
                if (result == DialogResult.OK)
                    return;
            }
            // A yearly entry keeps only month and day: 1 May gives "0501". Otherwise the full date
            // is kept, giving "20240501". If TryParse fails, Holiday keeps its previous value.
            if ((bool)IsEveryYearCE.EditValue)
            {
                ymC.IsEveryyear = "Y";
                DateTime dateTime = DateTime.Now;
                if (DateTime.TryParse(this.HolidayDE.Text, out dateTime))
                    ymC.Holiday = dateTime.ToString("MMdd");
            }
            else
            {
                ymC.IsEveryyear = "N";
                DateTime dateTime = DateTime.Now;
                if (DateTime.TryParse(this.HolidayDE.Text, out dateTime))
                    ymC.Holiday = dateTime.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            }


            // Only the time of day is compared. Start and end both at 00:00 is let through without
            // the order check, and any other pair needs start strictly before end.
            TimeSpan starttime = DateTime.Parse(ymC.TimeFrom, CultureInfo.InvariantCulture).TimeOfDay;
            TimeSpan endtime = DateTime.Parse(ymC.TimeTo, CultureInfo.InvariantCulture).TimeOfDay;
            if (!(starttime == endtime && endtime == TimeSpan.Zero))
            {
                if (starttime >= endtime)
                {
                    DialogResult result = MsgBox.InfoMsgBox(Info.DisplayCaption, new string[] { "The hours are not entered correctly", "时间输入不正确" }, MessageBoxButtons.OK);
                    if (result == DialogResult.OK)
                        return;
                }
            }
            Condition condition = new Condition();


            // A specific symbol matches stored entries with that symbol or "All", so an all-symbol
            // day off also counts as a clash. Choosing "All" adds no symbol filter and checks
            // every symbol.
            if (this.SymbolComboBE.Text != "All")
            {
                List<string> l = new List<string>();
                l.Add("All");
                l.Add(ymC.Symbol);
                condition.AndCondition("Symbol", l, ConditionOperator.In);
            }
            // While editing, the entry being saved is excluded so it is not compared with itself.
            if (id != null)
                condition.AndCondition("CalenderId", ymC.CalenderId, ConditionOperator.NoEquals);

            // A yearly "0501" matches any stored Holiday containing 0501, whether yearly or a full
            // date such as 20240501.
            if (ymC.IsEveryyear == "Y")
            {
                condition.AndCondition("Holiday", "%" + ymC.Holiday + "%", ConditionOperator.Like);
            }
            else
            {
                // A dated "20240501" matches itself or "0501    ", the month-day followed by four
                // spaces. setDataSource trims that form before parsing it.
                List<string> l = new List<string>();
                l.Add(ymC.Holiday.Substring(4) + "    ");
                l.Add(ymC.Holiday);
                condition.AndCondition("Holiday", l, ConditionOperator.In);
            }
            // Each returned entry has its hours tested against the new range. Take new 09:00–12:00
            // and stored 11:00–13:00: the end 12:00 is > 11:00 and <= 13:00, so the entry is
            // rejected.
            List<YmCalender> list_ym = iDayOffBLLService.SelectYmCalender(condition);
            if (list_ym.Count > 0)
            {
                foreach (YmCalender ym in list_ym)
                {
                    string timefrom = ym.TimeFrom;
                    string timeto = ym.TimeTo;
                    TimeSpan tfrom = DateTime.Parse(timefrom, CultureInfo.InvariantCulture).TimeOfDay;
                    TimeSpan tto = DateTime.Parse(timeto, CultureInfo.InvariantCulture).TimeOfDay;

                    if (starttime >= tfrom && starttime < tto)
                    {
                        DialogResult result = MsgBox.InfoMsgBox(Info.DisplayCaption, new string[] { "This data already exists", "该数据已存在" }, MessageBoxButtons.OK);
                        if (result == DialogResult.OK)
                            return;
                    }
                    if (endtime > tfrom && endtime <= tto)
                    {
                        DialogResult result = MsgBox.InfoMsgBox(Info.DisplayCaption, new string[] { "This data already exists", "该数据已存在" }, MessageBoxButtons.OK);
                        if (result == DialogResult.OK)
                            return;
                    }
                    if (tfrom >= starttime && tfrom < endtime)
                    {
                        DialogResult result = MsgBox.InfoMsgBox(Info.DisplayCaption, new string[] { "This data already exists", "该数据已存在" }, MessageBoxButtons.OK);
                        if (result == DialogResult.OK)
                            return;
                    }
                    if (tto > starttime && tto <= starttime)
                    {
                        DialogResult result = MsgBox.InfoMsgBox(Info.DisplayCaption, new string[] { "This data already exists", "该数据已存在" }, MessageBoxButtons.OK);
                        if (result == DialogResult.OK)
                            return;
                    }
                }
            }
            // Id decides between insert and update; ymC already carries the stored keys when
            // editing.
            if (id == null)
            {
                isSuccess = iDayOffBLLService.Insert_YmCalender(ymC);
            }
            else
            {
                isSuccess = iDayOffBLLService.Update_YmCalender(ymC);
            }
            // Setting DialogResult closes the modal dialog. On a false result the form stays open.
            if (isSuccess)
                this.DialogResult = DialogResult.OK;

        }
        /// <summary>
        /// Yearly holidays are trimmed and parsed as MMdd, so "0501    " displays as "05/01".
        /// Others are parsed as yyyyMMdd and display as "2024/05/01". ParseExact throws on any
        /// other stored shape.
        /// </summary>
        private void setDataSource(YmCalender ymC)
        {

            this.SymbolComboBE.Text = ymC.Symbol;
            if (ymC.IsEveryyear == "Y")
            {
                this.HolidayDE.Text = DateTime.ParseExact(ymC.Holiday.Trim(), "MMdd", CultureInfo.InvariantCulture).ToString("MM/dd");
            }
            else
            {
                this.HolidayDE.Text = DateTime.ParseExact(ymC.Holiday, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy/MM/dd");
            }
            this.starttimeEd.EditValue = ymC.TimeFrom;
            this.endtimeEd.EditValue = ymC.TimeTo;
            this.CommentsTE.Text = ymC.Comments;
            if (ymC.Enable == "Y")
                EnableCE.EditValue = true;
            else
                EnableCE.EditValue = false;
            if (ymC.IsEveryyear == "Y")
                IsEveryYearCE.EditValue = true;
            else
                IsEveryYearCE.EditValue = false;
        }

        /// <summary>
        /// Today's date is the default for a new entry. init runs before setDataSource so the
        /// symbol list is filled before the stored symbol is placed in the combo.
        /// </summary>
        private void SetDayOffUI_Load(object sender, EventArgs e)
        {
            this.HolidayDE.Text = DateTime.Today.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            init();
            if (id != null)
            {
                ymC = iDayOffBLLService.SelectYmCalenderByShortName(id);
                setDataSource(ymC);
            }

        }

        /// <summary>
        /// Switches the date mask and formats between month/day and full date. OK then parses
        /// whichever text this leaves in HolidayDE.
        /// </summary>
        private void IsEveryYearCE_CheckedChanged(object sender, EventArgs e)
        {
            if ((bool)IsEveryYearCE.EditValue)
            {
                HolidayDE.Properties.EditMask = "MM/dd";
                HolidayDE.Properties.DisplayFormat.FormatString = "MM/dd";
                HolidayDE.Properties.EditFormat.FormatString = "MM/dd";
            }
            else
            {
                HolidayDE.Properties.EditMask = "yyyy/MM/dd";
                HolidayDE.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
                HolidayDE.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            }
        }

        /// <summary>
        /// Returns No to the caller without saving.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Raises the end time to the start time whenever start passes it, so end is never earlier
        /// than start in the editors. Nothing is compared while either time is empty.
        /// </summary>
        private void starttimeEd_EditValueChanged(object sender, EventArgs e)
        {
            if (this.starttimeEd.EditValue == null || this.endtimeEd.EditValue == null)
                return;
            TimeSpan starttime = DateTime.Parse((this.starttimeEd.EditValue).ToString(), CultureInfo.InvariantCulture).TimeOfDay;
            TimeSpan endtime = DateTime.Parse(this.endtimeEd.EditValue.ToString(), CultureInfo.InvariantCulture).TimeOfDay;
            if (starttime > endtime)
                this.endtimeEd.EditValue = starttimeEd.EditValue;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #region 
        /// <summary>
        /// Designer layout with texts and sizes read from the form's resources. It wires Load, the
        /// OK and cancel clicks, the yearly checkbox and the start-time change. endtimeEd has no
        /// change handler, so editing the end time never moves the start.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetDayOffUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.starttimeEd = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.endtimeEd = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.IsEveryYearCE = new DevExpress.XtraEditors.CheckEdit();
            this.HolidayDE = new DevExpress.XtraEditors.DateEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.SymbolComboBE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CommentsTE = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.OKButton = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.EnableCE = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.starttimeEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endtimeEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsEveryYearCE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HolidayDE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HolidayDE.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolComboBE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommentsTE.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EnableCE.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.SymbolComboBE, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.CommentsTE, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.starttimeEd, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelControl9, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.endtimeEd, 5, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelControl10, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.IsEveryYearCE, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.HolidayDE, 0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // starttimeEd
            // 
            resources.ApplyResources(this.starttimeEd, "starttimeEd");
            this.starttimeEd.Name = "starttimeEd";
            this.starttimeEd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.starttimeEd.Properties.Mask.EditMask = resources.GetString("starttimeEd.Properties.Mask.EditMask");
            this.starttimeEd.EditValueChanged += new System.EventHandler(this.starttimeEd_EditValueChanged);
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // endtimeEd
            // 
            resources.ApplyResources(this.endtimeEd, "endtimeEd");
            this.endtimeEd.Name = "endtimeEd";
            this.endtimeEd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.endtimeEd.Properties.Mask.EditMask = resources.GetString("endtimeEd.Properties.Mask.EditMask");
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // IsEveryYearCE
            // 
            resources.ApplyResources(this.IsEveryYearCE, "IsEveryYearCE");
            this.IsEveryYearCE.Name = "IsEveryYearCE";
            this.IsEveryYearCE.Properties.Caption = resources.GetString("IsEveryYearCE.Properties.Caption");
            this.IsEveryYearCE.CheckedChanged += new System.EventHandler(this.IsEveryYearCE_CheckedChanged);
            // 
            // HolidayDE
            // 
            resources.ApplyResources(this.HolidayDE, "HolidayDE");
            this.HolidayDE.Name = "HolidayDE";
            this.HolidayDE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("HolidayDE.Properties.Buttons"))))});
            this.HolidayDE.Properties.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.HolidayDE.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.HolidayDE.Properties.EditFormat.FormatString = "yyyy/MM/dd";
            this.HolidayDE.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.HolidayDE.Properties.Mask.EditMask = resources.GetString("HolidayDE.Properties.Mask.EditMask");
            this.HolidayDE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // SymbolComboBE
            // 
            resources.ApplyResources(this.SymbolComboBE, "SymbolComboBE");
            this.SymbolComboBE.EnterMoveNextControl = true;
            this.SymbolComboBE.Name = "SymbolComboBE";
            this.SymbolComboBE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SymbolComboBE.Properties.Buttons"))))});
            this.SymbolComboBE.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // CommentsTE
            // 
            resources.ApplyResources(this.CommentsTE, "CommentsTE");
            this.CommentsTE.Name = "CommentsTE";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.Controls.Add(this.OKButton, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.simpleButton2, 2, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // simpleButton2
            // 
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.EnableCE, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // EnableCE
            // 
            resources.ApplyResources(this.EnableCE, "EnableCE");
            this.EnableCE.Name = "EnableCE";
            this.EnableCE.Properties.Caption = resources.GetString("EnableCE.Properties.Caption");
            // 
            // SetDayOffUI
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("SetDayOffUI.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetDayOffUI";
            this.Load += new System.EventHandler(this.SetDayOffUI_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.starttimeEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endtimeEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsEveryYearCE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HolidayDE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HolidayDE.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SymbolComboBE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommentsTE.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EnableCE.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls created and placed by InitializeComponent.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.TimeEdit starttimeEd;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TimeEdit endtimeEd;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.DateEdit HolidayDE;
        private DevExpress.XtraEditors.CheckEdit IsEveryYearCE;
        private DevExpress.XtraEditors.CheckEdit EnableCE;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit SymbolComboBE;
        private DevExpress.XtraEditors.TextEdit CommentsTE;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton OKButton;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        #endregion

    }
}
