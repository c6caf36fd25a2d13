/*
 * Tests how users relate to depts and posts on the small tree from UserTestBase. NewUser creates
 * users with code plus Run and name "N" plus code. RelsOf reads a user's live relations as sorted
 * "deptId:main:relType" strings, and R builds the expected ones. In these strings relType 1 marks
 * a post relation and 0 a dept relation. The tests cover adding with posts, the code and name
 * rules, the batch-add flags, part-time copies, updates and leaders, and moving or swapping the
 * main relation. They also cover removing relations and users, lookups, listings, paging and
 * search, the depts related to a user, the session's current user, and code uniqueness and order.
 * Where a change must reach the identity data source, Updater is read back.
 */
using System;
using System.Linq;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Common.Context;
using VALRELIO.Services.Identification.UpdateDataSource;
using VALRELIO.Services.Preference;
using Xunit;

namespace VALRELIO.Org.Tests
{
    /// <summary>Users and their relations to depts and posts (IUserRelService).</summary>
    public class UserRelTests : UserTestBase
    {
        public UserRelTests(OrgDatabase db) : base(db) { }

        [Fact]
        public void AddUserRel_creates_user_with_main_dept_and_post_relations()
        {
            // Set before the user is created so the new account gets "init-pw" as its password.
            PreferenceFactory.SetValue("VALRELIO.Org", "DefaultPassword", "init-pw");
            // postIds is a comma-separated list of post dept ids.
            QueryUser q = NewUser("a1", DeptA, PostA.DeptId + "," + PostA2.DeptId);

            Assert.Equal(DeptA.DeptId, q.DeptId);
            // One main relation to DeptA with relType 0, plus a main relation with relType 1 for
            // each post.
            Assert.Equal(Set(R(DeptA, 1, 0), R(PostA, 1, 1), R(PostA2, 1, 1)), RelsOf(q.UserId));
            // The dept relation is flagged as holding a post in that dept.
            Assert.True(Rels.GetUserRelById(q.UserRelId).IsBelongsPost);
            User u = Users.GetUserByUserId(q.UserId);
            Assert.Equal(DeptA.DeptId, u.Dept.DeptId);
            // 0 means the change was accepted with "init-pw" as the old password.
            Assert.Equal(0, Users.ChangeUserPassWord("init-pw", "pw2", u.Code));   // default password from the preferences
            Assert.Equal("Na1", Updater.GetUser(u.Code).UserName);                  // the identity data source was told
        }

        [Fact]
        public void AddUserRel_into_post_adds_parent_dept_relation_main_or_parttime()
        {
            // Adding straight into a post also adds a relation to its parent DeptA, with the same
            // main flag.
            QueryUser main = Rels.AddUserRel(new UserRel { User = new User { Name = "p", Code = "p" + Run, Dept = PostA }, Dept = PostA }, 1);
            Assert.Equal(Set(R(DeptA, 1, 0), R(PostA, 1, 1)), RelsOf(main.UserId));

            // With IsMainRel 0 both the post relation and the added DeptA relation are part-time.
            QueryUser part = Rels.AddUserRel(new UserRel { User = new User { Name = "q", Code = "q" + Run, Dept = PostA }, Dept = PostA, IsMainRel = 0 }, 2);
            Assert.Equal(Set(R(DeptA, 0, 0), R(PostA, 0, 1)), RelsOf(part.UserId));
        }

        [Fact]
        public void user_rules_name_code_and_duplicate_code()
        {
            NewUser("dup", DeptA);
            var e = Assert.Throws<OrgOptException>(() => NewUser("DUP", DeptB));   // codes compare case-insensitively
            Assert.Contains("EXIST_SAME_USER_CODE", e.Message);
            // An empty name is refused before the code is checked.
            e = Assert.Throws<OrgOptException>(() => AddUser("x" + Run, DeptA, ""));
            Assert.Contains("NOT_NULL_NAME", e.Message);
            e = Assert.Throws<OrgOptException>(() => AddUser("", DeptA, "x"));
            Assert.Contains("NOT_NULL_CODE", e.Message);
            // an update to a taken code is refused too
            UserRel r = Rels.GetUserRelInCludePost(NewUser("tb", DeptA).UserId, DeptA.DeptId);
            r.User.Code = "dup" + Run;
            Assert.Contains("EXIST_SAME_USER_CODE", Assert.Throws<OrgOptException>(() => Rels.UpdateUserRel(r)).Message);
        }

