using System.Collections.Generic;
using VALRELIO.Auth.Service;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Common.Context;
using VALRELIO.Services.Identification.Context;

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
            o.Level = new DeptLevelType { Code = "CO", Value = "Company", State = LevelState.Normal };
            ServiceFactory.GetService<IDeptLevelTypeService>().CreateDeptLevelType(o.Level);
            o.PostType = new PostType { Code = "MGR", Value = "Manager" };
            ServiceFactory.GetService<IPostTypeService>().CreatePostType(o.PostType);
            o.BizType = new DeptBizType { Code = "SAL", Value = "Selling" };
            ServiceFactory.GetService<IDeptBizTypeService>().InsertEntity(o.BizType);
            o.InCharge = new InChargeType { Code = "FIN", Value = "Finance" };
            ServiceFactory.GetService<IInChargeTypeService>().InsertEntity(o.InCharge);

            var depts = ServiceFactory.GetService<IDeptService>();
            o.Root = depts.CreateDeptRoot(new Dept { Name = "Head office", Code = "HQ", DeptGroup = new DeptGroup(), UnitLevelTypeId = o.Level.Id.ToString() });
            o.Mapped = depts.CreateDeptRoot(new Dept { Name = "Partner", Code = "PTN", DeptGroup = new DeptGroup { IsMapOrg = true } });
            o.A = depts.AddChildDept(new Dept { Name = "Sales", Code = "S", ParentNodeId = o.Root.DeptId, ParentDeptId = o.Root.DeptId, NodeType = DeptNodeType.Common, UnitBizTypeId = o.BizType.Id.ToString() });
            o.A1 = depts.AddChildDept(new Dept { Name = "East", Code = "SE", ParentNodeId = o.A.DeptId, ParentDeptId = o.A.DeptId, NodeType = DeptNodeType.Common });
            o.Post = depts.AddChildDept(new Dept { Name = "Sales manager", Code = "SM", ParentNodeId = o.A.DeptId, ParentDeptId = o.A.DeptId, NodeType = DeptNodeType.Position, PostTypeId = o.PostType.Id.ToString() });

            var rels = ServiceFactory.GetService<IUserRelService>();
            o.U1 = rels.AddUserRel(new UserRel { User = new User { Name = "Zhang Wei", Code = "zhangwei", Dept = o.A }, Dept = o.A, IsLeader = true }, 0);
            o.U2 = rels.AddUserRel(new UserRel { User = new User { Name = "Wang Fang", Code = "wangfang", Dept = o.A1 }, Dept = o.A1 }, 0);
            o.U3 = rels.AddUserRel(new UserRel { User = new User { Name = "Li Na", Code = "lina", Dept = o.A }, Dept = o.A, PostId = o.Post.DeptId.ToString() }, 0);
            ServiceFactory.GetService<IUserInChargeService>().CreateUserInCharge(o.A.DeptId, o.U1.UserId, o.InCharge.Id);

            var groups = ServiceFactory.GetService<IRoleGroupService>();
            o.Group = groups.AddRoleGroup(new RoleGroup { Name = "Roles", Code = "RG" });
            o.Group2 = groups.AddRoleGroup(new RoleGroup { Name = "Sales roles", Code = "RG2", ParentRoleGroupId = o.Group.RoleGroupId });
            var role = new Role { Name = "Sales staff", Code = "R1", RoleGroup = o.Group2, IncludeInstances = 1 };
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
            DataContextManager.SessionContext.SetValue("OrgContext", "OrgInfo", info);
        }

        /// <summary>The host's authorization: the signed-in user gets the auth item with the given data state and conditions.</summary>
        public void Grant(string code, AuthorizeDataState state, params AuthorizeInstanceCondition[] conditions)
        {
            AuthOptService.SetAuthItems(DataContextManager.SessionContext.UserID, code,
                new AuthorizeInfo { Permission = true, DataState = state, InstanceConditions = new List<AuthorizeInstanceCondition>(conditions) });
        }
    }
}
