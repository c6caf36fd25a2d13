// Stand-in for the VALRELIO platform (VALRELIO.Runtime.EntityService), written from the product's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataService;

namespace VALRELIO.Runtime.EntityService
{
    /// <summary>
    /// Where property paths of a query turn into SQL: over a persistent entity (its table, joins through references
    /// and child lists) or over a query entity (its FROM clause and property map). Values become bound parameters,
    /// or inline literals when <see cref="Parameters"/> is null.
    /// </summary>
    internal sealed class SqlScope
    {
        internal readonly PersistentEntityInfo Root;
        internal readonly QueryEntityInfo QueryRoot;
        internal readonly string RootAlias;
        internal readonly Dictionary<string, object> Parameters;
        internal bool Distinct;
        private readonly Dictionary<string, PersistentEntityInfo> aliases = new Dictionary<string, PersistentEntityInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> autoJoins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly StringBuilder joins = new StringBuilder();

        internal SqlScope(PersistentEntityInfo root, string rootAlias, bool bind)
        {
            Root = root;
            RootAlias = rootAlias ?? root.SqlAlias;
            aliases[RootAlias] = root;
            Parameters = bind ? new Dictionary<string, object>() : null;
        }

        internal SqlScope(QueryEntityInfo root, bool bind)
        {
            QueryRoot = root;
            Parameters = bind ? new Dictionary<string, object>() : null;
        }

        internal string From
        {
            get
            {
                if (QueryRoot != null) return QueryRoot.From;
                return Root.Table + (RootAlias == Root.Table ? "" : " " + RootAlias) + joins;
            }
        }

        internal string Value(object v)
        {
            if (Parameters == null) return Db.Literal(v);
            string name = "@p" + Parameters.Count;
            Parameters[name] = v;
            return name;
        }

        /// <summary>Explicit join (IEntityQuery.AddJoin): <paramref name="path"/> is a reference or child list of the entity at <paramref name="parentAlias"/>.</summary>
        internal void Join(string path, bool inner, string parentAlias, string alias)
        {
            PersistentEntityInfo parent = aliases[parentAlias];
            PropInfo p = parent.Prop(path);
            if (p == null || p.Kind == PropKind.Scalar) throw new ArgumentException("'" + path + "' is not a reference or list of " + parent.Name);
            AddJoin(parentAlias, parent, p, alias, inner);
        }

        private void AddJoin(string parentAlias, PersistentEntityInfo parent, PropInfo p, string alias, bool inner)
        {
            var target = MetadataHelper.Instance.Entity(p.Target, true);
            joins.Append(inner ? " INNER JOIN " : " LEFT JOIN ").Append(target.Table).Append(' ').Append(alias).Append(" ON ");
            if (p.Kind == PropKind.Reference)
                joins.Append(alias).Append('.').Append(target.Key.Column).Append(" = ").Append(parentAlias).Append('.').Append(p.Column);
            else
            {
                joins.Append(alias).Append('.').Append(p.Column).Append(" = ").Append(parentAlias).Append('.').Append(parent.Key.Column);
                Distinct = true;
            }
            aliases[alias] = target;
        }

        /// <summary>A property path ("Name", "Dept.DeptId", "DeptGroup.ViewType.Id", "u.UserId") as a SQL expression.</summary>
        internal string Resolve(string path)
        {
            string sql = string.IsNullOrEmpty(path) ? null : QueryRoot != null ? ResolveInQuery(path) : ResolveInEntity(path);
            if (sql == null)
                throw new ArgumentException("Unknown property '" + path + "' of " + (Root != null ? Root.Name : QueryRoot.Name));
            return sql;
        }

        private string ResolveInQuery(string path)
        {
            string e = QueryRoot.Expression(path);
            if (e != null) return e;
            if (path.IndexOf('.') < 0) return path.StartsWith("F_", StringComparison.OrdinalIgnoreCase) ? path : null;
            string[] seg = path.Split('.');
            e = QueryRoot.Expression(string.Concat(seg));
            if (e != null) return e;
            if (seg.Length == 2 && Regex.IsMatch(QueryRoot.From, @"\b" + Regex.Escape(seg[0]) + @"\b"))
                return seg[0] + "." + (seg[1].StartsWith("F_", StringComparison.OrdinalIgnoreCase) ? seg[1] : "F_" + MetadataHelper.Snake(seg[1]));
            return null;
        }

