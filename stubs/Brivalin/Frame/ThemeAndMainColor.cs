// Stand-in for the platform's theme and main colour, with change events
using System;
using Brivalin.Common;

namespace Brivalin.Frame.Utils
{
    public partial class StyleEventArgs : EventArgs
    {
        public StyleEventArgs(string value) { Value = value; }
        public string Value { get; private set; }
    }

    public static partial class ThemeAndMainColor
    {
        static string theme, mainColor;

        /// <summary>"white" or "black"; from the host settings' env "Theme", white when not set.</summary>
        public static string Theme
        {
            get { return theme ?? LocalEnv.SystemEnv.GetEnvironment("Theme") ?? "white"; }
            set { theme = value; ThemeChanged?.Invoke(null, new StyleEventArgs(value)); }
        }

        /// <summary>"engaging" or "blushful"; from the host settings' env "MainColor", engaging when not set.</summary>
        public static string MainColor
        {
            get { return mainColor ?? LocalEnv.SystemEnv.GetEnvironment("MainColor") ?? "engaging"; }
            set { mainColor = value; MainColorChanged?.Invoke(null, new StyleEventArgs(value)); }
        }

        public static event EventHandler<StyleEventArgs> ThemeChanged;
        public static event EventHandler<StyleEventArgs> MainColorChanged;
    }
}
