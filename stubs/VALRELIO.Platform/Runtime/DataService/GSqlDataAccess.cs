// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataService), written from the product's calls.
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using VALRELIO.Runtime.DataObject;

namespace VALRELIO.Runtime.DataService
{
    /// <summary>Runs the product's raw GSQL on a data source (static helpers, or an instance from GSqlDataAccessFactory).</summary>
    public class GSqlDataAccess : IDisposable
    {
        internal const string SequenceTable = "T_SYS_SEQUENCE";
        private readonly string dataSourceName;
        private SqliteConnection connection;

        internal GSqlDataAccess(string dataSourceName)
        {
            this.dataSourceName = dataSourceName;
        }

        public System.Data.ConnectionState ConnState
        {
            get { return connection == null ? System.Data.ConnectionState.Closed : connection.State; }
        }

        public void OpenDatabase()
        {
            if (connection == null || connection.State == System.Data.ConnectionState.Closed)
            {
                if (connection != null) connection.Dispose();
                connection = Db.Open(dataSourceName);
            }
        }

        public int ExecuteNonQuery(string sql, params DataParameter[] parameters)
        {
            OpenDatabase();
            using (var cmd = Db.Command(connection, sql, null))
                return cmd.ExecuteNonQuery();
        }

        public DataSet SelectDataSet(string sql)
        {
            OpenDatabase();
            return Db.DataSet(connection, sql);
        }

        public void Dispose()
        {
            if (connection != null) { connection.Dispose(); connection = null; }
        }

        public static int ExecuteNonQuery(string dataSourceName, string sql, params DataParameter[] parameters)
        {
            return Db.Execute(dataSourceName, sql, null);
        }

        public static object SelectScalar(string dataSourceName, string sql, params DataParameter[] parameters)
        {
            return Db.Scalar(dataSourceName, sql, null);
        }

        public static DataSet SelectDataSet(string dataSourceName, string sql, params DataParameter[] parameters)
        {
            using (var cn = Db.Open(dataSourceName))
                return Db.DataSet(cn, sql);
        }

        /// <summary>Reserves <paramref name="count"/> ids of the sequence on the default data source and returns the first.</summary>
        public static long GetNextSequence(string sequenceName, int count)
        {
            return NextSequence(Db.DefaultDataSource, sequenceName, count);
        }

        /// <summary>
        /// Sequences live in T_SYS_SEQUENCE(F_NAME, F_VALUE = last id handed out). A new sequence starts at 1000,
        /// or after the highest key already in the table it is named after ("VALRELIO.Org.T_ORG_X").
        /// </summary>
        internal static long NextSequence(string dataSourceName, string sequenceName, int count)
        {
            if (count < 1) count = 1;
            using (var cn = Db.Open(dataSourceName))
            {
                Exec(cn, "CREATE TABLE IF NOT EXISTS " + SequenceTable + " (F_NAME TEXT PRIMARY KEY, F_VALUE INTEGER)", null);
                Exec(cn, "BEGIN IMMEDIATE", null);
                try
                {
                    var p = new Dictionary<string, object> { { "@name", sequenceName } };
                    object last;
                    using (var cmd = Db.Command(cn, "SELECT F_VALUE FROM " + SequenceTable + " WHERE F_NAME=@name", p))
                        last = cmd.ExecuteScalar();
                    long first;
                    if (last == null || last is DBNull)
                    {
                        first = Math.Max(1000, HighestKey(cn, sequenceName) + 1);
                        p["@value"] = first + count - 1;
                        Exec(cn, "INSERT INTO " + SequenceTable + " (F_NAME, F_VALUE) VALUES (@name, @value)", p);
                    }
                    else
                    {
                        first = Convert.ToInt64(last) + 1;
                        p["@value"] = first + count - 1;
                        Exec(cn, "UPDATE " + SequenceTable + " SET F_VALUE=@value WHERE F_NAME=@name", p);
                    }
                    Exec(cn, "COMMIT", null);
                    return first;
                }
                catch
                {
                    try { Exec(cn, "ROLLBACK", null); } catch (Exception) { }
                    throw;
                }
            }
        }

        private static long HighestKey(SqliteConnection cn, string sequenceName)
        {
            int dot = sequenceName.LastIndexOf('.');
            string table = dot >= 0 ? sequenceName.Substring(dot + 1) : sequenceName;
            string keyColumn = MetadataHelper.Instance.KeyColumnOfTable(table);
            if (keyColumn == null) return 0;
            try
            {
                using (var cmd = Db.Command(cn, "SELECT MAX(" + keyColumn + ") FROM " + table, null))
                {
                    object v = cmd.ExecuteScalar();
                    return v == null || v is DBNull ? 0 : Convert.ToInt64(v);
                }
            }
            catch (SqliteException) { return 0; }
        }

        private static void Exec(SqliteConnection cn, string sql, IDictionary<string, object> p)
        {
            using (var cmd = Db.Command(cn, sql, p)) cmd.ExecuteNonQuery();
        }
    }
}
