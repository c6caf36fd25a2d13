/*
 * Tests how authorization items granted to the signed-in user are resolved into dept, user, role
 * and role-group id sets, range checks, org units and user sub-selects. The constructor signs in
 * U2, so "current user" in every assertion means U2. Grants are built with On for fixed ids and
 * Variable for runtime variables. Results are compared as sorted string arrays through Sorted and
 * S, so the order the services return ids in does not matter.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Auth.Entity;
using VALRELIO.Auth.Service;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using Xunit;

namespace VALRELIO.Org.Tests
{
    /// <summary>Authorization items resolved into org units, the current user's depts and roles.</summary>
    public class FacadeAuthTests : OrgTestBase
    {
        /// <summary>
        /// Fixture object holding the named depts, users, roles, role groups, post and level; Grant
        /// and SignIn are called on it.
        /// </summary>
        private readonly FacadeOrg o;
        /// <summary>
        /// Resolved from ServiceFactory when the instance is built; its answers are expected to
        /// match the user signed in by the constructor.
        /// </summary>
        private readonly IOrgAPIService api = ServiceFactory.GetService<IOrgAPIService>();

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every Fact and each one
        /// starts with U2 signed in.
        /// </summary>
        public FacadeAuthTests(OrgDatabase db) : base(db) { o = FacadeOrg.Of(db); o.SignIn(o.U2); }

        /// <summary>
        /// Fixed-value condition: the id goes in as its only value in string form, so id 42 gives
        /// Values {"42"}, and Operater carries the field path it applies to.
        /// </summary>
        private static AuthorizeInstanceCondition On(string operater, long id, bool includeChild = false, bool onlyChild = false)
        {
            return new AuthorizeInstanceCondition { Operater = operater, Values = new[] { id.ToString() }, IncludeChild = includeChild, OnlyChild = onlyChild };
        }

        /// <summary>
        /// Variable condition: the single value is the variable name rather than an id, and
        /// OptRuleInfo names the object and object type it is evaluated against.
        /// </summary>
        private static AuthorizeInstanceCondition Variable(string name, long objectId, AuthorizationObjectType type, bool includeChild = false)
        {
            return new AuthorizeInstanceCondition { IsVariableCondition = true, Values = new[] { name }, IncludeChild = includeChild, OptRuleInfo = new OptRuleInfo { ObjectId = objectId.ToString(), ObjectType = type } };
        }

        /// <summary>
        /// Uses the same text ordering as S, so both sides of an Equal line up.
        /// </summary>
        private static string[] Sorted(IEnumerable<string> ids) { return ids.OrderBy(x => x).ToArray(); }
        /// <summary>
        /// Ids are sorted as strings, not numbers, so 10 comes before 9.
        /// </summary>
        private static string[] S(params long[] ids) { return ids.Select(x => x.ToString()).OrderBy(x => x).ToArray(); }

        [Fact]
        public void CustomRangeResolvedAndChecked()
        {
            // IncludeChild on A puts A and the depts below it in range, while Root shows up only
            // as a visible parent.
            o.Grant("dept", AuthorizeDataState.Custom, On("VALRELIO.Org.Dept.DeptId", o.A.DeptId, includeChild: true));
            var item = api.GetCommonAuthItem("dept");
            Assert.True(item.IsLimited);
            Assert.Equal(S(o.A.DeptId), Sorted(item.DeptIdOnlyInCludeChilds));
            Assert.Equal(S(o.Root.DeptId, o.A.DeptId), Sorted(item.DeptVisableParentlds));
            // A1 lies under A and passes; Root is only a visible parent, so the range check
            // rejects it.
            Assert.True(api.CheckDeptInRangeByAuthCode(o.A1.DeptId, "dept"));
            Assert.False(api.CheckDeptInRangeByAuthCode(o.Root.DeptId, "dept"));
            Assert.Equal(S(o.A.DeptId), Sorted(api.GetCommonAuthItemByUserID("dept", o.U2.UserId).DeptIds));
        }

        [Fact]
        public void UsersRolesRoleGroupsAndOnlyChild()
        {
            // One grant mixing all four kinds of condition; onlyChild on A keeps A itself out of
            // the dept sets.
            o.Grant("mixed", AuthorizeDataState.Custom, On("DeptId", o.A.DeptId, onlyChild: true), On("VALRELIO.Org.QueryUser.UserId", o.U3.UserId),
                On("VALRELIO.Org.RoleGroup.RoleGroupId", o.Group2.RoleGroupId), On("VALRELIO.Org.Role.RoleId", o.Role.RoleId));
            var item = api.GetCommonAuthItem("mixed");
            // The only dept condition is onlyChild, so nothing lands in the plain DeptIds list.
            Assert.Empty(item.DeptIds);
            Assert.Equal(S(o.A.DeptId), Sorted(item.DeptIdOnlyInCludeChilds));
            Assert.Equal(S(o.U3.UserId), Sorted(item.UserIds));
            Assert.Equal(S(o.Root.DeptId, o.A.DeptId), Sorted(item.DeptVisableParentlds));   // U3 is in A
            // Only Group2 is granted, yet Group appears too, listed with it among the parent role
            // groups.
            Assert.Equal(S(o.Group.RoleGroupId, o.Group2.RoleGroupId), Sorted(item.AllParentRoleGroupIds));
            Assert.False(api.CheckDeptInRangeByAuthCode(o.A.DeptId, "mixed"));   // only its children
            Assert.True(api.CheckDeptInRangeByAuthCode(o.Post.DeptId, "mixed"));
        }

        [Fact]
        public void DataStatesAllSelfNoneAndMissing()
        {
            o.Grant("all", AuthorizeDataState.All);
            // All leaves the item unlimited, so any dept, even Mapped, passes.
            Assert.False(api.GetCommonAuthItem("all").IsLimited);
            Assert.True(api.CheckDeptInRangeByAuthCode(o.Mapped.DeptId, "all"));
            o.Grant("self", AuthorizeDataState.Self);
            // Self is limited with no dept range, so Mapped is rejected.
            Assert.True(api.GetCommonAuthItem("self").IsLimited);
            Assert.False(api.CheckDeptInRangeByAuthCode(o.Mapped.DeptId, "self"));
            o.Grant("none", AuthorizeDataState.None, On("DeptId", o.A.DeptId));
            // None drops its conditions: A was given but DeptIds stays empty.
            Assert.Empty(api.GetCommonAuthItem("none").DeptIds);
            Assert.False(api.CheckDeptInRangeByAuthCode(o.A.DeptId, "none"));
            // A code never granted comes back as a limited item with no range, not as null.
            Assert.True(api.GetCommonAuthItem("not-granted").IsLimited);
            Assert.False(api.CheckDeptInRangeByAuthCode(o.A.DeptId, "not-granted"));
            Assert.Equal("", OrgUtils.GetSelSegmentByAuthItemCode("not-granted", o.A.DeptId));   // no info for the code
            Assert.Equal("", OrgUtils.GetSelSegmentByAuthItemCode("none", o.A.DeptId));          // limited, no ranges: no dangling " and ..."
        }

        [Fact]
        public void VariablesAndTheIncludeChildCheck()
        {
            // The variable resolves to the current user, U2, even though Root is passed as the
            // object id.
            o.Grant("me", AuthorizeDataState.Custom, Variable("GetCurrentUser", o.Root.DeptId, AuthorizationObjectType.User));
            Assert.Equal(S(o.U2.UserId), Sorted(api.GetCommonAuthItem("me").UserIds));
            // the level-"Company" dept above the user's depts (ObjectType Dept: the object is a user)
            o.Grant("company", AuthorizeDataState.Custom, Variable("GetCurrentUserLevelXDept:" + o.Level.Id, o.U2.UserId, AuthorizationObjectType.Dept, includeChild: true));
            // Root is the dept at the given level above U2's depts; with includeChild set, Post
            // below it falls in range.
            Assert.Equal(S(o.Root.DeptId), Sorted(api.GetCommonAuthItem("company").DeptIds));
            Assert.True(api.CheckDeptInRangeByAuthCode(o.Post.DeptId, "company"));
            // The third list behaves like include-child parents: A1 under A passes, but A listed
            // only there fails two lines down, while the second list matches the id itself and a
            // null third list is accepted.
            Assert.True(ObjectExtension.IsHavePremission(o.A1.DeptId.ToString(), new List<string>(), new List<string> { o.A.DeptId.ToString() }));
            Assert.True(ObjectExtension.IsHavePremission(o.A.DeptId.ToString(), new List<string> { o.A.DeptId.ToString() }, null));
            Assert.False(ObjectExtension.IsHavePremission(o.A.DeptId.ToString(), new List<string>(), new List<string> { o.A.DeptId.ToString() }));
        }

        [Fact]
        public void CurrentUsersDeptsAndRoles()
        {
            Assert.Equal(new[] { o.A1.DeptId }, OrgUtils.GetCurrentUserPrimaryDept().Select(u => u.Id).ToArray());
            Assert.Equal(new[] { o.A1.DeptId }, OrgUtils.GetCurrentUserBelonesDept().Select(u => u.Id).ToArray());
            var all = OrgUtils.GetCurrentUserBelonesDeptAndRoles();
            // Order matters here: the dept entry (type 0) comes before the role entry (type 2).
            Assert.Equal(new[] { "0:" + o.A1.DeptId, "2:" + o.Role.RoleId }, all.Select(u => u.ObjType + ":" + u.Id).ToArray());
            var depts = new List<long>(); var roles = new List<long>(); var groups = new List<long>();
            // Fills the caller's lists: depts gains A1's ancestors Root and A, and groups holds
            // both Group and Group2.
            OrgUtils.GetUserDeptsAndRoles(o.U2.UserId, depts, roles, groups);
            Assert.Equal(new[] { o.Root.DeptId, o.A.DeptId, o.A1.DeptId }, depts.OrderBy(x => x).ToArray());
            Assert.Equal(new[] { o.Role.RoleId }, roles.ToArray());
            Assert.Equal(new[] { o.Group.RoleGroupId, o.Group2.RoleGroupId }, groups.OrderBy(x => x).ToArray());
            // A session carrying only a UserID has no org info, so the primary dept lookup throws.
            VALRELIO.Runtime.Common.Context.DataContextManager.SessionContext = new VALRELIO.Runtime.Common.Context.SessionContext { UserID = "1" };
            Assert.ThrowsAny<System.Exception>(() => OrgUtils.GetCurrentUserPrimaryDept());   // no org info in the session
        }

        [Fact]
        public void CurrentUsersDeptAtLevelX()
        {
            // Type codes follow the ObjType values used above: 0 dept, 1 user, 2 role, 3 role
            // group. A level of -1 returns the matching depts themselves, while a level id lifts
            // them to the dept at that level.
            string[] Keys(long user, long objId, int type, long level) { return Sorted(OrgUtils.GetCurrentUserLevelXDeptForIM(user, objId, type, level).Keys); }
            Assert.Equal(S(o.A1.DeptId), Keys(o.U2.UserId, o.Root.DeptId, 0, -1));      // the user's depts inside a dept
            Assert.Equal(S(o.A1.DeptId), Keys(o.U2.UserId, o.Post.DeptId, 0, -1));      // a post stands for its dept
            Assert.Empty(Keys(o.U2.UserId, o.Mapped.DeptId, 0, -1));                    // a dept outside the user's
            Assert.Equal(S(o.Root.DeptId), Keys(o.U2.UserId, o.Root.DeptId, 0, o.Level.Id));
            Assert.Equal(S(o.A.DeptId), Keys(o.U2.UserId, o.U1.UserId, 1, -1));         // the depts of another user
            Assert.Equal(S(o.A1.DeptId), Keys(o.U2.UserId, o.Role.RoleId, 2, -1));      // where the user holds the role
            Assert.Equal(S(o.Root.DeptId), Keys(o.U2.UserId, o.Group.RoleGroupId, 3, o.Level.Id));
            // U1 does not hold Role anywhere, so nothing comes back.
            Assert.Empty(Keys(o.U1.UserId, o.Role.RoleId, 2, -1));
        }

        [Fact]
        public void AuthItemIntoOrgUnitsAndUserSubSelect()
        {
            o.Grant("units", AuthorizeDataState.All, On("VALRELIO.Org.Dept.DeptId", o.A.DeptId, includeChild: true), On("VALRELIO.Org.QueryUser.UserId", o.U2.UserId),
                On("VALRELIO.Org.RoleGroup.RoleGroupId", o.Group.RoleGroupId), On("VALRELIO.Org.Role.RoleId", o.Role.RoleId));
            // Each condition becomes one named unit whose ObjType matches its kind: dept, user,
            // role, role group.
            var units = OrgUtils.GetCommonAuthItemByAuthCode("units");
            Assert.Equal(new[] { "0:Sales", "1:Wang Fang", "2:Sales staff", "3:Roles" }, units.Select(u => u.ObjType + ":" + u.Name).OrderBy(x => x).ToArray());
            var item = OrgUtils.GetAuthItemsByAuthCode("units");
            Assert.Equal(S(o.A.DeptId), Sorted(item.DeptIdOnlyInCludeChilds));
            Assert.Equal(S(o.U2.UserId), Sorted(item.UserIds));
            // With -1 for the dept, the sub-select covers all three users.
            Assert.Equal(new[] { o.U1.UserId, o.U2.UserId, o.U3.UserId }, Column(OrgUtils.GetSelSegmentByAuthItemCode("units", -1)));
            o.Grant("sales", AuthorizeDataState.All, On("VALRELIO.Org.Dept.DeptId", o.A.DeptId, includeChild: true));
            // Passing A1 narrows the same kind of grant to the user inside that dept.
            Assert.Equal(new[] { o.U2.UserId }, Column(OrgUtils.GetSelSegmentByAuthItemCode("sales", o.A1.DeptId)));   // only inside the dept
            o.Grant("limited", AuthorizeDataState.Limited);
            // Limited with no conditions yields a single placeholder unit whose Id is -1.
            Assert.Equal(-1, OrgUtils.GetCommonAuthItemByAuthCode("limited").Single().Id);
            Assert.Equal(new[] { o.U2.UserId }, Column(OrgUtils.GetSelSegmentByAuthItemCode("limited", o.A1.DeptId)));
            // Unlike GetCommonAuthItem, this returns null for a code that was never granted.
            Assert.Null(OrgUtils.GetCommonAuthItemByAuthCode("not-granted"));
        }

        [Fact]
        public void PickerUsersUnderTheAuthItemsReadPermission()
        {
            // The read filter applies only to the QueryUser model under auth code "pick" and
            // admits U1 alone. Listing A's children therefore gives dept A1 and user U1, and U2 is
            // left out.
            WithReadFilter(m => m == "VALRELIO.Org.QueryUser" ? Filter.Equal("UserId", o.U1.UserId) : null, () =>
            {
                var nodes = ServiceFactory.GetService<IOrgObjectService>().GetChildOrgUnitList(o.A.DeptId.ToString(), 0, "User", true, false, false, false, "VALRELIO.Org@pick");
                Assert.Equal(new[] { "0:" + o.A1.DeptId, "1:" + o.U1.UserId }, nodes.Select(n => n.ObjType + ":" + n.Id).OrderBy(x => x).ToArray());
            }, "pick");
        }
    }
}
