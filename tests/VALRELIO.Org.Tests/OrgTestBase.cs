using System;
using System.IO;
using VALRELIO.Runtime.Common.Context;
using VALRELIO.Runtime.DataService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALRELIO.Org.Tests
{
    /// <summary>A fresh SQLite database per test class, as the host sets one up.</summary>
    public class OrgDatabase : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "org-test-" + Guid.NewGuid().ToString("N") + ".db");

        public OrgDatabase() { Use(); }

        /// <summary>Points the data source "default" at this class's database and sets the session user.</summary>
        public void Use()
        {
            GSqlDataAccessFactory.SetConnectionString("default", "Data Source=" + Path);
            GSqlDataAccessFactory.CreateSchema("default");
            DataContextManager.SessionContext = new SessionContext { UserID = "1" };
        }

        public void Dispose() { try { File.Delete(Path); } catch (IOException) { } }
    }

    public abstract class OrgTestBase : IClassFixture<OrgDatabase>
    {
        protected OrgTestBase(OrgDatabase db) { db.Use(); }
    }
}
