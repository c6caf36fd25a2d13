// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataObject.Enums), written from the product's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VALRELIO.Runtime.DataObject.Enums
{
    /// <summary>Class-based metadata enum: each instance has a Name and the Value stored in the database.</summary>
    [Serializable]
    public abstract class VALRELIOEnum
    {
        internal static readonly Dictionary<string, List<VALRELIOEnum>> Registry =
            new Dictionary<string, List<VALRELIOEnum>>(StringComparer.OrdinalIgnoreCase);

        internal readonly string MetadataName;

        protected VALRELIOEnum(string metadataName, string name, string value, bool flag)
        {
            MetadataName = metadataName;
            Name = name;
            Value = value;
            lock (Registry)
            {
                List<VALRELIOEnum> items;
                if (!Registry.TryGetValue(metadataName, out items)) Registry[metadataName] = items = new List<VALRELIOEnum>();
                items.Add(this);
            }
        }

        /// <summary>The enum classes' serialization constructors chain here; nothing serializes them.</summary>
        protected VALRELIOEnum(SerializationInfo info, StreamingContext context) { }

        public string Name { get; private set; }

        public string Value { get; private set; }

        protected static ArrayList InnerGetEnumItems(string metadataName)
        {
            return new ArrayList(EnumFactory.Items(metadataName));
        }

        public override bool Equals(object obj)
        {
            var other = obj as VALRELIOEnum;
            return other != null && string.Equals(other.MetadataName, MetadataName, StringComparison.OrdinalIgnoreCase)
                && other.Value == Value;
        }

        public override int GetHashCode() { return (Value ?? "").GetHashCode(); }

        public override string ToString() { return Value; }

        /// <summary>For the data layer: the item of the enum class <paramref name="enumType"/> whose Value is <paramref name="value"/>.</summary>
        internal static VALRELIOEnum FromValue(Type enumType, string value)
        {
            if (value == null) return null;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(enumType.TypeHandle);
            var field = enumType.GetField("METADATA_NAME");
            string metadataName = field != null ? (string)field.GetValue(null) : null;
            List<VALRELIOEnum> items = metadataName != null ? EnumFactory.Items(metadataName) : null;
            if (items == null || items.Count == 0)
            {
                items = new List<VALRELIOEnum>();
                lock (Registry)
                    foreach (var l in Registry.Values)
                        foreach (var e in l) if (e.GetType() == enumType) items.Add(e);
            }
            foreach (var e in items)
                if (e.Value == value) return e;
            foreach (var e in items)
                if (string.Equals(e.Name, value, StringComparison.OrdinalIgnoreCase)) return e;
            return null;
        }
    }
}
