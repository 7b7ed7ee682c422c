// Stand-in for DevExpress.XtraScheduler: appointment storage, a drawn month view, a date navigator and a resource filter
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.Utils.Commands
{
    public enum CommandSourceType { Unknown, Menu, Keyboard, Mouse, Ribbon }
}

namespace DevExpress.XtraScheduler
{
    public enum AppointmentType { Normal, Pattern, Occurrence, ChangedOccurrence, DeletedOccurrence }
    public enum FirstDayOfWeek { System, Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }
    public enum SchedulerViewType { Day, Week, Month, WorkWeek, Timeline, Gantt, FullWeek, Agenda, Year }
    public enum NavigationButtonVisibility { Auto, Always, Never }

    public partial class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end) { Start = start; End = end; }
        public DateTime Start { get; }
        public DateTime End { get; }
    }

    public partial class Resource
    {
        public Resource() { }
        public Resource(object id, string caption) { Id = id; Caption = caption; }
        public object Id { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public Color Color { get; set; }
    }
    public partial class ResourceBaseCollection : List<Resource> { }
    public partial class ResourceIdCollection : List<object> { }

    public partial class Appointment
    {
        DateTime start, end;
        bool allDay;
        public AppointmentType Type { get; internal set; }
        public DateTime Start { get => start; set { var d = end - start; start = value; end = value + (d > TimeSpan.Zero ? d : TimeSpan.FromMinutes(30)); } }
        public DateTime End { get => allDay ? start.Date.AddDays(Math.Max(1, (end.Date - start.Date).Days)) : end; set => end = value; }
        public bool AllDay { get => allDay; set => allDay = value; }
        public int LabelId { get; set; }
        public object StatusId { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public ResourceIdCollection ResourceIds { get; } = new ResourceIdCollection();
        public object ResourceId { get => ResourceIds.Count > 0 ? ResourceIds[0] : null; set { ResourceIds.Clear(); if (value != null) ResourceIds.Add(value); } }
    }
    public partial class AppointmentBaseCollection : List<Appointment> { }

    public partial class AppointmentStorage
    {
        internal SchedulerStorage owner;
        public AppointmentBaseCollection Items { get; } = new AppointmentBaseCollection();
        public int Count => Items.Count;
        public Appointment this[int index] => Items[index];
        public int Add(Appointment a) { Items.Add(a); owner.Changed(); return Items.Count - 1; }
        public void AddRange(Appointment[] a) { Items.AddRange(a); owner.Changed(); }
        public void Remove(Appointment a) { Items.Remove(a); owner.Changed(); }
        public void Clear() { Items.Clear(); owner.Changed(); }
    }
    public partial class ResourceStorage
    {
        internal SchedulerStorage owner;
        public ResourceBaseCollection Items { get; } = new ResourceBaseCollection();
        public int Count => Items.Count;
        public Resource this[int index] => Items[index];
        public int Add(Resource r) { Items.Add(r); owner.Changed(); return Items.Count - 1; }
        public void Remove(Resource r) { Items.Remove(r); owner.Changed(); }
        public void Clear() { Items.Clear(); owner.Changed(); }
        public Resource GetResourceById(object id) => Items.FirstOrDefault(r => Equals(r.Id, id));
    }

    public partial class SchedulerStorage : Component, ISupportInitialize
    {
        public SchedulerStorage() { Appointments.owner = this; Resources.owner = this; }
        public SchedulerStorage(IContainer container) : this() { container?.Add(this); }
        public AppointmentStorage Appointments { get; } = new AppointmentStorage();
        public ResourceStorage Resources { get; } = new ResourceStorage();
        public event EventHandler StorageChanged;
        internal void Changed() { StorageChanged?.Invoke(this, EventArgs.Empty); }
        public Resource CreateResource(object id) => new Resource(id, Convert.ToString(id));
        public Resource CreateResource(object id, string caption) => new Resource(id, caption);
        public Appointment CreateAppointment(AppointmentType type) => new Appointment { Type = type };
        public AppointmentBaseCollection GetAppointments(DateTime start, DateTime end) => GetAppointments(new TimeInterval(start, end));
        /// <summary>
        /// The includeRecurring flag is ignored here. As with the other overloads, a pattern
        /// appointment is matched only by its own start and end, while the library expands
        /// recurring series into their occurrences.
        /// </summary>
        public AppointmentBaseCollection GetAppointments(DateTime start, DateTime end, bool includeRecurring) => GetAppointments(new TimeInterval(start, end));
        public AppointmentBaseCollection GetAppointments(TimeInterval interval)
        {
            var r = new AppointmentBaseCollection();
            r.AddRange(Appointments.Items.Where(a => a.Start <= interval.End && a.End > interval.Start));
            return r;
        }
        /// <summary>
        /// This does nothing in this stub, so every Add, Remove or Clear made before EndUpdate
        /// still raises StorageChanged at once, and EndUpdate raises it once more. The library
        /// holds change notifications back until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { Changed(); }
        public void BeginInit() { }
        public void EndInit() { Changed(); }
    }

    public partial class SchedulerColorSchema
    {
        public Color Cell { get; set; }
        public Color CellBorder { get; set; }
        public Color CellBorderDark { get; set; }
        public Color CellLight { get; set; }
        public Color CellLightBorder { get; set; }
        public Color CellLightBorderDark { get; set; }
    }
    public partial class SchedulerColorSchemaCollection : List<SchedulerColorSchema> { }
    public partial class TimeRuler { public string Caption { get; set; } public bool Visible { get; set; } = true; }
    public partial class SchedulerViewBase
    {
        internal SchedulerControl owner;
        public bool Enabled { get; set; } = true;
        public List<TimeRuler> TimeRulers { get; } = new List<TimeRuler>();
        /// <summary>
        /// DateTimeScrollbarVisible, NavigationButtonVisibility, TimeRulers and Enabled are only
        /// stored here and change nothing, as is OptionsBehavior.ShowRemindersForm; the library's
        /// views act on them.
        /// </summary>
        public bool DateTimeScrollbarVisible { get; set; } = true;
        public NavigationButtonVisibility NavigationButtonVisibility { get; set; }
        public SchedulerViewInfo ViewInfo => new SchedulerViewInfo(owner);
    }
    public partial class SchedulerViewRepository
    {
        internal SchedulerViewRepository(SchedulerControl owner) { foreach (var v in new[] { DayView, WorkWeekView, WeekView, MonthView, TimelineView }) v.owner = owner; }
        public SchedulerViewBase DayView { get; } = new SchedulerViewBase();
        public SchedulerViewBase WorkWeekView { get; } = new SchedulerViewBase();
        public SchedulerViewBase WeekView { get; } = new SchedulerViewBase();
        public SchedulerViewBase MonthView { get; } = new SchedulerViewBase();
        public SchedulerViewBase TimelineView { get; } = new SchedulerViewBase();
    }
    public partial class SchedulerOptionsBehavior { public bool ShowRemindersForm { get; set; } = true; }
    public partial class SchedulerOptionsView { public FirstDayOfWeek FirstDayOfWeek { get; set; } }

    public partial class SchedulerControl : Control, ISupportInitialize
    {
        SchedulerStorage storage;
        DateTime start = DateTime.Today;
        public SchedulerControl()
        {
            Views = new SchedulerViewRepository(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }
        public SchedulerViewType ActiveViewType { get; set; } = SchedulerViewType.Month;
        /// <summary>
        /// This is always the month view, whatever ActiveViewType holds, and only a month grid is
        /// ever drawn. In the library the active view follows ActiveViewType.
        /// </summary>
        public SchedulerViewBase ActiveView => Views.MonthView;
        public SchedulerViewRepository Views { get; }
        public BorderStyles BorderStyle { get; set; }
        public SchedulerOptionsBehavior OptionsBehavior { get; } = new SchedulerOptionsBehavior();
        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();
        public SchedulerColorSchemaCollection ResourceColorSchemas { get; } = new SchedulerColorSchemaCollection();
        public SchedulerStorage Storage { get => storage; set { if (storage != null) storage.StorageChanged -= OnStorageChanged; storage = value; if (value != null) value.StorageChanged += OnStorageChanged; OnStorageChanged(this, EventArgs.Empty); } }
        /// <summary>Raised (on the control's thread once it has a handle) when the storage is set or its rows change.</summary>
        internal event EventHandler StorageContentChanged;
        void OnStorageChanged(object s, EventArgs e)
        {
            Action changed = () => { Invalidate(); StorageContentChanged?.Invoke(this, EventArgs.Empty); };
            if (IsHandleCreated && InvokeRequired) BeginInvoke(changed); else changed();
        }
        public DateTime Start { get => start; set { start = value.Date; Invalidate(); VisibleIntervalChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler VisibleIntervalChanged;
        internal readonly HashSet<object> hiddenResources = new HashSet<object>();
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        /// <summary>
        /// Unless a subclass overrides it, this returns DialogResult.None without showing any form.
        /// The library's control shows its appointment edit form here.
        /// </summary>
        protected virtual DialogResult ShowEditAppointmentForm(Appointment apt, bool openRecurrenceForm, bool readOnly, DevExpress.Utils.Commands.CommandSourceType commandSourceType) => DialogResult.None;
        internal DateTime FirstCellDate
        {
            get
            {
                var first = OptionsView.FirstDayOfWeek == FirstDayOfWeek.System || OptionsView.FirstDayOfWeek == FirstDayOfWeek.Sunday ? DayOfWeek.Sunday : (DayOfWeek)((int)OptionsView.FirstDayOfWeek - 1);
                var d = start; while (d.DayOfWeek != first) d = d.AddDays(-1);
                return d;
            }
        }
        const int Header = 20;
        internal Rectangle CellRect(int index) { int w = Math.Max(1, (ClientSize.Width - 1) / 7), h = Math.Max(1, (ClientSize.Height - Header - 1) / 6); return new Rectangle(index % 7 * w, Header + index / 7 * h, w, h); }
        internal int CellAt(Point p) { for (int i = 0; i < 42; i++) if (CellRect(i).Contains(p)) return i; return -1; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var first = FirstCellDate;
            for (int c = 0; c < 7; c++) { var r = CellRect(c); TextRenderer.DrawText(g, first.AddDays(c).ToString("ddd"), Font, new Rectangle(r.X, 0, r.Width, Header), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter); }
            var res = storage?.Resources.Items ?? new ResourceBaseCollection();
            for (int i = 0; i < 42; i++)
            {
                var day = first.AddDays(i); var r = CellRect(i);
                var schema = ResourceColorSchemas.Count > 0 ? ResourceColorSchemas[0] : null;
                if (day.Month != start.Month) g.FillRectangle(Brushes.WhiteSmoke, r);
                g.DrawRectangle(Pens.LightGray, r);
                TextRenderer.DrawText(g, day.Day == 1 ? day.ToString("MMM d") : day.Day.ToString(), Font, new Point(r.X + 2, r.Y + 1), day == DateTime.Today ? Color.Red : ForeColor);
                if (storage == null) continue;
                int y = r.Y + Font.Height + 2;
                foreach (var a in storage.GetAppointments(day, day.AddDays(1).AddTicks(-1)).Where(a => a.ResourceId == null || !hiddenResources.Contains(a.ResourceId)))
                {
                    if (y + Font.Height > r.Bottom) break;
                    int ri = res.FindIndex(x => Equals(x.Id, a.ResourceId));
                    var color = ri >= 0 && ResourceColorSchemas.Count > 0 ? ResourceColorSchemas[ri % ResourceColorSchemas.Count].Cell : Color.LightSteelBlue;
                    var ar = new Rectangle(r.X + 2, y, r.Width - 4, Font.Height);
                    using (var b = new SolidBrush(Color.FromArgb(255, color))) g.FillRectangle(b, ar);
                    TextRenderer.DrawText(g, a.Subject, Font, ar, Color.Black, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                    y += Font.Height + 1;
                }
            }
        }
        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); Start = start.AddDays(e.Delta > 0 ? -7 : 7); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Focus(); }
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int i = CellAt(e.Location); if (i < 0 || storage == null) return;
            var a = storage.GetAppointments(FirstCellDate.AddDays(i), FirstCellDate.AddDays(i + 1).AddTicks(-1)).FirstOrDefault();
            if (a != null) ShowEditAppointmentForm(a, false, true, DevExpress.Utils.Commands.CommandSourceType.Mouse);
        }
    }

    public partial class DateNavigator : MonthCalendar, ISupportInitialize
    {
        SchedulerControl scheduler;
        public DateNavigator() { MaxSelectionCount = 1; DateSelected += (s, e) => { if (scheduler != null) scheduler.Start = e.Start; }; }
        public SchedulerControl SchedulerControl { get => scheduler; set { scheduler = value; if (value != null) SetDate(value.Start); } }
        public AppearanceObject AppearanceCalendar { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public Padding CellPadding { get; set; }
        public DateEditCalendarViewType View { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    public enum SchedulerHitTest { None, AllDayArea, Cell, AppointmentContent, DayHeader, Undefined }
    public partial class SelectableIntervalViewInfo
    {
        public SelectableIntervalViewInfo(TimeInterval interval) { Interval = interval; }
        public TimeInterval Interval { get; }
    }
    public partial class SchedulerHitInfo
    {
        public SchedulerHitTest HitTest { get; internal set; }
        public SelectableIntervalViewInfo ViewInfo { get; internal set; }
    }
    public partial class SchedulerViewInfo
    {
        readonly SchedulerControl owner;
        internal SchedulerViewInfo(SchedulerControl owner) { this.owner = owner; }
        /// <summary>
        /// The layoutOnly flag is ignored. Any point inside a day cell gives AllDayArea with that
        /// whole day as the interval, even over a drawn appointment, while the library also reports
        /// cells, day headers and appointment content.
        /// </summary>
        public SchedulerHitInfo CalcHitInfo(Point pt, bool layoutOnly)
        {
            int i = owner.CellAt(pt);
            if (i < 0) return new SchedulerHitInfo { HitTest = SchedulerHitTest.None };
            var d = owner.FirstCellDate.AddDays(i);
            return new SchedulerHitInfo { HitTest = SchedulerHitTest.AllDayArea, ViewInfo = new SelectableIntervalViewInfo(new TimeInterval(d, d.AddDays(1))) };
        }
    }
}

namespace DevExpress.XtraScheduler.UI
{
    public partial class ResourcesPopupCheckedListBoxControl : CheckedComboBoxEdit
    {
        SchedulerControl scheduler;
        bool filled;
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); if (!filled) Fill(); }
        public SchedulerControl SchedulerControl
        {
            get => scheduler;
            set { scheduler = value; if (value != null) value.StorageContentChanged += (s, e) => Fill(); Fill(); }
        }
        /// <summary>Lists the storage's resources on the control's thread (once its handle exists).</summary>
        void Fill()
        {
            if (!IsHandleCreated) { filled = false; return; }
            if (InvokeRequired) { BeginInvoke(new Action(Fill)); return; }
            filled = true;
            if (scheduler?.Storage == null) return;
            Properties.Items.Clear();
            foreach (var r in scheduler.Storage.Resources.Items) Properties.Items.Add(new CheckedListBoxItem(r.Id, r.Caption, scheduler.hiddenResources.Contains(r.Id) ? CheckState.Unchecked : CheckState.Checked));
            RefreshEditValue();
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (scheduler == null) return;
            scheduler.hiddenResources.Clear();
            foreach (var i in Properties.Items) if (i.CheckState != CheckState.Checked) scheduler.hiddenResources.Add(i.Value);
            scheduler.Invalidate();
        }
    }
}