        [Fact]
        public void AddUserBatch_by_flag_renames_reports_or_adds_parttime()
        {
            QueryUser old = NewUser("bt", DeptA);
            // Every batch entry reuses the code of the user created above, so it always clashes.
            UserRel Batch(Dept d) => new UserRel { User = new User { Name = "bt", Code = "bt" + Run, Dept = d }, Dept = d, IsMainRel = 1 };

            // Flag 1 returns text naming the clashing code instead of adding.
            Assert.Contains("bt" + Run, Rels.AddUserBatch(new[] { Batch(DeptB) }, 1, true));      // 1: report the clash
            Assert.Equal("OK", Rels.AddUserBatch(new[] { Batch(DeptB), new UserRel { User = new User { Name = "nw", Code = "nw" + Run, Dept = DeptB }, Dept = DeptB, IsMainRel = 1 } }, 2, true));
            // Flag 2 adds the clashing entry as a new user with "_a" on its code. The non-clashing
            // entry is added as it is, and the call returns "OK".
            Assert.Equal(DeptB.DeptId, Users.GetUserByCode("bt" + Run + "_a").Dept.DeptId);    // 2: a new user with a fresh code
            Assert.NotNull(Users.GetUserByCode("nw" + Run));
            // Flag 3 gives the existing user a part-time relation to the batch dept.
            Assert.Equal("OK", Rels.AddUserBatch(new[] { Batch(DeptB1) }, 3, true));           // 3: the existing user joins part-time
            Assert.Contains(R(DeptB1, 0, 0), RelsOf(old.UserId));
            Assert.Equal("OK", Rels.AddUserBatch(new[] { Batch(DeptA) }, 3, true));            // same dept: ignored
            // This Single overload counts entries equal to the value, so the DeptA relation is not
            // doubled.
            Assert.Single(RelsOf(old.UserId), R(DeptA, 1, 0));
        }

        [Fact]
        public void AddUserToUserRel_and_AddUserRelsToDepts_copy_users_as_parttime()
        {
            QueryUser a = NewUser("cp", DeptA);
            // The returned relation has a history row id.
            UserRel rel = Rels.AddUserToUserRel(Users.GetUserByUserId(a.UserId), DeptB, 0, 0, false, false, true);
            Assert.True(rel.UserRelHstrId > 0);
            // Returns 1 for the one user, however many depts it names.
            Assert.Equal(1, Rels.AddUserRelsToDepts(new[] { a.UserId }, new[] { DeptB.DeptId, DeptB1.DeptId, PostA.DeptId }));
            // DeptB shows once, though both calls named it. The post gets a main relation with
            // relType 1, and DeptA gets no second relation.
            Assert.Equal(Set(R(DeptA, 1, 0), R(PostA, 1, 1), R(DeptB, 0, 0), R(DeptB1, 0, 0)), RelsOf(a.UserId));
            Assert.True(Rels.GetUserRelByUserIdAndDeptId(a.UserId, DeptA.DeptId).IsBelongsPost);
        }

        [Fact]
        public void UpdateUserRel_changes_profile_posts_and_leader()
        {
            QueryUser q = NewUser("up", DeptA, PostA.DeptId.ToString());
            UserRel r = Rels.GetUserRelInCludePost(q.UserId, DeptA.DeptId);
            // PostId holds the user's post ids in the dept as a string.
            Assert.Equal(PostA.DeptId.ToString(), r.PostId);
            r.User.Name = "Renamed";
            r.User.Email = "up@x";
            // Replacing PostId swaps the post relations: PostA goes, PostA2 comes.
            r.PostId = PostA2.DeptId.ToString();
            r.IsLeader = true;
            QueryUser back = Rels.UpdateUserRel(r);

            Assert.Equal("Renamed", back.UserName);
            Assert.Equal("up@x", Users.GetUserByUserId(q.UserId).Email);
            Assert.Equal(Set(R(DeptA, 1, 0), R(PostA2, 1, 1)), RelsOf(q.UserId));
            Assert.Contains(Rels.GetDeptLeadersByDeptId(DeptA.DeptId), l => l.UserId == q.UserId);
            // The rename also reaches the identity data source.
            Assert.Equal("Renamed", Updater.GetUser(back.UserCode).UserName);

            UserRel d = Rels.GetUserRelByUserIdAndDeptId(q.UserId, DeptA.DeptId);
            d.User.MobilePhone = "555";
            // Updating through the dept relation saves the user's fields too.
            Rels.UpdateDeptUserRel(d);
            Assert.Equal("555", Users.GetUserByUserId(q.UserId).MobilePhone);
        }

