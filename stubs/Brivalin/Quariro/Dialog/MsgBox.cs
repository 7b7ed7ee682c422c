// Stand-in for the platform's message boxes: real WinForms message boxes showing the given text in the current language; they return the user's answer
using System;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Public;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.Quariro.Utils.UI.Dialog
{
    public static partial class MsgBox
    {
        /// <summary>Of an {English, Chinese} pair, the text in the current language (the other one when that is empty).</summary>
        public static string Pick(string[] texts)
        {
            if (texts == null || texts.Length == 0) return "";
            if (texts.Length == 1) return texts[0];
            string en = texts[0], cn = texts[1];
            bool english = EnvDef.CurrentLanguageType == LanguageType.English;
            return english ? (string.IsNullOrEmpty(en) ? cn : en) : (string.IsNullOrEmpty(cn) ? en : cn);
        }

        public static DialogResult Show(IWin32Window owner, string caption, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            LogHelper.Info("MsgBox [" + caption + "] " + text);
            // the DevExpress box: shown on the owner's thread, or with no owner on the screen's (a worker's box too)
            return DevExpress.XtraEditors.XtraMessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult InfoMsgBox(string text) { return Show(null, "Info", text, MessageBoxButtons.OK, MessageBoxIcon.Information); }
        public static DialogResult InfoMsgBox(IWin32Window owner, string text) { return Show(owner, "Info", text, MessageBoxButtons.OK, MessageBoxIcon.Information); }
        public static DialogResult InfoMsgBox(string text, MessageBoxButtons buttons) { return Show(null, "Info", text, buttons, MessageBoxIcon.Information); }
        public static DialogResult InfoMsgBox(string caption, string text) { return Show(null, caption, text, MessageBoxButtons.OK, MessageBoxIcon.Information); }
        public static DialogResult InfoMsgBox(string caption, string text, MessageBoxButtons buttons) { return Show(null, caption, text, buttons, MessageBoxIcon.Information); }
        public static DialogResult InfoMsgBox(string caption, string english, string chinese) { return InfoMsgBox(caption, new[] { english, chinese }); }
        public static DialogResult InfoMsgBox(string caption, string english, string chinese, MessageBoxButtons buttons) { return InfoMsgBox(caption, new[] { english, chinese }, buttons); }
        public static DialogResult InfoMsgBox(string caption, string[] texts) { return InfoMsgBox(caption, texts, MessageBoxButtons.OK); }
        public static DialogResult InfoMsgBox(string caption, string[] texts, MessageBoxButtons buttons) { return Show(null, caption, Pick(texts), buttons, MessageBoxIcon.Information); }

        public static DialogResult WarnMsgBox(string text) { return Show(null, "Warning", text, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        public static DialogResult WarnMsgBox(string caption, string text) { return Show(null, caption, text, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        public static DialogResult WarnMsgBox(string caption, string text, MessageBoxButtons buttons) { return Show(null, caption, text, buttons, MessageBoxIcon.Warning); }
        public static DialogResult WarnMsgBox(string caption, string english, string chinese) { return WarnMsgBox(caption, new[] { english, chinese }); }
        public static DialogResult WarnMsgBox(string caption, string english, string chinese, MessageBoxButtons buttons) { return WarnMsgBox(caption, new[] { english, chinese }, buttons); }
        public static DialogResult WarnMsgBox(string caption, string[] texts) { return WarnMsgBox(caption, texts, MessageBoxButtons.OK); }
        public static DialogResult WarnMsgBox(string caption, string[] texts, MessageBoxButtons buttons) { return Show(null, caption, Pick(texts), buttons, MessageBoxIcon.Warning); }

        public static DialogResult ErrorMsgBox(string text) { return Show(null, "Error", text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        public static DialogResult ErrorMsgBox(IWin32Window owner, string text) { return Show(owner, "Error", text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        public static DialogResult ErrorMsgBox(string caption, string text) { return Show(null, caption, text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        public static DialogResult ErrorMsgBox(string caption, string english, string chinese) { return ErrorMsgBox(caption, new[] { english, chinese }); }
        public static DialogResult ErrorMsgBox(string caption, string[] texts) { return Show(null, caption, Pick(texts), MessageBoxButtons.OK, MessageBoxIcon.Error); }
        public static DialogResult ErrorMsgBox(IWin32Window owner, string caption, string[] texts) { return Show(owner, caption, Pick(texts), MessageBoxButtons.OK, MessageBoxIcon.Error); }
        public static DialogResult ErrorMsgBox(IWin32Window owner, string caption, string english, string chinese) { return ErrorMsgBox(owner, caption, new[] { english, chinese }); }
        /// <summary>An error with its code: the code's text (ResourceUtil) and the exception's message.</summary>
        public static DialogResult ErrorMsgBox(string code, Exception ex)
        {
            string known = ResourceUtil.GetValue(code);
            string text = (known == code ? "" : known + Environment.NewLine) + (ex == null ? "" : ex.Message);
            return Show(null, "Error " + code, text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
