/*
 * Each test instance gets a fresh fixture from the constructor, which xUnit runs once per test:
 * three type rows, a small dept tree, four users and an empty role group. Roles are built from
 * CommonOrgObject members plus short "Kind:Attr=Value" condition strings. The two caches, user
 * relations and computed depts, are read straight from their tables with SQL, so assertions see
 * stored rows rather than service output. The tests cover create, update and remove rules, the
 * F_CACHE_STATE stale flag and the paths that rebuild a cache. They also cover member and role
 * lookups, and whether incremental cache updates after org changes match a full rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.DataService;
using Xunit;

namespace VALRELIO.Org.Tests
{
    /// <summary>Roles and their membership caches over a small tree made through the product's services:
    /// Root / A (biz) / {A1, post PA (post type)}, Root / B (biz); u1 leader in A, u2 female in A1,
    /// u3 female with a function type in B, u4 in A and in post PA.</summary>
    public class RoleTests : OrgTestBase
    {
        /// <summary>
        /// Resolved from ServiceFactory on every access, like the other two service properties.
        /// </summary>
        protected IRoleService Roles => ServiceFactory.GetService<IRoleService>();
        protected IRoleCacheUserService CacheUsers => ServiceFactory.GetService<IRoleCacheUserService>();
        protected IRoleCacheDeptService CacheDepts => ServiceFactory.GetService<IRoleCacheDeptService>();
        /// <summary>
        /// The Id of each type row is only known after its InsertEntity in the constructor, so no
        /// dept or user may be built before those inserts.
        /// </summary>
        protected readonly DeptBizType Biz = new DeptBizType { Value = "biz", Code = "BIZ" };
        protected readonly PostType Pt = new PostType { Value = "pt", Code = "PT" };
        protected readonly FunctionType Ft = new FunctionType { Value = "ft", Code = "FT" };
        protected readonly Dept Root, A, A1, PA, B;
        protected readonly QueryUser U1, U2, U3, U4;
        /// <summary>
        /// u4's relation to post PA, which differs from U4.UserRelId, its relation to A. Scope-only
        /// roles over A cache this id for u4.
        /// </summary>
        protected readonly long U4Post;
        protected readonly RoleGroup Group;

        /// <summary>
        /// The order matters: types first, then depts that reference their ids, then users placed
        /// in those depts. U4Post is read last, once u4 holds a relation to PA.
        /// </summary>
        public RoleTests(OrgDatabase db) : base(db)
        {
            ServiceFactory.GetService<IDeptBizTypeService>().InsertEntity(Biz);
            ServiceFactory.GetService<IPostTypeService>().InsertEntity(Pt);
            ServiceFactory.GetService<IFunctionTypeService>().InsertEntity(Ft);
            Root = AddRoot("Root" + Run, code: "R" + Run);
            A = AddDept(Root, "A" + Run, biz: Biz.Id.ToString());
            A1 = AddDept(A, "A1" + Run);
            // PA is a Position node, so its post type comes from Pt rather than a biz type.
            PA = AddDept(A, "PA" + Run, DeptNodeType.Position, post: Pt.Id.ToString());
            B = AddDept(Root, "B" + Run, biz: Biz.Id.ToString());
            U1 = NewUser("u1", A, leader: true);
            U2 = NewUser("u2", A1, Gender.Female);
            U3 = NewUser("u3", B, Gender.Female, Ft);
            U4 = NewUser("u4", A, post: PA);
            U4Post = Rels.GetUserRelByUserIdAndDeptId(U4.UserId, PA.DeptId).UserRelId;
            // Every role that NewRole creates lives in this group, so in each test the group holds
            // only that test's roles.
            Group = ServiceFactory.GetService<IRoleGroupService>().AddRoleGroup(new RoleGroup { Name = "G" + Run, Code = "G" + Run });
        }

        /// <summary>
        /// The code with the suffix goes first, the bare code third, and the post dept's id as a
        /// string, or null when there is no post.
        /// </summary>
        protected QueryUser NewUser(string code, Dept dept, Gender sex = null, FunctionType ft = null, bool leader = false, Dept post = null) =>
            AddUser(code + Run, dept, code, post?.DeptId.ToString(), leader, sex, ft);

        /// <summary>
        /// Dept members use objtype 0; includeChild decides whether the subtree is in scope.
        /// </summary>
        protected static CommonOrgObject DeptMember(Dept d, bool includeChild) => new CommonOrgObject { id = d.DeptId, objtype = 0, includeChild = includeChild, subtype = "0" };
        /// <summary>
        /// The id given here is a user-relation id. GetRoleDirectMembers returns that member with
        /// the UserId in id and the relation in rid.
        /// </summary>
        protected static CommonOrgObject UserMember(long relId) => new CommonOrgObject { id = relId, objtype = 1, subtype = "1" };

        /// <summary>A role defined by direct members (dept with include-child = scope) and attribute conditions ("Dept:BizType=1").</summary>
        protected Role NewRole(string name, IEnumerable<CommonOrgObject> members, params string[] conditions)
        {
            // RoleDefine must be set here because Define adds conditions to its lists. Roles
            // created elsewhere without one rely on defaults.
            var role = new Role { Name = name + Run, Code = name + Run, RoleGroup = Group, RoleDefine = new RoleEditConditions() };
            Define(role, members, conditions);
            return Roles.CreateRole(role);
        }

        protected static void Define(Role role, IEnumerable<CommonOrgObject> members, string[] conditions)
        {
            // Any member sets IncludeInstances to 1; null members leave the role with conditions
            // only.
            foreach (var m in members ?? new CommonOrgObject[0]) { role.IncludeInstances = 1; role.RoleInstances.Add(m); }
            foreach (var c in conditions)
            {
                // "Dept:BizType=5" splits into "Dept", "BizType" and "5"; only the first three
                // parts are read.
                string[] kv = c.Split(':', '=');
                var attr = new RoleAttr { Attr = kv[1], Value = kv[2] };
                // A dept condition also sets IncludeChild. Any kind other than Dept or Post is
                // treated as a user condition.
                if (kv[0] == "Dept") { role.IncludeDeptAttr = 1; role.IncludeChild = 1; role.RoleDefine.DeptCondition.Add(attr); }
                else if (kv[0] == "Post") { role.IncludePostAttr = 1; role.RoleDefine.PostCondition.Add(attr); }
                else { role.IncludeUserAttr = 1; role.RoleDefine.UserCondition.Add(attr); }
            }
        }

        /// <summary>The user-relation ids in the role's user cache, sorted.</summary>
        protected static long[] CachedRels(long roleId) => Column("select F_USER_REL_ID from T_ORG_ROLE_CACHE_USER where F_ROLE_ID=" + roleId);
        /// <summary>The dept ids the role's dept cache computed (IsDirect 0), sorted.</summary>
        protected static long[] CachedDepts(long roleId) => Column("select F_DEPT_ID from T_ORG_ROLE_CACHE_DEPT where F_IS_DIRECT=0 and F_ROLE_ID=" + roleId);
        /// <summary>
        /// 1 after a build; 0 once the role is marked stale, as the tests below show.
        /// </summary>
        protected static int State(Role r) => (int)Scalar("select F_CACHE_STATE from T_ORG_ROLE where F_ROLE_ID=" + r.RoleId);
        /// <summary>
        /// The column helpers return sorted ids, so expected sets are sorted the same way before
        /// comparing.
        /// </summary>
        protected static long[] Sorted(params long[] ids) => ids.OrderBy(x => x).ToArray();

        [Fact]
        public void CreateRole_DirectMembersFillTheCache()
        {
            Role role = NewRole("direct", new[] { DeptMember(A, true), UserMember(U3.UserRelId) });
            // A's subtree: u1, u2, and u4 through its post (its relation to A belongs to the post); u3 directly
            Assert.Equal(Sorted(U1.UserRelId, U2.UserRelId, U4Post, U3.UserRelId), CachedRels(role.RoleId));
            // The role reports a built cache right after CreateRole.
            Assert.Equal(1, Roles.GetRoleById(role.RoleId).CacheState);
        }

        [Fact] // attribute conditions select exactly the matching users and depts
        public void CreateRole_AttributeConditionsSelectMembers()
        {
            var scope = new[] { DeptMember(Root, true) };
            Role biz = NewRole("biz", scope, "Dept:BizType=" + Biz.Id);
            // A and B carry the biz type; A1 and PA do not, so they are not computed rows.
            Assert.Equal(Sorted(A.DeptId, B.DeptId), CachedDepts(biz.RoleId));
            // Here u4 appears through its A relation, whereas the plain A scope holds its post
            // relation. u2 is reached under A.
            Assert.Equal(Sorted(U1.UserRelId, U2.UserRelId, U3.UserRelId, U4.UserRelId), CachedRels(biz.RoleId));
            Assert.Equal(Sorted(U2.UserRelId, U3.UserRelId), CachedRels(NewRole("female", scope, "User:Gender=1").RoleId));
            Assert.Equal(Sorted(U1.UserRelId), CachedRels(NewRole("leader", scope, "User:IsLeader=1").RoleId));
            // With no members at all, the function-type condition alone still finds u3.
            Assert.Equal(Sorted(U3.UserRelId), CachedRels(NewRole("func", null, "User:FunctionType=" + Ft.Id).RoleId));
            Role post = NewRole("post", scope, "Post:PostType=" + Pt.Id);
            Assert.Equal(Sorted(PA.DeptId), CachedDepts(post.RoleId));
            // The post condition yields the PA dept row and u4's relation on that post.
            Assert.Equal(Sorted(U4Post), CachedRels(post.RoleId));
            // a user condition inside a dept scope without include-child keeps to that dept
            Assert.Equal(Sorted(U1.UserRelId), CachedRels(NewRole("inA", new[] { DeptMember(A, false) }, "User:Gender=0").RoleId));
        }

        [Fact] // required and unique name (per group) and code (case-insensitive)
        public void CreateRole_RejectsMissingOrDuplicateNameAndCode()
        {
            NewRole("dup", null);
            // The same name in the same group is refused even with a fresh code.
            Assert.Throws<OrgOptException>(() => Roles.CreateRole(new Role { Name = "dup" + Run, Code = "other" + Run, RoleGroup = Group }));
            // An upper-cased duplicate code is refused too.
            Assert.Throws<OrgOptException>(() => Roles.CreateRole(new Role { Name = "other" + Run, Code = ("dup" + Run).ToUpper(), RoleGroup = Group }));
            Assert.Throws<OrgOptException>(() => Roles.CreateRole(new Role { Name = "", Code = "x" + Run, RoleGroup = Group }));
            Assert.Throws<OrgOptException>(() => Roles.CreateRole(new Role { Name = "x" + Run, Code = "", RoleGroup = Group }));
            var other = ServiceFactory.GetService<IRoleGroupService>().AddRoleGroup(new RoleGroup { Name = "G2" + Run, Code = "G2" + Run });
            // The same name is accepted in another group, and the role gets a stored id.
            Assert.True(Roles.CreateRole(new Role { Name = "dup" + Run, Code = "dup2" + Run, RoleGroup = other }).RoleId >= 1000);
        }

        [Fact] // update redefines the membership; remove refuses while used unless forced
        public void UpdateAndRemoveRole()
        {
            Role role = NewRole("upd", new[] { DeptMember(A1, false) });
            // The update keeps the code, renames the role, and swaps the A1 member for B.
            var change = new Role { RoleId = role.RoleId, Name = "upd2" + Run, Code = role.Code, RoleGroup = Group, RoleDefine = new RoleEditConditions() };
            Define(change, new[] { DeptMember(B, false) }, new string[0]);
            Roles.UpdateRole(change);
            Assert.Equal("upd2" + Run, Roles.GetRoleById(role.RoleId).Name);
            // The cache is rebuilt from the new definition: u2 (A1) leaves and u3 (B) is the only
            // member.
            Assert.Equal(Sorted(U3.UserRelId), CachedRels(role.RoleId));

            // Unforced remove of a role that has members returns 1 and changes nothing.
            Assert.Equal(1, Roles.RemoveRole(role.RoleId, false));
            Assert.Equal(RoleState.Normal, Roles.GetRoleById(role.RoleId).State);
            // Forced remove returns 0, stops the role and empties its user cache.
            Assert.Equal(0, Roles.RemoveRole(role.RoleId, true));
            Assert.Equal(RoleState.Stop, Roles.GetRoleById(role.RoleId).State);
            Assert.Empty(CachedRels(role.RoleId));
            Role unused = NewRole("unused", null);
            Assert.Equal(0, Roles.RemoveRoles(new[] { unused.RoleId }));
            // A role with no members is removed by RemoveRoles, and lookup by code then returns
            // null.
            Assert.Null(Roles.GetRoleByCode(unused.Code));
            // The call with id 1 must throw, even when forced.
            Assert.Throws<OrgOptException>(() => Roles.RemoveRole(1, true));
        }

        [Fact]
        public void RoleCacheIsRebuiltFromTheStoredDefinition()
        {
            Role role = NewRole("cache", new[] { DeptMember(Root, true) }, "User:Gender=1");
            // Taken before the cache is dropped, so each rebuild path below can be compared with
            // the rows CreateRole produced.
            long[] expected = CachedRels(role.RoleId);
            Roles.UpdateRoleDirectCacheMemberByRole(role);     // drops the computed rows, marks stale
            Assert.Empty(CachedRels(role.RoleId));
            Roles.UpdateRoleCacheState();                      // rebuilds every stale role
            Assert.Equal(expected, CachedRels(role.RoleId));
            // The rebuild also restores the built state.
            Assert.Equal(1, Roles.GetRoleById(role.RoleId).CacheState);

            Roles.UpdateRoleDirectCacheMemberByRole(role);
            // Rebuilding by id list and by role object gives the same rows as the state-driven
            // rebuild.
            Roles.UpdateRoleCacheMemberByRoleIds(new[] { role.RoleId });
            Assert.Equal(expected, CachedRels(role.RoleId));
            Roles.UpdateRoleCacheByRole(Roles.GetRoleById(role.RoleId));
            Assert.Equal(expected, CachedRels(role.RoleId));
            Roles.UpdateRoleDirectCacheMemberByRole(role);
            Roles.GetRoleById(role.RoleId);                    // reading a stale role rebuilds it
            Assert.Equal(expected, CachedRels(role.RoleId));

            // the periodic job rebuilds (at most two) stale roles, the dept rows too when orgFlag is 1
            Role biz = NewRole("bizc", new[] { DeptMember(Root, true) }, "Dept:BizType=" + Biz.Id);
            long[] bizRels = CachedRels(biz.RoleId);
            Roles.UpdateRoleDirectCacheMemberByRole(biz);
            // Returns 0 here and restores both caches: the dept rows A and B, and the user rows.
            Assert.Equal(0, Roles.UpdateRoleCahceMemberByState(1));
            Assert.Equal(Sorted(A.DeptId, B.DeptId), CachedDepts(biz.RoleId));
            Assert.Equal(bizRels, CachedRels(biz.RoleId));
            Assert.Equal(1, State(biz));
            Role bizPost = NewRole("bizp", new[] { DeptMember(Root, true) }, "Dept:BizType=" + Biz.Id, "Post:PostType=" + Pt.Id);
            long[] depts = CachedDepts(bizPost.RoleId), rels = CachedRels(bizPost.RoleId);
            // Combining a biz condition with a post condition adds PA to A and B.
            Assert.Equal(Sorted(A.DeptId, PA.DeptId, B.DeptId), depts);
            Roles.UpdateRoleDirectCacheMemberByRole(bizPost);
            Roles.UpdateRoleCahceMemberByState(1);
            Assert.Equal(depts, CachedDepts(bizPost.RoleId));
            Assert.Equal(rels, CachedRels(bizPost.RoleId));
            // Exactly one dept row for A in this role has F_IS_BELONGS set after the periodic
            // rebuild.
            Assert.Equal(1, Scalar("select count(0) from T_ORG_ROLE_CACHE_DEPT where F_IS_BELONGS=1 and F_DEPT_ID=" + A.DeptId + " and F_ROLE_ID=" + bizPost.RoleId));
        }

        [Fact] // the periodic job rebuilds a role whose only condition is a post type
        public void PeriodicJobRebuildsAPostOnlyRole()
        {
            Roles.UpdateRoleCacheState();                      // no other stale role comes first
            Role post = NewRole("ponly", new[] { DeptMember(Root, true) }, "Post:PostType=" + Pt.Id);
            Roles.UpdateRoleDirectCacheMemberByRole(post);
            Roles.UpdateRoleCahceMemberByState(1);
            Assert.Equal(Sorted(PA.DeptId), CachedDepts(post.RoleId));
            Assert.Equal(Sorted(U4Post), CachedRels(post.RoleId));
            // The periodic job handles a role with no dept condition and marks it built.
            Assert.Equal(1, State(post));
        }

        [Fact]
        public void ReadRoles()
        {
            Role role = NewRole("Reader", new[] { DeptMember(A, true) });
            // A role with conditions only and no members, created directly so its RoleDefine is
            // the one Define filled.
            var define = new Role { Name = "def" + Run, Code = "def" + Run, RoleGroup = Group, RoleDefine = new RoleEditConditions() };
            Define(define, null, new[] { "User:Gender=1" });
            define = Roles.CreateRole(define);
            Assert.Equal(role.RoleId, Roles.GetRoleByCode("Reader" + Run).RoleId);
            // The member text of a condition-only role names the attribute.
            Assert.Contains("Gender", Roles.GetRoleMemberTextByRoleId(define.RoleId));
            Assert.Equal(new[] { role.RoleId }, Roles.GetRolesByStr("Reader" + Run).Select(r => r.RoleId));
            // define comes before role although role was created first, so this order is not
            // creation order.
            Assert.Equal(new[] { define.RoleId, role.RoleId }, Roles.GetChildRoles(Group.RoleGroupId).Select(r => r.RoleId));
            Assert.Equal(2, Roles.GetChildRoleListByRoleGroupId(Group.RoleGroupId, true).Length);
            Assert.Equal(new[] { define.RoleId, role.RoleId }, Roles.GetChildRoleQueryListByRoleGroupId(Group.RoleGroupId, false).Select(r => r.RoleId));
            // The bare "Reader" finds the role by partial text inside the group.
            Assert.Equal(new[] { role.RoleId }, Roles.GetRoleByGRoupId("Reader", Group.RoleGroupId).Select(r => r.RoleId));
            // A subgroup of Group holding one role tests whether paging reaches into child groups.
            var sub = ServiceFactory.GetService<IRoleGroupService>().AddRoleGroup(new RoleGroup { Name = "S" + Run, Code = "S" + Run, ParentRoleGroupId = Group.RoleGroupId });
            var inSub = Roles.CreateRole(new Role { Name = "sub" + Run, Code = "sub" + Run, RoleGroup = sub });
            // With the third argument true the page also counts the subgroup's role, giving 3;
            // with false only Group's own 2.
            Assert.Equal(3, Roles.GetRolesPage(null, Group.RoleGroupId, true, 0, 10, true).Entities.Count);
            Assert.Equal(2, Roles.GetRolesPage(null, Group.RoleGroupId, false, 0, 10, true).Entities.Count);
            Assert.Equal(inSub.RoleId, ((RoleQuery)Roles.GetRolesPage("sub", sub.RoleGroupId, false, 0, 10, true).Entities[0]).RoleId);
            Role read = Roles.GetRoleById(role.RoleId);
            // Reading a role fills RoleInstances from the stored members: the one A member.
            Assert.Single(read.RoleInstances);
            Assert.Equal(A.DeptId, read.RoleInstances[0].id);
        }

        [Fact]
        public void RoleEditorConditionsAndDirectMembers()
        {
            // The editor choices include the type rows inserted by the constructor.
            RoleConditions c = Roles.GetRoleConditions();
            Assert.Contains(c.DeptBizTypes, t => t.Id == Biz.Id);
            Assert.Contains(c.PostTypes, t => t.Id == Pt.Id);
            Assert.Contains(c.FunctionTypes, t => t.Id == Ft.Id);
            Assert.NotEmpty(c.DeptLevelTypes);
            Role role = NewRole("members", new[] { DeptMember(A, true), UserMember(U3.UserRelId) });
            CommonOrgObject[] m = Roles.GetRoleDirectMembers(role.RoleId);
            Assert.Equal(2, m.Length);
            Assert.Contains(m, x => x.objtype == 0 && x.id == A.DeptId && x.includeChild && x.name == A.Name);
            Assert.Contains(m, x => x.objtype == 1 && x.id == U3.UserId && x.rid == U3.UserRelId && x.subtype == "1");
        }

        [Fact]
        public void RoleGroupsOfAUser()
        {
            NewRole("g1", new[] { DeptMember(A, false) });
            // u1 sits directly in A, so it belongs to Group through this role. u3 in B belongs to
            // no role.
            Assert.Equal(new[] { Group.RoleGroupId }, Roles.GetRoleGropusByUserId(U1.UserId).Select(g => g.RoleGroupId));
            Assert.Empty(Roles.GetRoleGropusByUserId(U3.UserId));
        }

        [Fact]
        public void MembersOfARoleOrRoleGroup()
        {
            Role role = NewRole("mem", new[] { DeptMember(A1, false), UserMember(U3.UserRelId) });
            // A1 without children gives u2, and the user member gives u3. Results are UserIds
            // here, not relation ids.
            Assert.Equal(Sorted(U2.UserId, U3.UserId), CacheUsers.GetUsersByRoleId(role.RoleId).Select(u => u.UserId).OrderBy(x => x));
            Assert.Equal(2, CacheUsers.GetUsersInRoleGroup(Group.RoleGroupId).Length);
            Assert.Equal(2, CacheUsers.GetCacheUserQueryByRoleId(role.RoleId).Length);
            Assert.Equal(2, CacheUsers.GetCacheUserQueryByRoleIdPage(role.RoleId, 0, 10, true).Entities.Count);
            Assert.Equal(2, CacheUsers.GetCacheUserQueryByRoleGroupId(Group.RoleGroupId).Length);
            Assert.Equal(2, CacheUsers.GetCacheUserQueryByRoleGroupIdPage(Group.RoleGroupId, 0, 10, true).Entities.Count);
            Assert.Equal(Sorted(U2.UserRelId, U3.UserRelId), CacheUsers.GetRoleCacheUserRelByRoleId(role.RoleId).Select(r => r.UserRelId).OrderBy(x => x));
            // A flag of 1 gives the user added as a member (u3); 0 gives the users reached through
            // the dept (u2).
            Assert.Equal(new[] { U3.UserRelId }, CacheUsers.GetRoleDirectUsers(role.RoleId, 1).Select(u => u.UserRelId));
            Assert.Equal(new[] { U2.UserRelId }, CacheUsers.GetRoleDirectUsers(role.RoleId, 0).Select(u => u.UserRelId));
            Assert.Single(CacheUsers.GetCacherUserByFilter(Filter.Equal("RoleId", role.RoleId) & Filter.Equal("UserId", U2.UserId)));
            // The only dept row is A1, and it is direct; no computed dept rows exist without a
            // dept condition.
            Assert.Equal(new[] { A1.DeptId }, CacheDepts.GetDeptsByRoleId(role.RoleId).Select(d => d.DeptId));
            Assert.Equal(new[] { A1.DeptId }, CacheDepts.GetRoleDirectDepts(role.RoleId, 1).Select(d => d.DeptId));
            Assert.Empty(CacheDepts.GetRoleDirectDepts(role.RoleId, 0));
        }

        [Fact]
        public void RolesOfAUserOrDept()
        {
            Role inA = NewRole("ofA", new[] { DeptMember(A, true) });
            Role biz = NewRole("ofBiz", new[] { DeptMember(Root, true) }, "Dept:BizType=" + Biz.Id);
            // u2 in A1 is covered both by A's subtree and by the biz condition under Root.
            Assert.Equal(Sorted(inA.RoleId, biz.RoleId), CacheUsers.GetRolesByUserId(U2.UserId).Select(r => r.RoleId).OrderBy(x => x));
            var page = CacheUsers.GetRolesByUserIdPage(U2.UserId, 0, 10, true);
            Assert.Equal(2, page.Entities.Count);
            // For a role in a top-level group, the group path is just that group's name.
            Assert.All(page.Entities.Cast<RoleCacheQuery>(), r => Assert.Equal(Group.Name, r.RoleGroupName));
            // Other roles may also cover A, so the list is narrowed to inA before comparing.
            Assert.Equal(new[] { inA.RoleId }, CacheDepts.GetRolesByDeptId(A.DeptId).Where(r => r.RoleId == inA.RoleId).Select(r => r.RoleId));
            Assert.Contains(biz.RoleId, CacheDepts.GetRolesByDeptId(B.DeptId).Select(r => r.RoleId));
            Role onlyA = NewRole("onlyA", new[] { DeptMember(A, false) });
            // Returns the RoleIds on a dept's first page of up to 10 roles, cast to the dept query
            // type.
            Func<Dept, long[]> byDept = d => CacheUsers.GetRolesByDeptIdPage(d.DeptId, 0, 10, true).Entities.Cast<RoleCacheDeptQuery>().Select(r => r.RoleId).ToArray();
            Assert.Equal(Sorted(inA.RoleId, biz.RoleId), byDept(A1).OrderBy(x => x));    // onlyA covers A without its children
            Assert.Equal(Sorted(inA.RoleId, biz.RoleId, onlyA.RoleId), byDept(A).OrderBy(x => x));
            Assert.Equal(3, CacheUsers.GetRolesByDeptIdPage(A.DeptId, 0, 10, true).PageCount); // the total row count
        }

        [Fact] // a dept's roles have a cache row on it or on an include-child ancestor; a user's roles show their group's path
        public void RolesOfADeptAndTheGroupPathOfAUsersRoles()
        {
            Role biz = NewRole("dbiz", new[] { DeptMember(Root, true) }, "Dept:BizType=" + Biz.Id);
            Role bizPost = NewRole("dbp", new[] { DeptMember(Root, true) }, "Dept:BizType=" + Biz.Id, "Post:PostType=" + Pt.Id);
            foreach (Dept d in new[] { B, A1 })
            {
                // B carries the biz type itself, while A1 does not and is covered through A. Both
                // roles appear for each, and PageCount is 2.
                var page = CacheUsers.GetRolesByDeptIdPage(d.DeptId, 0, 10, true);
                Assert.Equal(Sorted(biz.RoleId, bizPost.RoleId), page.Entities.Cast<RoleCacheDeptQuery>().Select(r => r.RoleId).OrderBy(x => x));
                Assert.Equal(2, page.PageCount);
            }
            var groups = ServiceFactory.GetService<IRoleGroupService>();
            // Alpha sits under Zeta, so the asserted path follows tree order, not name order.
            RoleGroup zeta = groups.AddRoleGroup(new RoleGroup { Name = "Zeta" + Run, Code = "Z" + Run, ParentRoleGroupId = Group.RoleGroupId });
            RoleGroup alpha = groups.AddRoleGroup(new RoleGroup { Name = "Alpha" + Run, Code = "Al" + Run, ParentRoleGroupId = zeta.RoleGroupId });
            var night = new Role { Name = "night" + Run, Code = "night" + Run, RoleGroup = alpha, RoleDefine = new RoleEditConditions() };
            Define(night, new[] { DeptMember(B, false) }, new string[0]);
            long id = Roles.CreateRole(night).RoleId;
            // u3 gets this role through B, and Single fails unless exactly one row has its id.
            var role = CacheUsers.GetRolesByUserIdPage(U3.UserId, 0, 10, true).Entities.Cast<RoleCacheQuery>().Single(r => r.RoleId == id);
            Assert.Equal(Group.Name + "/" + zeta.Name + "/" + alpha.Name, role.RoleGroupName);
        }

        [Fact]
        public void MembershipInADeptSubtreeOrOfAUser()
        {
            Role role = NewRole("sub", new[] { DeptMember(Root, true) }, "User:Gender=1");
            // Without children, B gives u3 and A gives nobody; with children, A reaches u2 in A1.
            Assert.Equal(new[] { U3.UserRelId }, CacheUsers.GetCacherUserByRoleIdAndDeptId(role.RoleId, B.DeptId, false).Select(u => u.UserRelId));
            Assert.Empty(CacheUsers.GetCacherUserByRoleIdAndDeptId(role.RoleId, A.DeptId, false));
            Assert.Equal(new[] { U2.UserRelId }, CacheUsers.GetCacherUserByRoleIdAndDeptId(role.RoleId, A.DeptId, true).Select(u => u.UserRelId));
            // Across the group, Root's subtree holds both female relations.
            Assert.Equal(2, CacheUsers.GetCacherUserByRoleGroupIdAndDeptId(Group.RoleGroupId, Root.DeptId, true).Length);
            Assert.Single(CacheUsers.GetCacherUserByRoleGroupIdAndDeptId(Group.RoleGroupId, A1.DeptId, false));
            Assert.Single(CacheUsers.GetCacherUserByRoleIdAndUserId(role.RoleId, U2.UserId));
            Assert.Empty(CacheUsers.GetCacherUserByRoleIdAndUserId(role.RoleId, U1.UserId));
            // u3 appears once for the group through the one role.
            Assert.Single(CacheUsers.GetCacherUserByRoleGroupIdAndUserId(Group.RoleGroupId, U3.UserId));
        }

        [Fact]
        public void RoleAttributeRowsAreStored()
        {
            // Each condition kind is stored in its own attribute table, one row per condition.
            Role role = NewRole("attrs", new[] { DeptMember(Root, true) }, "Dept:BizType=" + Biz.Id, "User:FunctionType=" + Ft.Id, "User:Gender=1", "User:IsLeader=0", "User:IsMainRel=0");
            var byRole = new Criteria().SetFilter(Filter.Equal("RoleId", role.RoleId));
            Assert.Equal(Biz.Id, ServiceFactory.GetService<IRoleAttrBizTypeService>().GetEntityList(byRole).Single().BizTypeId);
            Assert.Equal(Ft.Id, ServiceFactory.GetService<IRoleAttrFunctionTypeService>().GetEntityList(byRole).Single().FunctionTypeId);
            Assert.Equal(1, ServiceFactory.GetService<IRoleAttrUserSexService>().GetEntityList(byRole).Single().UserSex);
            // The value 0 is stored as given, unlike IsMainRel, whose value is stored inverted.
            Assert.Equal(0, ServiceFactory.GetService<IRoleAttrIsLeaderService>().GetEntityList(byRole).Single().IsLeader);
            Assert.Single(ServiceFactory.GetService<IRoleAttrIsMainRelService>().GetEntityList(byRole));
            // No level-type or post-type condition was given, so those tables have no rows for the
            // role.
            Assert.Empty(ServiceFactory.GetService<IRoleAttrLevelTypeService>().GetEntityList(byRole));
            Assert.Empty(ServiceFactory.GetService<IRoleAttrPostTypeService>().GetEntityList(byRole));
        }

        [Fact] // the caches follow a user joining or leaving, and a new dept or post in a role's scope
        public void CachesFollowNewUsersDeptsAndPosts()
        {
            Role direct = NewRole("inA", new[] { DeptMember(A, true) });
            Role female = NewRole("fem", new[] { DeptMember(Root, true) }, "User:Gender=1");
            Role leader = NewRole("lead", new[] { DeptMember(Root, true) }, "User:IsLeader=1");
            Role biz = NewRole("bz", new[] { DeptMember(Root, true) }, "Dept:BizType=" + Biz.Id);
            Role post = NewRole("pst", new[] { DeptMember(Root, true) }, "Post:PostType=" + Pt.Id);
            // A female user in A1 joins the A-subtree, female and biz roles, but not the leader
            // role.
            QueryUser u5 = NewUser("u5", A1, Gender.Female);
            Assert.Contains(u5.UserRelId, CachedRels(direct.RoleId));
            Assert.Contains(u5.UserRelId, CachedRels(female.RoleId));
            Assert.Contains(u5.UserRelId, CachedRels(biz.RoleId));
            Assert.DoesNotContain(u5.UserRelId, CachedRels(leader.RoleId));
            QueryUser u6 = NewUser("u6", A, post: PA);
            // The post relation of u6, not its A relation, is what the post role caches.
            Assert.Contains(Rels.GetUserRelByUserIdAndDeptId(u6.UserId, PA.DeptId).UserRelId, CachedRels(post.RoleId));
            Dept a2 = AddDept(A, "A2" + Run, biz: Biz.Id.ToString());
            Dept pb = AddDept(B, "PB" + Run, DeptNodeType.Position, post: Pt.Id.ToString());
            // New depts in Root's scope join the computed rows when they carry the biz type or the
            // post type.
            Assert.Contains(a2.DeptId, CachedDepts(biz.RoleId));
            Assert.Contains(pb.DeptId, CachedDepts(post.RoleId));
            // A dept with no biz type is not added to the biz role.
            Dept c = AddDept(Root, "C" + Run);
            Assert.DoesNotContain(c.DeptId, CachedDepts(biz.RoleId));

            // u3 joins A1 part-time; the IsMainRel condition stores the UI value inverted ("1" keeps IsMainRel=0 relations),
            // the same way in the rebuild and in the incremental update
            Role mainRel = NewRole("mrel", new[] { DeptMember(Root, true) }, "User:IsMainRel=1");
            // No relation yet passes the inverted IsMainRel check.
            Assert.Empty(CachedRels(mainRel.RoleId));
            Rels.AddUserRelsToDepts(new[] { U3.UserId }, new[] { A1.DeptId });
            // u3 now has a second relation, to A1, found by user and dept.
            long u3InA1 = Rels.GetUserRelByUserIdAndDeptId(U3.UserId, A1.DeptId).UserRelId;
            Assert.Contains(u3InA1, CachedRels(direct.RoleId));
            Assert.Equal(new[] { u3InA1 }, CachedRels(mainRel.RoleId));
            Roles.UpdateRoleCacheMemberByRoleIds(new[] { mainRel.RoleId });
            // A rebuild by role id keeps exactly this relation, matching the incremental add.
            Assert.Equal(new[] { u3InA1 }, CachedRels(mainRel.RoleId));

            // Removing u5's relation deletes its rows from every cache that held it.
            Rels.RemoveUserRel(new[] { u5.UserRelId }, false);
            Assert.DoesNotContain(u5.UserRelId, CachedRels(direct.RoleId));
            Assert.DoesNotContain(u5.UserRelId, CachedRels(female.RoleId));
        }

        [Fact] // adding a dept, a post and users on it gives the cache rows a rebuild of each role gives
        public void IncrementalAddsMatchARebuild()
        {
            var scope = new[] { DeptMember(Root, true) };
            // One condition of each kind: user, post with user, and dept with post.
            Role[] roles = { NewRole("wom", scope, "User:Gender=1"), NewRole("ldr", scope, "User:IsLeader=1"),
                NewRole("fpost", scope, "Post:PostType=" + Pt.Id, "User:Gender=1"), NewRole("bpost", scope, "Dept:BizType=" + Biz.Id, "Post:PostType=" + Pt.Id) };
            AddDept(B, "B1" + Run, biz: Biz.Id.ToString());
            Dept post = AddDept(A1, "P1" + Run, DeptNodeType.Position, post: Pt.Id.ToString());
            NewUser("gus", A1, Gender.Male, post: post);
            NewUser("gina", A1, Gender.Female, leader: true, post: post);
            // With 0/1 flags each dept row packs into one number: dept 7, direct 1, belongs 0,
            // include-child 1 gives 7*16+4+0+1=117. User rows follow after the ';'.
            Func<Role, string> rows = r => string.Join(",", Column("select F_DEPT_ID*16+F_IS_DIRECT*4+F_IS_BELONGS*2+F_IN_CLUDE_CHILD from T_ORG_ROLE_CACHE_DEPT where F_ROLE_ID=" + r.RoleId))
                + ";" + string.Join(",", CachedRels(r.RoleId));
            // Snapshot after the incremental adds. A rebuild of all four roles must reproduce it
            // exactly.
            string[] added = roles.Select(rows).ToArray();
            Roles.UpdateRoleCacheMemberByRoleIds(roles.Select(r => r.RoleId).ToArray());
            Assert.Equal(roles.Select(rows), added);
        }

        [Fact]
        public void OrgChangesMarkRoleCachesStale()
        {
            Role inA = NewRole("stA", new[] { DeptMember(A, true) });
            Role inB = NewRole("stB", new[] { DeptMember(B, true) });
            Role biz = NewRole("stBiz", new[] { DeptMember(Root, true) }, "Dept:BizType=" + Biz.Id);
            Role post = NewRole("stPost", new[] { DeptMember(Root, true) }, "Post:PostType=" + Pt.Id);
            ObjectExtension.UpdateRoleDeptCondition("1");
            // With "1" only the post-condition role turns stale; inA and biz keep 1.
            Assert.Equal(new[] { 1, 1, 0 }, new[] { inA, biz, post }.Select(State));
            ObjectExtension.UpdateRoleDeptCondition("0");
            // With "0" the biz-condition role turns stale instead; inA still keeps 1.
            Assert.Equal(new[] { 1, 0 }, new[] { inA, biz }.Select(State));
            ObjectExtension.UpdateRoleCacheStateByDeptID(A1.DeptId);
            // A change to A1 marks inA stale, since A1 is in A's subtree; inB is untouched.
            Assert.Equal(new[] { 0, 1 }, new[] { inA, inB }.Select(State));
            ObjectExtension.UpdateRoleCacheStateByDeptID(A.FullDeptId, B.FullDeptId);
            // Passing both full dept ids marks B's role stale too.
            Assert.Equal(0, State(inB));
            // Resets every role to built, so only the next call's effect shows in the states.
            GSqlDataAccess.ExecuteNonQuery("default", "update T_ORG_ROLE set F_CACHE_STATE=1");
            ObjectExtension.DelRoleAttrAndUpdateRoleCacheState(Biz.Id, "BizType");
            Assert.Empty(ServiceFactory.GetService<IRoleAttrBizTypeService>().GetEntityList(new Criteria().SetFilter(Filter.Equal("RoleId", biz.RoleId))));
            // Removing the biz attribute rows marks the biz role stale, while inA keeps 1.
            Assert.Equal(new[] { 1, 0 }, new[] { inA, biz }.Select(State));
            // A1 moves under B: the rows inherited from the include-child scope A go
            ObjectExtension.DeleteRoleCacheStateByDeptID(A.DeptId, B.DeptId, A1.DeptId);
            Assert.DoesNotContain(U2.UserRelId, CachedRels(inA.RoleId));
            // u1 sits in A itself, so its row survives the move.
            Assert.Contains(U1.UserRelId, CachedRels(inA.RoleId));
        }
    }
}
