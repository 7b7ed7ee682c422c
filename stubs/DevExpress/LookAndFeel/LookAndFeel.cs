// Stand-in for DevExpress.LookAndFeel: look-and-feel settings held by controls, raising StyleChanged when the skin changes
using System;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public partial class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel(true);
        string skinName = "DevExpress Style";
        LookAndFeelStyle style = LookAndFeelStyle.Skin;
        bool useDefault = true;
        UserLookAndFeel(bool isDefault) { useDefault = false; }
        public UserLookAndFeel()
        {
            var self = new WeakReference(this);
            EventHandler h = null;
            h = (s, e) => { if (self.Target is UserLookAndFeel l) { if (l.useDefault) l.StyleChanged?.Invoke(l, e); } else Default.StyleChanged -= h; };
            Default.StyleChanged += h;
        }
        public event EventHandler StyleChanged;
        void OnChanged() { StyleChanged?.Invoke(this, EventArgs.Empty); }
        public string SkinName { get => skinName; set { skinName = value; OnChanged(); } }
        public LookAndFeelStyle Style { get => style; set { style = value; OnChanged(); } }
        public bool UseDefaultLookAndFeel { get => useDefault; set { useDefault = value; OnChanged(); } }
        public bool UseWindowsXPTheme { get; set; }
        public string ActiveSkinName => useDefault && this != Default ? Default.ActiveSkinName : skinName;
        public LookAndFeelStyle ActiveStyle => useDefault && this != Default ? Default.ActiveStyle : style;
        public void SetSkinStyle(string name) { skinName = name; style = LookAndFeelStyle.Skin; useDefault = false; OnChanged(); }
        public void SetDefaultStyle() { UseDefaultLookAndFeel = true; }
        public void Assign(UserLookAndFeel o) { skinName = o.skinName; style = o.style; useDefault = o.useDefault; OnChanged(); }
    }
}
