/*
 * Checks the org change log and the sync consumers that are fed from it. SyncRecordingDisposer is
 * the consumer that every consumer row in these tests names by type. It stores what each push
 * hands it in a static list and replies with a static answer, so tests can both watch and steer a
 * push. The constructor deletes the consumer rows with an id above 0, resets the recorder's
 * statics and adds a fresh root dept. Tests then add depts and users, add consumer rows and call
 * the push methods. They compare the recorder's list and each row's status and LastSyncChangeId
 * with the newest id in T_ORG_UNIT_CHANGE_LOG.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Org.Entities;
using VALRELIO.Org.ObjectUpdateInterface;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.DataService;
using VALRELIO.Services.DataExchange;
using VALRELIO.Services.TrustManagement.Services;
using Xunit;

namespace VALRELIO.Org.Tests
{
    /// <summary>A sync consumer as a deployment names it in T_ORG_SYNC_DISPOSER_INFO.F_ASSAMBLY_NAME: records what it is handed.</summary>
    public class SyncRecordingDisposer : IOrgDataSyncLoader
    {
        /// <summary>
        /// Static because the consumer is named by type name and not handed over as an instance. A
        /// single change adds "operationType:code", such as "Update:SR1", and a batch adds
        /// "batch:code". The list outlives each test, so the constructor clears it.
        /// </summary>
        public static readonly List<string> Seen = new List<string>();
        /// <summary>
        /// The value every call returns. Setting it to false makes the sync service treat the
        /// hand-over as refused, which the failing and refusing tests use.
        /// </summary>
        public static bool Answer = true;

        public bool UpdateOrgUnit(OrgUnitUpdateInfo orgUnit, OperationType operationType)
        {
            Seen.Add(operationType + ":" + orgUnit.OrgUnitCode);
            return Answer;
        }

        public bool BatchUpdateOrgUnits(OrgUnitUpdateInfo[] depts, OrgUnitUpdateInfo[] users, OrgUnitUpdateInfo[] posts, OrgUnitUpdateInfo[] roles)
        {
            // Only depts and users are recorded; posts and roles are dropped. A full push of root,
            // SM1 and sm_ann therefore yields "batch:" plus the root code, "batch:SM1" and
            // "batch:sm_ann".
            Seen.AddRange(depts.Concat(users).Select(u => "batch:" + u.OrgUnitCode));
            return Answer;
        }
    }

    public class SyncTests : OrgTestBase
    {
        private readonly IOrgSyncDisposerInfoService sync = ServiceFactory.GetService<IOrgSyncDisposerInfoService>();
        private readonly Dept root;

        public SyncTests(OrgDatabase db) : base(db)
        {
            // Clears consumer rows left by earlier tests so they are not pushed to. Rows with an
            // id of 0 or below stay, among them consumer 0, which the trust-centre test reads.
            GSqlDataAccess.ExecuteNonQuery("default", "delete from T_ORG_SYNC_DISPOSER_INFO where F_DISPOSER_ID>0");
            // Reset before any change is made, because the statics would otherwise carry entries
            // and a false answer over from the previous test.
            SyncRecordingDisposer.Seen.Clear();
            SyncRecordingDisposer.Answer = true;
            root = AddRoot("R" + Run);
        }

        private Dept Child(string code) => AddDept(root, code);

        private void AddDisposer(long id, int status, string notifyType)
        {
            // LastSyncChangeId 0 means a consumer has taken no change yet. NotifyType is a
            // comma-separated list of unit kinds, here "Dept", "User" or both.
            sync.InsertEntity(new OrgSyncDisposerInfo { DisposerId = id, SyncStatus = status, LastSyncChangeId = 0, NotifyType = notifyType, AssamblyName = typeof(SyncRecordingDisposer).FullName, SysName = "recorder" });
        }

        /// <summary>
        /// The newest change id in the log, compared with a consumer's LastSyncChangeId after a
        /// push.
        /// </summary>
        private static long MaxChangeId() => Scalar("select max(F_CHANGE_ID) from T_ORG_UNIT_CHANGE_LOG");

        [Fact]
        public void SyncChangeLogRecordsDeptAndUserChanges()
        {
            Dept child = Child("SL1");
            QueryUser user = AddUser("sl_ann", child);
            OrgUnitChangeLog[] log = ServiceFactory.GetService<IOrgUnitChangeLogService>().GetEntityList(new Criteria()).ToArray();

            OrgUnitChangeLog deptLog = log.Single(l => l.Code == "SL1");
            // A dept entry carries OrgUnitType 0 and its parent's id and code, here the root's.
            Assert.Equal(new object[] { child.DeptId, 0, root.DeptId, root.Code }, new object[] { deptLog.OrgUnitId, deptLog.OrgUnitType, deptLog.ParentId, deptLog.ParentCode });
            // Last takes the newest entry for the code if the log holds several.
            OrgUnitChangeLog userLog = log.Last(l => l.Code == "sl_ann");
            // A user entry carries OrgUnitType 1, the user relation id as OrgUnitId and the dept
            // it joined as parent.
            Assert.Equal(new object[] { user.UserRelId, 1, child.DeptId, "SL1" }, new object[] { userLog.OrgUnitId, userLog.OrgUnitType, userLog.ParentId, userLog.ParentCode });

            // the Tex log (the trusted-platform mirror) has its own store
            ObjectExtension.AddTexOrgUnitChangeLog(child.DeptId, "SL1", DateTime.Now, root.DeptId, root.Code, "OLD", null, -1, 0, 1);
            // A separate log service with its own store; Single needs exactly one entry there for
            // the child's id.
            var tex = ServiceFactory.GetService<VALRELIO.Org.Tex.Services.IOrgUnitChangeLogService>().GetEntityList(new Criteria()).Single(l => l.OrgUnitId == child.DeptId);
            // Shows how the arguments above land: "OLD" as OldCode, 1 as OperationType and root's
            // id as ParentId.
            Assert.Equal(new object[] { "SL1", "OLD", 1, root.DeptId }, new object[] { tex.Code, tex.OldCode, tex.OperationType, tex.ParentId });
        }

        [Fact]
        public void SyncManualPushIsFullFirstThenOnlyTheChangesAfterTheLastChangeId()
        {
            Dept child = Child("SM1");
            AddUser("sm_ann", child);
            // Init status with LastSyncChangeId 0 sets up the first push to be full.
            AddDisposer(7, (int)OrgSyncStatus.Init, "Dept,User");

            Assert.Equal(1, sync.ManualBatchOrgSyncDisposerInfo(7));
            // Superset only needs these three among what was seen, since a full push may also
            // carry other depts already in the database.
            Assert.Superset(new HashSet<string> { "batch:" + root.Code, "batch:SM1", "batch:sm_ann" }, new HashSet<string>(SyncRecordingDisposer.Seen));
            OrgSyncDisposerInfo info = sync.GetEntity(7L);
            // After success the status is Successful and LastSyncChangeId equals the newest change
            // id.
            Assert.Equal(new[] { (long)OrgSyncStatus.Successful, MaxChangeId() }, new[] { (long)info.SyncStatus, info.LastSyncChangeId });

            // a stopped consumer is handed nothing as it happens; reset, it catches up with exactly what it missed
            sync.StopSyncDisposerInfoByDisposerId(7);
            Assert.Equal(2, sync.GetEntity(7L).SyncStatus);
            SyncRecordingDisposer.Seen.Clear();
            AddUser("sm_bob", Child("SM2"));
            // No per-change call reaches the stopped consumer for SM2 or sm_bob.
            Assert.Empty(SyncRecordingDisposer.Seen);
            sync.ResetSyncDisposerInfoByDisposerId(7);
            Assert.Equal((int)OrgSyncStatus.Init, sync.GetEntity(7L).SyncStatus);
            // Although the status is back to Init, the push hands only what came after the stored
            // LastSyncChangeId. The exact, ordered list on the next line proves it, with the dept
            // ahead of the user.
            Assert.Equal(1, sync.ManualBatchOrgSyncDisposerInfo(7));
            Assert.Equal(new[] { "batch:SM2", "batch:sm_bob" }, SyncRecordingDisposer.Seen);
            Assert.Equal(MaxChangeId(), sync.GetEntity(7L).LastSyncChangeId);

            SyncRecordingDisposer.Seen.Clear();
            // A push with nothing newer than LastSyncChangeId returns 0 and calls nothing.
            Assert.Equal(0, sync.ManualBatchOrgSyncDisposerInfo(7)); // nothing changed since
            Assert.Empty(SyncRecordingDisposer.Seen);
        }

        [Fact]
        public void SyncActiveConsumerIsHandedEachChangeAndItsLastChangeIdMovesOn()
        {
            Dept child = Child("SR1");
            AddUser("sr_ann", child);
            // A Successful consumer is handed each later change as it happens. The earlier SR1 and
            // sr_ann changes are not caught up here: only the rename shows.
            AddDisposer(8, (int)OrgSyncStatus.Successful, "Dept");
            child.Name += "x";
            Depts.UpdateDept(child); // a rename: logs and hands on the change
            Assert.Equal(new[] { "Update:SR1" }, SyncRecordingDisposer.Seen);
            AddDisposer(11, (int)OrgSyncStatus.Successful, "User");
            AddUser("sr_bob", child); // a user change goes to the "User" consumer only
            // Both consumers share the recorder, so one list shows both. Only one new entry means
            // the "Dept" consumer 8 was not handed the user change.
            Assert.Equal(new[] { "Update:SR1", "AddUserToDepartment:sr_bob" }, SyncRecordingDisposer.Seen);
            Assert.Equal(MaxChangeId(), sync.GetEntity(11L).LastSyncChangeId);
            long handed = Scalar("select max(F_CHANGE_ID) from T_ORG_UNIT_CHANGE_LOG where F_CODE='SR1'");
            // Consumer 8's id moved only with the changes it took: the last SR1 entry, not the
            // later user entry.
            Assert.Equal(handed, sync.GetEntity(8L).LastSyncChangeId);

            // so the next push hands nothing twice
            Assert.Equal(0, sync.ManualBatchOrgSyncDisposerInfo(8));
            // Still the two entries from above; the manual push handed nothing again.
            Assert.Equal(2, SyncRecordingDisposer.Seen.Count);

            // a consumer that refuses a change keeps its place
            SyncRecordingDisposer.Answer = false;
            Child("SR2");
            // With a false answer the new SR2 change is not counted, so LastSyncChangeId stays at
            // the SR1 id.
            Assert.Equal(handed, sync.GetEntity(8L).LastSyncChangeId);
        }

        [Fact]
        public void SyncFailingConsumerKeepsItsStateAndIsPushedInFullAgain()
        {
            AddDisposer(9, (int)OrgSyncStatus.Init, "Dept");
            SyncRecordingDisposer.Answer = false;
            // A refused full push returns 0.
            Assert.Equal(0, sync.ManualBatchOrgSyncDisposerInfo(9));
            OrgSyncDisposerInfo info = sync.GetEntity(9L);
            // The row keeps Init and 0, so the next push is full again.
            Assert.Equal(new long[] { (int)OrgSyncStatus.Init, 0 }, new[] { (long)info.SyncStatus, info.LastSyncChangeId });

            SyncRecordingDisposer.Answer = true;
            SyncRecordingDisposer.Seen.Clear();
            Assert.Equal(1, sync.ManualBatchOrgSyncDisposerInfo(9));
            // The retry hands the full tree, root included.
            Assert.Contains("batch:" + root.Code, SyncRecordingDisposer.Seen);
        }

        [Fact]
        public void SyncTrustCentreIsSentItsChangesByMessage()
        {
            sync.InsertEntity(new OrgSyncDisposerInfo { DisposerId = 10, SyncStatus = 1, NotifyType = "Dept", AssamblyName = typeof(SyncRecordingDisposer).FullName });
            // The platform statics are saved here and restored in finally, so the later tests are
            // not affected.
            TrustPlatform saved = PlatformFactory.Current;
            long savedCentre = PlatformFactory.TrustCenterPlatformID;
            var sent = new List<TexOrgInfo>();
            try
            {
                PlatformFactory.Current = null;
                // With no current platform the automatic push returns 0 and reaches neither the
                // centre nor consumer 10.
                Assert.Equal(0, sync.AutoBatchOrgSyncDisposerInfo()); // not registered with the trust centre: nothing is pushed
                Assert.Empty(SyncRecordingDisposer.Seen);
                // The manual push to consumer 0 throws instead when no platform is set.
                Assert.Throws<OrgOptException>(() => sync.ManualBatchOrgSyncDisposerInfo(0));

                PlatformFactory.Current = new TrustPlatform();
                PlatformFactory.TrustCenterPlatformID = 55;
                // The receiver for "UploadData" captures each TexOrgInfo the centre is sent and
                // returns the message.
                DataExchangeSenderFactory.RegisterReceiver("UploadData", m => { sent.Add((TexOrgInfo)m.DataExchangeContent); return m; });
                // One call serves both consumer 0, by message, and consumer 10, through the
                // recorder, as the asserts below show.
                sync.AutoBatchOrgSyncDisposerInfo();
                Assert.Contains(root.Code, sent.Single().DeptList.Select(d => d.OrgUnitCode));
                Assert.Equal(0, sent[0].OptType); // the first, full push
                OrgSyncDisposerInfo centre = sync.GetEntity(0L);
                // The centre row is Successful, at the newest change id, and has PlatFormId set to
                // the TrustCenterPlatformID of 55.
                Assert.Equal(new[] { (long)OrgSyncStatus.Successful, MaxChangeId(), 55 }, new[] { (long)centre.SyncStatus, centre.LastSyncChangeId, centre.PlatFormId });
                Assert.Contains("batch:" + root.Code, SyncRecordingDisposer.Seen);

                Child("ST1");
                // The receiver now throws. The push to consumer 0 does not pass the exception on,
                // as the next line runs, and instead leaves the row Failed.
                DataExchangeSenderFactory.RegisterReceiver("UploadData", m => { throw new InvalidOperationException("centre down"); });
                sync.ManualBatchOrgSyncDisposerInfo(0);
                Assert.Equal((int)OrgSyncStatus.Failed, sync.GetEntity(0L).SyncStatus);
            }
            finally
            {
                PlatformFactory.Current = saved;
                PlatformFactory.TrustCenterPlatformID = savedCentre;
                // Replaces the throwing receiver with null, so it does not stay registered after
                // this test.
                DataExchangeSenderFactory.RegisterReceiver("UploadData", null);
            }
        }
    }
}
