// Stand-in for the VALRELIO platform (VALRELIO.Runtime.NamedSql), written from the product's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.NamedSql.Ibatis;

namespace VALRELIO.Runtime.NamedSql
{
    /// <summary>
    /// Named SQL statements from the product's Data/NamedSql/*.xml (&lt;sqlMap namespace&gt;&lt;statement id&gt;):
    /// #p# binds a parameter, $p$ pastes its text; several commands are separated by ';'.
    /// </summary>
    public static class NamedSqlUtils
    {
        private static readonly object sync = new object();
        private static Dictionary<string, string> statements;

        public static ISqlStatementExecutor GetExecutor(string dataSourceName, string statementId)
        {
            string sql;
            lock (sync)
            {
                if (statements == null) statements = Load();
                if (!statements.TryGetValue(statementId, out sql))
                    throw new ArgumentException("No named SQL statement '" + statementId + "'.");
            }
            return new Executor(dataSourceName, statementId, sql);
        }

        private static Dictionary<string, string> Load()
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var file in Directory.GetFiles(Path.Combine(MetadataHelper.DataDirectory, "NamedSql"), "*.xml"))
            {
                var root = XDocument.Load(file).Root;
                string ns = (string)root.Attribute("namespace");
                foreach (var st in root.Elements("statement"))
                    result[ns + "." + (string)st.Attribute("id")] = st.Value;
            }
            return result;
        }

        private sealed class Executor : ISqlStatementExecutor
        {
            private static readonly Regex Bound = new Regex(@"#(\w+)#");
            private static readonly Regex Pasted = new Regex(@"\$(\w+)\$");
            private readonly string ds, id, text;

            internal Executor(string ds, string id, string text) { this.ds = ds; this.id = id; this.text = text; }

            public int Update(IDictionary<string, object> parameters) { return Execute(parameters); }

            public int Delete(IDictionary<string, object> parameters) { return Execute(parameters); }

            public IList<T> QueryForList<T>(IDictionary<string, object> parameters)
            {
                string[] columns;
                var rows = Query(parameters, out columns);
                var list = new List<T>(rows.Count);
                if (typeof(BaseEntity).IsAssignableFrom(typeof(T)))
                {
                    var mapper = new RowMapper(typeof(T), MetadataHelper.Instance.EntityForType(typeof(T)), columns);
                    foreach (var r in rows) list.Add((T)(object)mapper.Create(r, ds));
                }
                else
                    foreach (var r in rows) list.Add(r.Length == 0 ? default(T) : (T)EntityMapper.Convert(r[0], typeof(T)));
                return list;
            }

            public T QueryForObject<T>(IDictionary<string, object> parameters)
            {
                var list = QueryForList<T>(parameters);
                return list.Count == 0 ? default(T) : list[0];
            }

            private int Execute(IDictionary<string, object> parameters)
            {
                int rows = 0;
                using (var cn = Db.Open(ds))
                    foreach (var command in Commands(parameters))
                        using (var cmd = Db.Command(cn, command.Key, command.Value))
                            rows += cmd.ExecuteNonQuery();
                return rows;
            }

            private List<object[]> Query(IDictionary<string, object> parameters, out string[] columns)
            {
                var commands = Commands(parameters);
                if (commands.Count == 0) throw new InvalidOperationException("Named SQL '" + id + "' is empty.");
                using (var cn = Db.Open(ds))
                {
                    for (int i = 0; i < commands.Count - 1; i++)
                        using (var cmd = Db.Command(cn, commands[i].Key, commands[i].Value)) cmd.ExecuteNonQuery();
                    var last = commands[commands.Count - 1];
                    return Db.Rows(cn, last.Key, last.Value, out columns);
                }
            }

            /// <summary>The statement's commands with $p$ pasted and #p# turned into @p, each with its parameters.</summary>
            private List<KeyValuePair<string, IDictionary<string, object>>> Commands(IDictionary<string, object> parameters)
            {
                var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                if (parameters != null) foreach (var kv in parameters) values[kv.Key] = kv.Value;
                string sql = Pasted.Replace(text, m => Paste(values, m.Groups[1].Value));
                var result = new List<KeyValuePair<string, IDictionary<string, object>>>();
                foreach (var part in Split(sql))
                {
                    var bound = new Dictionary<string, object>();
                    string command = Bound.Replace(part, m =>
                    {
                        string name = m.Groups[1].Value;
                        object v;
                        if (!values.TryGetValue(name, out v)) throw new ArgumentException("Named SQL '" + id + "' needs parameter '" + name + "'.");
                        bound["@" + name] = v;
                        return "@" + name;
                    });
                    result.Add(new KeyValuePair<string, IDictionary<string, object>>(command, bound));
                }
                return result;
            }

            private string Paste(Dictionary<string, object> values, string name)
            {
                object v;
                if (!values.TryGetValue(name, out v)) throw new ArgumentException("Named SQL '" + id + "' needs parameter '" + name + "'.");
                object db = Db.ToDb(v);
                return db is DBNull ? "" : Convert.ToString(db, System.Globalization.CultureInfo.InvariantCulture);
            }

            /// <summary>Splits on ';' outside quotes; drops empty parts.</summary>
            private static List<string> Split(string sql)
            {
                var parts = new List<string>();
                var sb = new StringBuilder();
                bool quoted = false;
                foreach (char c in sql)
                {
                    if (c == '\'') quoted = !quoted;
                    if (c == ';' && !quoted) { Flush(parts, sb); continue; }
                    sb.Append(c);
                }
                Flush(parts, sb);
                return parts;
            }

            private static void Flush(List<string> parts, StringBuilder sb)
            {
                string s = sb.ToString().Trim();
                if (s.Length > 0) parts.Add(s);
                sb.Clear();
            }
        }
    }
}
