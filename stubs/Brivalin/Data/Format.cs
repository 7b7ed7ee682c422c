// Stand-in for the platform's grid format settings (Brivalin.Common.Format: FormatObject dialog, FormatListener; Format.Table: FormatPropertyTable, FlashColor)
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Brivalin.Common.Format.Table;

namespace Brivalin.Common.Format.Table
{
    /// <summary>How changed cells flash: the colour, for how long (ms), and whether at all.</summary>
    public partial class FlashColor
    {
        public Color Color { get; set; } = Color.Red;
        public long FlashInterval { get; set; } = 1000;
        public bool UseFlashColor { get; set; }
    }

    /// <summary>Named format settings of a grid (row font and colours, flash), saved as a &lt;Table&gt; element.</summary>
    public partial class FormatPropertyTable
    {
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();

        public static string Serialize(FormatPropertyTable table)
        {
            return new XElement("Table", table.Properties.Select(p => new XElement("Property", new XAttribute("Name", p.Key), new XAttribute("Value", p.Value)))).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>The table a &lt;Table&gt; element holds (the element may sit inside another).</summary>
        public static FormatPropertyTable Deserialize(string xml)
        {
            var root = XElement.Parse(xml);
            var t = new FormatPropertyTable();
            foreach (var p in root.DescendantsAndSelf("Property")) t.Properties[(string)p.Attribute("Name")] = (string)p.Attribute("Value");
            return t;
        }
    }
}

namespace Brivalin.Common.Format
{
    /// <summary>A screen whose grid format the format dialog edits.</summary>
    public partial interface FormatListener
    {
        FormatPropertyTable GetFormatTable();
        void SetFormatTable(FormatPropertyTable obj);
    }

    /// <summary>The format dialog: row font, fore and back colour, flash colour and interval; OK hands the settings to every listener.</summary>
    public partial class FormatObject : Form
    {
        readonly List<FormatListener> listeners = new List<FormatListener>();
        readonly FormatPropertyTable table = new FormatPropertyTable();
        readonly CheckBox useFlash = new CheckBox { Text = "Flash", AutoSize = true };
        readonly NumericUpDown interval = new NumericUpDown { Maximum = 600000, Increment = 100, Width = 80 };
        static readonly ColorConverter colors = new ColorConverter();
        static readonly FontConverter fonts = new FontConverter();

        public FormatObject()
        {
            Text = "Format"; FormBorderStyle = FormBorderStyle.FixedDialog; StartPosition = FormStartPosition.CenterParent; MinimizeBox = MaximizeBox = false;
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(8) };
            flow.Controls.Add(Button("Font...", () => Pick("Font", true)));
            flow.Controls.Add(Button("Fore colour...", () => Pick("ForeColor", false)));
            flow.Controls.Add(Button("Back colour...", () => Pick("BackColor", false)));
            flow.Controls.Add(Button("Flash colour...", () => Pick("FlashColor", false)));
            flow.Controls.Add(useFlash);
            flow.Controls.Add(new Label { Text = "Flash interval (ms)", AutoSize = true });
            flow.Controls.Add(interval);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            flow.Controls.Add(ok); flow.Controls.Add(cancel);
            AcceptButton = ok; CancelButton = cancel;
            Controls.Add(flow);
            AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Shown += (s, e) => Load();
            FormClosed += (s, e) => { if (DialogResult == DialogResult.OK) Apply(); };
        }

        static Button Button(string text, Action click) { var b = new Button { Text = text, AutoSize = true }; b.Click += (s, e) => click(); return b; }

        public void AddFormatListener(FormatListener listener) { if (!listeners.Contains(listener)) listeners.Add(listener); }

        new void Load()
        {
            table.Properties.Clear();
            var first = listeners.FirstOrDefault();
            if (first != null) foreach (var p in first.GetFormatTable().Properties) table.Properties[p.Key] = p.Value;
            string v;
            useFlash.Checked = table.Properties.TryGetValue("UseFlashColor", out v) && v == "True";
            interval.Value = table.Properties.TryGetValue("FlashInterval", out v) ? Math.Min(interval.Maximum, decimal.Parse(v, CultureInfo.InvariantCulture)) : 1000;
        }

