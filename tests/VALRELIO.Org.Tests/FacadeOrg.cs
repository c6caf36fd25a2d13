using System.Collections.Generic;
using VALRELIO.Auth.Service;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Common.Context;
using VALRELIO.Services.Identification.Context;
using static VALRELIO.Org.Tests.OrgTestBase;

namespace VALRELIO.Org.Tests
{
    /// <summary>A small org built through the product's services: Head office (Root, level "Company") / Sales (A, biz type) / East (A1),
    /// a post under A, a mapped root, three users, a person in charge, two role groups and a role.</summary>
    public class FacadeOrg
    {
        public DeptLevelType Level; public PostType PostType; public DeptBizType BizType; public InChargeType InCharge;
        public Dept Root, A, A1, Post, Mapped;
        public QueryUser U1, U2, U3;   // U1 leads A; U2 in A1; U3 holds the post
        public RoleGroup Group, Group2; public Role Role;   // Role in Group2 (child of Group), member U2

        /// <summary>
        /// Keyed by database path, so each test database gets its org built once and reused by
        /// every test class on it.
        /// </summary>
        private static readonly Dictionary<string, FacadeOrg> built = new Dictionary<string, FacadeOrg>();

        /// <summary>The org of the test class's database, built on first use.</summary>
        public static FacadeOrg Of(OrgDatabase db)
        {
            FacadeOrg o;
            if (!built.TryGetValue(db.Path, out o)) built[db.Path] = o = Build();
            return o;
        }

        private static FacadeOrg Build()
        {
            var o = new FacadeOrg();
            // The root's level and A's biz type read these ids, so the dictionaries are created
            // before any dept.
            o.Level = new DeptLevelType { Code = "CO", Value = "Company", State = LevelState.Normal };
            ServiceFactory.GetService<IDeptLevelTypeService>().CreateDeptLevelType(o.Level);
            o.PostType = new PostType { Code = "MGR", Value = "Manager" };
            ServiceFactory.GetService<IPostTypeService>().CreatePostType(o.PostType);
            o.BizType = new DeptBizType { Code = "SAL", Value = "Selling" };
            ServiceFactory.GetService<IDeptBizTypeService>().InsertEntity(o.BizType);
            o.InCharge = new InChargeType { Code = "FIN", Value = "Finance" };
            ServiceFactory.GetService<IInChargeTypeService>().InsertEntity(o.InCharge);

            o.Root = AddRoot("Head office", code: "HQ", level: o.Level.Id.ToString());
            // The mapped root sits outside U2's depts; the tests use it as a dept the user does
            // not belong to.
            o.Mapped = AddRoot("Partner", new DeptGroup { IsMapOrg = true }, "PTN");
            o.A = AddDept(o.Root, "Sales", code: "S", biz: o.BizType.Id.ToString());
            o.A1 = AddDept(o.A, "East", code: "SE");
            o.Post = AddDept(o.A, "Sales manager", DeptNodeType.Position, "SM", post: o.PostType.Id.ToString());
            o.U1 = AddUser("zhangwei", o.A, "Zhang Wei", leader: true);
            o.U2 = AddUser("wangfang", o.A1, "Wang Fang");
            // U3's extra argument is the post's id, which makes U3 the holder of the post.
            o.U3 = AddUser("lina", o.A, "Li Na", o.Post.DeptId.ToString());
            ServiceFactory.GetService<IUserInChargeService>().CreateUserInCharge(o.A.DeptId, o.U1.UserId, o.InCharge.Id);

            var groups = ServiceFactory.GetService<IRoleGroupService>();
            o.Group = groups.AddRoleGroup(new RoleGroup { Name = "Roles", Code = "RG" });
            // Group2 names Group as its parent, so Group must be added first.
            o.Group2 = groups.AddRoleGroup(new RoleGroup { Name = "Sales roles", Code = "RG2", ParentRoleGroupId = o.Group.RoleGroupId });
            var role = new Role { Name = "Sales staff", Code = "R1", RoleGroup = o.Group2, IncludeInstances = 1 };
            // objtype 1 marks a user relation, so U2 must exist before the role is created.
            role.RoleInstances.Add(new CommonOrgObject { id = o.U2.UserRelId, objtype = 1 });
            o.Role = ServiceFactory.GetService<IRoleService>().CreateRole(role);
            return o;
        }

        /// <summary>Signs a user in as the host does: session user id and the org info of the user's dept.</summary>
        public void SignIn(QueryUser u)
        {
            var dept = new DeptInfo { DeptId = u.DeptId.ToString(), DeptName = u.DeptName, DeptFullId = u.FullDeptId, DeptFullName = u.FullDeptName };
            var info = new OrgUserRelInfo { PrimaryDept = dept };
            info.UserRelDeptIdList[dept.DeptId] = dept;
            DataContextManager.SessionContext = new SessionContext { UserID = u.UserId.ToString() };
            // The org info goes on the session created just above. Setting it before the new
            // session is assigned would lose it.
            DataContextManager.SessionContext.SetValue("OrgContext", "OrgInfo", info);
        }

        /// <summary>The host's authorization: the signed-in user gets the auth item with the given data state and conditions.</summary>
        public void Grant(string code, AuthorizeDataState state, params AuthorizeInstanceCondition[] conditions)
        {
            // Items are stored under the current session's user, so Grant must follow SignIn.
            AuthOptService.SetAuthItems(DataContextManager.SessionContext.UserID, code,
                new AuthorizeInfo { Permission = true, DataState = state, InstanceConditions = new List<AuthorizeInstanceCondition>(conditions) });
        }
    }
}