        [Fact]
        public void SetUserRelIsLeader_and_leader_lookups()
        {
            QueryUser q = NewUser("ld", DeptB), o = NewUser("nl", DeptB);
            // Returns the number of relations changed.
            Assert.Equal(1, Rels.SetUserRelIsLeader(new[] { q.UserRelId }, true));
            Assert.Equal(new[] { q.UserId }, Rels.GetDeptLeadersByDeptId(DeptB.DeptId).Select(l => l.UserId).ToArray());
            Assert.Equal(new[] { q.UserId }, Rels.GetDeptLeadersByDeptCode(DeptB.Code).Select(l => l.UserId).ToArray());
            // The depts where the user is leader; a user who leads nothing gets an empty list.
            Assert.Equal(new[] { DeptB.DeptId }, Rels.GetLeaderDetsByUserId(q.UserId).Select(d => d.DeptId).ToArray());
            Assert.Empty(Rels.GetLeaderDetsByUserId(o.UserId));
            Rels.SetUserRelIsLeader(new[] { q.UserRelId }, false);
            Assert.Empty(Rels.GetDeptLeadersByDeptId(DeptB.DeptId));
        }

        [Fact]
        public void move_main_relation_or_swap_main_and_parttime()
        {
            QueryUser q = NewUser("mv", DeptA, PostA.DeptId.ToString());   // the main relation moves with its posts
            Assert.Equal(1, Rels.ChangeUsersMainDept(new[] { q.UserRelId }, DeptB1.DeptId));
            // After the move only the DeptB1 relation is live; the PostA relation is no longer
            // listed.
            Assert.Equal(new[] { R(DeptB1, 1, 0) }, RelsOf(q.UserId));
            Assert.Equal(DeptB1.DeptId, Users.GetUserByUserId(q.UserId).Dept.DeptId);

            QueryUser c = NewUser("cd", DeptA);
            // This variant takes query users rather than relation ids and gives the same result.
            Assert.Equal(1, Rels.ChangeDeptByDeptIdAndUserId(new[] { c }, DeptB.DeptId));
            Assert.Equal(new[] { R(DeptB, 1, 0) }, RelsOf(c.UserId));

            QueryUser m = NewUser("sm", DeptA);
            Rels.AddUserRelsToDepts(new[] { m.UserId }, new[] { DeptB.DeptId });
            // Making the part-time DeptB relation main turns DeptA part-time. The user's dept and
            // main relation then follow DeptB.
            Assert.Equal(1, Rels.SetUserRelMainDept(new[] { Rels.GetUserRelByUserIdAndDeptId(m.UserId, DeptB.DeptId).UserRelId }));
            Assert.Equal(Set(R(DeptA, 0, 0), R(DeptB, 1, 0)), RelsOf(m.UserId));
            Assert.Equal(DeptB.DeptId, Users.GetUserByUserId(m.UserId).Dept.DeptId);
            Assert.Equal(DeptB.DeptId, Rels.GetUserRelByUserId(m.UserId).Dept.DeptId);
        }

        [Fact]
        public void batch_into_post_and_move_parttime_by_relation_id()
        {
            QueryUser q = NewUser("bp", DeptA);
            Assert.Equal("OK", Rels.AddUserBatch(new[] { new UserRel { User = new User { Name = "bp", Code = q.UserCode, Dept = PostA }, Dept = PostA, IsMainRel = 1 } }, 3, true));
            // Flag 3 into a post where the user already holds DeptA adds only a part-time post
            // relation.
            Assert.Equal(Set(R(DeptA, 1, 0), R(PostA, 0, 1)), RelsOf(q.UserId));   // no second relation to the post's dept
            Rels.AddUserRelsToDepts(new[] { q.UserId }, new[] { DeptB.DeptId });
            // Given a part-time relation's id, the move keeps it part-time and leaves the main
            // DeptA relation as it was.
            Assert.Equal(1, Rels.ChangeUsersMainDept(new[] { Rels.GetUserRelByUserIdAndDeptId(q.UserId, DeptB.DeptId).UserRelId }, DeptB1.DeptId));
            Assert.Equal(Set(R(DeptA, 1, 0), R(PostA, 0, 1), R(DeptB1, 0, 0)), RelsOf(q.UserId));
        }

