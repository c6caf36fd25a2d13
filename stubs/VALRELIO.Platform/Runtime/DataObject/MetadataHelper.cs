// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataObject), written from the product's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using VALRELIO.Runtime.DataObject.Entity;

namespace VALRELIO.Runtime.DataObject
{
    /// <summary>
    /// Metadata registry: reads the product's Data/*.metadata.xml at first use and maps each metadata name to
    /// its class (found by its [Business] attribute in the loaded assemblies) and its table or query.
    /// </summary>
    public class MetadataHelper
    {
        private static readonly MetadataHelper instance = new MetadataHelper();
        private readonly object sync = new object();
        private Dictionary<string, XElement> entityXml, queryXml;
        private readonly Dictionary<string, PersistentEntityInfo> entities = new Dictionary<string, PersistentEntityInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, QueryEntityInfo> queries = new Dictionary<string, QueryEntityInfo>(StringComparer.OrdinalIgnoreCase);

        public static MetadataHelper Instance { get { return instance; } }

        public PersistentEntityInfo GetPersistentEntityInfo(string metadataName)
        {
            return Entity(metadataName, true);
        }

        public QueryEntityInfo GetQueryEntityInfo(string metadataName)
        {
            var q = Query(metadataName);
            if (q == null) throw new ArgumentException("No query entity metadata for '" + metadataName + "'.");
            return q;
        }

        // ---------------- files ----------------

        /// <summary>The product's data files, copied next to the application (Data/).</summary>
        internal static string DataDirectory { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"); } }

        private void EnsureLoaded()
        {
            if (entityXml != null) return;
            var e = new Dictionary<string, XElement>(StringComparer.OrdinalIgnoreCase);
            var q = new Dictionary<string, XElement>(StringComparer.OrdinalIgnoreCase);
            foreach (var file in Directory.GetFiles(DataDirectory, "*.metadata.xml"))
            {
                var root = XDocument.Load(file).Root;
                foreach (var x in root.Elements("entity")) e[(string)x.Attribute("name")] = x;
                foreach (var x in root.Elements("query")) q[(string)x.Attribute("name")] = x;
            }
            queryXml = q;
            entityXml = e;
        }

        // ---------------- persistent entities ----------------

        internal PersistentEntityInfo Entity(string name, bool required)
        {
            if (name == null) { if (required) throw new ArgumentNullException("metadataName"); return null; }
            lock (sync)
            {
                PersistentEntityInfo info;
                if (entities.TryGetValue(name, out info)) return info;
                EnsureLoaded();
                XElement x;
                if (!entityXml.TryGetValue(name, out x))
                {
                    if (required) throw new ArgumentException("No persistent entity metadata for '" + name + "'.");
                    return null;
                }
                info = Build(name, x, TypeCatalog.EntityClass(name));
                entities[name] = info;
                return info;
            }
        }

        internal PersistentEntityInfo EntityForType(Type t)
        {
            string name = TypeCatalog.NameOf(t);
            return name == null ? null : Entity(name, false);
        }

        internal string KeyColumnOfTable(string table)
        {
            lock (sync)
            {
                EnsureLoaded();
                foreach (var kv in entityXml)
                    if (string.Equals((string)kv.Value.Attribute("table"), table, StringComparison.OrdinalIgnoreCase))
                        return Entity(kv.Key, false).Key.Column;
            }
            return null;
        }

        private PersistentEntityInfo Build(string name, XElement x, Type type)
        {
            var info = new PersistentEntityInfo { Name = name, EntityType = type };
            info.SqlAlias = name.Substring(name.LastIndexOf('.') + 1);
            info.Table = (string)x.Attribute("table");
            info.SetAlias((string)x.Attribute("alias"));

            if (type != null)
                foreach (var kv in ClassProperties(type))
                {
                    var p = new PropInfo { Name = kv.Key, Type = kv.Value, Column = "F_" + Snake(kv.Key) };
                    Type element = ListElement(kv.Value);
                    if (typeof(BaseEntity).IsAssignableFrom(kv.Value))
                    {
                        p.Kind = PropKind.Reference;
                        p.Target = TypeCatalog.NameOf(kv.Value);
                        p.Column = "F_" + Snake(kv.Key) + "_ID";
                    }
                    else if (element != null && typeof(BaseEntity).IsAssignableFrom(element))
                    {
                        p.Kind = PropKind.List;
                        p.ElementType = element;
                        p.Target = TypeCatalog.NameOf(element);
                        p.Column = null;
                    }
                    else if (element != null) continue; // lists of plain values are not stored
                    info.Add(p);
                }

            foreach (var el in x.Elements())
            {
                string pn = (string)el.Attribute("name");
                var p = info.Prop(pn) ?? new PropInfo { Name = pn, Type = typeof(object) };
                switch (el.Name.LocalName)
                {
                    case "reference": p.Kind = PropKind.Reference; break;
                    case "list": p.Kind = PropKind.List; break;
                    default: p.Kind = PropKind.Scalar; break;
                }
                if (el.Attribute("entity") != null) p.Target = (string)el.Attribute("entity");
                p.Column = (string)el.Attribute("column");
                if (p.Kind == PropKind.List && p.ElementType == null && p.Target != null) p.ElementType = TypeCatalog.EntityClass(p.Target);
                info.Add(p);
            }

            string keyName = (string)x.Attribute("key");
            info.Key = info.Prop(keyName);
            if (info.Key == null) { info.Key = new PropInfo { Name = keyName, Type = typeof(long), Column = "F_" + Snake(keyName) }; info.Add(info.Key); }
            // a list's default FK column (in the child table) is this entity's key column
            foreach (var p in info.Lists())
                if (p.Column == null) p.Column = info.Key.Column;
            return info;
        }

        /// <summary>PropName -> PROP_NAME (an underscore before each new capitalised word).</summary>
        internal static string Snake(string name)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (i > 0 && char.IsUpper(c))
                {
                    char prev = name[i - 1];
                    bool nextLower = i + 1 < name.Length && char.IsLower(name[i + 1]);
                    if (char.IsLower(prev) || char.IsDigit(prev) || (char.IsUpper(prev) && nextLower)) sb.Append('_');
                }
                sb.Append(char.ToUpperInvariant(c));
            }
            return sb.ToString();
        }

