/*
 * Checks the org query facades IOrgAPIService and IOrgObjectService against the org that FacadeOrg
 * builds. Each test calls the facades and compares the returned ids, sorted by Ids, with the
 * depts, users, role groups and roles FacadeOrg made. FacadeOrg.Of builds the org once per
 * database path, so every test in the class reads the same base rows. Tests that add rows give
 * them codes ending in Run. Backdated update times written by one test stay in the database for
 * later tests in the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using Xunit;

namespace VALRELIO.Org.Tests
{
    /// <summary>IOrgAPIService and IOrgObjectService over the org of <see cref="FacadeOrg"/>.</summary>
    public class FacadeTests : OrgTestBase
    {
        /// <summary>
        /// This is the same org object in every test of the class, because FacadeOrg.Of caches it
        /// by db.Path.
        /// </summary>
        private readonly FacadeOrg o;
        /// <summary>
        /// Field initializers run before the base constructor, so both services are fetched before
        /// OrgTestBase's constructor calls db.Use.
        /// </summary>
        private readonly IOrgAPIService api = ServiceFactory.GetService<IOrgAPIService>();
        private readonly IOrgObjectService obj = ServiceFactory.GetService<IOrgObjectService>();

        /// <summary>
        /// The base constructor first points the default data source at this class's database and
        /// resets the session user. Only after that can Of build the org there on the first test.
        /// </summary>
        public FacadeTests(OrgDatabase db) : base(db) { o = FacadeOrg.Of(db); }

        /// <summary>
        /// Projects each item to its id and sorts ascending. The expected arrays list items in the
        /// order they were created, so these assertions rely on ids ascending in that order.
        /// </summary>
        internal static long[] Ids<T>(IEnumerable<T> items, Func<T, long> id) { return items.Select(id).OrderBy(x => x).ToArray(); }
        private static long[] DeptIds(IEnumerable<Dept> d) { return Ids(d, x => x.DeptId); }
        private static long[] DeptIds(IEnumerable<DeptQuery> d) { return Ids(d, x => x.DeptId); }
        private static long[] Users(IEnumerable<QueryUser> u) { return Ids(u, x => x.UserId); }

        [Fact]
        public void NavigatesTheDeptTree()
        {
            // The last flag decides whether the mapped root comes back. With true it is listed
            // beside Root; with false only Root is returned.
            Assert.Equal(new[] { o.Root.DeptId, o.Mapped.DeptId }, DeptIds(api.GetRootDepts(-1, null, true)));
            Assert.Equal(new[] { o.Root.DeptId }, DeptIds(api.GetRootDepts(-1, null, false)));
            // By code, only the direct child A is returned. Neither A1 under it nor the post is
            // included.
            Assert.Equal(new[] { o.A.DeptId }, DeptIds(api.GetChildDeptsByDeptCode("HQ", true, false, false)));
            // With this flag set, both levels of depts under Root come back, but the post under A
            // does not.
            Assert.Equal(new[] { o.A.DeptId, o.A1.DeptId }, DeptIds(api.GetChildDeptListByDeptId(o.Root.DeptId, -1, true, false, true)));
            // This is only a Contains check, so the result may hold other nodes beside A1.
            Assert.Contains(o.A1.DeptId, DeptIds(api.GetAllChildDeptList(o.Root.DeptId, true, true)));
            // Only A was created with BizType, so the filter keeps A alone.
            Assert.Equal(new[] { o.A.DeptId }, DeptIds(api.GetChildDeptListByBizTypeId(o.Root.DeptId, o.BizType.Id)));
            Assert.Equal(new[] { o.Post.DeptId }, DeptIds(api.GetChildPostByPostTypeId(o.A.DeptId, o.PostType.Id)));
            // Returns a single dept, the direct parent of A1.
            Assert.Equal(o.A.DeptId, api.GetParentDeptListByDeptId(o.A1.DeptId, true).DeptId);
            // With false, A1 itself is left out, so only its ancestors Root and A remain.
            Assert.Equal(new[] { o.Root.DeptId, o.A.DeptId }, DeptIds(api.GetAllParentDeptListByDeptId(o.A1.DeptId, false)));
            Assert.Equal(new[] { o.A1.DeptId }, DeptIds(api.GetDeptListByKeyWord("East")));
            Assert.Equal(o.A1.DeptId, api.GetDeptByDeptCode("SE").DeptId);
            // An unknown dept id throws OrgOptException rather than giving an empty list.
            Assert.Throws<OrgOptException>(() => api.GetAllParentDeptListByDeptId(999999, true));
        }

        [Fact]
        public void PostsOfADeptAndTheirHolders()
        {
            Assert.Equal(new[] { o.Post.DeptId }, DeptIds(api.GetPostsByDeptId(o.A.DeptId, -1)));
            Assert.Equal(new[] { o.Post.DeptId }, DeptIds(api.GetPostsByDeptCode("S", "MGR")));
            // Lookup by ids reaches the post directly under A.
            Assert.Equal(new[] { o.Post.DeptId }, DeptIds(obj.GetPostsByDeptIdAndPostTypeId(o.A.DeptId, o.PostType.Id, false)));
            // With true, the lookup by codes reaches the post two levels below HQ. With false
            // (next line) it stops at HQ's direct children.
            Assert.Equal(new[] { o.Post.DeptId }, DeptIds(obj.GetPostsByDeptCodeAndPostTypeCode("HQ", "MGR", true)));
            Assert.Empty(obj.GetPostsByDeptCodeAndPostTypeCode("HQ", "MGR", false));   // the post is not directly under the root
            // U3 holds the post through its PostId. U1, who is only a member of A, is not
            // returned.
            Assert.Equal(new[] { o.U3.UserId }, Ids(obj.GetPostUserByDeptAndPostId(o.A.DeptId, o.PostType.Id), u => u.UserId));
            Assert.Equal(new[] { o.U3.UserId }, Ids(obj.GetPostUserByDeptCodeAndPostCode("S", "MGR"), u => u.UserId));
        }

        [Fact]
        public void UsersOfADeptWithTheirFlags()
        {
            Assert.Equal(o.U1.UserId, api.GetUserByUserCode("zhangwei").UserId);
            // U1 is the only user created with leader: true.
            Assert.Equal(new[] { o.U1.UserId }, Users(api.GetQueryUserListLeaderByDeptId(o.A.DeptId)));
            Assert.Equal(new[] { o.A.DeptId }, DeptIds(api.GetLeaderDeptListByUserId(o.U1.UserId)));
            // With every flag set, the result holds A's direct members U1 and U3 plus U2 from the
            // sub-dept A1.
            Assert.Equal(new[] { o.U1.UserId, o.U2.UserId, o.U3.UserId }, Users(api.GetQuerUsersBydeptId(o.A.DeptId, true, true, true, true)));
            Assert.Equal(new[] { o.U1.UserId }, Users(api.GetQuerUsersBydeptCode("S", false, true, true, false)));   // no sub-depts, no post holders
            // A page size of 10 at page 0 returns all three users on one page.
            Assert.Equal(3, api.GetQueryUserByDeptIdPage(o.A.DeptId, true, true, true, true, 10, 0, true).Entities.Count);
            // The Like filter matches the name anywhere in UserName, and only U2's name contains
            // the text.
            var wang = api.GetQueryUserByDeptIdAndFilter(o.A.DeptId, true, true, true, true, 10, 0, true, Filter.Like("UserName", "Wang", MatchMode.Anywhere));
            Assert.Equal(new[] { o.U2.UserId }, Users(wang.Entities.Cast<QueryUser>()));
            // Direct members of A come back, including the post holder U3. U2, who sits in A1, is
            // left out.
            Assert.Equal(new[] { o.U1.UserId, o.U3.UserId }, Users(obj.GetUserListByDeptId(o.A.DeptId)));
        }

        [Fact]
        public void PersonsInCharge()
        {
            Assert.Equal(new[] { o.InCharge.Id }, Ids(api.GetInChargeTypesByDeptCode("S"), t => t.Id));
            // The in-charge type set on A is not reported for its child A1.
            Assert.Empty(api.GetInChargeTypesByDeptId(o.A1.DeptId));
            // FacadeOrg created this in-charge link for U1 on A with the FIN type.
            Assert.Equal(new[] { o.U1.UserId }, Ids(api.GetUserChargeListByDeptId(o.A.DeptId, -1), c => c.UserId));
            Assert.Equal(new[] { o.U1.UserId }, Ids(obj.GetUserByInChargeTypeCodeAndDeptCode("FIN", "S"), c => c.UserId));
        }

        [Fact]
        public void DeptsOfAUserAndLeaderChecks()
        {
            // U3's dept list gives A, its main relation; the post list below gives the post it
            // holds.
            Assert.Equal(new[] { o.A.DeptId }, Ids(api.GetUserDeptListByUserId(o.U3.UserId, true), u => u.DeptId));
            Assert.Equal(new[] { o.Post.DeptId }, Ids(api.GetPostUserListByUserId(o.U3.UserId, true), u => u.DeptId));
            // With every flag false, only U2's own dept A1 comes back. With every flag true (next
            // line), the ancestors A and Root are added.
            Assert.Equal(new[] { o.A1.DeptId }, Ids(api.GetUserBelonesDeptList(o.U2.UserId, false, false, false, false), d => d.DeptId));
            Assert.Equal(new[] { o.Root.DeptId, o.A.DeptId, o.A1.DeptId }, Ids(api.GetUserBelonesDeptList(o.U2.UserId, true, true, true, true), d => d.DeptId));
            // main relation in a child dept, part-time in its parent: each dept once
            Dept p = AddDept(o.Mapped, "Branch", code: "BR" + Run), p1 = AddDept(p, "Branch desk", code: "BD" + Run);
            // The main relation is in p1, the child.
            QueryUser both = AddUser("both" + Run, p1);
            // A part-time relation is added in p, the parent of p1.
            Rels.AddUserRelsToDepts(new[] { both.UserId }, new[] { p.DeptId });
            // p is reached twice, as the part-time dept and as the parent of p1, yet it is
            // expected only once.
            Assert.Equal(new[] { o.Mapped.DeptId, p.DeptId, p1.DeptId }, Ids(api.GetUserBelonesDeptList(both.UserId, true, true, true, true), d => d.DeptId));
            // A level type of -1 applies no level filter, so U2's dept A1 comes back.
            Assert.Equal(new[] { o.A1.DeptId }, Ids(api.GetQueryUserListByLevelTypeId(o.U2.UserId, -1), d => d.DeptId));
            Assert.Empty(api.GetQueryUserListByLevelTypeId(o.U2.UserId, o.Level.Id));   // East has no level type
            // U1 leads A and U3 is in A, so the relation holds without looking at parent depts.
            Assert.True(api.CheckLeaderMemberRelation(o.U1.UserId, o.U3.UserId, false));
            // U2 sits in A1, below A, so without the parent flag U1 does not count as U2's leader.
            Assert.False(api.CheckLeaderMemberRelation(o.U1.UserId, o.U2.UserId, false));
            Assert.True(api.CheckLeaderMemberRelation(o.U1.UserId, o.U2.UserId, true));   // leads A, a parent of U2's dept
            // U2 leads no dept, so the check fails even with parents included.
            Assert.False(api.CheckLeaderMemberRelation(o.U2.UserId, o.U1.UserId, true));
            // Sets U2 as session user, with A1 as primary dept. The next test's constructor resets
            // the session through db.Use.
            o.SignIn(o.U2);
            // Both current-user calls read the org info SignIn stored in the session.
            Assert.Equal(new[] { o.A1.DeptId }, Ids(api.GetCurrentUserPrimaryDept(), u => u.Id));
            Assert.Equal(new[] { o.A1.DeptId }, Ids(api.GetCurrentUserBelonesDept(), u => u.Id));
            Assert.Equal(new[] { o.A1.DeptId }, obj.GetCurrentDept(o.Post.DeptId));   // a post stands for its dept
        }

        [Fact]
        public void RolesAndRoleGroups()
        {
            // U2 has the role through the role's instance list, which names U2's relation id with
            // objtype 1.
            Assert.Equal(new[] { o.Role.RoleId }, Ids(api.GetUserRoleList(o.U2.UserId), r => r.RoleId));
            // Only the role's own group Group2 comes back, not its parent Group.
            Assert.Equal(new[] { o.Group2.RoleGroupId }, Ids(api.GetUserRoleGroupList(o.U2.UserId), g => g.RoleGroupId));
            // Group has no parent, so it is the only root group.
            Assert.Equal(new[] { o.Group.RoleGroupId }, Ids(api.GetRootRoleGroupList(), g => g.RoleGroupId));
            Assert.Equal(new[] { o.Group2.RoleGroupId }, Ids(api.GetChildRoleGroupList(o.Group.RoleGroupId), g => g.RoleGroupId));
            // With true, roles of child groups are included. With false (next line) only roles
            // placed directly in Group count, and there are none.
            Assert.Equal(new[] { o.Role.RoleId }, Ids(api.GetRoleListByRoleGroupId(o.Group.RoleGroupId, true), r => r.RoleId));
            Assert.Empty(api.GetRoleListByRoleGroupId(o.Group.RoleGroupId, false));
            // Users come from roles in Group's subtree, so U2 is found through Group2's role.
            Assert.Equal(new[] { o.U2.UserId }, Ids(api.GetRoleCacheUserByRoleGroupId(o.Group.RoleGroupId), u => u.UserId));
            // The list holds the ancestors of Group2, without Group2 itself.
            Assert.Equal(new[] { o.Group.RoleGroupId }, Ids(api.GetAllParentRoleGroupList(o.Group2.RoleGroupId), g => g.RoleGroupId));
            // By role, the result includes the role's own group Group2 and that group's parent.
            Assert.Equal(new[] { o.Group.RoleGroupId, o.Group2.RoleGroupId }, Ids(api.GetAllParentRoleGroupListByRoleId(o.Role.RoleId), g => g.RoleGroupId));
            Assert.Equal(o.Group2.RoleGroupId, api.GetRoleGroupByGroupCode("RG2").RoleGroupId);
            Assert.Equal(o.Role.RoleId, api.GetRoleByRoleCode("R1").RoleId);
            Assert.Equal(new[] { o.U2.UserId }, Ids(obj.GetUserListByRoleId(o.Role.RoleId), u => u.UserId));
        }

        [Fact]
        public void ChangeFeedSinceATimestamp()
        {
            // Ten minutes back, older than the one-minute hold-back window but newer than the
            // one-day cutoff below.
            DateTime old = DateTime.Now.AddMinutes(-10);
            // Each save stores the backdated LastUpdateTime. The assertions below rely on
            // SaveChanges keeping the time set here. These rows stay backdated for later tests in
            // the class.
            var d = Depts.GetEntity(o.A1.DeptId); d.LastUpdateTime = old; Depts.SaveChanges(d);
            var users = ServiceFactory.GetService<IUserService>(); var u = users.GetEntity(o.U1.UserId); u.LastUpdateTime = old; users.SaveChanges(u);
            var r = Rels.GetEntity(o.U2.UserRelId); r.LastUpdateTime = old; Rels.SaveChanges(r);
            // rows changed in the last minute wait for the next poll
            Assert.Equal(new[] { o.A1.DeptId }, DeptIds(api.GetChangeDeptListForUpdate(DateTime.Now.AddDays(-1))));
            Assert.Equal(new[] { o.U1.UserId }, Ids(api.GetChangeUserListForUpdate(DateTime.Now.AddDays(-1)), x => x.UserId));
            Assert.Equal(new[] { o.U2.UserRelId }, Ids(api.GetChangeQueryUserListForUpdate(DateTime.Now.AddDays(-1)), x => x.UserRelId));
            // A cutoff five minutes back is later than the backdated A1 row, so A1 drops out, and
            // the test expects no dept at all.
            Assert.Empty(api.GetChangeDeptListForUpdate(DateTime.Now.AddMinutes(-5)));
        }

        [Fact]
        public void KeywordSearchWithinRanges()
        {
            // The scope is given as a dept id with no keyword. It returns A itself, A1 below it
            // and the post.
            Assert.Equal(new[] { o.A.DeptId, o.A1.DeptId, o.Post.DeptId }, DeptIds(api.GetDeptQueryListByStr(new[] { o.A.DeptId.ToString() }, null, null, true, true)));
            // The scope may also be given as a full dept id, and the keyword narrows the result to
            // A1.
            Assert.Equal(new[] { o.A1.DeptId }, DeptIds(api.GetDeptQueryListByStr(new[] { o.A.FullDeptId }, null, "East", true, true)));
            // The scope reaches only A1 and below, so depts named "Sales" higher up are not found.
            Assert.Empty(api.GetDeptQueryListByStr(new[] { o.A1.DeptId.ToString() }, null, "Sales", true, true));
            Assert.Equal(new[] { o.U2.UserId }, Users(api.GetUserQueryListByStr(new[] { o.A1.DeptId.ToString() }, null, true, true)));
            Assert.Equal(new[] { o.A.DeptId, o.A1.DeptId }, DeptIds(api.GetDeptQueryListByStr(new[] { o.A.DeptId.ToString() }, null, null, true, false)));   // no posts
            Assert.Equal(new[] { o.U1.UserId, o.U2.UserId }, Users(api.GetUserQueryListByStr(new[] { o.A.DeptId.ToString() }, null, true, false)));   // no post holders
            // p and q are siblings under the mapped root.
            Dept p = AddDept(o.Mapped, "Outlet", code: "OU" + Run), q = AddDept(o.Mapped, "Kiosk", code: "KI" + Run);
            // The main relation is in q; the next line adds a part-time relation in p.
            QueryUser part = AddUser("part" + Run, q);
            Rels.AddUserRelsToDepts(new[] { part.UserId }, new[] { p.DeptId });
            // With the part-time flag set, a user whose only tie to p is part-time is found in p's
            // scope.
            Assert.Equal(new[] { part.UserId }, Users(api.GetUserQueryListByStr(new[] { p.DeptId.ToString() }, null, true, true)));
            Assert.Empty(api.GetUserQueryListByStr(new[] { p.DeptId.ToString() }, null, false, true));   // no part-time users
            // A group id scope includes the group itself and its child group.
            Assert.Equal(new[] { o.Group.RoleGroupId, o.Group2.RoleGroupId }, Ids(api.GetRoleGroupQueryListByStr(new[] { o.Group.RoleGroupId.ToString() }, null), g => g.RoleGroupId));
            Assert.Equal(new[] { o.Group2.RoleGroupId }, Ids(api.GetRoleGroupQueryListByStr(new[] { o.Group2.FullRoleGroupId }, null), g => g.RoleGroupId));
            // "Sal" matches the role name. The role lies in Group2, which is inside Group's scope.
            Assert.Equal(new[] { o.Role.RoleId }, Ids(api.GetRoleQueryListByStr(new[] { o.Group.RoleGroupId.ToString() }, "Sal"), r => r.RoleId));
            Assert.Empty(api.GetRoleQueryListByStr(new[] { o.Group2.FullRoleGroupId }, "zzz"));
        }

        [Fact]
        public void ExpandsPickedObjectsAndBuildsTreeNodes()
        {
            // The objtype values 0 to 3 pick a dept, a user, a role and a role group, as the
            // returned names show.
            var picked = obj.GetCommonOrgObjByComArr(new[] {
                new CommonOrgObject { id = o.A.DeptId, objtype = 0 }, new CommonOrgObject { id = o.U2.UserId, objtype = 1 },
                new CommonOrgObject { id = o.Role.RoleId, objtype = 2 }, new CommonOrgObject { id = o.Group.RoleGroupId, objtype = 3 } });
            Assert.Equal(new[] { "Roles", "Sales", "Sales staff", "Wang Fang" }, picked.Select(p => p.name).OrderBy(n => n).ToArray());
            Assert.Equal(o.U2.UserRelId, picked.Single(p => p.objtype == 1).rid);   // a user picked by id: the main relation
            // A user given by relation id comes back with the FullId of that relation's dept, A.
            var unit = obj.GetOrgUnitListByOrgUnit(new[] { new OrgUnit { RId = o.U3.UserRelId, ObjType = 1 } }).Single();
            Assert.Equal(o.A.FullDeptId, unit.FullId);
            // one user by relation id, one by user id only: both come back
            Assert.Equal(new[] { o.U1.UserId, o.U3.UserId }, Ids(obj.GetOrgUnitListByOrgUnit(new[] { new OrgUnit { RId = o.U3.UserRelId, ObjType = 1 }, new OrgUnit { Id = o.U1.UserId, ObjType = 1 } }), u => u.Id));
            Assert.Equal(new[] { o.U1.UserId, o.U3.UserId }, Ids(obj.GetCommonOrgObjByComArr(new[] { new CommonOrgObject { rid = o.U3.UserRelId, objtype = 1 }, new CommonOrgObject { id = o.U1.UserId, objtype = 1 } }), u => u.id));
            // The node ids are compared unsorted, so order matters. The direct user U1 comes
            // first, then A1 and the post; U3 is not listed here.
            Assert.Equal(new[] { o.U1.UserId, o.A1.DeptId, o.Post.DeptId }, obj.GetOrgUnitChildNodes(o.A.DeptId.ToString(), 0, true, true, true, false).Select(n => n.Id).ToArray());
            // Type 3 treats the id as a role group and lists its child groups.
            Assert.Equal(new[] { o.Group2.RoleGroupId }, obj.GetChildOrgUnitNodes(o.Group.RoleGroupId.ToString(), 3, false, true, true, false, true).Select(n => n.Id).ToArray());
            // Type 3 with Group2 lists the roles in that group.
            Assert.Equal(new[] { o.Role.RoleId }, obj.GetOrgUnitChildList(o.Group2.RoleGroupId.ToString(), 3, "", true, true, false, false, true, null).Select(n => n.Id).ToArray());
            // With an empty parent id, type 4 lists the level types, among them the one FacadeOrg
            // created.
            Assert.Contains(obj.GetChildOrgUnitNodes("", 4, false, true, true, false, true), n => n.Id == o.Level.Id);
        }
    }
}
