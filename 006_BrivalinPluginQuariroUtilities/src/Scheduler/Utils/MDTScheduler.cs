/*
 * A DevExpress scheduler control that shows holiday appointments, opens a date menu on
 * right-clicked all-day cells, and computes dates that skip weekends and holidays. A right click
 * on an all-day cell hands that day to MDTSchedulerMenu, which calls GetTplusX on this control for
 * each currency pair and offset. GetTplusX reads the appointments that MDTHolidayLoader put in
 * Storage.
 */
using System;
using DevExpress.XtraScheduler;
using System.Windows.Forms;
using DevExpress.XtraScheduler.Drawing;
using System.Drawing;

namespace Brivalin.Plugin.Quariro.Utilities.Scheduler.Utils
{
    public class MDTScheduler : SchedulerControl, IDateCalculator
    {
        /// <summary>
        /// Built once in the constructor and reused; InitItems rebuilds its items only when the
        /// clicked day changes.
        /// </summary>
        MDTSchedulerMenu m_rightMenu = null;

        public MDTScheduler()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            m_rightMenu = new MDTSchedulerMenu(this);
        }

        /// <summary>
        /// Right clicks never reach the base handler, so MouseClick subscribers only see the other
        /// buttons.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Any exception from hit testing or building the menu is swallowed, and the click
                // does nothing. A right click outside the all-day area also shows nothing.
                try
                {
                    SchedulerHitInfo _HitInfo = ActiveView.ViewInfo.CalcHitInfo(new Point(e.X, e.Y), false);

                    if (_HitInfo.HitTest == DevExpress.XtraScheduler.Drawing.SchedulerHitTest.AllDayArea)
                    {
                        SelectableIntervalViewInfo _CellInfo = _HitInfo.ViewInfo;
                        DateTime _Time = _CellInfo.Interval.Start;
                        m_rightMenu.InitItems(_Time);
                        m_rightMenu.Show(Control.MousePosition);
                    }
                }
                catch
                {

                }

            }
            else
            {
                base.OnMouseClick(e);
            }
        }

        /// <summary>
        /// No form is shown; the caller sees Cancel, as if the user had closed the editor.
        /// </summary>
        protected override DialogResult ShowEditAppointmentForm(Appointment apt, bool openRecurrenceForm, bool readOnly, DevExpress.Utils.Commands.CommandSourceType commandSourceType)
        {
            ///shield the edithing appointment form deault action.
            return DialogResult.Cancel;
        }


        /// <summary>
        /// Moves _Span calendar days ahead, then keeps stepping one day while the day is a Saturday
        /// or Sunday, or has an appointment whose ResourceIds include either currency. For example,
        /// a Friday with span 1 lands on Saturday and steps to Sunday, then Monday; if Monday is a
        /// Ccy2 holiday, the result is Tuesday. Span 0 returns the origin unless it is skipped.
        /// </summary>
        public DateTime GetTplusX(DateTime _OriginDate, int _Span, string Ccy1, string Ccy2)
        {
            DateTime _DateI = _OriginDate.AddDays(_Span);
            
            ///sat sun
            if (_DateI.DayOfWeek == DayOfWeek.Saturday || _DateI.DayOfWeek == DayOfWeek.Sunday)
            {
                return GetTplusX(_DateI, 1, Ccy1, Ccy2);
            }

            ///MDT
            bool _IsMDTHaloder = false;
            // The window runs 23 hours from the candidate's own time, so a midnight start covers
            // that calendar day.
            AppointmentBaseCollection _Appointments = Storage.GetAppointments(_DateI, _DateI.AddHours(23), false);
            
            foreach (Appointment _Appt in _Appointments)
            {
                if (_Appt.ResourceIds.Contains(Ccy1) || _Appt.ResourceIds.Contains(Ccy2))
                {
                    _IsMDTHaloder = true;
                    break;
                }
            }

            if (_IsMDTHaloder)
            {
                return GetTplusX(_DateI, 1, Ccy1, Ccy2);
            }

            return _DateI;
        }
    }
}
