// The host's main window: the screens the plug-ins mark on the left, the opened screens as tabs on the right
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Plugin.Imp;

namespace Shell
{
    public class ShellForm : Form
    {
        private readonly ListBox screens = new ListBox();
        private readonly TabControl tabs = new TabControl();

        public ShellForm()
        {
            Brivalin.Frame.Handler.AppFormHandler.MainForm = this;
            Text = "Brivalin - " + LocalEnv.UserInfo.UserName;
            Size = new Size(1200, 760);
            screens.Dock = DockStyle.Left;
            screens.Width = 240;
            screens.IntegralHeight = false;
            foreach (ObjectDefinition def in SpringHelper.GetScreens())
            {
                screens.Items.Add(new Entry(def));
            }
            screens.DoubleClick += delegate { OpenSelected(); };
            screens.KeyDown += delegate (object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) OpenSelected(); };
            tabs.Dock = DockStyle.Fill;
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("关闭 Close", null, delegate { CloseSelected(); });
            // on the tab headers only: a right-click inside a screen opens that screen's own menu
            tabs.MouseUp += delegate (object sender, MouseEventArgs e) { if (e.Button == MouseButtons.Right) menu.Show(tabs, e.Location); };
            Controls.Add(tabs);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(screens);
        }

        private void OpenSelected()
        {
            Entry entry = screens.SelectedItem as Entry;
            if (entry != null)
            {
                Open(entry.Definition.Id);
            }
        }

        /// <summary>Creates the screen through SpringHelper and shows it docked in a new tab, inside a BasePlugin (a Form opens as its own window).</summary>
        public bool Open(string id)
        {
            ObjectDefinition def = SpringHelper.GetScreens().FirstOrDefault(d => string.Equals(d.Id, id, StringComparison.OrdinalIgnoreCase));
            string caption = def != null && !string.IsNullOrEmpty(def.Caption) ? def.Caption : id;
            try
            {
                Control screen = SpringHelper.GetObject(def != null ? def.Id : id) as Control;
                if (screen == null)
                {
                    MessageBox.Show(this, id + " is not a screen.", Text);
                    return false;
                }
                Form window = screen as Form;
                if (window != null)
                {
                    // a screen that is a window of its own (a dialog) opens as one
                    window.Show(this);
                    return true;
                }
                BasePlugin host = new BasePlugin(screen);
                host.Dock = DockStyle.Fill;
                TabPage page = new TabPage(caption);
                page.Controls.Add(host);
                tabs.TabPages.Add(page);
                tabs.SelectedTab = page;
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                MessageBox.Show(this, "Cannot open " + id + ":\n" + ex.GetBaseException().Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void CloseSelected()
        {
            TabPage page = tabs.SelectedTab;
            if (page != null)
            {
                // Mono's TabControl throws when its last page is removed while selected
                if (tabs.TabPages.Count == 1) tabs.SelectedIndex = -1;
                tabs.TabPages.Remove(page);
                page.Dispose();
            }
        }

        private class Entry
        {
            public readonly ObjectDefinition Definition;

            public Entry(ObjectDefinition definition)
            {
                Definition = definition;
            }

            public override string ToString()
            {
                return string.IsNullOrEmpty(Definition.Caption) ? Definition.Id : Definition.Caption + "  (" + Definition.Id + ")";
            }
        }
    }
}
