// Stand-in for the VALRELIO platform (VALRELIO.Runtime.EntityService), written from the product's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataService;

namespace VALRELIO.Runtime.EntityService
{
    /// <summary>A sort term: property path and direction.</summary>
    internal struct SortTerm
    {
        internal string Path;
        internal bool Ascending;
        internal SortTerm(string path, bool ascending) { Path = path; Ascending = ascending; }
    }

    /// <summary>Reads and writes entities in their tables, and query entities through their FROM clause.</summary>
    internal static class EntityStore
    {
        // ---------------- reading ----------------

        /// <summary>Rows of a persistent entity (or a query entity when <paramref name="scope"/> is over one) as objects of <paramref name="type"/>.</summary>
        internal static List<BaseEntity> Select(string ds, SqlScope scope, Type type, Pred where, IList<SortTerm> sorts, int limit = -1, int offset = 0)
        {
            EntityMapper.Init();
            string whereSql = where != null ? where.Sql(scope) : null;
            string orderSql = Order(scope, sorts, limit >= 0);
            var sql = new StringBuilder("SELECT ");
            PersistentEntityInfo info = scope.Root;
            if (info != null)
            {
                if (type == null || type.IsAbstract || !typeof(BaseEntity).IsAssignableFrom(type)) type = info.EntityType;
                if (scope.Distinct) sql.Append("DISTINCT ");
                var stored = info.Stored(ds);
                for (int i = 0; i < stored.Count; i++)
                    sql.Append(i == 0 ? "" : ", ").Append(scope.RootAlias).Append('.').Append(stored[i].Column).Append(" AS \"").Append(stored[i].Name).Append('"');
            }
            else
            {
                var q = scope.QueryRoot;
                if (type == null || type.IsAbstract || !typeof(BaseEntity).IsAssignableFrom(type)) type = q.EntityType;
                for (int i = 0; i < q.Columns.Count; i++)
                    sql.Append(i == 0 ? "" : ", ").Append(q.Columns[i].Value).Append(" AS \"").Append(q.Columns[i].Key).Append('"');
            }
            if (type == null) throw new InvalidOperationException("No entity class for " + (info != null ? info.Name : scope.QueryRoot.Name));
            sql.Append(" FROM ").Append(scope.From);
            if (!string.IsNullOrEmpty(whereSql)) sql.Append(" WHERE ").Append(whereSql);
            if (info == null && scope.QueryRoot.GroupBy != null) sql.Append(" GROUP BY ").Append(scope.QueryRoot.GroupBy);
            sql.Append(orderSql);
            if (limit >= 0) sql.Append(" LIMIT ").Append(limit).Append(" OFFSET ").Append(offset);
            string[] columns;
            var rows = Db.Rows(ds, sql.ToString(), scope.Parameters, out columns);
            var mapper = new RowMapper(type, info, columns);
            var result = new List<BaseEntity>(rows.Count);
            foreach (var r in rows) result.Add(mapper.Create(r, ds));
            return result;
        }

        internal static int Count(string ds, SqlScope scope, Pred where)
        {
            string whereSql = where != null ? where.Sql(scope) : null;
            var sql = new StringBuilder();
            if (scope.Root != null && scope.Distinct)
                sql.Append("SELECT COUNT(*) FROM (SELECT DISTINCT ").Append(scope.RootAlias).Append('.').Append(scope.Root.Key.Column).Append(" FROM ").Append(scope.From);
            else
                sql.Append("SELECT COUNT(").Append(scope.QueryRoot != null && scope.QueryRoot.GroupBy != null ? "DISTINCT " + scope.QueryRoot.GroupBy : "*").Append(") FROM ").Append(scope.From);
            if (!string.IsNullOrEmpty(whereSql)) sql.Append(" WHERE ").Append(whereSql);
            if (scope.Root != null && scope.Distinct) sql.Append(")");
            return Convert.ToInt32(Db.Scalar(ds, sql.ToString(), scope.Parameters));
        }

