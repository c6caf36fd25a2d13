// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataObject), written from the product's calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using VALRELIO.Runtime.DataObject.Entity;

namespace VALRELIO.Runtime.DataObject
{
    /// <summary>The host's view of the loaded assemblies: classes by their [Business] metadata name.</summary>
    internal static class TypeCatalog
    {
        internal const string ProductAssemblyName = "VALRELIO.Org.Biz";
        private static readonly object sync = new object();
        private static Dictionary<string, List<Type>> byName;
        private static Dictionary<Type, string> nameOf;
        private static int scannedAssemblies = -1;
        private static Assembly product;

        internal static Assembly ProductAssembly()
        {
            if (product != null) return product;
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                if (a.GetName().Name == ProductAssemblyName) return product = a;
            try { return product = Assembly.Load(ProductAssemblyName); }
            catch (Exception) { return null; }
        }

        /// <summary>Metadata name a class carries ([Business(name, ...)] or a METADATA_NAME constant on an entity).</summary>
        internal static string NameOf(Type t)
        {
            if (t == null) return null;
            lock (sync)
            {
                Scan(false);
                string n;
                if (nameOf.TryGetValue(t, out n)) return n;
            }
            return BusinessName(t) ?? MetadataConstant(t);
        }

        /// <summary>The concrete entity class (BaseEntity subclass) of a metadata name.</summary>
        internal static Type EntityClass(string name)
        {
            foreach (var t in Types(name))
                if (typeof(BaseEntity).IsAssignableFrom(t)) return t;
            return null;
        }

        /// <summary>Concrete classes registered under a metadata name (entities and services).</summary>
        internal static List<Type> Types(string name)
        {
            lock (sync)
            {
                for (int pass = 0; pass < 2; pass++)
                {
                    Scan(pass == 1);
                    List<Type> list;
                    if (byName.TryGetValue(name, out list)) return new List<Type>(list);
                }
                return new List<Type>();
            }
        }

        /// <summary>Every concrete [Business] class that is not an entity (the services).</summary>
        internal static List<Type> ServiceClasses(bool rescan)
        {
            var result = new List<Type>();
            lock (sync)
            {
                Scan(rescan);
                foreach (var kv in nameOf)
                    if (!typeof(BaseEntity).IsAssignableFrom(kv.Key) && BusinessName(kv.Key) != null) result.Add(kv.Key);
            }
            return result;
        }

        /// <summary>Concrete non-entity classes implementing <paramref name="contract"/>, [Business] or not (fallback lookup).</summary>
        internal static List<Type> Implementations(Type contract)
        {
            var result = new List<Type>();
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic || Skip(a.GetName().Name)) continue;
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types; }
                catch (Exception) { continue; }
                foreach (var t in types)
                    if (t != null && !t.IsAbstract && !t.IsInterface && !t.ContainsGenericParameters && contract.IsAssignableFrom(t)
                        && !typeof(BaseEntity).IsAssignableFrom(t)) result.Add(t);
            }
            return result;
        }

        private static void Scan(bool onlyIfNewAssemblies)
        {
            ProductAssembly();
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            if (byName != null && (!onlyIfNewAssemblies || assemblies.Length == scannedAssemblies)) return;
            var names = new Dictionary<string, List<Type>>(StringComparer.OrdinalIgnoreCase);
            var of = new Dictionary<Type, string>();
            foreach (var a in assemblies)
            {
                if (a.IsDynamic || Skip(a.GetName().Name)) continue;
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types; }
                catch (Exception) { continue; }
                foreach (var t in types)
                {
                    if (t == null || t.IsAbstract || t.IsInterface || t.ContainsGenericParameters) continue;
                    string n = BusinessName(t);
                    if (n == null && typeof(BaseEntity).IsAssignableFrom(t)) n = MetadataConstant(t);
                    if (n == null) continue;
                    of[t] = n;
                    List<Type> list;
                    if (!names.TryGetValue(n, out list)) names[n] = list = new List<Type>();
                    list.Add(t);
                }
            }
            byName = names;
            nameOf = of;
            scannedAssemblies = assemblies.Length;
        }

        private static bool Skip(string name)
        {
            return name == "mscorlib" || name == "netstandard" || name.StartsWith("System") || name.StartsWith("Microsoft.")
                || name.StartsWith("Mono.") || name.StartsWith("xunit") || name.StartsWith("NPOI") || name.StartsWith("ICSharpCode")
                || name.StartsWith("Newtonsoft") || name.StartsWith("nunit");
        }

        /// <summary>First argument of a [Business(...)] attribute (any BusinessAttribute class of the platform).</summary>
        internal static string BusinessName(Type t)
        {
            IList<CustomAttributeData> attrs;
            try { attrs = CustomAttributeData.GetCustomAttributes(t); }
            catch (Exception) { return null; }
            foreach (var a in attrs)
                if (a.Constructor.DeclaringType.Name == "BusinessAttribute" && a.ConstructorArguments.Count > 0)
                    return a.ConstructorArguments[0].Value as string;
            return null;
        }

        private static string MetadataConstant(Type t)
        {
            var f = t.GetField("METADATA_NAME", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            return f != null && f.IsLiteral ? f.GetRawConstantValue() as string : null;
        }
    }
}
