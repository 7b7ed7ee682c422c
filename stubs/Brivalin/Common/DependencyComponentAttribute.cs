// Stand-in for the platform's mark on a property the container fills
using System;

namespace Brivalin.Common
{
    /// <summary>Marks a property the container fills (it fills every public settable property by name anyway).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public partial class DependencyComponentAttribute : Attribute { }
}
