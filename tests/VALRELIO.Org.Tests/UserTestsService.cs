/*
 * Tests for the user service run against a shared database fixture, with departments, posts and
 * helpers coming from the base class. Each test creates its own users with NewUser, calls one area
 * of the service (lookup and search, department-type lookup, password change and reset,
 * token-based self-update, bulk delete) and asserts the results. For the calls whose return code
 * is checked, 0 means success and 1 means the old password did not match. Other services are used
 * to check side effects: Updater for the sign-in copy of the password hash and Rels for relations.
 */
using System.Linq;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Services.Identification.Client;
using VALRELIO.Services.Identification.UpdateDataSource;
using Xunit;

namespace VALRELIO.Org.Tests
{
    /// <summary>Reading users, passwords, self-service update, bulk delete (IUserService).</summary>
    public class UserServiceTests : UserTestBase
    {
        public UserServiceTests(OrgDatabase db) : base(db) { }

        [Fact]
        public void read_and_search_users()
        {
            // Only a gets PostA as its third argument, so the post queries below can tell the two
            // users apart.
            QueryUser a = NewUser("rs", DeptA, PostA.DeptId.ToString()), b = NewUser("rt", DeptB);
            Assert.Equal(a.UserCode, Users.GetUserByUserId(a.UserId).Code);
            Assert.Equal(a.UserId, Users.GetUserByCode(a.UserCode).UserId);
            // The suffix filter keeps only this run's users, so users left by other tests in the
            // same database cannot break the exact array comparison, which expects a before b.
            Assert.Equal(new[] { a.UserId, b.UserId }, Users.GetUsersByNameOrCode("r").Where(u => u.Code.EndsWith(Run)).Select(u => u.UserId).ToArray());
            Assert.Equal(new[] { a.UserId }, Users.GetUsersByDeptId(DeptA.DeptId).Select(u => u.UserId).ToArray());
            Assert.Equal(new[] { a.UserId }, Users.GetUsersByPostId(PostA.DeptId).Select(u => u.UserId).ToArray());
            // PostA2 yields nothing, which shows that post lookup matches the post id and not a
            // shared department.
            Assert.Empty(Users.GetUsersByPostId(PostA2.DeptId));
            // Searches for a's exact code with page index 0 and size 10, so a single match gives
            // one page.
            var page = Users.GetUsersPageList("rs" + Run, 0, 10, true);
            Assert.Equal(1, page.PageCount);
            Assert.Equal(a.UserId, Users.GetUserImage(a.UserId).UserId);
            Assert.Null(Users.ExistOrgMapUser(5, a.UserId));
        }

        [Fact]
        public void GetUsersByDeptType_follows_the_dept_biz_types()
        {
            var biz = new DeptBizType { Code = "BT" + Run, Value = "Sales" + Run };
            ServiceFactory.GetService<IDeptBizTypeService>().InsertEntity(biz);
            // The department is linked to the business type through the type's Id as a string,
            // while the lookup below uses the type's Value.
            Dept typed = AddDept(Root, "T" + Run, biz: biz.Id.ToString());
            QueryUser a = NewUser("ty", typed);
            // This user sits in an untyped department and must not show up in the result.
            NewUser("tn", DeptA);
            Assert.Equal(new[] { a.UserId }, Users.GetUsersByDeptType("Sales" + Run).Select(u => u.UserId).ToArray());
        }

        [Fact]
        public void reset_and_change_password()
        {
            QueryUser a = NewUser("pw", DeptA);
            // A new user starts with the platform default password, so changing from it succeeds.
            Assert.Equal(0, Users.ChangeUserPassWord(VALRELIO.Org.Services.ObjectExtension.GetPlatDefaultUserPassword(), "s3cret", a.UserCode));
            string hash = Users.GetUserByUserId(a.UserId).PwdMd5;
            Assert.Equal(hash, Updater.GetUser(a.UserCode).UserDetails["F_PWD_MD5"]);   // pushed to sign-in
            Assert.Equal(1, Users.ChangeUserPassWord("wrong", "other", a.UserCode));    // old password does not match
            Assert.Equal(hash, Users.GetUserByUserId(a.UserId).PwdMd5);
            Assert.Equal(0, Users.ResetPassWord(new[] { a.UserId }));
            Assert.NotEqual(hash, Users.GetUserByUserId(a.UserId).PwdMd5);
            // After the reset the default password works again, and setting "s3cret" again gives
            // back the first hash, so the hash for this user depends only on the password.
            Assert.Equal(0, Users.ChangeUserPassWord(VALRELIO.Org.Services.ObjectExtension.GetPlatDefaultUserPassword(), "s3cret", a.UserCode));
            Assert.Equal(hash, Users.GetUserByUserId(a.UserId).PwdMd5);
        }

        [Fact]
        public void UpdateUserInfo_through_a_temporary_credential()
        {
            QueryUser a = NewUser("si", DeptA);
            // The token is mapped to a's id, and UpdateUserInfo finds the user by the token alone.
            Authentication.Instance.RegisterTempCredential("tok" + Run, a.UserId);
            User back = Users.UpdateUserInfo("tok" + Run, new User { Email = "me@x", MobilePhone = "123", WorkingLocation = "R1" });
            Assert.Equal(a.UserId, back.UserId);
            User u = Users.GetUserByUserId(a.UserId);
            Assert.Equal("me@x", u.Email);
            Assert.Equal("R1", u.WorkingLocation);
            // A token that was never registered throws instead of returning null.
            Assert.Throws<OrgOptException>(() => Users.UpdateUserInfo("unknown" + Run, new User { Email = "x" }));
        }

        [Fact]
        public void DeleteUserByUserIds_stops_users_and_relations()
        {
            QueryUser a = NewUser("dl", DeptA, PostA.DeptId.ToString()), b = NewUser("dm", DeptA);
            Assert.Equal(0, Users.DeleteUserByUserIds(new[] { a.UserId }));
            Assert.Null(Users.GetUserByCode(a.UserCode));
            // Deleting the user also removes its post relation, while b in the same department
            // stays.
            Assert.Empty(Rels.GetUserRelsByPostId(PostA.DeptId));
            Assert.Equal(new[] { b.UserId }, Rels.GetUsersByDeptId(DeptA.DeptId).Select(u => u.UserId).ToArray());
        }
    }
}
