/*
 * Tests trust between platforms that share one database. TexTestBase gives each test instance its
 * own ids A, B and C, registers the exchange receivers and sets the trust centre to 900. It then
 * builds the dept chain Hq, Sales and Team while acting as A. As switches which platform the
 * process acts as, and Upload pushes the current platform's org to consumer 0.
 * TrustSalesToBAndSync runs the usual order: grant, publish and upload as A, then switch to B and
 * pull. Dispose clears the platform statics and the receivers. The test classes cover trust
 * grants, publishing and pulling with mapped depts on B, the uploaded mirror, and how TexOrgInfo
 * is built in full or as a delta.
 */
using System;
using System.Linq;
using VALRELIO.Org.Biz.Tex.Services;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.DataService;
using VALRELIO.Services.DataExchange;
using VALRELIO.Services.TrustManagement.Services;
using Xunit;
using TexDeptService = VALRELIO.Org.Tex.Services.IDeptService;

namespace VALRELIO.Org.Tests
{
    /// <summary>
    /// Two platforms in one database: A (the owner of the org made here) trusts depts to B; the trust centre's receivers
    /// are the product's (TexDataExchangeReceivers), registered as the host does. Each test has its own platform ids.
    /// </summary>
    public abstract class TexTestBase : OrgTestBase, IDisposable
    {
        /// <summary>
        /// Counts constructed instances. Each instance takes a new block of ten ids: the first gets
        /// A 7010, B 7011 and C 7012, the next A 7020 and so on, so tests do not see each other's
        /// trust data.
        /// </summary>
        static int n;
        protected readonly long A, B, C;
        protected ITrustOrgService Trust => ServiceFactory.GetService<ITrustOrgService>();
        protected ITrustDataStatusService Status => ServiceFactory.GetService<ITrustDataStatusService>();
        protected TexDeptService TexDepts => ServiceFactory.GetService<TexDeptService>();
        protected readonly Dept Hq, Sales, Team;

        protected TexTestBase(OrgDatabase db) : base(db)
        {
            n++;
            A = 7000 + 10 * n; B = A + 1; C = A + 2;
            // Registered on each construction because Dispose sets the three receivers to null.
            TexDataExchangeReceivers.Register();
            PlatformFactory.TrustCenterPlatformID = 900;
            // The org below is created while acting as A, related to B and C.
            As(A, B, C);
            Hq = AddRoot("HQ" + Run);
            Sales = AddDept(Hq, "SA" + Run);
            Team = AddDept(Sales, "TM" + Run);
        }

        /// <summary>The host: this process now acts as platform me, related to the others.</summary>
        protected static void As(long me, params long[] related) =>
            PlatformFactory.Current = new TrustPlatform { PlatformkeyID = me, PlatRelationList = related.Select(p => new PlatformRelation { PlatformkeyID = p }).ToList() };

        /// <summary>The current platform uploads its org to the trust centre (sync consumer 0): full, or the changes since the last upload.</summary>
        protected void Upload(bool full)
        {
            // A full upload first sets consumer 0 back to change id 0 and status 1. This only
            // updates a row that already exists.
            if (full)
                GSqlDataAccess.ExecuteNonQuery("default", "UPDATE T_ORG_SYNC_DISPOSER_INFO SET F_LAST_SYNC_CHANGE_ID=0,F_SYNC_STATUS=1 WHERE F_DISPOSER_ID=0");
            ServiceFactory.GetService<IOrgSyncDisposerInfoService>().ManualBatchOrgSyncDisposerInfo(0);
        }

        /// <summary>A trusts Sales to B, publishes and uploads its org; then B (also related to a platform that trusts it nothing) pulls what it may see.</summary>
        protected void TrustSalesToBAndSync()
        {
            Trust.AddTrustOrg(Sales.DeptId, B);
            Trust.PublishTrustData();
            Upload(true);
            // B is related to A and to A-1, a platform that grants B nothing, so the pull must
            // cope with a source that has no data for it.
            As(B, A - 1, A);
            Status.AutoSysTrustOrgData();
        }

