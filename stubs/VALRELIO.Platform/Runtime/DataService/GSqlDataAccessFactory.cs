// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataService), written from the product's calls.
using System;
using System.IO;
using VALRELIO.Runtime.DataObject;

namespace VALRELIO.Runtime.DataService
{
    /// <summary>Creates data-access instances for a data source; the host's hooks for data sources.</summary>
    public static class GSqlDataAccessFactory
    {
        public static GSqlDataAccess GetDataAccess(string dataSourceName)
        {
            return new GSqlDataAccess(dataSourceName);
        }

        /// <summary>Host: sets (or overrides the config's) connection string of a data source at run time.</summary>
        public static void SetConnectionString(string dataSourceName, string connectionString)
        {
            lock (Db.Overrides) Db.Overrides[string.IsNullOrEmpty(dataSourceName) ? Db.DefaultDataSource : dataSourceName] = connectionString;
            Db.ForgetColumns();
        }

        /// <summary>
        /// Host: creates the product's schema (Data/schema.sql next to the entity metadata) when the data source
        /// has no tables yet; returns true when it ran the script.
        /// </summary>
        public static bool CreateSchema(string dataSourceName)
        {
            object tables = Db.Scalar(dataSourceName, "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%'", null);
            if (Convert.ToInt64(tables) > 0) return false;
            string script = Path.Combine(MetadataHelper.DataDirectory, "schema.sql");
            if (!File.Exists(script)) throw new FileNotFoundException("Data/schema.sql not found next to the application.");
            Db.Execute(dataSourceName, File.ReadAllText(script), null);
            Db.ForgetColumns();
            return true;
        }
    }
}
