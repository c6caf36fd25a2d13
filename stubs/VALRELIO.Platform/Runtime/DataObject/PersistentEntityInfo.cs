// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataObject), written from the product's calls.
using System;
using System.Collections.Generic;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Runtime.DataObject
{
    internal enum PropKind { Scalar, Reference, List }

    /// <summary>One mapped property: a column, a reference (FK column here) or a child list (FK column in the child table).</summary>
    internal class PropInfo
    {
        internal string Name;
        internal string Column;
        internal Type Type;
        internal PropKind Kind;
        internal string Target;
        internal Type ElementType;
    }

    /// <summary>Display name of a metadata object; itself a metadata object, as the product casts it to one.</summary>
    internal sealed class MetadataAlias : IMetadataObject
    {
        private readonly string text;
        internal MetadataAlias(string text) { this.text = text; }
        public object Alias { get { return this; } }
        public override string ToString() { return text; }
    }

    /// <summary>Metadata of a persistent entity: table, key, columns, references and child lists.</summary>
    public class PersistentEntityInfo : IMetadataObject
    {
        internal string Name;
        internal string Table;
        internal string SqlAlias;
        internal Type EntityType;
        internal PropInfo Key;
        internal readonly List<PropInfo> Properties = new List<PropInfo>();
        private readonly Dictionary<string, PropInfo> byName = new Dictionary<string, PropInfo>(StringComparer.OrdinalIgnoreCase);
        private MetadataAlias alias;

        public object Alias { get { return alias; } }

        internal void SetAlias(string text) { alias = new MetadataAlias(text); }

        internal void Add(PropInfo p)
        {
            PropInfo old;
            if (byName.TryGetValue(p.Name, out old)) Properties.Remove(old);
            byName[p.Name] = p;
            Properties.Add(p);
        }

        internal PropInfo Prop(string name)
        {
            PropInfo p;
            return name != null && byName.TryGetValue(name, out p) ? p : null;
        }

        /// <summary>Scalars and references whose column exists in the data source's table (the rest are transient).</summary>
        internal List<PropInfo> Stored(string dataSourceName)
        {
            var cols = Db.Columns(dataSourceName, Table);
            var list = new List<PropInfo>();
            foreach (var p in Properties)
                if (p.Kind != PropKind.List && cols.Contains(p.Column)) list.Add(p);
            return list;
        }

        internal List<PropInfo> Lists()
        {
            return Properties.FindAll(p => p.Kind == PropKind.List);
        }
    }
}
