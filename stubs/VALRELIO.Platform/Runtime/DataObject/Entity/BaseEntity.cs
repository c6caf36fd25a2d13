// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataObject.Entity), written from the product's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using VALRELIO.Runtime.DataObject.Enums;

namespace VALRELIO.Runtime.DataObject.Entity
{
    /// <summary>Entity as a property bag keyed by property name, with change tracking.</summary>
    [Serializable]
    public abstract class BaseEntity
    {
        /// <summary>Set by the data layer: loads a reference or child list that has no value yet.</summary>
        internal static Func<BaseEntity, string, object> LazyLoader;

        private readonly string typeName;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> changed = new List<string>();

        protected BaseEntity(string typeName)
        {
            this.typeName = typeName;
        }

        /// <summary>The generated entities' serialization constructors chain here; nothing serializes entities.</summary>
        protected BaseEntity(SerializationInfo info, StreamingContext context) { }

        protected string TypeName { get { return typeName; } }

        public string GetTypeName() { return typeName; }

        /// <summary>The changed properties that the metadata stores, of the entity and of the loaded entities it refers to ("User.Email").</summary>
        public ChangeSummary GetChangeSummary()
        {
            var names = StoredChanges("");
            foreach (var v in values) if (v.Value is BaseEntity) names.AddRange(((BaseEntity)v.Value).StoredChanges(v.Key + "."));
            return new ChangeSummary(names.ToArray());
        }

        private List<string> StoredChanges(string prefix)
        {
            var info = MetadataHelper.Instance.Entity(typeName, false);
            var stored = info != null ? info.Stored(DataService.Db.DefaultDataSource) : null;
            return changed.FindAll(p => stored == null || stored.Contains(info.Prop(p))).ConvertAll(p => prefix + p);
        }

        public void AcceptChanges() { changed.Clear(); }

        public void SetNull(string propertyName) { Put(propertyName, null); }

        // ---- raw bag access for the data layer ----
        internal IDictionary<string, object> Values { get { return values; } }
        internal bool HasValue(string p) { return values.ContainsKey(p); }
        internal object GetValue(string p) { object v; return values.TryGetValue(p, out v) ? v : null; }
        internal void SetValue(string p, object v) { values[p] = v is DBNull ? null : v; }
        internal void MarkClean() { changed.Clear(); }

        // ---- untyped ----
        protected object Get(string propertyName) { return GetValue(propertyName); }
        protected void Set(string propertyName, object value) { Put(propertyName, value); }

        // ---- typed getters ----
        protected string GetString(string propertyName)
        {
            object v = GetValue(propertyName);
            if (v == null) return null;
            if (v is string) return (string)v;
            if (v is VALRELIOEnum) return ((VALRELIOEnum)v).Value;
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (v is byte[]) return System.Text.Encoding.UTF8.GetString((byte[])v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        protected long GetLong(string propertyName) { return ToLong(GetValue(propertyName)); }

        protected int GetInteger(string propertyName) { return (int)ToLong(GetValue(propertyName)); }

        protected bool GetBoolean(string propertyName)
        {
            object v = GetValue(propertyName);
            if (v == null) return false;
            if (v is bool) return (bool)v;
            if (v is string) return ToBoolean((string)v);
            return ToLong(v) != 0;
        }

        /// <summary>Stored text as a flag: "true"/"false", else anything but "", "0" and "N".</summary>
        internal static bool ToBoolean(string text)
        {
            string s = text.Trim();
            bool b;
            if (bool.TryParse(s, out b)) return b;
            return s.Length > 0 && s != "0" && !s.Equals("N", StringComparison.OrdinalIgnoreCase);
        }

        protected DateTime GetDateTime(string propertyName) { return ToDateTime(GetValue(propertyName)); }

        protected byte[] GetBinary(string propertyName)
        {
            object v = GetValue(propertyName);
            if (v is string) return System.Text.Encoding.UTF8.GetBytes((string)v);
            return v as byte[];
        }

        protected object GetEntity(string propertyName)
        {
            if (!HasValue(propertyName) && LazyLoader != null)
            {
                object loaded = LazyLoader(this, propertyName);
                values[propertyName] = loaded;
                return loaded;
            }
            return GetValue(propertyName);
        }

        protected object GetList(string propertyName)
        {
            object v = GetValue(propertyName);
            if (v != null) return v;
            if (!HasValue(propertyName) && LazyLoader != null) v = LazyLoader(this, propertyName);
            if (v == null) v = NewListFor(propertyName);
            if (v != null) values[propertyName] = v;
            return v;
        }

        protected IList<T> GetList<T>(string propertyName)
        {
            object v = GetValue(propertyName);
            if (v == null && !HasValue(propertyName) && LazyLoader != null) v = LazyLoader(this, propertyName);
            IList<T> list = v as IList<T>;
            if (list == null)
            {
                list = new List<T>();
                if (v is IEnumerable)
                    foreach (object o in (IEnumerable)v) list.Add((T)o);
            }
            values[propertyName] = list;
            return list;
        }

        // ---- typed setters ----
        protected void SetString(string propertyName, string value) { Put(propertyName, value); }
        protected void SetLong(string propertyName, long value) { Put(propertyName, value); }
        protected void SetInteger(string propertyName, int value) { Put(propertyName, value); }
        protected void SetBoolean(string propertyName, bool value) { Put(propertyName, value); }
        protected void SetDateTime(string propertyName, DateTime value) { Put(propertyName, value); }
        protected void SetBinary(string propertyName, byte[] value) { Put(propertyName, value); }
        protected void SetEntity<T>(string propertyName, T value) { Put(propertyName, value); }

        // ---- helpers ----
        private void Put(string p, object v)
        {
            bool had = values.ContainsKey(p);
            object old = had ? values[p] : null;
            values[p] = v;
            if (had && Same(old, v)) return;
            if (!changed.Contains(p)) changed.Add(p);
        }

        private object NewListFor(string propertyName)
        {
            var prop = GetType().GetProperty(propertyName);
            if (prop == null || !prop.PropertyType.IsGenericType) return null;
            Type[] args = prop.PropertyType.GetGenericArguments();
            if (args.Length != 1) return null;
            return Activator.CreateInstance(typeof(List<>).MakeGenericType(args[0]));
        }

        private static bool Same(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            if (a is BaseEntity || b is BaseEntity || a is byte[] || b is byte[] || a is IList || b is IList) return false;
            return Norm(a) == Norm(b);
        }

        private static string Norm(object v)
        {
            if (v is VALRELIOEnum) return ((VALRELIOEnum)v).Value;
            if (v is bool) return (bool)v ? "1" : "0";
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        internal static long ToLong(object v)
        {
            if (v == null || v is DBNull) return 0;
            if (v is long) return (long)v;
            if (v is int) return (int)v;
            if (v is bool) return (bool)v ? 1 : 0;
            if (v is VALRELIOEnum) v = ((VALRELIOEnum)v).Value;
            if (v is string)
            {
                string s = ((string)v).Trim();
                if (s.Length == 0) return 0;
                long l;
                if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
                return (long)Convert.ToDecimal(s, CultureInfo.InvariantCulture);
            }
            return Convert.ToInt64(v, CultureInfo.InvariantCulture);
        }

        internal static DateTime ToDateTime(object v)
        {
            if (v == null || v is DBNull) return default(DateTime);
            if (v is DateTime) return (DateTime)v;
            string s = Convert.ToString(v, CultureInfo.InvariantCulture).Trim();
            if (s.Length == 0) return default(DateTime);
            DateTime d;
            if (DateTime.TryParseExact(s, new[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss" },
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return DateTime.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