        [Fact]
        public void RemoveUserRel_and_RemoveUsersFromPost_stop_relations()
        {
            QueryUser q = NewUser("rr", DeptA, PostA.DeptId + "," + PostA2.DeptId);
            Rels.AddUserRelsToDepts(new[] { q.UserId }, new[] { DeptB.DeptId });
            Assert.Equal(1, Rels.RemoveUserRel(new[] { Rels.GetUserRelByUserIdAndDeptId(q.UserId, PostA2.DeptId).UserRelId }, true));
            // PostA is still held, so DeptA stays flagged.
            Assert.True(Rels.GetUserRelByUserIdAndDeptId(q.UserId, DeptA.DeptId).IsBelongsPost);
            Assert.Equal(1, Rels.RemoveUsersFromPost(new[] { Rels.GetUserRelByUserIdAndDeptId(q.UserId, PostA.DeptId).UserRelId }));
            // With the last post gone, the flag clears.
            Assert.False(Rels.GetUserRelByUserIdAndDeptId(q.UserId, DeptA.DeptId).IsBelongsPost);
            Assert.Equal(1, Rels.RemoveUserRel(new[] { Rels.GetUserRelByUserIdAndDeptId(q.UserId, DeptB.DeptId).UserRelId }, false));
            Assert.Equal(new[] { R(DeptA, 1, 0) }, RelsOf(q.UserId));
            // With onlyDelPost true, the main dept relation is left live.
            Assert.Equal(1, Rels.RemoveUserRel(new[] { q.UserRelId }, true));   // onlyDelPost leaves a dept relation
            Assert.Equal(new[] { R(DeptA, 1, 0) }, RelsOf(q.UserId));
        }

        [Fact]
        public void RemoveUser_RemoveUsers_and_DeleteUsersByDeptId()
        {
            QueryUser a = NewUser("r1", DeptA, PostA.DeptId.ToString()), b = NewUser("r2", DeptA), c = NewUser("r3", DeptB1);
            Rels.RemoveUser(a.UserId);
            // The user row stays but is set to Stop, and none of its relations remain live.
            Assert.Equal(UserState.Stop, Users.GetEntity(a.UserId).State);
            Assert.Empty(RelsOf(a.UserId));
            // The identity data source no longer has the user.
            Assert.Null(Updater.GetUser(a.UserCode));
            // Any later update of a removed user fails with ENTITYISDELETE.
            Assert.Contains("ENTITYISDELETE", Assert.Throws<OrgOptException>(() => Rels.UpdateUserRel(new UserRel { User = new User { UserId = a.UserId }, Dept = DeptA })).Message);
            Rels.RemoveUsers(new[] { b.UserId });
            Assert.Null(Users.GetUserByCode(b.UserCode));
            // User id 1 is refused as system data.
            Assert.Throws<OrgOptException>(() => Rels.RemoveUser(1));           // system data
            Rels.DeleteUsersByDeptId(DeptB1.DeptId);
            Assert.Empty(Rels.GetUsersByDeptId(DeptB1.DeptId));
        }

        [Fact]
        public void read_relation_entities()
        {
            QueryUser q = NewUser("rd", DeptA, PostA.DeptId.ToString());
            Assert.Equal(q.UserId, Rels.GetUserRelById(q.UserRelId).User.UserId);
            UserRel main = Rels.GetUserRelByUserId(q.UserId);
            Assert.Equal(DeptA.DeptId, main.Dept.DeptId);
            Assert.Equal(PostA.DeptId.ToString(), Rels.GetUserRelInCludePost(q.UserId, DeptA.DeptId).PostId);
            // Two relations, one for the dept and one for the post.
            Assert.Equal(2, Rels.GetUserRelsByUserId(q.UserId).Length);
            Assert.Equal(1, Rels.GetUserRelByUserIdAndDeptId(q.UserId, PostA.DeptId).RelType);
            Assert.Null(Rels.GetUserRelByUserIdAndDeptId(q.UserId, DeptB.DeptId));
        }

