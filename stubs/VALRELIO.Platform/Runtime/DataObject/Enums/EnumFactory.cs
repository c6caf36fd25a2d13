// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataObject.Enums), written from the product's calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace VALRELIO.Runtime.DataObject.Enums
{
    /// <summary>Looks up the registered items of a metadata enum by name or value.</summary>
    public static class EnumFactory
    {
        public static VALRELIOEnum ValueOf(string metadataName, string value)
        {
            if (value == null) return null;
            foreach (var e in Items(metadataName))
                if (e.Value == value) return e;
            throw new InvalidCastException(string.Format("{0}: no item with value '{1}'", metadataName, value));
        }

        public static VALRELIOEnum Parse(string metadataName, string name)
        {
            if (name == null) return null;
            foreach (var e in Items(metadataName))
                if (e.Name == name) return e;
            foreach (var e in Items(metadataName))
                if (string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase)) return e;
            throw new InvalidCastException(string.Format("{0}: no item named '{1}'", metadataName, name));
        }

        /// <summary>Registered items of the enum; runs the static constructor of its class first.</summary>
        internal static List<VALRELIOEnum> Items(string metadataName)
        {
            List<VALRELIOEnum> items;
            lock (VALRELIOEnum.Registry)
                if (VALRELIOEnum.Registry.TryGetValue(metadataName, out items)) return new List<VALRELIOEnum>(items);
            foreach (Type t in EnumTypes())
            {
                var field = t.GetField("METADATA_NAME", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
                if (field != null && field.IsLiteral && string.Equals((string)field.GetRawConstantValue(), metadataName, StringComparison.OrdinalIgnoreCase))
                    RuntimeHelpers.RunClassConstructor(t.TypeHandle);
            }
            lock (VALRELIOEnum.Registry)
                if (VALRELIOEnum.Registry.TryGetValue(metadataName, out items)) return new List<VALRELIOEnum>(items);
            return new List<VALRELIOEnum>();
        }

        private static IEnumerable<Type> EnumTypes()
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic) continue;
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types; }
                foreach (Type t in types)
                    if (t != null && !t.IsAbstract && typeof(VALRELIOEnum).IsAssignableFrom(t)) yield return t;
            }
        }
    }
}
