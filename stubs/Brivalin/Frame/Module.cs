// Stand-in for the platform's module registry: the screens the host opened, with id, caption and parameters
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Brivalin.Frame.Module
{
    public partial class ModuleObject
    {
        public string ID { get; set; }
        public string DisplayName { get; set; }
        /// <summary>The params element of the screen's objects-file definition (null when it has none).</summary>
        public XmlNode Params { get; set; }
    }

    public static partial class ModuleManager
    {
        static readonly List<KeyValuePair<object, ModuleObject>> modules = new List<KeyValuePair<object, ModuleObject>>();

        /// <summary>Records a screen instance as an opened module (SpringHelper does this for objects marked screen="true").</summary>
        public static void Register(object instance, ModuleObject module)
        {
            lock (modules) { modules.RemoveAll(m => m.Key == instance); modules.Add(new KeyValuePair<object, ModuleObject>(instance, module)); }
        }

        public static ModuleObject Get(string id)
        {
            lock (modules) return modules.Where(m => m.Value.ID == id).Select(m => m.Value).LastOrDefault();
        }

        /// <summary>The module of the instance, or of the nearest parent control that is a module.</summary>
        public static ModuleObject GetByInstance(object instance)
        {
            for (object o = instance; o != null; o = (o as Control)?.Parent)
                lock (modules) { var m = modules.FirstOrDefault(x => x.Key == o); if (m.Value != null) return m.Value; }
            return null;
        }
    }
}