        void Pick(string name, bool font)
        {
            string v; table.Properties.TryGetValue(name, out v);
            if (font)
                using (var d = new FontDialog()) { if (v != null) d.Font = (Font)fonts.ConvertFromInvariantString(v); if (d.ShowDialog(this) == DialogResult.OK) table.Properties[name] = fonts.ConvertToInvariantString(d.Font); }
            else
                using (var d = new ColorDialog()) { if (v != null) d.Color = (Color)colors.ConvertFromInvariantString(v); if (d.ShowDialog(this) == DialogResult.OK) table.Properties[name] = colors.ConvertToInvariantString(d.Color); }
        }

        void Apply()
        {
            table.Properties["UseFlashColor"] = useFlash.Checked.ToString();
            table.Properties["FlashInterval"] = interval.Value.ToString(CultureInfo.InvariantCulture);
            foreach (var l in listeners) l.SetFormatTable(table);
        }

        public static void GetPropertyTable(GridView view, FormatPropertyTable table)
        {
            var row = view.Appearance.Row;
            if (row.Font != null) table.Properties["Font"] = fonts.ConvertToInvariantString(row.Font);
            if (!row.ForeColor.IsEmpty) table.Properties["ForeColor"] = colors.ConvertToInvariantString(row.ForeColor);
            if (!row.BackColor.IsEmpty) table.Properties["BackColor"] = colors.ConvertToInvariantString(row.BackColor);
        }

        public static void SetPropertyTable(GridView view, FormatPropertyTable table)
        {
            string v;
            var row = view.Appearance.Row;
            if (table.Properties.TryGetValue("Font", out v)) row.Font = (Font)fonts.ConvertFromInvariantString(v);
            if (table.Properties.TryGetValue("ForeColor", out v)) row.ForeColor = (Color)colors.ConvertFromInvariantString(v);
            if (table.Properties.TryGetValue("BackColor", out v)) row.BackColor = (Color)colors.ConvertFromInvariantString(v);
        }

        public static void GetPropertyFlash(FlashColor flash, FormatPropertyTable table)
        {
            table.Properties["FlashColor"] = colors.ConvertToInvariantString(flash.Color);
            table.Properties["FlashInterval"] = flash.FlashInterval.ToString(CultureInfo.InvariantCulture);
            table.Properties["UseFlashColor"] = flash.UseFlashColor.ToString();
        }

        public static void SetPropertyFlash(FlashColor flash, FormatPropertyTable table)
        {
            string v;
            if (table.Properties.TryGetValue("FlashColor", out v)) flash.Color = (Color)colors.ConvertFromInvariantString(v);
            if (table.Properties.TryGetValue("FlashInterval", out v)) flash.FlashInterval = (long)decimal.Parse(v, CultureInfo.InvariantCulture);
            if (table.Properties.TryGetValue("UseFlashColor", out v)) flash.UseFlashColor = v == "True";
        }

        /// <summary>Order, width and visibility of the columns, as a &lt;ColumnsViews&gt; element.</summary>
        public static string GetGridColumnsViewState(GridView view)
        {
            return new XElement("ColumnsViews", view.Columns.Cast<GridColumn>().Select(c => new XElement("Column", new XAttribute("FieldName", c.FieldName ?? ""),
                new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width), new XAttribute("Visible", c.Visible)))).ToString(SaveOptions.DisableFormatting);
        }

        public static void SetGridColumnsViewState(string xml, GridView view)
        {
            foreach (var e in XElement.Parse(xml).DescendantsAndSelf("Column"))
            {
                var c = view.Columns.Cast<GridColumn>().FirstOrDefault(x => x.FieldName == (string)e.Attribute("FieldName"));
                if (c == null) continue;
                c.Visible = (bool)e.Attribute("Visible");
                c.VisibleIndex = (int)e.Attribute("VisibleIndex");
                c.Width = (int)e.Attribute("Width");
            }
        }
    }
}