        [Fact]
        public void list_users_of_dept_or_post()
        {
            QueryUser a = NewUser("l1", DeptA, PostA.DeptId.ToString()), b = NewUser("l2", DeptB1);
            QueryUser p = NewUser("l3", DeptB);
            Rels.AddUserRelsToDepts(new[] { p.UserId }, new[] { DeptA.DeptId });   // part-timer in A
            // Distinct folds users who come back once per relation.
            long[] Ids(QueryUser[] us) => us.Select(u => u.UserId).Distinct().OrderBy(x => x).ToArray();

            Assert.Equal(Ids(new[] { a, p }), Ids(Rels.GetUserRelsByDeptId(DeptA.DeptId)));
            Assert.Equal(Ids(new[] { a, p }), Ids(Rels.GetUserRelsByDeptCode(DeptA.Code)));
            Assert.Equal(Ids(new[] { a }), Ids(Rels.GetUserRelsByPostId(PostA.DeptId)));
            Assert.Equal(Ids(new[] { a }), Ids(Rels.GetPostQueryUsersByDeptId(DeptA.DeptId, a.UserId)));
            // With the flag true, users of sub-depts count too: b sits in DeptB1.
            Assert.Equal(Ids(new[] { b, p }), Ids(Rels.GetUsersByDeptIdOrPostId(DeptB.DeptId, true)));
            // With the flag false, only DeptB's own user p is found.
            Assert.Equal(Ids(new[] { p }), Ids(Rels.GetUsersByDeptCode(DeptB.Code, false)));
            Assert.Equal(Ids(new[] { a, b, p }), Ids(Rels.GetUsersInDept(Root.DeptId, true, true, false)));
            Assert.Equal(Ids(new[] { a }), Ids(Rels.GetUsersInDept(DeptA.DeptId, false, false, false)));
            var page = Rels.GetQueryUserByDeptIdPage(Root.DeptId, 2, 0, true, 1, true);
            Assert.Equal(2, page.Entities.Cast<QueryUser>().Count());
            // Three pages of two rows is more than the three users, so the paged rows are
            // relations: a has two, p has two and b one.
            Assert.Equal(3, page.PageCount);
            Assert.Equal(new[] { p.UserId }, Rels.GetQueryUserByDeptIdPage(DeptA.DeptId, 10, 0, true, 2, false).Entities.Cast<QueryUser>().Select(u => u.UserId).ToArray());
            // Types 2 and 3 both give only the part-timer p in DeptA.
            Assert.Equal(new[] { p.UserId }, Rels.GetQueryUserByDeptIdPage(DeptA.DeptId, 10, 0, true, 3, false).Entities.Cast<QueryUser>().Select(u => u.UserId).ToArray());
            QueryUser[] List(bool parttime, bool postUsers) => Rels.GetQuerUserListBydeptId(
                new VALRELIO.Runtime.Biz.Query.Criteria().SetFilter(VALRELIO.Runtime.Biz.Query.Filter.Equal("DeptId", DeptA.DeptId)), parttime, false, postUsers, null);
            Assert.Equal(new[] { a.UserId }, List(false, true).Select(u => u.UserId).ToArray());
            Assert.Equal(new[] { a.UserId, p.UserId }, List(true, true).Select(u => u.UserId).OrderBy(x => x).ToArray());
            // With post holders left out, only the part-time relation of p remains.
            Assert.Equal(new[] { p.UserId }, List(true, false).Select(u => u.UserId).ToArray());   // post holders left out
        }

        [Fact]
        public void keyword_search()
        {
            QueryUser a = NewUser("kw", DeptA, PostA.DeptId.ToString());
            Assert.Equal(new[] { a.UserId }, Rels.GetUsers("kw" + Run).Select(u => u.UserId).ToArray());
            // One query row per relation: DeptA and PostA.
            Assert.Equal(new[] { DeptA.DeptId, PostA.DeptId }, Rels.GetQueryUsersByStr("kw" + Run, true).Select(u => u.DeptId).OrderBy(x => x).ToArray());
            var page = Rels.GetQueryUsersPage("kw" + Run, 10, 0, true, true);
            Assert.Equal(1, page.PageCount);
            var list = Rels.GetQueryUserListPage(new VALRELIO.Runtime.Biz.Query.Criteria(), "kw" + Run, 10, 0, true, true, false, null);
            Assert.Equal(a.UserId, list.Entities.Cast<QueryUser>().Single().UserId);
        }

