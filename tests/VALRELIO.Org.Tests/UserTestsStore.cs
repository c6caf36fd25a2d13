/*
 * Tests for the user stores around the core user service: dated membership history, login
 * identities and their history, persons in charge, certificate, contact and HR stores, and the
 * static ObjectExtension helpers for codes, order numbers, passwords and stopping relations. Each
 * test builds users with NewUser in the base class's departments, then reads the results back
 * through ServiceFactory services. The date-history test compares timestamps at second resolution,
 * so it sleeps a little over a second between steps. The salt test changes global encode
 * configuration and restores it in a finally block, because other tests read the same
 * configuration.
 */
using System;
using System.Linq;
using System.Threading;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Services.Identification.Encode;
using Xunit;

namespace VALRELIO.Org.Tests
{
    /// <summary>History, identity, persons in charge, satellite stores, and the ObjectExtension user helpers.</summary>
    public class UserStoreTests : UserTestBase
    {
        public UserStoreTests(OrgDatabase db) : base(db) { }

        /// <summary>
        /// The format has second resolution, so each Thread.Sleep(1100) below makes the timestamps
        /// on either side of a change differ by at least one second.
        /// </summary>
        static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        [Fact]
        public void membership_as_of_a_date()
        {
            QueryUser a = NewUser("h1", DeptA), b = NewUser("h2", DeptA);
            Thread.Sleep(1100);
            string before = Now();
            Thread.Sleep(1100);
            // Moves only b's main department to DeptB; the history must still place b in DeptA at
            // the earlier time.
            Rels.ChangeUsersMainDept(new[] { b.UserRelId }, DeptB.DeptId);
            Thread.Sleep(1100);
            var h = ServiceFactory.GetService<IUserRelHistoryService>();
            // The ids are sorted before comparing because the order of history rows is not
            // asserted.
            Assert.Equal(new[] { a.UserId, b.UserId }, h.GetUserByDeptId(DeptA.DeptId, before).Select(x => x.UserId).OrderBy(x => x).ToArray());
            Assert.Equal(new[] { a.UserId }, h.GetUserByDeptId(DeptA.DeptId, Now()).Select(x => x.UserId).ToArray());
            // The latest snapshot shows b with its new department, DeptB.
            Assert.Contains(h.GetUsersByDate(Now()), x => x.UserId == b.UserId && x.DeptId == DeptB.DeptId);
        }

        [Fact]
        public void login_identity_with_history()
        {
            QueryUser a = NewUser("id", DeptA);
            var ids = ServiceFactory.GetService<IUserIdentityService>();
            UserIdentity ui = ids.AddUserIdentity(new UserIdentity { UserId = a.UserId, SignCertId = "s1" });
            // The modification reuses the same IdentityId, so it replaces the record instead of
            // adding a second one.
            ids.ModifyUserIdentity(new UserIdentity { IdentityId = ui.IdentityId, UserId = a.UserId, SignCertId = "s2", DisablePasswordLogin = 1 });
            UserIdentity back = ids.GetUserIdentityByUserId(a.UserId);
            Assert.Equal("s2", back.SignCertId);
            Assert.Equal(1, back.DisablePasswordLogin);
            var hs = ServiceFactory.GetService<IUserIdentityHistoryService>();
            long hid = hs.CreateUserIdentityHistory(new UserIdentityHistory { IdentityId = ui.IdentityId, UserId = a.UserId, SignCertId = "s2" });
            Assert.Equal("s2", hs.GetEntity(hid).SignCertId);
            // Deleting returns 0, after which no identity is found for the user.
            Assert.Equal(0, ids.DeleteUserIdentity(ui.IdentityId));
            Assert.Null(ids.GetUserIdentityByUserId(a.UserId));
        }