        public void Dispose()
        {
            PlatformFactory.Current = null;
            PlatformFactory.TrustCenterPlatformID = 0;
            // Resets the statics the base and the tests set, so the next test starts from no
            // current platform and no receivers.
            foreach (string op in new[] { "PublishData", "UploadData", "SysOrgData" }) DataExchangeSenderFactory.RegisterReceiver(op, null);
        }
    }

    public class TexTrustOrgTests : TexTestBase
    {
        public TexTrustOrgTests(OrgDatabase db) : base(db) { }

        [Fact]
        public void TrustOrg_AddListSetStateAndDelete()
        {
            TrustOrgQuery t = Trust.AddTrustOrg(Sales.DeptId, B);
            // The grant shows in the list by platform, in the depts by platform and in the code
            // search below.
            Assert.Equal(new[] { Sales.DeptId }, Trust.GetTrustOrgListByPlatformId(B).Select(x => x.DeptId));
            Assert.Equal(new[] { Sales.DeptId }, Trust.GetDeptListByPlatFormId(B).Select(x => x.DeptId));
            Assert.Contains(Trust.GetTrustOrgList("SA" + Run), x => x.Id == t.Id);
            Assert.Single(Trust.GetTrustOrgListPage("SA" + Run, 0, 10, true).Entities);
            // Changes only the grant's TrustState, read back as 1.
            Trust.SetTrustDataStatus(t.Id, 1);
            Assert.Equal(1, Trust.GetTrustOrgListByPlatformId(B).Single().TrustState);

            Trust.DelTrustOrgByIds(new[] { t.Id });
            // Each delete method removes one grant, and re-adding Sales right after the first
            // delete shows a deleted grant no longer blocks a new one.
            Trust.DelTrustOrgByTrustId(Trust.AddTrustOrg(Sales.DeptId, B).Id);
            Trust.DelTrustOrg(Trust.AddTrustOrg(Team.DeptId, B).Id);
            Assert.Empty(Trust.GetTrustOrgListByPlatformId(B));
        }

        [Fact]
        public void TrustOrg_RefusesAncestorOrDescendantOfADeptTrustedToTheSamePlatform()
        {
            Trust.AddTrustOrg(Sales.DeptId, B);
            // Hq is an ancestor of Sales, Team a descendant and Sales itself a duplicate; all are
            // refused for B.
            Assert.Throws<OrgOptException>(() => Trust.AddTrustOrg(Hq.DeptId, B));
            Assert.Throws<OrgOptException>(() => Trust.AddTrustOrg(Team.DeptId, B));
            Assert.Throws<OrgOptException>(() => Trust.AddTrustOrg(Sales.DeptId, B));
            // The rule holds per platform: Hq is allowed for C.
            Assert.Equal(Hq.DeptId, Trust.AddTrustOrg(Hq.DeptId, C).DeptId);
        }
    }

    public class TexExchangeTests : TexTestBase
    {
        public TexExchangeTests(OrgDatabase db) : base(db) { }

        VALRELIO.Org.Tex.Services.IDataTargetService Targets => ServiceFactory.GetService<VALRELIO.Org.Tex.Services.IDataTargetService>();

        [Fact]
        public void PublishTrustData_RecordsWhatEachPlatformMaySee()
        {
            TrustOrgQuery toB = Trust.AddTrustOrg(Sales.DeptId, B);
            // The grant to C is given TrustState 1 before publishing, and the next asserts show it
            // gets no data targets.
            Trust.SetTrustDataStatus(Trust.AddTrustOrg(Hq.DeptId, C).Id, 1);
            Trust.PublishTrustData();
            Assert.Equal(new[] { Sales.DeptId }, Targets.GetDataTargetListByPlantId(A, B).Select(x => x.DeptId));
            Assert.Empty(Targets.GetDataTargetListByPlantId(A, C));
            // With the product's receivers registered, publishing leaves SyncState 0.
            Assert.Equal(0, Trust.GetTrustOrgListByPlatformId(B).Single().SyncState);

            Targets.DeleteTrustData(toB, A);
            Assert.Empty(Targets.GetDataTargetListByPlantId(A, B));

            // With the publish receiver removed, the same publish leaves SyncState 1.
            DataExchangeSenderFactory.RegisterReceiver("PublishData", null);
            Trust.PublishTrustData();
            Assert.Equal(1, Trust.GetTrustOrgListByPlatformId(B).Single().SyncState);
        }

