/*
 * Form validation checks that mark a WinForms control through a shared DevExpress DXErrorProvider
 * when its value breaks a rule. Every check follows the same pattern: test the value, and on
 * failure move focus to the control only if the provider has no errors yet, then set a resource
 * message on it. Because of that focus test, the first failing check in the caller's order gets
 * keyboard focus. A passing check sets nothing and does not clear an error already on the control.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Windows.Forms;

namespace Brivalin.Quariro.Plugin.Blender.Utils
{
    public class ValidateHelper
    {
        /// <summary>
        /// Shared by all checks; its HasErrors state decides whether a failing check takes focus.
        /// </summary>
        private DXErrorProvider m_errProvider;
        public ValidateHelper(DXErrorProvider _errProvider)
        {
            this.m_errProvider = _errProvider;
        }

        /// <summary>
        /// Reports an error when num1 is not strictly greater than num2; for example "5" and "5"
        /// fail, "6" and "5" pass. Empty or unparsable input on either side is skipped silently,
        /// leaving it to other checks.
        /// </summary>
        public void CheckGreater(string num1, string num2, Control _control)
        {
            if (!string.IsNullOrEmpty(num1) && !string.IsNullOrEmpty(num2))
            {
                decimal d1;
                decimal d2;

                // TryParse uses the current culture's number format, so decimal separators follow
                // the user's settings.
                if (decimal.TryParse(num1, out d1))
                {
                    if (decimal.TryParse(num2, out d2))
                    {
                        if (d1 <= d2)
                        {
                            if (!this.m_errProvider.HasErrors)
                                _control.Focus();

                            this.m_errProvider.SetError(_control, Properties.Resources.ValidateHelper_Greater);
                        }
                    }
                }
            }
        }

        public void CheckEqual(string _value, System.Windows.Forms.Control _control)
        {
            if (!string.IsNullOrEmpty(_value))
            {
                // Only these two exact strings count as a zero duration; another spelling such as
                // "0:0:0" passes.
                if (_value.Equals("0:00:00") || _value.Equals("00:00:00"))
                {
                    if (!this.m_errProvider.HasErrors)
                        _control.Focus();

                    this.m_errProvider.SetError(_control, Properties.Resources.ValidateHelper_Equal);
                }
            }
        }


        public void CheckNotEmpty(string _value, Control _control)
        {
            if (string.IsNullOrEmpty(_value))
            {
                if (!this.m_errProvider.HasErrors)
                    _control.Focus();

                this.m_errProvider.SetError(_control, Properties.Resources.ValidateHelper_NotEmpty);
            }
            else
            {
                // Whitespace-only text such as "   " is rejected with the same message as an empty
                // value.
                if (_value.Trim().Equals(""))
                {
                    if (!this.m_errProvider.HasErrors)
                        _control.Focus();

                    this.m_errProvider.SetError(_control, Properties.Resources.ValidateHelper_NotEmpty);
                }
            }
        }


        public void CheckNotSelect(int selectIndex, Control _control)
        {
            // An index of -1 means nothing is selected in the list or combo control.
            if (selectIndex.Equals(-1))
            {
                if (!this.m_errProvider.HasErrors)
                    _control.Focus();

                this.m_errProvider.SetError(_control, Properties.Resources.ValidateHelper_NotSelect);
            }
        }


        /// <summary>
        /// Only null fails here; zero is accepted, unlike CheckNotEmptyZero.
        /// </summary>
        public void CheckNotEmpty(decimal? _value, Control _control)
        {
            if (_value == null)
            {
                if (!this.m_errProvider.HasErrors)
                    _control.Focus();

                this.m_errProvider.SetError(_control, Properties.Resources.ValidateHelper_NotEmpty);
            }
        }

        public void CheckNotEmptyZero(decimal? _value, Control _control)
        {
            if (_value == null || _value == 0)
            {
                if (!this.m_errProvider.HasErrors)
                    _control.Focus();

                this.m_errProvider.SetError(_control, Properties.Resources.ValidateHelper_NotEmptyZero);
            }
        }

        /// <summary>
        /// Fails when _date1 is not strictly greater than _date2, so equal strings are rejected.
        /// The comparison is textual, so it orders correctly only for fixed-width,
        /// most-significant-first formats: "09:30" sorts before "10:00", but "9:30" would sort
        /// after it. A null string compares below any other string.
        /// </summary>
        public void CheckDate1AfterDate2(string _date1, string _date2, string _date2Description, Control _date1Control)
        {
            if (!(string.Compare(_date1, _date2) > 0))
            {
                if (!this.m_errProvider.HasErrors)
                    _date1Control.Focus();

                // Trimming ':' turns a label such as "End:" into "End" for the message.
                this.m_errProvider.SetError(_date1Control, string.Format(Properties.Resources.ValidateHelper_AfterEqual,
                                                                        _date2Description.Trim(new char[] { ':' })));
            }
        }

        public void CheckDate1AfterEqualDate2(string _date1, string _date2, string _date2Description, Control _date1Control)
        {
            // Unlike CheckDate1AfterDate2, equal strings pass; only a strictly smaller _date1
            // fails.
            if (string.Compare(_date1, _date2) < 0)
            {
                if (!this.m_errProvider.HasErrors)
                    _date1Control.Focus();

                this.m_errProvider.SetError(_date1Control, string.Format(Properties.Resources.ValidateHelper_AfterEqual,
                                                                       _date2Description.Trim(new char[] { ':' })));
            }
        }
        /// <summary>
        /// Splits both values on ':' and compares only hours and minutes, so seconds are ignored.
        /// Both are added to a default DateTime; "08:30" gives 510 minutes and "09:00" gives 540,
        /// so 510 &lt; 540 fails the check. A parse failure, a value without ':', or a null string
        /// is caught and swallowed, and no error is set.
        /// </summary>
        public void CheckTime1AfterEqualTime2(string _date1, string _date2, string _date2Description, Control _date1Control)
        {
            try
            {
                DateTime tmp_D1 = new DateTime();
                DateTime tmp_D2 = new DateTime();
                string[] TimeAry = _date1.Split(':');
                string[] TimeAry1 = _date2.Split(':');
                tmp_D1 = tmp_D1.AddHours(Double.Parse(TimeAry[0])).AddMinutes(Double.Parse(TimeAry[1]));
                tmp_D2 = tmp_D2.AddHours(Double.Parse(TimeAry1[0])).AddMinutes(Double.Parse(TimeAry1[1]));

                if (tmp_D1.CompareTo(tmp_D2) < 0)
                {
                    if (!this.m_errProvider.HasErrors)
                        _date1Control.Focus();

                    this.m_errProvider.SetError(_date1Control, string.Format(Properties.Resources.ValidateHelper_LessEqual,
                                                                           _date2Description.Trim(new char[] { ':' })));
                }



            }
            catch
            { }

        }



        /// <summary>
        /// Fails only when _date1 sorts strictly after _date2; equal strings pass.
        /// </summary>
        public void CheckDate1BeforeEqualDate2(string _date1, string _date2, string _date2Description, Control _date1Control)
        {
            if (string.Compare(_date1, _date2) > 0)
            {
                if (!this.m_errProvider.HasErrors)
                    _date1Control.Focus();

                this.m_errProvider.SetError(_date1Control, string.Format(Properties.Resources.ValidateHelper_BeforeEqual,
                                                                       _date2Description.Trim(new char[] { ':' })));
            }
        }

        public void CheckDate1NotEqualDate2(string _date1, string _date2, string _date2Description, Control _date1Control)
        {
            // Needs an exact textual match, so "9:30" and "09:30" count as different.
            if (string.Compare(_date1, _date2) == 0)
            {
                if (!this.m_errProvider.HasErrors)
                    _date1Control.Focus();

                this.m_errProvider.SetError(_date1Control, string.Format(Properties.Resources.ValidateHelper_NotEqual,
                                                                       _date2Description.Trim(new char[] { ':' })));
            }
        }

        /// <summary>
        /// Fails when both values have the same magnitude; -3 and 3 are rejected, as are 3 and 3.
        /// If either value is null, the check is skipped.
        /// </summary>
        public void CheckAbsNotEqual(decimal? _value1, decimal? _value2, string _value1Descirption, string _value2Description, Control _value1Control, Control _value2Control)
        {
            if (_value1 != null && _value2 != null)
            {
                if (Math.Abs((decimal)_value1) == Math.Abs((decimal)_value2))
                {
                    // Focus goes only to the first control, but both controls get the same message
                    // so the user sees the conflicting pair.
                    if (!this.m_errProvider.HasErrors)
                        _value1Control.Focus();

                    this.m_errProvider.SetError(_value1Control, string.Format(Properties.Resources.ValidateHelper_AbsNotEqual,
                                                                         _value1Descirption.Trim(new char[] { ':' }),
                                                                           _value2Description.Trim(new char[] { ':' })));

                    this.m_errProvider.SetError(_value2Control, string.Format(Properties.Resources.ValidateHelper_AbsNotEqual,
                                                                          _value1Descirption.Trim(new char[] { ':' }),
                                                                          _value2Description.Trim(new char[] { ':' })));
                }
            }
        }

        public void CheckNotEmptyZeroSameTime(decimal? _value1, decimal? _value2, string _value1Descirption, string _value2Description, Control _value1Control, Control _value2Control)
        {

            // Fails only when both values are null or zero; a non-zero value in either one
            // satisfies it. For example, null and 0 fail, while 0 and 2 pass.
            if ((_value1 == null || _value1 == 0) && (_value2 == null || _value2 == 0))
            {

                if (!this.m_errProvider.HasErrors)
                    _value1Control.Focus();

                this.m_errProvider.SetError(_value1Control, string.Format(Properties.Resources.ValidateHelper_NotEmptyZeroSameTime,
                                                                       _value1Descirption.Trim(new char[] { ':' }),
                                                                       _value2Description.Trim(new char[] { ':' })));

                this.m_errProvider.SetError(_value2Control, string.Format(Properties.Resources.ValidateHelper_NotEmptyZeroSameTime,
                                                      _value1Descirption.Trim(new char[] { ':' }),
                                                      _value2Description.Trim(new char[] { ':' })));

            }
        }

        /// <summary>
        /// Fails when _value1 exceeds _value2; equal values pass. Unlike the other
        /// description-based checks, _value2Description goes into the message untrimmed, so any
        /// trailing ':' stays.
        /// </summary>
        public void CheckValue1LessEqualThanValue2(decimal _value1, decimal _value2, string _value2Description, Control _value1Control)
        {
            if (_value1 > _value2)
            {
                if (!this.m_errProvider.HasErrors)
                    _value1Control.Focus();

                this.m_errProvider.SetError(_value1Control, string.Format(Properties.Resources.ValidateHelper_LessEqual, _value2Description));
            }
        }
    }
}
