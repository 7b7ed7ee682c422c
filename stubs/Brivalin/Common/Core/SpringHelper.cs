// Stand-in for the platform's Spring-style object container (objects files, then convention, then injection by name)
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Brivalin.Common.Core
{
    /// <summary>One object definition read from an objects file.</summary>
    public partial class ObjectDefinition
    {
        public string Id { get; set; }
        public string TypeName { get; set; }
        public bool Singleton { get; set; } = true;
        public bool Screen { get; set; }
        public string Caption { get; set; }
        public string InitMethod { get; set; }
        public string File { get; set; }
        public XmlElement Element { get; set; }
    }

    public static partial class SpringHelper
    {
        static readonly object sync = new object();
        static readonly Dictionary<string, ObjectDefinition> defs = new Dictionary<string, ObjectDefinition>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, object> byId = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<Type, object> byType = new Dictionary<Type, object>();
        static readonly HashSet<string> loadedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        static readonly List<Assembly> registered = new List<Assembly>();
        static readonly HashSet<string> building = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        static List<Type> types; static int typesAsmCount = -1;

        /// <summary>Reads an objects file; its definitions replace earlier ones with the same id.</summary>
        public static void Load(string objectsFile)
        {
            string full = Path.GetFullPath(objectsFile);
            lock (sync)
            {
                if (!loadedFiles.Add(full)) return;
                var doc = new XmlDocument(); doc.Load(full);
                foreach (XmlElement e in doc.DocumentElement.ChildNodes.OfType<XmlElement>().Where(x => x.LocalName == "object"))
                {
                    var d = new ObjectDefinition { Id = e.GetAttribute("id"), TypeName = e.GetAttribute("type"), File = full, Element = e,
                        Caption = e.GetAttribute("caption"), InitMethod = e.GetAttribute("init-method"),
                        Screen = e.GetAttribute("screen") == "true", Singleton = e.GetAttribute("singleton") != "false" };
                    // A definition without an id is named by the last segment of its type name, so
                    // two such definitions of one type replace each other, unlike Spring.NET,
                    // which generates a distinct name for each unnamed definition.
                    if (d.Id.Length == 0) d.Id = d.TypeName.Split(',')[0].Split('.').Last();
                    defs[d.Id] = d; byId.Remove(d.Id);
                }
            }
        }

        /// <summary>Loads a plug-in assembly and the objects files beside it (objects.xml, *objects.xml).</summary>
        public static Assembly LoadAssembly(string dllPath)
        {
            var asm = Assembly.LoadFrom(Path.GetFullPath(dllPath));
            lock (sync) { if (!registered.Contains(asm)) registered.Add(asm); }
            LoadObjectsFilesIn(Path.GetDirectoryName(Path.GetFullPath(dllPath)));
            return asm;
        }

        /// <summary>Every definition marked screen="true", in file order.</summary>
        public static IList<ObjectDefinition> GetScreens()
        {
            lock (sync) { EnsureFiles(); return defs.Values.Where(d => d.Screen).ToList(); }
        }

        /// <summary>The objects of every objects-file definition whose type is a T (e.g. IReflectionPlugin, to Load at start-up).</summary>
        public static IList<T> GetObjectsOfType<T>()
        {
            return GetObjectNamesForType<T>().Select(id => GetObject<T>(id)).ToList();
        }

        /// <summary>The ids of every objects-file definition whose type is a T, in file order, without making their objects.</summary>
        public static IList<string> GetObjectNamesForType<T>()
        {
            List<ObjectDefinition> all;
            lock (sync) { EnsureFiles(); all = defs.Values.ToList(); }
            return all.Where(d => { var t = FindType(d.TypeName); return t != null && typeof(T).IsAssignableFrom(t); }).Select(d => d.Id).ToList();
        }

        /// <summary>The type of an objects-file definition's object, without making it; null if no definition has that id.</summary>
        public static Type GetObjectType(string id)
        {
            lock (sync) { EnsureFiles(); return defs.TryGetValue(id, out ObjectDefinition def) ? FindType(def.TypeName) : null; }
        }

        public static bool ContainsObject(string id) { return TryGet(id, null, out _); }

        public static T GetObject<T>(string id) { return (T)GetObject(id, typeof(T)); }

        public static object GetObject(string id) { return GetObject(id, null); }

        static object GetObject(string id, Type wanted)
        {
            if (TryGet(id, wanted, out object o)) return o;
            throw new InvalidOperationException("SpringHelper: no object can be made for id '" + id + "'");
        }

        static void LoadObjectsFilesIn(string dir)
        {
            if (dir == null || !Directory.Exists(dir)) return;
            foreach (var f in Directory.GetFiles(dir, "*objects.xml")) Load(f);
        }

        static int seenAsmCount = -1;
        static void EnsureFiles()
        {
            int n = AppDomain.CurrentDomain.GetAssemblies().Length + registered.Count;
            if (n == seenAsmCount) return;
            seenAsmCount = n;
            LoadObjectsFilesIn(AppDomain.CurrentDomain.BaseDirectory);
            foreach (var a in Assemblies())
                if (!string.IsNullOrEmpty(a.Location)) LoadObjectsFilesIn(Path.GetDirectoryName(a.Location));
        }

        static bool IsFramework(Assembly a)
        {
            string n = a.GetName().Name;
            return n == "mscorlib" || n.StartsWith("System") || n.StartsWith("Microsoft") || n.StartsWith("xunit") || n == "netstandard" || n.StartsWith("Mono");
        }

        static List<Assembly> Assemblies()
        {
            var all = AppDomain.CurrentDomain.GetAssemblies().Concat(registered).Where(a => !a.IsDynamic && !IsFramework(a)).Distinct().ToList();
            for (int i = 0; i < all.Count; i++)
                foreach (var r in all[i].GetReferencedAssemblies())
                {
                    if (all.Any(a => a.GetName().Name == r.Name)) continue;
                    try { var a = Assembly.Load(r); if (!IsFramework(a)) all.Add(a); } catch (Exception) { }
                }
            return all;
        }

        static List<Type> AllTypes()
        {
            int n = AppDomain.CurrentDomain.GetAssemblies().Length + registered.Count;
            if (types == null || n != typesAsmCount)
            {
                var asms = Assemblies();
                types = asms.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                    .Where(t => !t.Name.Contains("<")).ToList();
                typesAsmCount = AppDomain.CurrentDomain.GetAssemblies().Length + registered.Count;
            }
            return types;
        }

        static Type FindType(string typeName)
        {
            string name = typeName.Split(',')[0].Trim();
            Type t = Type.GetType(typeName, false) ?? AllTypes().FirstOrDefault(x => x.FullName == name);
            if (t == null && typeName.Contains(","))
            {
                try { t = Assembly.Load(typeName.Substring(typeName.IndexOf(',') + 1).Trim()).GetType(name); } catch (Exception) { }
            }
            return t;
        }

        /// <summary>The concrete class for an id by convention: a class or interface named as the id (ignoring case).</summary>
        static Type ConventionType(string id, Type wanted)
        {
            var all = AllTypes();
            var named = all.Where(t => string.Equals(t.Name, id, StringComparison.OrdinalIgnoreCase) && (t.IsClass || t.IsInterface)).ToList();
            if (wanted != null) named = named.Where(t => wanted.IsAssignableFrom(t) || t.IsInterface && wanted.IsAssignableFrom(t)).ToList();
            var classes = named.Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters).ToList();
            if (classes.Count == 1) return classes[0];
            if (classes.Count > 1) return classes.FirstOrDefault(t => wanted != null && t.Assembly == wanted.Assembly) ?? classes[0];
            foreach (var itf in named.Where(t => t.IsInterface))
            {
                var impls = all.Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && itf.IsAssignableFrom(t)).ToList();
                if (impls.Count > 1) impls = impls.Where(t => t.Name == itf.Name.Substring(1)).DefaultIfEmpty(impls[0]).ToList();
                if (impls.Count > 0) return impls[0];
            }
            return null;
        }

        static bool IsControl(Type t) { return typeof(System.Windows.Forms.Control).IsAssignableFrom(t); }

        static bool TryGet(string id, Type wanted, out object result)
        {
            result = null;
            if (string.IsNullOrEmpty(id)) return false;
            lock (sync) return TryGetLocked(id, wanted, out result);
        }

        static bool TryGetLocked(string id, Type wanted, out object result)
        {
            result = null;
            EnsureFiles();
            defs.TryGetValue(id, out ObjectDefinition def);
            if (def != null)
            {
                if (def.Singleton && byId.TryGetValue(id, out result)) return true;
                Type t = FindType(def.TypeName);
                if (t == null) throw new InvalidOperationException("SpringHelper: type '" + def.TypeName + "' of object '" + id + "' not found");
                if (wanted != null && !wanted.IsAssignableFrom(t)) return false;
                // A definition whose type is a Control is made anew on every request even when it
                // is marked singleton, unlike Spring.NET, which keeps one instance for any
                // singleton definition; other singletons are cached by id in byId.
                result = Create(id, t, def, def.Singleton && !IsControl(t));
                return result != null;
            }
            // An id with no definition falls back to a class or interface of the same name, unlike
            // Spring.NET, where an unknown object name is an error; here GetObject throws only
            // when this lookup also finds nothing.
            Type c = ConventionType(id, wanted);
            if (c == null) return false;
            bool single = !IsControl(c);
            if (single && byType.TryGetValue(c, out result)) return true;
            result = Create(id, c, null, single);
            return result != null;
        }

        static object Create(string id, Type t, ObjectDefinition def, bool single)
        {
            string key = t.FullName + "|" + id;
            if (!building.Add(key)) return null;
            try
            {
                // Spring.NET-style <constructor-arg value="..." /> for types whose constructor takes arguments
                var ctorArgs = def == null ? new XmlElement[0] : def.Element.ChildNodes.OfType<XmlElement>().Where(x => x.LocalName == "constructor-arg").ToArray();
                // Constructor arguments are matched only by count and passed in document order,
                // and any index, name or type attribute is ignored, unlike Spring.NET, which uses
                // those attributes to choose the constructor and to place each argument.
                var ctor = ctorArgs.Length == 0 ? null : t.GetConstructors().First(c => c.GetParameters().Length == ctorArgs.Length);
                object o = ctor == null ? Activator.CreateInstance(t) : ctor.Invoke(ctor.GetParameters().Select((pa, i) => PropertyValue(ctorArgs[i], pa.ParameterType)).ToArray());
                if (single) { if (def != null) byId[id] = o; else byType[t] = o; }
                if (def != null && def.Screen)
                    Brivalin.Frame.Module.ModuleManager.Register(o, new Brivalin.Frame.Module.ModuleObject { ID = id, DisplayName = def.Caption, Params = def.Element.SelectSingleNode("params") });
                if (def != null) { ApplyProperties(o, def.Element); AddListeners(o, def.Element); }
                InjectByName(o, def);
                if (def != null && def.InitMethod.Length > 0)
                    t.GetMethod(def.InitMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(o, null);
                return o;
            }
            finally { building.Remove(key); }
        }

        static void ApplyProperties(object o, XmlElement e)
        {
            foreach (XmlElement p in e.ChildNodes.OfType<XmlElement>().Where(x => x.LocalName == "property"))
            {
                var pi = o.GetType().GetProperty(p.GetAttribute("name"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
                if (pi == null || !pi.CanWrite) throw new InvalidOperationException("SpringHelper: " + o.GetType().Name + " has no settable property " + p.GetAttribute("name"));
                pi.SetValue(o, PropertyValue(p, pi.PropertyType));
            }
        }

        /// <summary>listener elements: the object's method handles the event of each referenced object (removed when a Control is disposed).</summary>
        static void AddListeners(object o, XmlElement e)
        {
            foreach (XmlElement l in e.ChildNodes.OfType<XmlElement>().Where(x => x.LocalName == "listener"))
                foreach (XmlElement r in l.ChildNodes.OfType<XmlElement>().Where(x => x.LocalName == "ref"))
                {
                    object source = GetObject(r.GetAttribute("object"), null);
                    var ev = source.GetType().GetEvent(l.GetAttribute("event"));
                    if (ev == null) throw new InvalidOperationException("SpringHelper: " + source.GetType().Name + " has no event " + l.GetAttribute("event"));
                    var handler = Delegate.CreateDelegate(ev.EventHandlerType, o, l.GetAttribute("method"));
                    ev.AddEventHandler(source, handler);
                    var c = o as System.Windows.Forms.Control;
                    if (c != null) c.Disposed += (s, a) => ev.RemoveEventHandler(source, handler);
                }
        }

        static object PropertyValue(XmlElement p, Type type)
        {
            if (p.HasAttribute("ref")) return GetObject(p.GetAttribute("ref"), null);
            if (p.HasAttribute("value")) return Convert(p.GetAttribute("value"), type);
            var list = p.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == "list");
            if (list != null)
            {
                Type el = type.IsArray ? type.GetElementType() : type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
                var items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(el));
                foreach (XmlElement i in list.ChildNodes.OfType<XmlElement>())
                    items.Add(i.LocalName == "ref" ? GetObject(i.GetAttribute("object"), null) : Convert(i.InnerText, el));
                if (!type.IsArray) return items;
                var arr = Array.CreateInstance(el, items.Count); items.CopyTo(arr, 0); return arr;
            }
            var v = p.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == "value");
            if (v != null) return Convert(v.InnerText, type);
            var r = p.ChildNodes.OfType<XmlElement>().FirstOrDefault(x => x.LocalName == "ref");
            return r != null ? GetObject(r.GetAttribute("object"), null) : null;
        }

        static object Convert(string s, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(string) || t == typeof(object)) return s;
            if (t.IsEnum) return Enum.Parse(t, s, true);
            return TypeDescriptor.GetConverter(t).ConvertFromInvariantString(s);
        }

        /// <summary>Properties of the framework, of DevExpress and of the platform's own controls (BasePlugin, PageControl ...) are not injected; the platform's services are.</summary>
        static bool IsPlatform(Type declaring)
        {
            string n = declaring.Assembly.GetName().Name;
            return IsFramework(declaring.Assembly) || n == "DevExpress" || n == "Brivalin" && IsControl(declaring);
        }

        /// <summary>
        /// Sets each public settable property still null whose name is an id that resolves to an object of the property's type.
        /// Only interfaces (services), Controls and classes named ...Service/...Server/...Svr are injected; plain data classes are left alone.
        /// An object an objects file defines (def) gets no Control this way: Spring sets only what its file names.
        /// </summary>
        static void InjectByName(object o, ObjectDefinition def)
        {
            // Each object made here gets its null properties filled by name even though no
            // autowire setting is read, unlike Spring.NET, which by default does no autowiring and
            // sets only the properties its objects file names.
            foreach (var pi in o.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public))
            {
                if (!pi.CanWrite || pi.GetSetMethod() == null || pi.GetIndexParameters().Length > 0) continue;
                if (IsPlatform(pi.DeclaringType) || pi.PropertyType.IsValueType || pi.PropertyType == typeof(string)) continue;
                object cur = null;
                if (pi.CanRead && pi.GetGetMethod() != null) { try { cur = pi.GetValue(o); } catch (Exception) { continue; } }
                if (cur != null) continue;
                if (!defs.ContainsKey(pi.Name))
                {
                    Type c = ConventionType(pi.Name, pi.PropertyType);
                    if (c == null || !(pi.PropertyType.IsInterface || IsControl(c) || c.Name.EndsWith("Service") || c.Name.EndsWith("Server") || c.Name.EndsWith("Svr"))) continue;
                    if (def != null && IsControl(c)) continue;
                }
                else if (def != null && IsControl(FindType(defs[pi.Name].TypeName))) continue;
                if (TryGetLocked(pi.Name, pi.PropertyType, out object v) && v != null) pi.SetValue(o, v);
            }
        }
    }
}