        [Fact]
        public void lookup_one_query_user()
        {
            QueryUser a = NewUser("one", DeptA, PostA.DeptId.ToString());
            // Two rows each, one per relation.
            Assert.Equal(2, Rels.GetQueryUserByUserId(a.UserId).Length);
            Assert.Equal(2, Rels.GetQueryUserByUserCode(a.UserCode).Length);
            Assert.Equal(a.UserRelId, Rels.GetQueryUserByUserIdAndDepId(DeptA.DeptId, a.UserId).UserRelId);
            Assert.Equal(a.UserRelId, Rels.GetQueryUserByUserCodeAndDeptCode(DeptA.Code, a.UserCode).UserRelId);
            // No mapped user exists for these ids.
            Assert.Null(Rels.GetMapQueryUser(77, 88, 99));
            Dept mapped = Depts.AddChildDept(new Dept { Name = "M" + Run, Code = "M" + Run, ParentNodeId = Root.DeptId, NodeType = DeptNodeType.Common, SourceDeptId = 88 });
            // A mapped user from source user 77 on platform 99, placed in a dept mapped from
            // source dept 88.
            QueryUser m = Rels.AddUserRel(new UserRel { User = new User { Name = "m", Code = "m" + Run, Dept = mapped, IsMapUser = true, SourceUserId = 77, SourcePlatformId = 99 } }, 0);
            // The lookup takes source user, source dept and platform in that order.
            Assert.Equal(m.UserRelId, Rels.GetMapQueryUser(77, 88, 99).UserRelId);
            Assert.Equal(m.UserId, Users.ExistOrgMapUser(99, 77).UserId);
        }

        [Fact]
        public void GetUserRelatedDepts()
        {
            QueryUser a = NewUser("rel", DeptB1);
            Rels.AddUserRelsToDepts(new[] { a.UserId }, new[] { DeptA.DeptId });
            NewUser("rel2", DeptB);
            NewUser("rel3", PostA2);
            long[] Ids(UserRelateDeptQuery[] ds) => ds.Select(d => d.DeptId).OrderBy(x => x).ToArray();
            // Direct relations only, without part-time: just DeptB1.
            Assert.Equal(new[] { DeptB1.DeptId }, Ids(Rels.GetUserRelatedDepts(a.UserId, false, false)));
            Assert.Equal(new[] { DeptA.DeptId, DeptB1.DeptId }, Ids(Rels.GetUserRelatedDepts(a.UserId, true, false)));
            // all levels: each dept on the user's paths once, the empty Root too; other users' relations give no rows
            Assert.Equal(new[] { Root.DeptId, DeptB.DeptId, DeptB1.DeptId }, Ids(Rels.GetUserRelatedDepts(a.UserId, false, true)));
            // With part-time included, DeptA is added beside Root, DeptB and DeptB1.
            Assert.Equal(new[] { Root.DeptId, DeptA.DeptId, DeptB.DeptId, DeptB1.DeptId }, Ids(Rels.GetUserRelatedDepts(a.UserId, true, true)));
        }

        [Fact]
        public void current_user_context()
        {
            QueryUser a = NewUser("me", DeptA, PostA.DeptId.ToString());
            // The current-user methods read the user id from the session context.
            DataContextManager.SessionContext = new SessionContext { UserID = a.UserId.ToString() };
            try
            {
                Assert.Equal(a.UserId, Rels.GetCurrentUserId());
                Assert.Equal(2, Rels.GetCurrentUserRelIds().Length);
                Assert.Equal(new[] { DeptA.DeptId, PostA.DeptId }, Rels.GetCurrentDeptIds().OrderBy(x => x).ToArray());
            }
            finally { DataContextManager.SessionContext = new SessionContext { UserID = "1" }; }
        }

        [Fact]
        public void code_uniqueness_and_order()
        {
            QueryUser a = NewUser("o1", DeptA), b = NewUser("o2", DeptA);
            // 1 when another user holds the code, compared without case; 0 when the code is the
            // user's own.
            Assert.Equal(1, Rels.IsContainsUserCode(b.UserId, a.UserCode.ToUpper()));
            Assert.Equal(0, Rels.IsContainsUserCode(a.UserId, a.UserCode));
            // Users made one after another get consecutive OrderNum values.
            Assert.Equal(Users.GetUserByUserId(b.UserId).OrderNum, Users.GetUserByUserId(a.UserId).OrderNum + 1);
            Assert.True(Rels.GetMaxUserOrder() >= Users.GetUserByUserId(b.UserId).OrderNum);
        }
    }
}
