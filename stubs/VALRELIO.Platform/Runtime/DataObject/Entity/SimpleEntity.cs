// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataObject.Entity), written from the product's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;
using VALRELIO.Runtime.DataObject.Enums;

namespace VALRELIO.Runtime.DataObject.Entity
{
    /// <summary>Non-persistent (query / value) entity: the same property bag as BaseEntity.</summary>
    [Serializable]
    public abstract class SimpleEntity : BaseEntity
    {
        protected SimpleEntity(string typeName) : base(typeName) { }

        protected SimpleEntity(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>JSON of the entity's values (nested entities as objects, enums as their Value).</summary>
        public string Serialize()
        {
            return new JavaScriptSerializer().Serialize(Plain(this));
        }

        private static object Plain(object v)
        {
            if (v == null) return null;
            if (v is BaseEntity)
            {
                var d = new Dictionary<string, object>();
                foreach (var kv in ((BaseEntity)v).Values) d[kv.Key] = Plain(kv.Value);
                return d;
            }
            if (v is VALRELIOEnum) return ((VALRELIOEnum)v).Value;
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (v is byte[]) return Convert.ToBase64String((byte[])v);
            if (v is IEnumerable && !(v is string))
            {
                var list = new List<object>();
                foreach (object o in (IEnumerable)v) list.Add(Plain(o));
                return list;
            }
            return v;
        }
    }
}
