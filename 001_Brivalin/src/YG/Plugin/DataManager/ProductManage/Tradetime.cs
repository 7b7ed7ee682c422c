/*
 * Edits trading time ranges for Monday to Sunday in seven text editors. Load parses Time into
 * WeekTime entries and writes each day's segments as comma-separated open-close pairs. OK checks
 * every day against the pattern, and only if all seven pass does it replace showList and close
 * with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ats.Foundation.Message;
using Ats.Model.DataManager.Query;
using Brivalin.Quariro.Utils.UI.Dialog;
using DevExpress.XtraEditors;

namespace Brivalin.YG.Plugin.DataManager.ProductManage
{
    /// <summary>
    /// 交易时间设置：一周七天（周一至周日）每天的交易时间段，格式 "09:00-12:00,13:00-17:00"
    /// Time 传入已保存的时间（WeekTime 列表的 JSON），确定后结果在 showList（按周一至周日的顺序）
    /// </summary>
    public class Tradetime : XtraForm
    {
        private static readonly string[] days = { "周一", "周二", "周三", "周四", "周五", "周六", "周日" };
        /// <summary>
        /// Matches one or more HH:MM-HH:MM pairs joined by commas. For example,
        /// "09:00-12:00,13:00-17:00" matches and "9:00-12:00" does not.
        /// </summary>
        private static readonly Regex ranges = new Regex(@"^(\d{2}:\d{2}-\d{2}:\d{2})(,\d{2}:\d{2}-\d{2}:\d{2})*$");
        private TextEdit[] dayEdits = new TextEdit[7];

        /// <summary>
        /// 已保存的交易时间（WeekTime 列表的 JSON）
        /// </summary>
        public string Time { get; set; }

        public IYgSymbolBLLService IYgSymbolBLLService { get; set; }

        /// <summary>
        /// 设置结果，周一至周日各一行
        /// </summary>
        public List<TimePo> showList { get; set; }

        public Tradetime()
        {
            showList = new List<TimePo>();
            InitializeComponent();
        }

        private void Tradetime_Load(object sender, EventArgs e)
        {
            // Empty Time or a null parse result gives no saved days, so every editor starts blank.
            List<WeekTime> weeks = string.IsNullOrEmpty(Time) ? new List<WeekTime>() : MsgHelper.Deserialize<List<WeekTime>>(Time) ?? new List<WeekTime>();
            for (int i = 0; i < 7; i++)
            {
                // 周一至周六为 1-6，周日为 0
                int week = i + 1 == 7 ? 0 : i + 1;
                WeekTime day = weeks.FirstOrDefault(w => w.Week == week);
                // Segments are sorted by Index. A day stored as 13:00-17:00 (index 2) and
                // 09:00-12:00 (index 1) appears as "09:00-12:00,13:00-17:00".
                dayEdits[i].Text = day == null || day.Val == null ? "" : string.Join(",", day.Val.OrderBy(t => t.Index).Select(t => t.OpenTime + "-" + t.CloseTime).ToArray());
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            List<TimePo> list = new List<TimePo>();
            for (int i = 0; i < 7; i++)
            {
                // Spaces are removed before the check, and an empty day is accepted.
                string text = dayEdits[i].Text.Trim().Replace(" ", "");
                if (text != "" && !ranges.IsMatch(text))
                {
                    // The first bad day stops the loop. showList keeps its earlier value and the
                    // form stays open.
                    MsgBox.InfoMsgBox("Info", new string[] { "Times are written as 09:00-12:00,13:00-17:00", days[i] + "的交易时间格式应为 09:00-12:00,13:00-17:00" });
                    return;
                }
                // Quotation and Tra receive the same text.
                list.Add(new TimePo { Day = days[i], Quotation = text, Tra = text });
            }
            showList = list;
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            TableLayoutPanel table = new TableLayoutPanel();
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.RowCount = 8;
            table.Dock = DockStyle.Fill;
            for (int i = 0; i < 7; i++)
            {
                table.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
                LabelControl label = new LabelControl();
                label.Anchor = AnchorStyles.Right;
                label.Text = days[i] + "：";
                dayEdits[i] = new TextEdit();
                dayEdits[i].Anchor = AnchorStyles.Left | AnchorStyles.Right;
                dayEdits[i].Name = "teDay" + i;
                table.Controls.Add(label, 0, i);
                table.Controls.Add(dayEdits[i], 1, i);
            }
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Fill;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            SimpleButton btCancel = new SimpleButton();
            btCancel.Size = new System.Drawing.Size(80, 26);
            btCancel.Text = "取消";
            btCancel.Click += new EventHandler(this.btCancel_Click);
            SimpleButton btOK = new SimpleButton();
            btOK.Size = new System.Drawing.Size(80, 26);
            btOK.Text = "确定";
            btOK.Click += new EventHandler(this.btOK_Click);
            buttons.Controls.Add(btCancel);
            buttons.Controls.Add(btOK);
            table.Controls.Add(buttons, 0, 7);
            table.SetColumnSpan(buttons, 2);
            this.ClientSize = new System.Drawing.Size(420, 270);
            this.Controls.Add(table);
            this.Name = "Tradetime";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "交易时间设置";
            this.Load += new EventHandler(this.Tradetime_Load);
        }
    }
}