        [Fact]
        public void TrustedOrg_AppearsChangesAndStopsOnB()
        {
            QueryUser ann = AddUser("ann" + Run, Sales);
            TrustSalesToBAndSync();
            // A mapped dept on B takes the source code plus "@" and the source platform id, such
            // as "TM…@7010".
            Assert.Equal("TM" + Run + "@" + A, Depts.GetOrgMapDept(Team.DeptId, A).Code);
            Assert.NotNull(Rels.GetMapQueryUser(ann.UserId, Sales.DeptId, A));
            TrustDataStatusQuery status = Status.GetTrustPlantformList().Single(x => x.PlatformId == A);
            Assert.Equal(0, status.DataStatus);
            // The pull records where B got to in A's changes.
            Assert.True(status.LastSyncChangeId > 0);

            As(A, B);
            Dept sales = Depts.GetEntity(Sales.DeptId);
            sales.Name = "Sales2" + Run;
            Depts.UpdateChildDept(sales);
            QueryUser bob = AddUser("bob" + Run, Team);
            // All three changes are made as A before the delta upload.
            Depts.RemoveChildDept(Team.DeptId, true);
            Upload(false);
            As(B, A);
            Status.AutoSysTrustOrgData();
            Assert.Equal("Sales2" + Run, Depts.GetOrgMapDept(Sales.DeptId, A).Name);
            // Team was removed on A, so its mapped dept and bob's mapped relation are gone on B,
            // while ann in Sales stays.
            Assert.Null(Depts.GetOrgMapDept(Team.DeptId, A));
            Assert.Null(Rels.GetMapQueryUser(bob.UserId, Team.DeptId, A));
            Assert.NotNull(Rels.GetMapQueryUser(ann.UserId, Sales.DeptId, A));

            // a new trusted root while Sales changed too: B gets both
            As(A, B);
            sales = Depts.GetEntity(Sales.DeptId);
            sales.Name = "Sales3" + Run;
            Depts.UpdateChildDept(sales);
            Dept other = AddRoot("OT" + Run), otherTeam = AddDept(other, "OD" + Run);
            // The new root is granted and published, then only a delta is uploaded. B still
            // receives the whole new tree and the rename.
            Trust.AddTrustOrg(other.DeptId, B);
            Trust.PublishTrustData();
            Upload(false);
            As(B, A);
            Status.AutoSysTrustOrgData();
            Assert.NotNull(Depts.GetOrgMapDept(otherTeam.DeptId, A));
            Assert.Equal("Sales3" + Run, Depts.GetOrgMapDept(Sales.DeptId, A).Name);
        }

        [Fact]
        public void B_LosesMappedDepts_WhenTrustEndsOrThePlatformIsNoLongerRelated()
        {
            TrustSalesToBAndSync();
            As(A, B);
            Trust.DelTrustOrg(Trust.GetTrustOrgListByPlatformId(B).Single().Id);
            // Only publish, no upload: ending the trust alone removes the mapped Sales on B.
            Trust.PublishTrustData();
            As(B, A);
            Status.AutoSysTrustOrgData();
            Assert.Null(Depts.GetOrgMapDept(Sales.DeptId, A));

            As(A, B);
            TrustSalesToBAndSync();
            Assert.NotNull(Depts.GetOrgMapDept(Sales.DeptId, A));
            // B is now related to no platform, and refreshing the platform info drops what was
            // mapped from A.
            As(B);
            Status.SysTrustPlantformInfo();
            Assert.Null(Depts.GetOrgMapDept(Sales.DeptId, A));
        }

