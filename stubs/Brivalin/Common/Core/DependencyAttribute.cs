// Stand-in for the platform's mark on a property the container fills by its name
using System;

namespace Brivalin.Common.Core
{
    /// <summary>Marks a property the container fills (by its name); IsUseObjectMother false: no shared default object.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public partial class DependencyAttribute : Attribute
    {
        public bool IsUseObjectMother { get; set; }
    }
}
