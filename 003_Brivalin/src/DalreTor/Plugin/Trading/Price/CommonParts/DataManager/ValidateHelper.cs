/*
 * Validates form field values and reports failures through a shared DevExpress DXErrorProvider,
 * attaching a message to the failing control. Each check only ever sets an error and none clears
 * one, so errors from an earlier pass stay on the provider until cleared elsewhere. Focus moves to
 * a control only while the provider has no errors yet, so after a round of checks the first
 * failing field keeps focus.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using DevExpress.XtraEditors.DXErrorProvider;

namespace Brivalin.DalreTor.Plugin.Trading.Price.CommonParts.DataManager
{
    public class ValidateHelper
    {
        // Field
        private DXErrorProvider m_errProvider;

        // Method
        public ValidateHelper(DXErrorProvider _errProvider)
        {
            m_errProvider = _errProvider;
        }

        public void CheckNotEmpty(string _value, Control _control)
        {
            // Null, empty and whitespace-only values all fail with the same message; the Trim
            // check is what catches input such as three spaces.
            if (string.IsNullOrEmpty(_value))
            {
                if (!m_errProvider.HasErrors) _control.Focus();
                m_errProvider.SetError(_control, "Can't be null or empty, please check data!");
            }
            else
            {
                if (_value.Trim().Equals(""))
                {
                    if (!m_errProvider.HasErrors) _control.Focus();
                    m_errProvider.SetError(_control, "Can't be null or empty, please check data!");
                }
            }
        }
        /// <summary>
        /// Fails when the value is already in values, using an exact, case-sensitive match, so it
        /// rejects duplicates; an empty or null value passes without values being read.
        /// </summary>
        public void CheckIsInValues(string _value, Control _control, List<string> values)
        {
            if (!string.IsNullOrEmpty(_value))
            {
                bool flag = false;
                foreach (string item in values)
                {
                    if (_value.Equals(item))
                    {
                        flag = true;
                        break;
                    }
                }

                if (flag)
                {
                    if (!m_errProvider.HasErrors) _control.Focus();
                    m_errProvider.SetError(_control, "This value exists!");
                }
            }
        }

        public void CheckDefaultVolume(string _value, Control _control)
        {
            if (string.IsNullOrEmpty(_value))
            {
                if (!m_errProvider.HasErrors) _control.Focus();
                m_errProvider.SetError(_control, "Can't be null or empty, please check data!");
            }
            else
            {
                string strUpper = _value.ToUpper();

                int temp;

                // A trailing K, M, B or T in either case is taken as a unit suffix and only the
                // part before it must parse as an int, e.g. 5k passes via 5, while 1.5M fails
                // because 1.5 is not an integer.
                if (strUpper.EndsWith("K")
                    || strUpper.EndsWith("M")
                    || strUpper.EndsWith("B")
                    || strUpper.EndsWith("T"))
                {
                    string strTemp = "";
                    // A lone suffix such as K leaves strTemp empty, which fails to parse and is
                    // reported as invalid.
                    if (_value.Length > 1)
                    {
                        strTemp = _value.Substring(0, _value.Length - 1);
                    }

                    if (!int.TryParse(strTemp, out temp))
                    {
                        if (!m_errProvider.HasErrors) _control.Focus();
                        m_errProvider.SetError(_control, "This data is invalid, please check data!");
                    }
                }
                else
                {
                    // Without a suffix the whole value must parse as an int, so input such as
                    // 1,000 or a number beyond the Int32 range fails.
                    if (!int.TryParse(_value, out temp))
                    {
                        if (!m_errProvider.HasErrors) _control.Focus();
                        m_errProvider.SetError(_control, "data is invalid, please check data! \n\tyou can input a number or a string which startwith a number and endwith K、M、B or T!");
                    }
                }
            }
        }

        /// <summary>
        /// Null and empty values pass; only values strictly longer than length fail, so a value of
        /// exactly length characters is allowed.
        /// </summary>
        internal void checkMaxLength(string _value, int length, Control _control)
        {
            if (!string.IsNullOrEmpty(_value))
            {
                if (_value.Length > length)
                {
                    if (!m_errProvider.HasErrors) _control.Focus();
                    m_errProvider.SetError(_control, "Length of this value exceed normal length !");
                }
            }
        }
    }
}