        [Fact]
        public void B_GetsTheFullTreeAgain_WhenAnEndedTrustIsGrantedAgain()
        {
            TrustSalesToBAndSync();
            foreach (bool grant in new[] { false, true })
            {
                As(A, B);
                // Ends the grant on the first pass and grants it again on the second, with no
                // upload in between.
                if (grant) Trust.AddTrustOrg(Sales.DeptId, B);
                else Trust.DelTrustOrg(Trust.GetTrustOrgListByPlatformId(B).Single().Id);
                Trust.PublishTrustData();
                As(B, A);
                Status.AutoSysTrustOrgData();
            }
            // After the re-grant B gets the full tree, Team included, and not only changes.
            Assert.NotNull(Depts.GetOrgMapDept(Team.DeptId, A));
        }

        [Fact]
        public void FullPull_AfterADeptWithUsersWasRemoved_MapsTheOtherUsers()
        {
            AddUser("carol" + Run, Team);
            Trust.AddTrustOrg(Sales.DeptId, B);
            Trust.PublishTrustData();
            Upload(true);
            // Team is removed with carol in it after the full upload, and kate is added. B's first
            // pull then covers both uploads.
            Depts.RemoveChildDept(Team.DeptId, true);
            QueryUser kate = AddUser("kate" + Run, Sales);
            Upload(false);
            As(B, A);
            Status.AutoSysTrustOrgData();
            Assert.NotNull(Rels.GetMapQueryUser(kate.UserId, Sales.DeptId, A));
        }
    }

    public class TexMirrorTests : TexTestBase
    {
        public TexMirrorTests(OrgDatabase db) : base(db) { }

        [Fact]
        public void Upload_AddsThenUpdatesTheMirror_AndTheMirrorIsRead()
        {
            QueryUser ann = AddUser("ann" + Run, Sales);
            Upload(true);
            // The full upload writes mirror rows under A's id only; asking for B finds nothing.
            Assert.Equal("SA" + Run, TexDepts.GetTexDeptByCode("SA" + Run, A).DeptName);
            Assert.Equal(Sales.DeptId, TexDepts.GetTexDeptByCode("SA" + Run, A).DeptId);
            Assert.Null(TexDepts.GetTexDeptByCode("SA" + Run, B));
            var sales = TexDepts.GetTexDeptListByDeptId(new[] { Sales.DeptId }, A);
            Assert.Equal("OTHER", sales.Single().ViewTypeCode);
            // The order is asserted: Team, then Sales.
            Assert.Equal(new[] { Team.DeptId, Sales.DeptId }, TexDepts.GetTexDeptListByFullDeptId(sales, A).Select(x => x.DeptId));
            var texUsers = ServiceFactory.GetService<VALRELIO.Org.Tex.Services.IUserService>();
            Assert.Equal("SA" + Run, texUsers.GetTexUserByUserCode("ann" + Run, A).DeptCode);
            Assert.NotNull(ServiceFactory.GetService<VALRELIO.Org.Tex.Services.IUserRelService>().GetTexUserRelByUserCodeAndDeptCode("ann" + Run, "SA" + Run, A));

            Dept team = Depts.GetEntity(Team.DeptId);
            team.Name = "Team2" + Run;
            Depts.UpdateChildDept(team);
            AddUser("bob" + Run, Team);
            Upload(false);
            Assert.Equal("Team2" + Run, TexDepts.GetTexDeptByCode("TM" + Run, A).DeptName);
            Assert.NotNull(texUsers.GetTexUserByUserCode("bob" + Run, A));
            var log = ServiceFactory.GetService<VALRELIO.Org.Tex.Services.IOrgUnitChangeLogService>().GetEntityList(new VALRELIO.Runtime.Biz.Query.Criteria());
            // For Team on A the mirror log holds an entry with OperationType 1 and one with 2.
            Assert.Contains(log, x => x.OrgUnitId == Team.DeptId && x.OperationType == 1 && x.PlatformId == A);
            Assert.Contains(log, x => x.OrgUnitId == Team.DeptId && x.OperationType == 2 && x.PlatformId == A);

            // ann's main relation moves to Team, Team is recoded: the mirror updates ann (once) and logs Team's old code
            Rels.ChangeUsersMainDept(new[] { ann.UserRelId }, Team.DeptId);
            team = Depts.GetEntity(Team.DeptId);
            team.Code = "TM2" + Run;
            Depts.UpdateChildDept(team);
            Upload(false);
            // Exactly one mirror row for ann, though both the relation move and the recode touch
            // her.
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM T_ORG_TEX_USER WHERE F_USER_CODE='ann" + Run + "' AND F_PLATFORM_ID=" + A));
            Assert.Equal("TM2" + Run, texUsers.GetTexUserByUserCode("ann" + Run, A).DeptCode);
            // The recode is logged with both the new code and the old one.
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM T_ORG_TEX_UNIT_CHANGE_LOG WHERE F_ORG_UNIT_ID=" + Team.DeptId + " AND F_CODE='TM2" + Run + "' AND F_OLD_CODE='TM" + Run + "'"));
        }