        [Fact]
        public void user_identity_saved_with_AddUserRel_and_UpdateUserRel()
        {
            // The identity is nested inside the user, and AddUserRel with 0 is expected to store
            // it along with the user.
            var rel = new UserRel { User = new User { Name = "c", Code = "ci" + Run, Dept = DeptA, UserIdentity = new UserIdentity { SignCertId = "c1" } } };
            QueryUser a = Rels.AddUserRel(rel, 0);
            var ids = ServiceFactory.GetService<IUserIdentityService>();
            Assert.Equal("c1", ids.GetUserIdentityByUserId(a.UserId).SignCertId);
            UserRel r = Rels.GetUserRelInCludePost(a.UserId, DeptA.DeptId);
            r.User.Email = "c@x";
            // The new identity replaces the nested one, and UpdateUserRel must write it through to
            // the identity store.
            r.User.UserIdentity = new UserIdentity { SignCertId = "c2", UserId = a.UserId };
            Rels.UpdateUserRel(r);
            Assert.Equal("c2", ids.GetUserIdentityByUserId(a.UserId).SignCertId);
        }

        [Fact]
        public void persons_in_charge()
        {
            QueryUser a = NewUser("ic", DeptA), b = NewUser("id", DeptA);
            var type = new InChargeType { Code = "IC" + Run, Value = "Safety" };
            ServiceFactory.GetService<IInChargeTypeService>().InsertEntity(type);
            var s = ServiceFactory.GetService<IUserInChargeService>();
            Assert.Equal(0, s.CreateUserInCharge(DeptA.DeptId, a.UserId, type.Id));
            // Adding the same department, user and type again returns -1 instead of creating a
            // second row.
            Assert.Equal(-1, s.CreateUserInCharge(DeptA.DeptId, a.UserId, type.Id));   // duplicate
            // Type 0 is accepted as an entry with no type, and it is also checked for duplicates.
            Assert.Equal(0, s.CreateUserInCharge(DeptA.DeptId, b.UserId, 0));
            Assert.Equal(-1, s.CreateUserInCharge(DeptA.DeptId, b.UserId, 0));         // duplicate without a type
            // As these queries show, -1 in a position means no filter: DeptA with any user and any
            // type gives both entries.
            Assert.Equal(2, s.GetUserChargeList(DeptA.DeptId, -1, -1).Length);
            Assert.Equal(a.UserId, s.GetUserChargeList(DeptA.DeptId, -1, type.Id).Single().UserId);
            Assert.Equal("Safety", s.GetUserChargeListByCode(DeptA.Code, a.UserCode, "IC" + Run).Single().InChargeTypeValue);
            // The entries are selected by user only (b), and their ids are passed to the bulk
            // delete, so only a remains.
            Assert.Equal(0, s.DelUserCharge(s.GetUserChargeList(-1, b.UserId, -1).Select(x => x.Id).ToArray()));
            Assert.Equal(new[] { a.UserId }, s.GetUserChargeList(DeptA.DeptId, -1, -1).Select(x => x.UserId).ToArray());
        }

        [Fact]
        public void certificate_contact_and_hr_stores()
        {
            QueryUser a = NewUser("st", DeptA);
            var certs = ServiceFactory.GetService<IUserCertService>();
            certs.InsertEntity(new UserCert { UserId = a.UserId, PkiProvider = "pki" });
            // The certificate and contact rows are read back by the user's id, so they are keyed
            // on UserId.
            Assert.Equal("pki", certs.GetEntity(a.UserId).PkiProvider);
            var contacts = ServiceFactory.GetService<IUserContactService>();
            contacts.InsertEntity(new UserContact { UserId = a.UserId, FaxNo = "fax" });
            UserContact c = contacts.GetEntity(a.UserId);
            c.WorkEmail = "w@x";
            contacts.SaveChanges(c);
            Assert.Equal("w@x", contacts.GetEntity(a.UserId).WorkEmail);
            var hr = ServiceFactory.GetService<IUserHrLiteService>();
            var row = new UserHrLite();
            // A default row is inserted, and the Id it gets on insert is used to read it back.
            hr.InsertEntity(row);
            Assert.NotNull(hr.GetEntity(row.Id));
        }

