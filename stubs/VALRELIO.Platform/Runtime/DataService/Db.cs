// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataService), written from the product's calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Enums;

namespace VALRELIO.Runtime.DataService
{
    /// <summary>SQLite access shared by the data layer: connections, GSQL rewriting, value conversion.</summary>
    internal static class Db
    {
        internal const string DefaultDataSource = "default";
        internal static readonly Dictionary<string, string> Overrides = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static bool functionsRegistered;

        internal static string ConnectionString(string dataSourceName)
        {
            string name = string.IsNullOrEmpty(dataSourceName) ? DefaultDataSource : dataSourceName;
            lock (Overrides)
            {
                string cs;
                if (Overrides.TryGetValue(name, out cs)) return cs;
                var setting = ConfigurationManager.ConnectionStrings[name];
                if (setting != null) return setting.ConnectionString;
                if (Overrides.TryGetValue(DefaultDataSource, out cs)) return cs;
            }
            var def = ConfigurationManager.ConnectionStrings[DefaultDataSource];
            if (def != null) return def.ConnectionString;
            throw new InvalidOperationException("No connection string for data source '" + name + "' (App.config <connectionStrings> or GSqlDataAccessFactory.SetConnectionString).");
        }

        internal static SqliteConnection Open(string dataSourceName)
        {
            if (!functionsRegistered)
            {
                lock (Overrides)
                {
                    if (!functionsRegistered) { SqlFunctions.Register(); functionsRegistered = true; }
                }
            }
            var cn = new SqliteConnection(ConnectionString(dataSourceName));
            cn.Open();
            using (var cmd = cn.CreateCommand()) { cmd.CommandText = "PRAGMA busy_timeout=10000"; cmd.ExecuteNonQuery(); }
            return cn;
        }

        private static readonly Regex DeleteWithoutFrom = new Regex(@"\bdelete\s+(?!from\b)([A-Za-z_][\w\.]*)(?=\s+where\b|\s*$|\s*;)", RegexOptions.IgnoreCase);

        /// <summary>GSQL -> SQLite: `DELETE T WHERE` gets its FROM.</summary>
        internal static string Rewrite(string sql)
        {
            return DeleteWithoutFrom.Replace(sql, "DELETE FROM $1");
        }

        internal static SqliteCommand Command(SqliteConnection cn, string sql, IDictionary<string, object> parameters)
        {
            var cmd = cn.CreateCommand();
            cmd.CommandText = Rewrite(sql);
            if (parameters != null)
                foreach (var kv in parameters)
                    cmd.Parameters.Add(new SqliteParameter(kv.Key, ToDb(kv.Value)));
            return cmd;
        }

        internal static int Execute(string ds, string sql, IDictionary<string, object> parameters)
        {
            using (var cn = Open(ds))
            using (var cmd = Command(cn, sql, parameters))
                return cmd.ExecuteNonQuery();
        }

        internal static object Scalar(string ds, string sql, IDictionary<string, object> parameters)
        {
            using (var cn = Open(ds))
            using (var cmd = Command(cn, sql, parameters))
            {
                object v = cmd.ExecuteScalar();
                return v is DBNull ? null : v;
            }
        }

        /// <summary>Runs a query and returns its column names and fully read rows (no reader stays open).</summary>
        internal static List<object[]> Rows(string ds, string sql, IDictionary<string, object> parameters, out string[] columns)
        {
            using (var cn = Open(ds))
                return Rows(cn, sql, parameters, out columns);
        }

        internal static List<object[]> Rows(SqliteConnection cn, string sql, IDictionary<string, object> parameters, out string[] columns)
        {
            var rows = new List<object[]>();
            using (var cmd = Command(cn, sql, parameters))
            using (var rd = cmd.ExecuteReader())
            {
                columns = new string[rd.FieldCount];
                for (int i = 0; i < columns.Length; i++) columns[i] = rd.GetName(i);
                while (rd.Read())
                {
                    var row = new object[columns.Length];
                    for (int i = 0; i < row.Length; i++) row[i] = Read(rd, i);
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static object Read(IDataRecord rd, int i)
        {
            if (rd.IsDBNull(i)) return null;
            try { return rd.GetValue(i); }
            catch (Exception) { return rd.GetString(i); }
        }

        internal static DataSet DataSet(SqliteConnection cn, string sql)
        {
            string[] columns;
            var rows = Rows(cn, sql, null, out columns);
            var table = new DataTable("Table");
            for (int c = 0; c < columns.Length; c++)
            {
                Type type = null;
                foreach (var r in rows)
                {
                    if (r[c] == null) continue;
                    if (type == null) type = r[c].GetType();
                    else if (type != r[c].GetType()) { type = typeof(object); break; }
                }
                string name = columns[c];
                for (int n = 1; table.Columns.Contains(name); n++) name = columns[c] + n;
                table.Columns.Add(name, type ?? typeof(object));
            }
            foreach (var r in rows)
            {
                var dr = table.NewRow();
                for (int c = 0; c < columns.Length; c++) dr[c] = r[c] ?? (object)DBNull.Value;
                table.Rows.Add(dr);
            }
            var set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        /// <summary>A CLR value as stored in SQLite: enums by Value, bools 1/0, dates ISO text, entities by key.</summary>
        internal static object ToDb(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is VALRELIOEnum)
            {
                string s = ((VALRELIOEnum)v).Value;
                long l;
                if (s != null && long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out l) && l.ToString(CultureInfo.InvariantCulture) == s) return l;
                return (object)s ?? DBNull.Value;
            }
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (v is Enum) return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (v is int || v is short || v is byte) return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (v is char) return v.ToString();
            if (v is BaseEntity) return ToDb(EntityMapper.KeyOf((BaseEntity)v));
            return v;
        }

        /// <summary>A value written inline as a GSQL literal.</summary>
        internal static string Literal(object v)
        {
            v = ToDb(v);
            if (v is DBNull) return "NULL";
            if (v is string) return "'" + ((string)v).Replace("'", "''") + "'";
            if (v is byte[]) return "X'" + BitConverter.ToString((byte[])v).Replace("-", "") + "'";
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private static readonly Dictionary<string, HashSet<string>> tableColumns = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Columns of a table in the data source (empty when the table does not exist).</summary>
        internal static HashSet<string> Columns(string ds, string table)
        {
            string key = ConnectionString(ds) + "|" + table;
            lock (tableColumns)
            {
                HashSet<string> cols;
                if (tableColumns.TryGetValue(key, out cols)) return cols;
            }
            var set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            string[] names;
            foreach (var r in Rows(ds, "PRAGMA table_info(\"" + table.Replace("\"", "") + "\")", null, out names))
                set.Add(Convert.ToString(r[1], CultureInfo.InvariantCulture));
            if (set.Count > 0)
                lock (tableColumns) tableColumns[key] = set;
            return set;
        }

        internal static void ForgetColumns()
        {
            lock (tableColumns) tableColumns.Clear();
        }
    }
}