        [Fact]
        public void TexOrgInfo_IsFullFirstThenOnlyTheChanges()
        {
            AddUser("ann" + Run, Sales);
            Trust.AddTrustOrg(Sales.DeptId, B);
            Trust.PublishTrustData();
            Upload(true);
            // B's view of A with LastSyncChangeId 0 is full. Its root is the granted Sales, not
            // Hq, and the depts run Sales then Team.
            var full = TexOrgUtils.GetTexOrgInfoList(new[] { new TrustDataStatusQuery { PlatformId = A } }, B).Single();
            Assert.Equal(new[] { Sales.DeptId }, full.RootDeptIdList);
            Assert.Equal(new[] { "SA" + Run, "TM" + Run }, full.DeptList.Select(x => x.OrgUnitCode));
            Assert.Equal(new[] { "ann" + Run }, full.UserList.Select(x => x.OrgUnitCode));

            Dept team = Depts.GetEntity(Team.DeptId);
            team.Name = "Team2" + Run;
            Depts.UpdateChildDept(team);
            Upload(false);
            // Starting from the full result's LastChangeId, only the renamed Team comes back, with
            // no users.
            var delta = TexOrgUtils.GetTexOrgInfoList(new[] { new TrustDataStatusQuery { PlatformId = A, LastSyncChangeId = full.LastChangeId } }, B).Single();
            Assert.Equal(new[] { "Team2" + Run }, delta.DeptList.Select(x => x.OrgUnitName));
            Assert.Empty(delta.UserList);

            var none = TexOrgUtils.GetTexOrgInfoList(new[] { new TrustDataStatusQuery { PlatformId = A } }, C).Single();
            // For C, which was granted nothing, the result is marked isdelAll 1 and still names A
            // as its platform.
            Assert.Equal(1, none.isdelAll);
            Assert.Equal(A, none.PlantformId);
        }

        [Fact]
        public void TexOrgUtils_DropsTrustRelationAndMirroredData()
        {
            Trust.AddTrustOrg(Sales.DeptId, B);
            Trust.PublishTrustData();
            Upload(true);
            // Drops the data targets from A to B.
            TexOrgUtils.RemoveTrustRelation(B, A);
            Assert.Empty(ServiceFactory.GetService<VALRELIO.Org.Tex.Services.IDataTargetService>().GetDataTargetListByPlantId(A, B));
            // Returns a count above 0 and removes A's mirror rows.
            Assert.True(TexOrgUtils.DeleteTrustOrgByPlatFormId(A) > 0);
            Assert.Null(TexDepts.GetTexDeptByCode("SA" + Run, A));
        }
    }
}
