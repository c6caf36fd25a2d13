using System;
using System.Data;
using System.IO;
using System.Linq;
using VALRELIO.Auth.Permission;
using VALRELIO.Auth.Permission.Caching;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Common.Context;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALRELIO.Org.Tests
{
    /// <summary>A fresh SQLite database per test class, as the host sets one up.</summary>
    public class OrgDatabase : IDisposable
    {
        /// <summary>
        /// A GUID file name gives each test class its own database, even in the same temp folder.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "org-test-" + Guid.NewGuid().ToString("N") + ".db");

        public OrgDatabase() { Use(); }

        /// <summary>Points the data source "default" at this class's database and sets the session user.</summary>
        public void Use()
        {
            // The "default" source is process-wide, so the test base calls Use again for every
            // test. Another class's fixture may have repointed it in between.
            GSqlDataAccessFactory.SetConnectionString("default", "Data Source=" + Path);
            GSqlDataAccessFactory.CreateSchema("default");
            DataContextManager.SessionContext = new SessionContext { UserID = "1" };
        }

        /// <summary>
        /// A file still held open is left behind rather than failing the run.
        /// </summary>
        public void Dispose() { try { File.Delete(Path); } catch (IOException) { } }
    }

    /// <summary>The base of the test classes, and the org builder they share: depts and users made through the product's services.</summary>
    public abstract class OrgTestBase : IClassFixture<OrgDatabase>
    {
        static int _n;
        /// <summary>A suffix unique to each test, for the codes it makes in its class's database.</summary>
        protected readonly string Run = "t" + (++_n) + DateTime.Now.ToString("HHmmssfff");

        /// <summary>
        /// Repoints the shared data source at this class's database before each test, since tests
        /// run one at a time.
        /// </summary>
        protected OrgTestBase(OrgDatabase db) { db.Use(); }

        protected static IDeptService Depts => ServiceFactory.GetService<IDeptService>();
        protected static IUserRelService Rels => ServiceFactory.GetService<IUserRelService>();

        /// <summary>A root dept (code = name unless given) in a new dept group.</summary>
        public static Dept AddRoot(string name, DeptGroup group = null, string code = null, string level = null) =>
            Depts.CreateDeptRoot(new Dept { Name = name, Code = code ?? name, DeptGroup = group ?? new DeptGroup(), UnitLevelTypeId = level });

        /// <summary>A dept (or post, dummy) under parent; code = name unless given.</summary>
        public static Dept AddDept(Dept parent, string name, DeptNodeType type = null, string code = null, string biz = null, string post = null, string level = null) =>
            Depts.AddChildDept(new Dept { Name = name, Code = code ?? name, ParentNodeId = parent.DeptId, NodeType = type, UnitBizTypeId = biz, PostTypeId = post, UnitLevelTypeId = level });

        /// <summary>A new user (name = code unless given) with its main relation to dept, and to the posts in postIds.</summary>
        public static QueryUser AddUser(string code, Dept dept, string name = null, string postIds = null, bool leader = false, Gender sex = null, FunctionType ft = null) =>
            Rels.AddUserRel(new UserRel { User = new User { Name = name ?? code, Code = code, Dept = dept, Sex = sex, FunctionType = ft }, PostId = postIds, IsLeader = leader }, 0);

        /// <summary>The number the SQL reads from the class's database.</summary>
        protected static long Scalar(string sql) => Convert.ToInt64(GSqlDataAccess.SelectScalar("default", sql));

        /// <summary>The first column the SQL reads, as sorted numbers.</summary>
        protected static long[] Column(string sql) =>
            GSqlDataAccess.SelectDataSet("default", sql).Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r[0])).OrderBy(x => x).ToArray();

        /// <summary>The host's read permission while run runs: reads of an entity (by metadata name) are filtered as filter says;
        /// authItem, if given, is registered as the auth item "VALRELIO.Org@authItem".</summary>
        protected static void WithReadFilter(Func<string, Filter> filter, Action run, string authItem = null)
        {
            if (authItem != null) PermissionCache.SetAuthItem(new BizCompAuthKey { BizComponentName = "VALRELIO.Org", AuthItemName = authItem }, new AuthItem());
            PermissionUtils.ReadPermissionFilter = filter;
            // The filter is reset even when run throws, so later tests read without it.
            try { run(); } finally { PermissionUtils.ReadPermissionFilter = null; }
        }

        class AuthItem : IBizAuthItemInfo { }
    }
}
