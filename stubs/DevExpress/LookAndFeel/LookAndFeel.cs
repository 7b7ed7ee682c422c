// Stand-in for DevExpress.LookAndFeel: look-and-feel settings held by controls, raising StyleChanged when the skin changes
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public partial class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel(true);
        string skinName = "DevExpress Style";
        LookAndFeelStyle style = LookAndFeelStyle.Skin;
        bool useDefault = true;
        // every control's look-and-feel, held weakly, follows Default's changes (one handler each on Default's event made
        // each new control copy the whole invocation list: opening screens one after another grew slower and slower)
        static readonly List<WeakReference> followers = new List<WeakReference>();
        static int pruneAt = 1024;
        UserLookAndFeel(bool isDefault) { useDefault = false; }
        public UserLookAndFeel()
        {
            lock (followers)
            {
                if (followers.Count >= pruneAt) { followers.RemoveAll(w => !w.IsAlive); pruneAt = Math.Max(1024, 2 * followers.Count); }
                followers.Add(new WeakReference(this));
            }
        }
        public event EventHandler StyleChanged;
        void OnChanged()
        {
            StyleChanged?.Invoke(this, EventArgs.Empty);
            if (this != Default) return;
            List<UserLookAndFeel> all;
            lock (followers) all = followers.Select(w => w.Target as UserLookAndFeel).Where(l => l != null).ToList();
            foreach (var l in all) if (l.useDefault) l.StyleChanged?.Invoke(l, EventArgs.Empty);
        }
        public string SkinName { get => skinName; set { skinName = value; OnChanged(); } }
        public LookAndFeelStyle Style { get => style; set { style = value; OnChanged(); } }
        public bool UseDefaultLookAndFeel { get => useDefault; set { useDefault = value; OnChanged(); } }
        /// <summary>
        /// In this stub UseWindowsXPTheme is only stored. Setting it raises no StyleChanged and
        /// leaves ActiveStyle as it was, unlike DevExpress, where this setting changes how controls
        /// are painted.
        /// </summary>
        public bool UseWindowsXPTheme { get; set; }
        public string ActiveSkinName => useDefault && this != Default ? Default.ActiveSkinName : skinName;
        public LookAndFeelStyle ActiveStyle => useDefault && this != Default ? Default.ActiveStyle : style;
        public void SetSkinStyle(string name) { skinName = name; style = LookAndFeelStyle.Skin; useDefault = false; OnChanged(); }
        public void SetDefaultStyle() { UseDefaultLookAndFeel = true; }
        public void Assign(UserLookAndFeel o) { skinName = o.skinName; style = o.style; useDefault = o.useDefault; OnChanged(); }
    }
}
