// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataObject), written from the product's calls.
using System;
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Runtime.DataObject
{
    /// <summary>Metadata of a query entity: its FROM clause and property -> SQL expression map.</summary>
    public class QueryEntityInfo : IMetadataObject
    {
        internal string Name;
        internal string From;
        internal string Key;
        /// <summary>The key's expression when the metadata names the key: reads give one row per key.</summary>
        internal string GroupBy;
        internal Type EntityType;
        internal readonly List<KeyValuePair<string, string>> Columns = new List<KeyValuePair<string, string>>();
        private readonly Dictionary<string, string> byName = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private MetadataAlias alias;

        public object Alias { get { return alias; } }

        internal void SetAlias(string text) { alias = new MetadataAlias(text); }

        internal void Add(string property, string expression)
        {
            Columns.Add(new KeyValuePair<string, string>(property, expression));
            byName[property] = expression;
        }

        internal string Expression(string property)
        {
            string e;
            return property != null && byName.TryGetValue(property, out e) ? e : null;
        }
    }
}
