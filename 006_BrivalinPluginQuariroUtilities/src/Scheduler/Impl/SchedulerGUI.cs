/*
 * Hosts a calendar screen as a plugin control: a month-view scheduler, with a date navigator and a
 * resource popup list both bound to it and sharing one storage. SetParameter treats its argument
 * as a file path, reads key=value lines after a "[HOLIDAYS]" marker into m_holidays, then calls
 * InitSchedulerControl. That starts a background thread running Init, which posts itself back to
 * the controls' UI thread. There it passes the storage and holiday map to MDTHolidayLoader. The
 * other interface members return fixed field values or do nothing.
 */
using Brivalin.Quariro.Utils.Public.Objects;
using Brivalin.Quariro.Utils.Resources;
using Brivalin.Plugin.Imp;
using Brivalin.Plugin.Quariro.Utilities.Scheduler.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Brivalin.Plugin.Quariro.Utilities.Scheduler.Impl
{
    public class SchedulerGUI : IPluginDevImpl
    {
        #region Variable UID Version and Run State
        private string m_strUID = "";      //插件标识

        private string m_strVersion = "";  //插件版本号
        private string m_strParameter = "";
        private string m_strAboutInfo = "ModuleGUI"; //插件的说明信息
        private int m_intIsEdit = 0;       //是否可编辑
        private int m_intIsFormat = 0;     //是否可格式化
        private bool m_bisCut = false;     //是否支持剪切
        private bool m_bIsCopy = false;        //是否支持拷贝
        private bool m_bIsStart = false;       //插件的运行状态
        private bool m_bIsPaste = false;
        #endregion


        /// <summary>
        /// Each key in the [HOLIDAYS] section maps to all of its values in file order, so lines
        /// "A=x" and "A=y" give A → [x, y]. It is only built in SetParameter, and it is replaced on
        /// every call.
        /// </summary>
        private Dictionary<string, List<string>> m_holidays;
        public delegate void InitScheduler();
        public delegate void InitNav();
        public delegate void InitPop();

        private MDTScheduler _mdtScheduler;      
        private SchedulerStorage _schedulerStorage;              
        private DateNavigator dateNavigator1;
        private ResourcesPopupCheckedListBoxControl resourcesPopupCheckedListBoxControl1;
        private IContainer components = null;

        public SchedulerGUI()
        {
            InitializeComponent();
          
            // If the resource bitmap cannot be loaded, the error is swallowed and the image set in
            // InitializeComponent stays.
            try
            {
                Bitmap bitmap = ResourcesMg.GetBitmap(ResourcesMg.Type.BK_Image2);
                this.BackgroundImage = bitmap;
            }
            catch (System.Exception exc)
            {
            }
        }

        public void InitSchedulerControl()
        {
            // Only the launch happens on this thread; Init re-posts itself to the UI thread, so
            // the holiday loading never runs here.
            Thread thread = new Thread(new ThreadStart(Init));
            thread.IsBackground = true;
            thread.Start();
        }        


        private void SchedulerGUI_Load(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// 初始日历控件
        /// </summary>
        public void Init()
        {
            try
            {
                // When called off the UI thread, the first control that reports InvokeRequired
                // posts Init back to its own thread (once), where all three checks are false.
                InitScheduler d = new InitScheduler(Init);
                if (_mdtScheduler.InvokeRequired)
                {
                    _mdtScheduler.BeginInvoke(d);
                }
                else if (dateNavigator1.InvokeRequired)
                {
                    dateNavigator1.BeginInvoke(d);
                }
                else if (resourcesPopupCheckedListBoxControl1.InvokeRequired)
                {
                    resourcesPopupCheckedListBoxControl1.BeginInvoke(d);
                }

                // The background call has already posted itself above and skips this branch; only
                // the UI-thread call reaches the loader. Any exception is swallowed.
                if (!_mdtScheduler.InvokeRequired
                    && !dateNavigator1.InvokeRequired
                    && !resourcesPopupCheckedListBoxControl1.InvokeRequired)
                {
                    MDTHolidayLoader.LoadHoliday(_schedulerStorage, m_holidays);
                }
            }
            catch (System.Exception exc)
            {
            }
        }

        public void ChangeFontSize(float size)
        {
        }
        
        /// <summary>
        /// None of the capability fields is assigned after construction. So Copy, Cut and Paste
        /// return false, and IsEditAble and IsFormatAble return 0.
        /// </summary>
        public bool Copy()
        {            
            return this.m_bIsCopy;
        }
        
        public bool Cut()
        {
            return this.m_bisCut;
        }
        
        public void ExchangeMessage(object msg)
        {
        }
        
        public string GetAboutInfo()
        {
            return this.m_strAboutInfo;
        }

        /// <summary>
        /// Uses the runtime type, so a subclass reports its own full name.
        /// </summary>
        public string GetClassName()
        {
            return this.GetType().FullName;
        }
        
        public string GetUID()
        {
            return this.m_strUID;
        }
        
        public string GetVersion()
        {
            return this.m_strVersion;
        }
        
        public int IsEditAble()
        {
            return this.m_intIsEdit;
        }
        
        public int IsFormatAble()
        {
            return this.m_intIsFormat;
        }
        
        public bool IsStarted()
        {
            return this.m_bIsStart;
        }
        
        public void LinkedMessage(string msg)
        {
        }
        
        public bool Paste()
        {
            return this.m_bIsPaste;
        }
        public void Pause(bool bFlag)
        {
        }

        public void RefreshPlugin()
        {
        }

        public void SetFormat(FormateObject format)
        {
        }

        public string GetParameter()
        {
            return m_strParameter;
        }

        public void SetParameter(string strParameter)
        {
            try
            {
                m_strParameter = strParameter;
                //节假日
                m_holidays = new Dictionary<string, List<string>>();

                StreamReader sr;
                // If the file cannot be opened, the rethrow reaches the outer catch. That skips
                // InitSchedulerControl, leaving m_holidays as the empty dictionary assigned above.
                try
                {
                    sr = new StreamReader(strParameter);
                }
                catch (System.Exception ee)
                {
                    System.Console.WriteLine("Scheduler参数错误:找不到配置文件 " + strParameter);
                    throw;
                }
                try
                {
                    {
                        string s;
                        // Lines are skipped until one equals "[HOLIDAYS]" exactly. If no line
                        // does, the reader is at end and the map stays empty.
                        while ((s = sr.ReadLine()) != null)
                        {
                            if (s == "[HOLIDAYS]")
                                break;
                        }

                        while ((s = sr.ReadLine()) != null)
                        {
                            // Blank lines inside the section are skipped without ending it.
                            if (s == "")
                            {
                                continue;
                            }
                            string[] sz = s.Split('=');
                            // Any line without exactly one '=' ends the section. "[OTHER]" splits
                            // into 1 part and "a=b=c" into 3, so reading stops at either. Keys and
                            // values are not trimmed.
                            if (sz.Length == 2)
                            {
                                if (!m_holidays.ContainsKey(sz[0]))
                                    m_holidays.Add(sz[0], new List<string>());
                                m_holidays[sz[0]].Add(sz[1]);
                            }
                            else
                                break;
                        }
                    }
                }
                catch
                {
                    // A read error keeps the entries gathered so far, and the method still goes on
                    // to InitSchedulerControl.
                    System.Console.WriteLine("Scheduler参数错误:配置文件格式出错 " + strParameter);
                }
                finally
                {
                    // Runs on success and on a read error, so the file is closed before the
                    // control is initialised.
                    sr.Close();
                }

                InitSchedulerControl();

            }
            catch (System.Exception ee)
            {
                System.Console.WriteLine("Scheduler参数错误");
            }
        }

        public void Start()
        {
            // Start and Stop only flip the flag that IsStarted returns.
            m_bIsStart = true;
            LanguageType type = Brivalin.Quariro.Utils.Public.EnvDef.CurrentLanguageType;
            if (type == LanguageType.Eng)
            {
            }
            else if (type == LanguageType.Chi)
            {
            }
        }


        public void Stop()
        {
            m_bIsStart = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The popup list and date navigator are bound to _mdtScheduler, which
        /// uses _schedulerStorage, so holidays loaded into the storage reach all three controls.
        /// Only the day and month views stay enabled, and month view is active. Twelve colour
        /// schemas are added to ResourceColorSchemas.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            SchedulerColorSchema schedulerColorSchema1 = new SchedulerColorSchema();
            SchedulerColorSchema schedulerColorSchema2 = new SchedulerColorSchema();
            SchedulerColorSchema schedulerColorSchema3 = new SchedulerColorSchema();
            SchedulerColorSchema schedulerColorSchema4 = new SchedulerColorSchema();
            SchedulerColorSchema schedulerColorSchema5 = new SchedulerColorSchema();
            SchedulerColorSchema schedulerColorSchema6 = new SchedulerColorSchema();
            SchedulerColorSchema schedulerColorSchema7 = new SchedulerColorSchema();
            SchedulerColorSchema schedulerColorSchema8 = new SchedulerColorSchema();
            SchedulerColorSchema schedulerColorSchema9 = new SchedulerColorSchema();
            SchedulerColorSchema schedulerColorSchema10 = new SchedulerColorSchema();
            SchedulerColorSchema schedulerColorSchema11 = new SchedulerColorSchema();
            SchedulerColorSchema schedulerColorSchema12 = new SchedulerColorSchema();
            TimeRuler timeRuler1 = new TimeRuler();
            TimeRuler timeRuler2 = new TimeRuler();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SchedulerGUI));
            this._schedulerStorage = new SchedulerStorage(this.components);
            this.resourcesPopupCheckedListBoxControl1 = new ResourcesPopupCheckedListBoxControl();
            this._mdtScheduler = new MDTScheduler();
            this.dateNavigator1 = new DateNavigator();
            ((ISupportInitialize)(this._schedulerStorage)).BeginInit();
            ((ISupportInitialize)(this.resourcesPopupCheckedListBoxControl1.Properties)).BeginInit();
            ((ISupportInitialize)(this._mdtScheduler)).BeginInit();
            ((ISupportInitialize)(this.dateNavigator1)).BeginInit();
            this.SuspendLayout();
            // 
            // resourcesPopupCheckedListBoxControl1
            // 
            this.resourcesPopupCheckedListBoxControl1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.resourcesPopupCheckedListBoxControl1.EditValue = "(None)";
            this.resourcesPopupCheckedListBoxControl1.Location = new Point(92, 217);
            this.resourcesPopupCheckedListBoxControl1.Name = "resourcesPopupCheckedListBoxControl1";
            this.resourcesPopupCheckedListBoxControl1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.resourcesPopupCheckedListBoxControl1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.resourcesPopupCheckedListBoxControl1.SchedulerControl = this._mdtScheduler;
            this.resourcesPopupCheckedListBoxControl1.Size = new Size(197, 23);
            this.resourcesPopupCheckedListBoxControl1.TabIndex = 2;
            // 
            // _mdtScheduler
            // 
            this._mdtScheduler.ActiveViewType = SchedulerViewType.Month;
            this._mdtScheduler.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._mdtScheduler.BackColor = Color.FromArgb(170, 255, 255, 255);
            this._mdtScheduler.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this._mdtScheduler.Location = new Point(313, 16);
            this._mdtScheduler.Name = "_mdtScheduler";
            this._mdtScheduler.OptionsBehavior.ShowRemindersForm = false;
            this._mdtScheduler.OptionsView.FirstDayOfWeek = DevExpress.XtraScheduler.FirstDayOfWeek.Sunday;
            schedulerColorSchema1.Cell = Color.FromArgb(60, 243, 248, 215);
            schedulerColorSchema1.CellBorder = Color.FromArgb(243, 228, 177);
            schedulerColorSchema1.CellBorderDark = Color.FromArgb(234, 208, 152);
            schedulerColorSchema1.CellLight = Color.FromArgb(30, 0, 0, 255);
            schedulerColorSchema1.CellLightBorder = Color.FromArgb(255, 239, 199);
            schedulerColorSchema1.CellLightBorderDark = Color.FromArgb(246, 219, 162);
            schedulerColorSchema2.Cell = SystemColors.Control;
            schedulerColorSchema2.CellBorder = SystemColors.ControlDark;
            schedulerColorSchema2.CellBorderDark = SystemColors.ControlDark;
            schedulerColorSchema2.CellLight = SystemColors.Window;
            schedulerColorSchema2.CellLightBorder = SystemColors.ControlDark;
            schedulerColorSchema2.CellLightBorderDark = SystemColors.ControlDark;
            schedulerColorSchema3.Cell = Color.FromArgb(179, 212, 151);
            schedulerColorSchema3.CellBorder = Color.FromArgb(168, 203, 138);
            schedulerColorSchema3.CellBorderDark = Color.FromArgb(140, 180, 104);
            schedulerColorSchema3.CellLight = Color.FromArgb(213, 236, 188);
            schedulerColorSchema3.CellLightBorder = Color.FromArgb(205, 228, 180);
            schedulerColorSchema3.CellLightBorderDark = Color.FromArgb(186, 209, 162);
            schedulerColorSchema4.Cell = Color.FromArgb(139, 158, 191);
            schedulerColorSchema4.CellBorder = Color.FromArgb(128, 147, 181);
            schedulerColorSchema4.CellBorderDark = Color.FromArgb(97, 116, 152);
            schedulerColorSchema4.CellLight = Color.FromArgb(207, 216, 230);
            schedulerColorSchema4.CellLightBorder = Color.FromArgb(193, 201, 219);
            schedulerColorSchema4.CellLightBorderDark = Color.FromArgb(161, 175, 204);
            schedulerColorSchema5.Cell = Color.FromArgb(190, 134, 161);
            schedulerColorSchema5.CellBorder = Color.FromArgb(180, 124, 149);
            schedulerColorSchema5.CellBorderDark = Color.FromArgb(156, 101, 122);
            schedulerColorSchema5.CellLight = Color.FromArgb(227, 203, 214);
            schedulerColorSchema5.CellLightBorder = Color.FromArgb(218, 189, 199);
            schedulerColorSchema5.CellLightBorderDark = Color.FromArgb(197, 163, 171);
            schedulerColorSchema6.Cell = Color.FromArgb(137, 177, 167);
            schedulerColorSchema6.CellBorder = Color.FromArgb(123, 168, 156);
            schedulerColorSchema6.CellBorderDark = Color.FromArgb(84, 142, 128);
            schedulerColorSchema6.CellLight = Color.FromArgb(193, 214, 209);
            schedulerColorSchema6.CellLightBorder = Color.FromArgb(174, 202, 195);
            schedulerColorSchema6.CellLightBorderDark = Color.FromArgb(145, 182, 173);
            schedulerColorSchema7.Cell = Color.FromArgb(247, 180, 127);
            schedulerColorSchema7.CellBorder = Color.FromArgb(235, 167, 113);
            schedulerColorSchema7.CellBorderDark = Color.FromArgb(202, 131, 71);
            schedulerColorSchema7.CellLight = Color.FromArgb(250, 208, 174);
            schedulerColorSchema7.CellLightBorder = Color.FromArgb(238, 196, 163);
            schedulerColorSchema7.CellLightBorderDark = Color.FromArgb(225, 166, 118);
            schedulerColorSchema8.Cell = Color.FromArgb(221, 140, 142);
            schedulerColorSchema8.CellBorder = Color.FromArgb(210, 129, 131);
            schedulerColorSchema8.CellBorderDark = Color.FromArgb(179, 100, 101);
            schedulerColorSchema8.CellLight = Color.FromArgb(239, 200, 201);
            schedulerColorSchema8.CellLightBorder = Color.FromArgb(233, 187, 189);
            schedulerColorSchema8.CellLightBorderDark = Color.FromArgb(222, 164, 166);
            schedulerColorSchema9.Cell = Color.FromArgb(137, 150, 132);
            schedulerColorSchema9.CellBorder = Color.FromArgb(129, 138, 122);
            schedulerColorSchema9.CellBorderDark = Color.FromArgb(102, 100, 89);
            schedulerColorSchema9.CellLight = Color.FromArgb(208, 216, 203);
            schedulerColorSchema9.CellLightBorder = Color.FromArgb(196, 207, 191);
            schedulerColorSchema9.CellLightBorderDark = Color.FromArgb(172, 181, 169);
            schedulerColorSchema10.Cell = Color.FromArgb(0, 199, 200);
            schedulerColorSchema10.CellBorder = Color.FromArgb(0, 186, 187);
            schedulerColorSchema10.CellBorderDark = Color.FromArgb(0, 151, 153);
            schedulerColorSchema10.CellLight = Color.FromArgb(168, 236, 236);
            schedulerColorSchema10.CellLightBorder = Color.FromArgb(144, 226, 227);
            schedulerColorSchema10.CellLightBorderDark = Color.FromArgb(84, 203, 204);
            schedulerColorSchema11.Cell = Color.FromArgb(168, 148, 207);
            schedulerColorSchema11.CellBorder = Color.FromArgb(155, 136, 194);
            schedulerColorSchema11.CellBorderDark = Color.FromArgb(118, 99, 155);
            schedulerColorSchema11.CellLight = Color.FromArgb(221, 213, 236);
            schedulerColorSchema11.CellLightBorder = Color.FromArgb(210, 199, 230);
            schedulerColorSchema11.CellLightBorderDark = Color.FromArgb(185, 169, 216);
            schedulerColorSchema12.Cell = Color.FromArgb(204, 204, 204);
            schedulerColorSchema12.CellBorder = Color.FromArgb(189, 189, 189);
            schedulerColorSchema12.CellBorderDark = Color.FromArgb(121, 121, 121);
            schedulerColorSchema12.CellLight = Color.FromArgb(230, 230, 230);
            schedulerColorSchema12.CellLightBorder = Color.FromArgb(204, 204, 204);
            schedulerColorSchema12.CellLightBorderDark = Color.FromArgb(177, 177, 177);
            this._mdtScheduler.ResourceColorSchemas.Add(schedulerColorSchema1);
            this._mdtScheduler.ResourceColorSchemas.Add(schedulerColorSchema2);
            this._mdtScheduler.ResourceColorSchemas.Add(schedulerColorSchema3);
            this._mdtScheduler.ResourceColorSchemas.Add(schedulerColorSchema4);
            this._mdtScheduler.ResourceColorSchemas.Add(schedulerColorSchema5);
            this._mdtScheduler.ResourceColorSchemas.Add(schedulerColorSchema6);
            this._mdtScheduler.ResourceColorSchemas.Add(schedulerColorSchema7);
            this._mdtScheduler.ResourceColorSchemas.Add(schedulerColorSchema8);
            this._mdtScheduler.ResourceColorSchemas.Add(schedulerColorSchema9);
            this._mdtScheduler.ResourceColorSchemas.Add(schedulerColorSchema10);
            this._mdtScheduler.ResourceColorSchemas.Add(schedulerColorSchema11);
            this._mdtScheduler.ResourceColorSchemas.Add(schedulerColorSchema12);
            this._mdtScheduler.Size = new Size(614, 537);
            this._mdtScheduler.Start = new DateTime(2010, 1, 25, 0, 0, 0, 0);
            this._mdtScheduler.Storage = this._schedulerStorage;
            this._mdtScheduler.TabIndex = 0;
            this._mdtScheduler.Text = "mdtScheduler1";
            this._mdtScheduler.Views.DayView.TimeRulers.Add(timeRuler1);
            this._mdtScheduler.Views.MonthView.DateTimeScrollbarVisible = false;
            this._mdtScheduler.Views.MonthView.NavigationButtonVisibility = NavigationButtonVisibility.Never;
            this._mdtScheduler.Views.TimelineView.Enabled = false;
            this._mdtScheduler.Views.WeekView.Enabled = false;
            this._mdtScheduler.Views.WorkWeekView.Enabled = false;
            this._mdtScheduler.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            // 
            // dateNavigator1
            // 
            this.dateNavigator1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dateNavigator1.AppearanceCalendar.BackColor = Color.FromArgb(100, 255, 255, 255);
            this.dateNavigator1.AppearanceCalendar.Options.UseBackColor = true;
            this.dateNavigator1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dateNavigator1.Location = new Point(92, 16);
            this.dateNavigator1.Name = "dateNavigator1";
            this.dateNavigator1.CellPadding = new Padding(2);
            this.dateNavigator1.SchedulerControl = this._mdtScheduler;
            this.dateNavigator1.Size = new Size(197, 174);
            this.dateNavigator1.TabIndex = 1;
            this.dateNavigator1.View = DevExpress.XtraEditors.Controls.DateEditCalendarViewType.MonthInfo;
            // 
            // SchedulerGUI
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.resourcesPopupCheckedListBoxControl1);
            this.Controls.Add(this.dateNavigator1);
            this.Controls.Add(this._mdtScheduler);
            this.Name = "SchedulerGUI";
            this.Size = new Size(947, 658);
            this.Load += new EventHandler(this.SchedulerGUI_Load);
            ((ISupportInitialize)(this._schedulerStorage)).EndInit();
            ((ISupportInitialize)(this.resourcesPopupCheckedListBoxControl1.Properties)).EndInit();
            ((ISupportInitialize)(this._mdtScheduler)).EndInit();
            ((ISupportInitialize)(this.dateNavigator1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
