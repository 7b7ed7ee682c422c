// Stand-in for the platform's frame around a plug-in screen: a toolbar (Refresh, Save As, Copy) over the docked screen; it starts the screen when shown and stops it when closed
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Brivalin.Plugin.Imp
{
    public partial class BasePlugin : UserControl
    {
        readonly ToolStrip toolStrip = new ToolStrip();
        readonly Panel body = new Panel { Dock = DockStyle.Fill };
        bool started;

        public BasePlugin()
        {
            toolStrip.Items.Add("Refresh", null, (s, e) => Call("RefreshPlugin"));
            toolStrip.Items.Add("Save As", null, (s, e) => Call("SaveAs"));
            toolStrip.Items.Add("Copy", null, (s, e) => Call("Copy"));
            Controls.Add(body);
            Controls.Add(toolStrip);
        }

        /// <summary>The toolbar screens may add their own items to.</summary>
        public ToolStrip ToolStrip { get { return toolStrip; } }

        /// <summary>The screen shown; its Parent.Parent is this frame.</summary>
        public Control Plugin { get; private set; }

        /// <summary>Docks the screen inside this frame and hands it its parameter.</summary>
        public BasePlugin(Control plugin, string parameter = null) : this()
        {
            Plugin = plugin;
            plugin.Dock = DockStyle.Fill;
            body.Controls.Add(plugin);
            var dev = plugin as IPluginDevImpl;
            if (dev != null) { dev.BasePlugin = this; if (parameter != null) dev.Parameter = parameter; }
            this.parameter = parameter;
        }

        readonly string parameter;

        /// <summary>Once shown: hands the screen its parameter (the one given, else the one its objects file set), then starts it.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!started && Plugin != null)
            {
                started = true;
                var dev = Plugin as IPluginDevImpl;
                string p = parameter ?? (dev != null ? dev.Parameter : null);
                if (p != null) Call("SetParameter", p);
                Call("Start");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && started) { started = false; Call("Stop"); }
            base.Dispose(disposing);
        }

        /// <summary>Calls the screen's own public method of that name (the most derived one), if it has one.</summary>
        object Call(string method, params object[] args)
        {
            if (Plugin == null) return null;
            var types = Array.ConvertAll(args, a => a.GetType());
            for (Type t = Plugin.GetType(); t != null && t != typeof(UserControl); t = t.BaseType)
            {
                var m = t.GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, types, null);
                if (m != null) return m.Invoke(Plugin, args);
            }
            return null;
        }
    }
}
