using System;
using System.Linq;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.Tests
{
    /// <summary>A small dept tree made through IDeptService (Root / A with posts PA, PA2 / B / B1), users placed in it through IUserRelService.</summary>
    public abstract class UserTestBase : OrgTestBase
    {
        static int _n;
        protected readonly string Run = "u" + (++_n) + DateTime.Now.ToString("HHmmssfff");
        protected IDeptService Depts => ServiceFactory.GetService<IDeptService>();
        protected IUserRelService Rels => ServiceFactory.GetService<IUserRelService>();
        protected IUserService Users => ServiceFactory.GetService<IUserService>();
        protected Dept Root, DeptA, PostA, PostA2, DeptB, DeptB1;

        protected UserTestBase(OrgDatabase db) : base(db)
        {
            Root = Depts.CreateDeptRoot(new Dept { Name = "Root" + Run, Code = "R" + Run, DeptGroup = new DeptGroup() });
            DeptA = Child(Root, "A", DeptNodeType.Common);
            PostA = Child(DeptA, "PA", DeptNodeType.Position);
            PostA2 = Child(DeptA, "PA2", DeptNodeType.Position);
            DeptB = Child(Root, "B", DeptNodeType.Common);
            DeptB1 = Child(DeptB, "B1", DeptNodeType.Common);
        }

        Dept Child(Dept parent, string name, DeptNodeType type) =>
            Depts.AddChildDept(new Dept { Name = name + Run, Code = name + Run, ParentNodeId = parent.DeptId, ParentDeptId = parent.DeptId, NodeType = type });

        /// <summary>A new user (createType 0) with a main relation to dept, and to the posts in postIds.</summary>
        protected QueryUser NewUser(string code, Dept dept, string postIds = null, bool leader = false) =>
            Rels.AddUserRel(new UserRel { User = new User { Name = "N" + code, Code = code + Run, Dept = dept }, Dept = dept, PostId = postIds, IsLeader = leader }, 0);

        /// <summary>The user's live relations as "deptId:main:relType".</summary>
        protected string[] RelsOf(long userId) =>
            Rels.GetUserRelsByUserId(userId).Where(r => r.State.Equals(UserState.Normal)).Select(r => r.Dept.DeptId + ":" + r.IsMainRel + ":" + r.RelType).OrderBy(s => s).ToArray();

        protected static string[] Set(params string[] s) => s.OrderBy(x => x).ToArray();
        protected static string R(Dept d, int main, int relType) => d.DeptId + ":" + main + ":" + relType;
    }
}
