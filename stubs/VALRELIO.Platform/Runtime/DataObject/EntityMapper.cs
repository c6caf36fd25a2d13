// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataObject), written from the product's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.EntityService;

namespace VALRELIO.Runtime.DataObject
{
    /// <summary>What the data layer remembers about an entity object: where it was loaded from and its FK values.</summary>
    internal sealed class EntityState
    {
        internal bool Loaded;
        internal string DataSource;
        internal readonly Dictionary<string, object> ForeignKeys = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>Maps the columns of a result (named by property, or by column for persistent entities) onto an entity class.</summary>
    internal sealed class RowMapper
    {
        private readonly Type type;
        private readonly PersistentEntityInfo info;
        private readonly string[] names;
        private readonly Type[] types;
        private readonly int[] kinds; // 0 value, 1 foreign key of a reference, 2 ignored

        internal RowMapper(Type type, PersistentEntityInfo info, string[] columns)
        {
            this.type = type;
            this.info = info;
            names = new string[columns.Length];
            types = new Type[columns.Length];
            kinds = new int[columns.Length];
            Dictionary<string, Type> classProps = null;
            for (int i = 0; i < columns.Length; i++)
            {
                string c = columns[i];
                PropInfo p = info != null ? info.Prop(c) : null;
                if (p == null && info != null)
                    p = info.Properties.Find(x => x.Kind != PropKind.List && string.Equals(x.Column, c, StringComparison.OrdinalIgnoreCase));
                if (p != null)
                {
                    names[i] = p.Name;
                    types[i] = p.Type;
                    kinds[i] = p.Kind == PropKind.Reference ? 1 : p.Kind == PropKind.List ? 2 : 0;
                    continue;
                }
                if (classProps == null)
                {
                    classProps = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                    foreach (var kv in MetadataHelper.ClassProperties(type)) classProps[kv.Key] = kv.Value;
                }
                string key = null;
                foreach (var kv in classProps) if (string.Equals(kv.Key, c, StringComparison.OrdinalIgnoreCase)) { key = kv.Key; break; }
                Type t;
                if (key != null && classProps.TryGetValue(key, out t))
                {
                    names[i] = key;
                    types[i] = t;
                    kinds[i] = typeof(BaseEntity).IsAssignableFrom(t) ? 1 : MetadataHelper.ListElement(t) != null ? 2 : 0;
                }
                else names[i] = c;
            }
        }

        internal BaseEntity Create(object[] row, string ds)
        {
            var e = (BaseEntity)Activator.CreateInstance(type, true);
            var state = EntityMapper.State(e);
            for (int i = 0; i < names.Length; i++)
            {
                object v = row[i];
                switch (kinds[i])
                {
                    case 1:
                        if (v == null) e.SetValue(names[i], null);
                        else state.ForeignKeys[names[i]] = v;
                        break;
                    case 2: break;
                    default: e.SetValue(names[i], EntityMapper.Convert(v, types[i])); break;
                }
            }
            state.DataSource = ds;
            if (info != null && EntityMapper.KeyValue(e.GetValue(info.Key.Name)) != 0) state.Loaded = true;
            e.MarkClean();
            return e;
        }
    }

    /// <summary>Moves values between rows and entity property bags, and loads references and child lists on demand.</summary>
    internal static class EntityMapper
    {
        private static readonly ConditionalWeakTable<BaseEntity, EntityState> states = new ConditionalWeakTable<BaseEntity, EntityState>();

        static EntityMapper()
        {
            BaseEntity.LazyLoader = LazyLoad;
        }

        internal static void Init() { }

        internal static EntityState State(BaseEntity e) { return states.GetValue(e, _ => new EntityState()); }

        internal static object KeyOf(BaseEntity e)
        {
            var info = MetadataHelper.Instance.Entity(e.GetTypeName(), false) ?? MetadataHelper.Instance.EntityForType(e.GetType());
            return info != null ? e.GetValue(info.Key.Name) : null;
        }

        internal static long KeyValue(object key)
        {
            return key == null ? 0 : BaseEntity.ToLong(key);
        }

        /// <summary>A database value as the property's CLR type (enums through their Value).</summary>
        internal static object Convert(object v, Type t)
        {
            if (v == null || v is DBNull) return null;
            if (t == null || t == typeof(object)) return v;
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            if (u.IsInstanceOfType(v)) return v;
            if (typeof(VALRELIOEnum).IsAssignableFrom(u)) return VALRELIOEnum.FromValue(u, SqlFunctions.Text(v));
            if (u == typeof(string)) return SqlFunctions.Text(v);
            if (u == typeof(bool)) return BaseEntity.ToBoolean(SqlFunctions.Text(v));
            if (u == typeof(DateTime)) return BaseEntity.ToDateTime(v);
            if (u == typeof(byte[])) return v is string ? Encoding.UTF8.GetBytes((string)v) : v;
            if (u == typeof(long)) return BaseEntity.ToLong(v);
            if (u == typeof(int)) return (int)BaseEntity.ToLong(v);
            if (u.IsEnum) return Enum.ToObject(u, BaseEntity.ToLong(v));
            try { return System.Convert.ChangeType(v, u, CultureInfo.InvariantCulture); }
            catch (Exception) { return v; }
        }

        /// <summary>BaseEntity.LazyLoader: a reference from its FK, a child list from the children's FK.</summary>
        private static object LazyLoad(BaseEntity e, string property)
        {
            var info = MetadataHelper.Instance.Entity(e.GetTypeName(), false);
            PropInfo p = info != null ? info.Prop(property) : null;
            EntityState state = State(e);
            if (p == null || p.Kind == PropKind.Scalar)
            {
                object fk;
                if (state.ForeignKeys.TryGetValue(property, out fk))
                {
                    var pi = MetadataHelper.Property(e.GetType(), property);
                    if (pi != null && typeof(BaseEntity).IsAssignableFrom(pi.PropertyType))
                        return EntityStore.Load(state.DataSource, MetadataHelper.Instance.EntityForType(pi.PropertyType), pi.PropertyType, fk);
                }
                return null;
            }
            if (p.Kind == PropKind.Reference)
            {
                object fk;
                if (!state.ForeignKeys.TryGetValue(p.Name, out fk) || fk == null) return null;
                var target = MetadataHelper.Instance.Entity(p.Target, false);
                if (target == null) return null;
                Type type = p.Type != null && typeof(BaseEntity).IsAssignableFrom(p.Type) && !p.Type.IsAbstract ? p.Type : target.EntityType;
                return EntityStore.Load(state.DataSource, target, type, fk);
            }
            // child list
            Type element = p.ElementType ?? typeof(BaseEntity);
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
            object key = e.GetValue(info.Key.Name);
            if (!state.Loaded || KeyValue(key) == 0) return list;
            var child = MetadataHelper.Instance.Entity(p.Target, false);
            if (child == null) return list;
            foreach (var c in EntityStore.Children(state.DataSource, child, element, p.Column, key)) list.Add(c);
            return list;
        }
    }
}
