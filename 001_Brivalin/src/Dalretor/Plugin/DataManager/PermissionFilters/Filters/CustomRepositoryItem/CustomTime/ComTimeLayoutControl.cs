/*
 * Two-box time-range editor for a filter condition. Reading EditValue builds a new CustomValue
 * whose Value is the start and end text joined by '-'. Setting it splits that text back into the
 * two TimeEdit boxes. While the setter fills the boxes, a guard flag stops their change events, so
 * EditValueChanged reports only real user edits.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivalin.Dalretor.Plugin.DataManager.PermissionFilters.Filters.CustomRepositoryItem.CustomTime
{
    /// <summary>
    /// 时间段编辑器：开始时间和结束时间，值为 CustomValue(字段, "between", "开始-结束")
    /// </summary>
    public class ComTimeLayoutControl : UserControl, IEditValue
    {
        private string _filed = "";
        private bool EditValueEventBlock = false;

        public ComTimeLayoutControl()
        {
            InitializeComponent();
        }

        public object EditValue
        {
            get
            {
                // Built from the boxes' current text on every read; for example, texts 09:00 and
                // 17:30 give Value "09:00-17:30". The field is the one carried by the last value
                // set, or "" before any set.
                return new CustomValue(_filed, "between", teStart.Text + "-" + teEnd.Text);
            }
            set
            {
                // The guard is raised before the boxes change and cleared in finally, so even a
                // failed load cannot leave change notifications switched off.
                EditValueEventBlock = true;
                try
                {
                    CustomValue v = value as CustomValue;
                    _filed = v == null ? "" : v.Field;
                    // A null value, or a null Value, clears both boxes. "09:00-17:30" splits into
                    // two parts, while "" gives one empty part and so also clears both boxes.
                    string[] times = (v == null || v.Value == null) ? new string[0] : v.Value.Split('-');
                    teStart.EditValue = times.Length > 0 && times[0] != "" ? times[0] : null;
                    teEnd.EditValue = times.Length > 1 && times[1] != "" ? times[1] : null;
                }
                finally
                {
                    EditValueEventBlock = false;
                }
            }
        }

        public event EventHandler EditValueChanged;

        private void te_EditValueChanged(object sender, EventArgs e)
        {
            if (EditValueChanged == null || EditValueEventBlock) return;
            EditValueChanged(this, EventArgs.Empty);
        }

        private void InitializeComponent()
        {
            this.teStart = new TimeEdit();
            this.teEnd = new TimeEdit();
            this.SuspendLayout();
            this.teStart.Location = new System.Drawing.Point(0, 1);
            this.teStart.Name = "teStart";
            this.teStart.Size = new System.Drawing.Size(88, 20);
            this.teStart.EditValueChanged += new EventHandler(this.te_EditValueChanged);
            this.teEnd.Location = new System.Drawing.Point(92, 1);
            this.teEnd.Name = "teEnd";
            this.teEnd.Size = new System.Drawing.Size(88, 20);
            this.teEnd.EditValueChanged += new EventHandler(this.te_EditValueChanged);
            this.Controls.Add(this.teStart);
            this.Controls.Add(this.teEnd);
            this.Name = "ComTimeLayoutControl";
            this.Size = new System.Drawing.Size(180, 23);
            this.ResumeLayout(false);
        }

        private TimeEdit teStart;
        private TimeEdit teEnd;
    }
}