        private string ResolveInEntity(string path)
        {
            string[] seg = path.Split('.');
            string alias = RootAlias;
            PersistentEntityInfo info = Root;
            int i = 0;
            PersistentEntityInfo explicitInfo;
            if (seg.Length > 1 && aliases.TryGetValue(seg[0], out explicitInfo)) { alias = seg[0]; info = explicitInfo; i = 1; }
            for (; i < seg.Length; i++)
            {
                bool last = i == seg.Length - 1;
                PropInfo p = info.Prop(seg[i]);
                if (p == null)
                    return last && seg[i].StartsWith("F_", StringComparison.OrdinalIgnoreCase) ? alias + "." + seg[i] : null;
                if (p.Kind == PropKind.Scalar) return alias + "." + p.Column; // "IsMapOrg.Id": the value itself
                var target = MetadataHelper.Instance.Entity(p.Target, false);
                if (p.Kind == PropKind.Reference)
                {
                    if (last) return alias + "." + p.Column;
                    if (target == null) return null;
                    if (i == seg.Length - 2 && string.Equals(seg[i + 1], target.Key.Name, StringComparison.OrdinalIgnoreCase))
                        return alias + "." + p.Column;
                }
                else if (last || target == null) return null;
                string joinKey = alias + "." + p.Name;
                string joined;
                if (!autoJoins.TryGetValue(joinKey, out joined))
                {
                    joined = "j" + autoJoins.Count;
                    while (aliases.ContainsKey(joined)) joined += "_";
                    AddJoin(alias, info, p, joined, false);
                    autoJoins[joinKey] = joined;
                }
                alias = joined;
                info = target;
            }
            return null;
        }
    }

    /// <summary>A predicate tree shared by Filter and Condition.</summary>
    internal abstract class Pred
    {
        internal abstract string Sql(SqlScope s);

        internal static Pred And(Pred a, Pred b) { return a == null ? b : b == null ? a : new Junction(a, b, " AND "); }
        internal static Pred Or(Pred a, Pred b) { return a == null ? b : b == null ? a : new Junction(a, b, " OR "); }
    }

    internal sealed class Junction : Pred
    {
        private readonly Pred a, b;
        private readonly string op;
        internal Junction(Pred a, Pred b, string op) { this.a = a; this.b = b; this.op = op; }
        internal override string Sql(SqlScope s) { return "(" + a.Sql(s) + op + b.Sql(s) + ")"; }
    }

    internal sealed class NotPred : Pred
    {
        private readonly Pred a;
        internal NotPred(Pred a) { this.a = a; }
        internal override string Sql(SqlScope s) { return "(NOT " + a.Sql(s) + ")"; }
    }

    /// <summary>path op value.</summary>
    internal sealed class Compare : Pred
    {
        private readonly string path, op;
        private readonly object value;
        internal Compare(string path, string op, object value) { this.path = path; this.op = op; this.value = value; }

        internal override string Sql(SqlScope s)
        {
            string left = s.Resolve(path);
            if (value == null)
            {
                if (op == "=") return left + " IS NULL";
                if (op == "<>") return left + " IS NOT NULL";
            }
            return left + " " + op + " " + s.Value(value);
        }
    }

    internal sealed class IsNullPred : Pred
    {
        private readonly string path;
        internal IsNullPred(string path) { this.path = path; }
        internal override string Sql(SqlScope s) { return s.Resolve(path) + " IS NULL"; }
    }

    internal sealed class InPred : Pred
    {
        private readonly string path;
        private readonly List<object> values = new List<object>();
        internal InPred(string path, IEnumerable values)
        {
            this.path = path;
            if (values != null) foreach (object v in values) this.values.Add(v);
        }

        internal override string Sql(SqlScope s)
        {
            if (values.Count == 0) return "1 = 0";
            var sb = new StringBuilder(s.Resolve(path)).Append(" IN (");
            for (int i = 0; i < values.Count; i++) sb.Append(i == 0 ? "" : ", ").Append(s.Value(values[i]));
            return sb.Append(')').ToString();
        }
    }

    internal sealed class LikePred : Pred
    {
        private readonly string path, pattern;
        internal LikePred(string path, string pattern) { this.path = path; this.pattern = pattern; }
        internal override string Sql(SqlScope s) { return s.Resolve(path) + " LIKE " + s.Value(pattern); }
    }

    /// <summary>left LIKE right between two raw expressions (Projection.NewExpression).</summary>
    internal sealed class RawLike : Pred
    {
        private readonly string left, right;
        internal RawLike(string left, string right) { this.left = left; this.right = right; }
        internal override string Sql(SqlScope s) { return left + " LIKE " + right; }
    }
}
