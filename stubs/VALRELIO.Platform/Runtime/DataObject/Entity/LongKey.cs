// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataObject.Entity), written from the product's calls.
using System;

namespace VALRELIO.Runtime.DataObject.Entity
{
    /// <summary>Primary key of an entity: its metadata name and key value.</summary>
    [Serializable]
    public class LongKey
    {
        internal readonly string TypeName;

        public LongKey(string typeName) { TypeName = typeName; }

        public long Value { get; set; }
    }
}
