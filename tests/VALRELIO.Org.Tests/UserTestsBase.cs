using System.Linq;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.Tests
{
    /// <summary>A small dept tree (Root / A with posts PA, PA2 / B / B1), users placed in it through IUserRelService.</summary>
    public abstract class UserTestBase : OrgTestBase
    {
        protected IUserService Users => ServiceFactory.GetService<IUserService>();
        /// <summary>
        /// Posts are depts with NodeType Position. Adding a user to a post also relates the user to
        /// the post's parent dept.
        /// </summary>
        protected Dept Root, DeptA, PostA, PostA2, DeptB, DeptB1;

        protected UserTestBase(OrgDatabase db) : base(db)
        {
            // Root's name and code differ; the other depts use one string for both.
            Root = AddRoot("Root" + Run, code: "R" + Run);
            DeptA = AddDept(Root, "A" + Run);
            PostA = AddDept(DeptA, "PA" + Run, DeptNodeType.Position);
            PostA2 = AddDept(DeptA, "PA2" + Run, DeptNodeType.Position);
            DeptB = AddDept(Root, "B" + Run);
            DeptB1 = AddDept(DeptB, "B1" + Run);
        }

        /// <summary>A new user "N"+code, code+Run, in dept and the posts in postIds.</summary>
        protected QueryUser NewUser(string code, Dept dept, string postIds = null, bool leader = false) => AddUser(code + Run, dept, "N" + code, postIds, leader);

        /// <summary>The user's live relations as "deptId:main:relType".</summary>
        protected string[] RelsOf(long userId) =>
            Rels.GetUserRelsByUserId(userId).Where(r => r.State.Equals(UserState.Normal)).Select(r => r.Dept.DeptId + ":" + r.IsMainRel + ":" + r.RelType).OrderBy(s => s).ToArray();

        /// <summary>
        /// Sorts with the same default ordering as RelsOf, so expected and actual arrays line up.
        /// </summary>
        protected static string[] Set(params string[] s) => s.OrderBy(x => x).ToArray();
        /// <summary>
        /// Builds the string RelsOf produces, e.g. "123:1:0" for a main relation of type 0 (dept);
        /// posts have type 1.
        /// </summary>
        protected static string R(Dept d, int main, int relType) => d.DeptId + ":" + main + ":" + relType;
    }
}