        /// <summary>Bag key -> property type, from the class's P_X constants and its public properties.</summary>
        internal static List<KeyValuePair<string, Type>> ClassProperties(Type type)
        {
            var result = new List<KeyValuePair<string, Type>>();
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy))
            {
                if (!f.IsLiteral || f.FieldType != typeof(string) || !f.Name.StartsWith("P_")) continue;
                string key = (string)f.GetRawConstantValue();
                if (string.IsNullOrEmpty(key) || !seen.Add(key)) continue;
                PropertyInfo pi = Property(type, f.Name.Substring(2)) ?? Property(type, key);
                if (pi == null) continue;
                result.Add(new KeyValuePair<string, Type>(key, pi.PropertyType));
            }
            return result;
        }

        internal static PropertyInfo Property(Type type, string name)
        {
            try
            {
                return type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            }
            catch (AmbiguousMatchException)
            {
                return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => p.Name == name);
            }
        }

        internal static Type ListElement(Type t)
        {
            if (t == typeof(string) || !t.IsGenericType) return null;
            var def = t.GetGenericTypeDefinition();
            if (def == typeof(IList<>) || def == typeof(List<>) || def == typeof(ICollection<>) || def == typeof(IEnumerable<>))
                return t.GetGenericArguments()[0];
            return null;
        }

        // ---------------- query entities ----------------

        internal QueryEntityInfo Query(string name)
        {
            if (name == null) return null;
            lock (sync)
            {
                QueryEntityInfo info;
                if (queries.TryGetValue(name, out info)) return info;
                EnsureLoaded();
                XElement x;
                if (!queryXml.TryGetValue(name, out x)) return null;
                string shortName = name.Substring(name.LastIndexOf('.') + 1);
                info = new QueryEntityInfo { Name = name, EntityType = TypeCatalog.EntityClass(name) };
                info.From = ((string)x.Element("from")).Trim();
                info.SetAlias(shortName);
                foreach (var p in x.Elements("property"))
                    info.Add((string)p.Attribute("name"), (string)p.Attribute("column"));
                info.Key = (string)x.Attribute("key");
                info.GroupBy = info.Expression(info.Key);
                if (info.Key == null)
                {
                    foreach (var candidate in new[] { shortName.Replace("Query", "") + "Id", "Id" })
                        if (info.Expression(candidate) != null) { info.Key = candidate; break; }
                    if (info.Key == null) info.Key = info.Columns[0].Key;
                }
                queries[name] = info;
                return info;
            }
        }
    }
}