        private static string Order(SqlScope scope, IList<SortTerm> sorts, bool stable)
        {
            var sb = new StringBuilder();
            if (sorts != null)
                foreach (var s in sorts)
                    sb.Append(sb.Length == 0 ? " ORDER BY " : ", ").Append(scope.Resolve(s.Path)).Append(s.Ascending ? " ASC" : " DESC");
            if (stable)
            {
                string key = scope.Root != null ? scope.RootAlias + "." + scope.Root.Key.Column : scope.QueryRoot.Expression(scope.QueryRoot.Key);
                sb.Append(sb.Length == 0 ? " ORDER BY " : ", ").Append(key);
            }
            return sb.ToString();
        }

        internal static SqlScope Scope(string metadataName, bool bind)
        {
            var q = MetadataHelper.Instance.Query(metadataName);
            if (q != null) return new SqlScope(q, bind);
            return new SqlScope(MetadataHelper.Instance.Entity(metadataName, true), null, bind);
        }

        internal static BaseEntity Load(string ds, PersistentEntityInfo info, Type type, object key)
        {
            if (info == null || key == null) return null;
            var scope = new SqlScope(info, null, true);
            return Select(ds, scope, type, new Compare(info.Key.Name, "=", EntityMapper.KeyValue(key)), null).FirstOrDefault();
        }

        internal static List<BaseEntity> Children(string ds, PersistentEntityInfo child, Type type, string fkColumn, object parentKey)
        {
            var scope = new SqlScope(child, null, true);
            return Select(ds, scope, type, new Compare(fkColumn, "=", parentKey), new[] { new SortTerm(child.Key.Name, true) });
        }

        internal static bool Exists(string ds, PersistentEntityInfo info, long key)
        {
            var p = new Dictionary<string, object> { { "@k", key } };
            return Db.Scalar(ds, "SELECT 1 FROM " + info.Table + " WHERE " + info.Key.Column + " = @k", p) != null;
        }

        // ---------------- writing ----------------

        /// <summary>Column value of a stored property, when the entity has one (references by their entity's key, or the loaded FK).</summary>
        private static bool ValueFor(BaseEntity e, PropInfo p, EntityState state, out object value)
        {
            value = null;
            if (p.Kind == PropKind.Reference)
            {
                if (e.HasValue(p.Name))
                {
                    var target = e.GetValue(p.Name) as BaseEntity;
                    object key = target != null ? EntityMapper.KeyOf(target) : null;
                    value = key == null || EntityMapper.KeyValue(key) == 0 ? null : key;
                    return true;
                }
                return state.ForeignKeys.TryGetValue(p.Name, out value);
            }
            if (!e.HasValue(p.Name)) return false;
            value = e.GetValue(p.Name);
            return true;
        }

        internal static long Insert(string ds, PersistentEntityInfo info, BaseEntity e, IDictionary<string, object> extra = null)
        {
            EntityMapper.Init();
            var state = EntityMapper.State(e);
            long key = EntityMapper.KeyValue(e.GetValue(info.Key.Name));
            if (key == 0)
            {
                key = GSqlDataAccess.NextSequence(ds, "VALRELIO.Org." + info.Table, 1);
                e.SetValue(info.Key.Name, EntityMapper.Convert(key, info.Key.Type));
            }
            var cols = new List<string>();
            var p = new Dictionary<string, object>();
            foreach (var prop in info.Stored(ds))
            {
                if (extra != null && extra.ContainsKey(prop.Column)) continue;
                object v;
                if (!ValueFor(e, prop, state, out v)) continue;
                cols.Add(prop.Column);
                p["@p" + p.Count] = v;
                if (prop.Kind == PropKind.Reference && v != null) state.ForeignKeys[prop.Name] = v;
            }
            AddExtra(extra, cols, p);
            var sql = new StringBuilder("INSERT INTO ").Append(info.Table).Append(" (").Append(string.Join(", ", cols)).Append(") VALUES (");
            for (int i = 0; i < cols.Count; i++) sql.Append(i == 0 ? "" : ", ").Append("@p").Append(i);
            Db.Execute(ds, sql.Append(')').ToString(), p);
            state.Loaded = true;
            state.DataSource = ds;
            e.MarkClean();
            SaveLists(ds, info, e, key);
            return key;
        }