        [Fact]
        public void user_code_and_relation_checks()
        {
            QueryUser a = NewUser("ck", DeptA);
            // An upper-cased code still counts as existing, so the code check ignores case.
            Assert.True(ObjectExtension.IsExitsUserCode(a.UserCode.ToUpper()));
            Assert.False(ObjectExtension.IsExitsUserCode("none" + Run));
            // For a code that is already taken, CreateUserCode returns the code with "_a"
            // appended.
            Assert.Equal(a.UserCode + "_a", ObjectExtension.CreateUserCode(a.UserCode));
            Assert.True(ObjectExtension.IsExitsUserRel(DeptA.DeptId, a.UserId, "default"));
            Assert.False(ObjectExtension.IsExitsUserRel(DeptB.DeptId, a.UserId, "default"));
            Assert.Equal(Users.GetUserByUserId(a.UserId).OrderNum, ObjectExtension.GetMaxUserOrderId(DeptA.DeptId));
            // A department with no users gives 0 as the maximum order number.
            Assert.Equal(0, ObjectExtension.GetMaxUserOrderId(DeptB1.DeptId));
            Assert.True(DeptA.Code.ToLower().IsExitsDeptCode(-1, "default"));
            // The second argument leaves out that department id, so a department's own code does
            // not count as a clash with itself.
            Assert.False(DeptA.Code.IsExitsDeptCode(DeptA.DeptId, "default"));   // the dept itself is left out
            Assert.Equal(DeptA.Code + "_0", ObjectExtension.CreateDeptCode(DeptA.Code, "default"));
        }

        [Fact]
        public void password_hash_default_password_and_salt_field()
        {
            VALRELIO.Services.Preference.PreferenceFactory.SetValue("VALRELIO.Org", "DefaultPassword", "init-pw");
            Assert.Equal("init-pw", ObjectExtension.GetPlatDefaultUserPassword());
            QueryUser a = NewUser("s1", DeptA), b = NewUser("s2", DeptA);
            Assert.Equal(a.UserCode, ObjectExtension.GetUserFieldValue(a.UserId, "T_ORG_USER", "F_CODE"));
            User ua = Users.GetUserByUserId(a.UserId), ub = Users.GetUserByUserId(b.UserId);
            // GetPassword fills the user's PwdMd5 and PwdSha1 fields from the plain password.
            ua.GetPassword("abc");
            ub.GetPassword("abc");
            // With no salt source configured, two users with the same password get equal MD5
            // hashes.
            Assert.Equal(ua.PwdMd5, ub.PwdMd5);
            Assert.NotEqual(ua.PwdMd5, ua.PwdSha1);
            var configs = EncodeManager.PasswordFieldEncodeConfig;
            try
            {   // the host salts with the user code: same password, different hashes
                // Adds the user code as a salt source to the second password encode config; the
                // finally block clears the list so later tests hash without a salt.
                configs[1].ParametersSourceConfig.Add(new ParametersSourceField { TableName = "T_ORG_USER", FieldName = "F_CODE" });
                ua.GetPassword("abc");
                ub.GetPassword("abc");
                Assert.NotEqual(ua.PwdMd5, ub.PwdMd5);
            }
            finally { configs[1].ParametersSourceConfig.Clear(); }
        }

        [Fact]
        public void stopUserRel_closes_relation_and_history()
        {
            QueryUser a = NewUser("so", DeptA);
            Rels.AddUserRelsToDepts(new[] { a.UserId }, new[] { DeptB.DeptId });
            UserRel part = Rels.GetUserRelByUserIdAndDeptId(a.UserId, DeptB.DeptId);
            // A relation created by AddUserRelsToDepts is stopped, and both the relation and its
            // history record must show Stop.
            ObjectExtension.stopUserRel(null, part.UserRelId, "default");
            Assert.Equal(UserState.Stop, Rels.GetEntity(part.UserRelId).State);
            UserRelHistory h = ServiceFactory.GetService<IUserRelHistoryService>().GetEntity(part.UserRelHstrId);
            Assert.Equal(UserState.Stop, h.State);
            // Stopping sets the history end time, so it is later than DateTime.MinValue.
            Assert.True(h.EndTime > DateTime.MinValue);
            // After the stop, only the DeptA relation is listed for the user.
            Assert.Equal(new[] { R(DeptA, 1, 0) }, RelsOf(a.UserId));
        }
    }
}