        internal static int Update(string ds, PersistentEntityInfo info, BaseEntity e, IDictionary<string, object> extra = null)
        {
            EntityMapper.Init();
            var state = EntityMapper.State(e);
            long key = EntityMapper.KeyValue(e.GetValue(info.Key.Name));
            var changed = new HashSet<string>(e.GetChangeSummary().ChangedProperties, StringComparer.OrdinalIgnoreCase);
            var cols = new List<string>();
            var p = new Dictionary<string, object>();
            foreach (var prop in info.Stored(ds))
            {
                if (prop == info.Key || !changed.Contains(prop.Name) || (extra != null && extra.ContainsKey(prop.Column))) continue;
                object v;
                if (!ValueFor(e, prop, state, out v)) continue;
                cols.Add(prop.Column);
                p["@p" + p.Count] = v;
                if (prop.Kind == PropKind.Reference) { if (v != null) state.ForeignKeys[prop.Name] = v; else state.ForeignKeys.Remove(prop.Name); }
            }
            AddExtra(extra, cols, p);
            int rows = 0;
            if (cols.Count > 0)
            {
                var sql = new StringBuilder("UPDATE ").Append(info.Table).Append(" SET ");
                for (int i = 0; i < cols.Count; i++) sql.Append(i == 0 ? "" : ", ").Append(cols[i]).Append(" = @p").Append(i);
                p["@k"] = key;
                rows = Db.Execute(ds, sql.Append(" WHERE ").Append(info.Key.Column).Append(" = @k").ToString(), p);
            }
            state.Loaded = true;
            state.DataSource = ds;
            e.MarkClean();
            SaveLists(ds, info, e, key);
            return rows;
        }

        /// <summary>The child-list FK column (from SaveLists) and its value.</summary>
        private static void AddExtra(IDictionary<string, object> extra, List<string> cols, Dictionary<string, object> p)
        {
            if (extra == null) return;
            foreach (var kv in extra) { cols.Add(kv.Key); p["@p" + p.Count] = kv.Value; }
        }

        /// <summary>Insert when new, else update the changed columns; then the entity's loaded or assigned child lists.</summary>
        internal static int Save(string ds, PersistentEntityInfo info, BaseEntity e, IDictionary<string, object> extra = null)
        {
            var state = EntityMapper.State(e);
            long key = EntityMapper.KeyValue(e.GetValue(info.Key.Name));
            if ((state.Loaded && key != 0) || ((key != 0 || state.DataSource != null) && Exists(ds, info, key))) // a row read with key 0 is a row too
                return Update(ds, info, e, extra);
            Insert(ds, info, e, extra);
            return 1;
        }

        private static void SaveLists(string ds, PersistentEntityInfo info, BaseEntity e, long key)
        {
            foreach (var list in info.Lists())
            {
                if (!e.HasValue(list.Name)) continue;
                var items = e.GetValue(list.Name) as IEnumerable;
                if (items == null) continue;
                var child = MetadataHelper.Instance.Entity(list.Target, false);
                if (child == null) continue;
                PropInfo back = child.Properties.Find(x => x.Kind == PropKind.Reference && string.Equals(x.Column, list.Column, StringComparison.OrdinalIgnoreCase));
                foreach (var item in items.Cast<object>().ToList())
                {
                    var c = item as BaseEntity;
                    if (c == null) continue;
                    if (back != null && !c.HasValue(back.Name)) c.SetValue(back.Name, e);
                    Save(ds, child, c, new Dictionary<string, object> { { list.Column, key } });
                }
            }
        }

        internal static int Delete(string ds, PersistentEntityInfo info, object key)
        {
            var p = new Dictionary<string, object> { { "@k", EntityMapper.KeyValue(key) } };
            return Db.Execute(ds, "DELETE FROM " + info.Table + " WHERE " + info.Key.Column + " = @k", p);
        }

        /// <summary>UPDATE of the rows matching a condition, with property -> value pairs.</summary>
        internal static int UpdateWhere(string ds, PersistentEntityInfo info, IDictionary<string, object> values, Pred where)
        {
            var scope = new SqlScope(info, info.Table, true);
            string whereSql = where.Sql(scope);
            var sets = new List<string>();
            foreach (var kv in values) sets.Add(info.Prop(kv.Key).Column + " = " + scope.Value(kv.Value));
            return Db.Execute(ds, "UPDATE " + info.Table + " SET " + string.Join(", ", sets) + " WHERE " + whereSql, scope.Parameters);
        }
    }
}
