/*
 * Tests the department tree through IDeptService and its related services, checking both the
 * objects the services return and the raw rows in tables such as T_ORG_DEPT_REL,
 * T_ORG_DEPT_HISTORY, T_ORG_USER_REL and T_ORG_UNIT_CHANGE_LOG through Scalar and Column. Most
 * tests start from Build, which makes a small fixed tree under a new root, and each test uses its
 * own name prefix (j01, r02, k10 and so on), so name-filtered lookups such as GetRootDeptList(1,
 * "j06", false).Single() expect to find just that test's depts. Results are read back through G
 * rather than taken from the objects the creating calls returned, so each assertion sees what was
 * stored.
 */
using System;
using System.Linq;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using Xunit;

namespace VALRELIO.Org.Tests
{
    /// <summary>The dept tree, through IDeptService and its support services.</summary>
    public class DeptTests : OrgTestBase
    {
        public DeptTests(OrgDatabase db) : base(db) { }

        /// <summary>
        /// Looked up through ServiceFactory on every access, because it is an expression-bodied
        /// property and not a stored field.
        /// </summary>
        static IDeptService Svc => ServiceFactory.GetService<IDeptService>();
        /// <summary>
        /// For an unknown id, GetDeptByDeptId returns a dept whose DeptId is -1 rather than null
        /// (ReadOneDept checks this with 99999), so G on a bad id does not throw here.
        /// </summary>
        static Dept G(long id) => Svc.GetDeptByDeptId(id);
        /// <summary>
        /// Sorts with the default string comparer before joining, so expectations do not depend on
        /// the order the services return; for example {"j06B","j06A"} becomes "j06A,j06B".
        /// </summary>
        static string Names(System.Collections.Generic.IEnumerable<string> names) => string.Join(",", names.OrderBy(n => n));

        /// <summary>Root p (biz/level none): A (biz+level type 1) with child A1 and post P (post type 1); B. Codes = names.</summary>
        class Tree { public Dept R, A, A1, P, B; }
        /// <summary>
        /// The creation order matters: A is added before B, so B is the root's second child and
        /// gets OrderNum 2. A carries biz and level type "1", and P is a Position node with post
        /// type "1". The tests that stop, move or count depts rely on this exact set of five nodes.
        /// </summary>
        static Tree Build(string p, DeptGroup group = null)
        {
            // A null group falls back to View1, which builds a new DeptGroup on every access, so
            // no group object is shared between two roots.
            var t = new Tree { R = AddRoot(p, group ?? View1) };
            t.A = AddDept(t.R, p + "A", biz: "1", level: "1");
            t.A1 = AddDept(t.A, p + "A1");
            t.P = AddDept(t.A, p + "P", DeptNodeType.Position, post: "1");
            t.B = AddDept(t.R, p + "B");
            return t;
        }
        /// <summary>
        /// Only the view type id is set; DeptGroupId is left empty here, and the tests read it back
        /// from the created root through t.R.DeptGroup.
        /// </summary>
        static DeptGroup View1 => new DeptGroup { ViewType = new ViewType { Id = 1 } };
        /// <summary>
        /// Assert.Throws passes only for exactly OrgOptException, not a subclass, and the check is
        /// on the message text; for example Throws("NOT_NULL_NAME", ...) needs that code somewhere
        /// in the message.
        /// </summary>
        static void Throws(string code, Action a) => Assert.Contains(code, Assert.Throws<OrgOptException>(a).Message);

        [Fact]
        public void CreateRootAddChildAndPostUpdateAndImport()
        {
            var t = Build("j01");
            var a1 = G(t.A1.DeptId);
            // The id path is the ids from the root down, joined by '/'. For example, root 10, A 11
            // and A1 12 give "10/11/12". FullDeptName and IndexCode build the same kind of path
            // from names and codes.
            Assert.Equal($"{t.R.DeptId}/{t.A.DeptId}/{t.A1.DeptId}", a1.FullDeptId);
            Assert.Equal("j01/j01A/j01A1", a1.FullDeptName);
            Assert.Equal("j01/j01A/j01A1", a1.IndexCode);
            // NodeLevel counts from 0 at the root, so the grandchild A1 is at level 2.
            Assert.Equal(2, a1.NodeLevel);
            Assert.Equal(t.A.DeptId, a1.ParentDeptId);
            Assert.True(a1.IsLeaf);
            Assert.False(G(t.A.DeptId).IsLeaf);
            // Order numbers among siblings start at 1, so B, added after A, is 2.
            Assert.Equal(2, G(t.B.DeptId).OrderNum);
            Assert.Equal(OrgState.Normal, ServiceFactory.GetService<IDeptGroupService>().GetEntity(t.R.DeptGroup.DeptGroupId).State);
            Assert.Equal(t.R.DeptGroup.DeptGroupId, a1.DeptGroup.DeptGroupId);
            // A dept has one ancestor row for each dept on its chain, itself included: for A1
            // these are R, A and A1, which makes 3.
            Assert.Equal(3, Scalar($"select count(*) from T_ORG_DEPT_REL where F_DEPT_ID={t.A1.DeptId}"));
            Assert.Equal(1, Scalar($"select count(*) from T_ORG_DEPT_HISTORY where F_DEPT_ID={t.A1.DeptId} and F_STATE=0"));
            Assert.Equal(1, Scalar($"select count(*) from T_ORG_UNIT_CHANGE_LOG where F_ORG_UNIT_ID={t.A1.DeptId}"));

            // rename and recode A: its descendants' full name and code path follow; its type relations are replaced
            var a = G(t.A.DeptId);
            // Setting UnitLevelTypeId to null drops A's level relation. UnitBizTypeId is left as
            // read, so the asserts below expect an empty UnitLevelType but still biz type "1".
            a.Name = "j01X"; a.Code = "j01X"; a.UnitLevelTypeId = null;
            // UpdateChildDept carries the new name and code down to every descendant, the position
            // P included.
            Svc.UpdateChildDept(a);
            a1 = G(t.A1.DeptId);
            Assert.Equal("j01/j01X/j01A1", a1.FullDeptName);
            Assert.Equal("j01/j01X/j01A1", a1.IndexCode);
            Assert.Equal("j01/j01X/j01P", G(t.P.DeptId).FullDeptName);
            Assert.Empty(G(t.A.DeptId).UnitLevelType);
            Assert.Equal("1", G(t.A.DeptId).UnitBizTypeId);
            // After the update A still has exactly one history row with F_STATE=0, so an earlier
            // row does not stay current next to the new one.
            Assert.Equal(1, Scalar($"select count(*) from T_ORG_DEPT_HISTORY where F_DEPT_ID={t.A.DeptId} and F_STATE=0"));

            // a root's new view type moves its dept group
            long v2 = ServiceFactory.GetService<IViewTypeService>().CreateViewType(new ViewType { Value = "j01V", Code = "j01V" });
            var r = G(t.R.DeptId);
            // The group keeps its id and gets view type v2. GetRootDepts takes the view type id as
            // a string, and under v2 exactly one root is found, which is R.
            r.DeptGroup = new DeptGroup { DeptGroupId = r.DeptGroup.DeptGroupId, ViewType = new ViewType { Id = v2 } };
            Svc.UpdateDept(r);
            Assert.Equal(t.R.DeptId, Svc.GetRootDepts(v2.ToString(), null).Single().DeptId);

            // The import path builds the full name the same way as AddChildDept, and the parent B
            // stops being a leaf.
            var imp = Svc.AddImportChildDept(new Dept { Name = "j01I", Code = "j01I", ParentNodeId = t.B.DeptId }, false);
            Assert.Equal("j01/j01B/j01I", G(imp.DeptId).FullDeptName);
            Assert.False(G(t.B.DeptId).IsLeaf);
        }

        [Fact]
        public void RulesUniqueNameAndCodePostsAndDummies()
        {
            var t = Build("r01");
            // Names are unique among siblings: A already has a child named r01A1.
            Throws("EXIST_SAME_DEPT_NAME", () => AddDept(t.A, "r01A1"));
            // Root names are checked against other roots under the same view type as well.
            Throws("EXIST_SAME_DEPT_NAME", () => AddRoot("r01", View1, "r01other"));
            // Codes are checked across the tree and not just among siblings: r01A1 sits under A,
            // while the new dept goes under B.
            Throws("EXIST_SAME_DEPT_CODE", () => AddDept(t.B, "r01new", code: "r01A1"));
            Throws("NOT_NULL_NAME", () => AddDept(t.B, null, code: "r01empty"));
            // Nothing may be added under a Position node.
            Throws("NOT_ADD_NODE", () => AddDept(t.P, "r01underpost"));
            // UpdateDept applies the same checks as creation: A may not take its sibling's name,
            // and B may not take A's code.
            var a = G(t.A.DeptId); a.Name = "r01B";
            Throws("EXIST_SAME_DEPT_NAME", () => Svc.UpdateDept(a));
            var b = G(t.B.DeptId); b.Code = "r01A";
            Throws("EXIST_SAME_DEPT_CODE", () => Svc.UpdateDept(b));
            // the same name under another parent is allowed
            Assert.Equal("r01/r01B/r01A1", G(AddDept(t.B, "r01A1", code: "r01A1b").DeptId).FullDeptName);

            // a dummy dept: children hang on it as node, on its parent as dept; no post under it
            var dm = AddDept(t.R, "r01D", DeptNodeType.Dummy);
            // D1 is created under the dummy, so the two parent ids below differ.
            var d1 = AddDept(dm, "r01D1");
            Assert.Equal(dm.DeptId, G(d1.DeptId).ParentNodeId);
            Assert.Equal(t.R.DeptId, G(d1.DeptId).ParentDeptId);
            // A position under a dummy is refused with NOT_ADD_POSITION, which is a different code
            // from the NOT_ADD_NODE given under a position.
            Throws("NOT_ADD_POSITION", () => AddDept(dm, "r01DP", DeptNodeType.Position));
        }

        [Fact]
        public void MoveUnderNewParentAndReorder()
        {
            var t = Build("j02");
            var c = AddDept(t.R, "j02C");
            // ChangeParentDept returns 0 on success. Moving A carries A1 and P along, and their id
            // paths, names, codes and levels are rebuilt beneath B.
            Assert.Equal(0, Svc.ChangeParentDept(t.A.DeptId, t.B.DeptId));
            var a = G(t.A.DeptId); var a1 = G(t.A1.DeptId);
            Assert.Equal($"{t.R.DeptId}/{t.B.DeptId}/{t.A.DeptId}", a.FullDeptId);
            Assert.Equal("j02/j02B/j02A/j02A1", a1.FullDeptName);
            Assert.Equal("j02/j02B/j02A/j02A1", a1.IndexCode);
            Assert.Equal(3, a1.NodeLevel);
            Assert.False(G(t.B.DeptId).IsLeaf);
            Assert.Equal(1, G(t.B.DeptId).OrderNum);   // the gap A left among the root's children is closed
            Assert.Equal(2, G(c.DeptId).OrderNum);
            // A1's ancestor rows are rebuilt to R, B, A and A1 itself. The expected ids are sorted
            // in ascending order, so the comparison relies on Column giving them back in that
            // order.
            Assert.Equal(new[] { t.R.DeptId, t.B.DeptId, t.A.DeptId, t.A1.DeptId }.OrderBy(x => x), Column($"select F_PARENT_ID from T_ORG_DEPT_REL where F_DEPT_ID={t.A1.DeptId}"));
            // The move still leaves one current history row for A1.
            Assert.Equal(1, Scalar($"select count(*) from T_ORG_DEPT_HISTORY where F_DEPT_ID={t.A1.DeptId} and F_STATE=0"));

            // With A moved away, the root has just B and C, and MovePriorTo puts C before B.
            // Moving C before A1, which has a different parent, returns 1.
            Assert.Equal(0, Svc.MovePriorTo(c.DeptId, t.B.DeptId));
            Assert.Equal(new[] { "j02C", "j02B" }, Svc.GetChildDepts(t.R.DeptId, false, false, false).Select(d => d.Name));
            Assert.Equal(1, Svc.MovePriorTo(c.DeptId, t.A1.DeptId));

            // moved to the top: a root of its own dept group
            Assert.Equal(0, Svc.ChangeParentDept(t.A.DeptId, 0));
            // With parent 0, A's id path is just its own id and its level is 0. A1 takes A's new
            // group id, and its full name loses the old root's prefix.
            a = G(t.A.DeptId);
            Assert.Equal(t.A.DeptId.ToString(), a.FullDeptId);
            Assert.Equal(0, a.NodeLevel);
            Assert.NotEqual(t.R.DeptGroup.DeptGroupId, a.DeptGroup.DeptGroupId);
            Assert.Equal(a.DeptGroup.DeptGroupId, G(t.A1.DeptId).DeptGroup.DeptGroupId);
            Assert.Equal("j02A/j02A1", G(t.A1.DeptId).FullDeptName);

            // a post with a holder: the holder stays in the post and gets its dept relation in the new parent
            long u = AddUser("j02u", t.A, postIds: t.P.DeptId.ToString()).UserId;
            // AddUser puts the user in A and in post P. After P moves under B, the user keeps
            // relation type 1 to P and gets relation type 0 with F_IS_BELONGS_POST=1 to B, and has
            // no current row left for A.
            Assert.Equal(0, Svc.ChangeParentDept(t.P.DeptId, t.B.DeptId));
            // The prefix ends with "F_DEPT_ID=", so each check appends an id and any extra
            // conditions, for example P's id followed by " and F_REL_TYPE=1".
            string rels = $"select count(*) from T_ORG_USER_REL where F_STATE=0 and F_USER_ID={u} and F_DEPT_ID=";
            Assert.Equal(1, Scalar(rels + t.P.DeptId + " and F_REL_TYPE=1"));
            Assert.Equal(1, Scalar(rels + t.B.DeptId + " and F_REL_TYPE=0 and F_IS_BELONGS_POST=1"));
            Assert.Equal(0, Scalar(rels + t.A.DeptId));
        }

        [Fact]
        public void MoveRefusedWhenLockedStoppedOrNameTaken()
        {
            var t = Build("r02");
            // A1 is locked by user 1. Moving the locked dept returns 2, and moving another dept
            // under it returns 4.
            Svc.LockOn(t.A1.DeptId, 1);
            Assert.Equal(2, Svc.ChangeParentDept(t.A1.DeptId, t.B.DeptId));
            Assert.Equal(4, Svc.ChangeParentDept(t.B.DeptId, t.A1.DeptId));
            // The new child of B has A1's name but a different code, so only the name clashes.
            // Once A1 is unlocked, the move throws instead of returning a code.
            AddDept(t.B, "r02A1", code: "r02A1b");
            Svc.Unlock(t.A1.DeptId, 1);
            Assert.Throws<OrgOptException>(() => Svc.ChangeParentDept(t.A1.DeptId, t.B.DeptId));
            // C is stopped first. Moving a dept into a stopped dept returns 5, and moving the
            // stopped dept itself returns 1 and leaves it under R.
            var c = AddDept(t.R, "r02C");
            Svc.RemoveChildDept(c.DeptId, false);
            Assert.Equal(5, Svc.ChangeParentDept(t.A1.DeptId, c.DeptId));
            Assert.Equal(1, Svc.ChangeParentDept(c.DeptId, t.A.DeptId));
            Assert.Equal(t.R.DeptId, G(c.DeptId).ParentNodeId);
        }

        [Fact]
        public void StopSubtreeWithOrWithoutUsers()
        {
            var t = Build("j03");
            // u1 sits inside the subtree that is about to be stopped and u2 outside it, so the two
            // users' states can be compared.
            var u1 = AddUser("j03u1", t.A1);
            var u2 = AddUser("j03u2", t.B);
            // a sibling whose id starts with A's id ("…/1045" and "…/10450") is not part of A's subtree
            var twin = Svc.AddChildDept(new Dept { DeptId = t.A.DeptId * 10, Name = "j03T", Code = "j03T", ParentNodeId = t.R.DeptId });
            // AddChildDept keeps a DeptId the caller supplies; the assertion checks this before
            // the subtree check relies on the ids.
            Assert.Equal(t.A.DeptId * 10, twin.DeptId);
            // Stopping A with true stops A, A1 and P, deletes their ancestor rows and sets A1's
            // user to F_STATE 1. The twin stays Normal and keeps its two ancestor rows, for the
            // root and for itself.
            Assert.Equal(0, Svc.RemoveChildDept(t.A.DeptId, true));
            Assert.Equal(DeptState.Normal, G(twin.DeptId).State);
            Assert.Equal(2, Scalar($"select count(*) from T_ORG_DEPT_REL where F_DEPT_ID={twin.DeptId}"));
            foreach (var id in new[] { t.A.DeptId, t.A1.DeptId, t.P.DeptId })
                Assert.Equal(DeptState.Stop, G(id).State);
            Assert.Equal(0, Scalar($"select count(*) from T_ORG_DEPT_REL where F_DEPT_ID in ({t.A.DeptId},{t.A1.DeptId})"));
            Assert.Equal(1, Scalar($"select F_STATE from T_ORG_USER where F_USER_ID={u1.UserId}"));
            // The stopped A is not listed; the root's remaining normal children are B and the
            // twin.
            Assert.Equal("j03B,j03T", Names(Svc.GetChildDepts(t.R.DeptId, true, true, false).Select(d => d.Name)));

            // Once the twin and B are stopped, the root has no normal children and becomes a leaf.
            // Stopping B with false leaves its user at F_STATE 0.
            Svc.RemoveChildDept(twin.DeptId, false);
            Assert.Equal(0, Svc.RemoveChildDept(t.B.DeptId, false));
            Assert.Equal(0, Scalar($"select F_STATE from T_ORG_USER where F_USER_ID={u2.UserId}"));
            Assert.True(G(t.R.DeptId).IsLeaf);
        }

        [Fact]
        public void RemoveRulesPostsRootsAndDelDeptsAndUser()
        {
            var t = Build("r03");
            // Id 999 is refused with SYSTEM_INIT_DATA.
            Throws("SYSTEM_INIT_DATA", () => Svc.RemoveChildDept(999, false));
            // A locked dept is not stopped: RemoveChildDept returns 1 and B stays Normal.
            Svc.LockOn(t.B.DeptId, 1);
            Assert.Equal(1, Svc.RemoveChildDept(t.B.DeptId, true));
            Assert.Equal(DeptState.Normal, G(t.B.DeptId).State);

            // Stopping the position P leaves its parent A Normal.
            Assert.Equal(0, Svc.RemoveChildDept(t.P.DeptId, true));
            Assert.Equal(DeptState.Stop, G(t.P.DeptId).State);
            Assert.Equal(DeptState.Normal, G(t.A.DeptId).State);

            var u = AddUser("r03u", t.A1);
            // DelDeptsAndUser returns a positive count, stops A's descendant A1 and sets A1's user
            // to F_STATE 1.
            Assert.True(Svc.DelDeptsAndUser(t.A.DeptId) > 0);
            Assert.Equal(DeptState.Stop, G(t.A1.DeptId).State);
            Assert.Equal(1, Scalar($"select F_STATE from T_ORG_USER where F_USER_ID={u.UserId}"));

            // A second tree tests the root case. While the root is locked, its dept group stays
            // Normal; after the unlock, removing the root stops its group as well.
            var r2 = Build("r03z");
            Svc.LockOn(r2.R.DeptId, 1);
            Assert.Equal(1, Svc.RemoveChildDept(r2.R.DeptId, false));   // a locked org stays in use
            Assert.Equal(OrgState.Normal, ServiceFactory.GetService<IDeptGroupService>().GetEntity(r2.R.DeptGroup.DeptGroupId).State);
            Svc.Unlock(r2.R.DeptId, 1);
            Svc.RemoveChildDept(r2.R.DeptId, false);
            Assert.Equal(OrgState.Stop, ServiceFactory.GetService<IDeptGroupService>().GetEntity(r2.R.DeptGroup.DeptGroupId).State);
        }

        [Fact]
        public void LockAndUnlock()
        {
            var t = Build("j04");
            // LockOn records the locking user, here 7. Another user's LockOn throws, and another
            // user's Unlock returns 1. Only the owner's Unlock returns 0 and clears LockOn.
            Assert.Equal(0, Svc.LockOn(t.A.DeptId, 7));
            Assert.True(G(t.A.DeptId).LockOn);
            Assert.Equal(7, G(t.A.DeptId).LockUser);
            Assert.ThrowsAny<Exception>(() => Svc.LockOn(t.A.DeptId, 8));
            Assert.Equal(1, Svc.Unlock(t.A.DeptId, 8));
            Assert.Equal(0, Svc.Unlock(t.A.DeptId, 7));
            Assert.False(G(t.A.DeptId).LockOn);
            // A stopped dept cannot be locked, and LockOn returns 1.
            Svc.RemoveChildDept(t.B.DeptId, false);
            Assert.Equal(1, Svc.LockOn(t.B.DeptId, 7));
        }

        [Fact]
        public void ReadOneDept()
        {
            // An extra root, j05z, exists next to j05, yet each name lookup below still returns a
            // single dept.
            AddRoot("j05z", View1);
            var t = Build("j05");
            var a = G(t.A.DeptId);
            Assert.Equal("1", a.UnitBizTypeId);
            Assert.Equal("1", a.UnitLevelTypeId);
            // Level type 1 and post type 1 both read back with the name "无".
            Assert.Equal("无", a.UnitLevelType);
            Assert.Equal("无", G(t.P.DeptId).PostTypeName);
            Assert.Equal(-1, G(99999).DeptId);
            Assert.Equal(t.A1.DeptId, Svc.GetDeptByDeptCode("j05A1").DeptId);
            // GetDeptByDeptName accepts either a plain name or a full '/' path.
            // GetDeptByDeptFullName needs the whole path and returns null for the partial path
            // j05/j05A1.
            Assert.Equal(t.A1.DeptId, Svc.GetDeptByDeptName("j05A1").Single().DeptId);
            Assert.Equal(t.A1.DeptId, Svc.GetDeptByDeptName("j05/j05A/j05A1").Single().DeptId);
            Assert.Equal(t.A1.DeptId, Svc.GetDeptByDeptFullName("j05/j05A/j05A1").DeptId);
            Assert.Null(Svc.GetDeptByDeptFullName("j05/j05A1"));
            // The argument is a dept group id, and the result is that group's root.
            Assert.Equal(t.R.DeptId, Svc.GetdeptByOrgId(t.R.DeptGroup.DeptGroupId).DeptId);
        }

        [Fact]
        public void BrowseTree()
        {
            var t = Build("j06");
            var dm = AddDept(t.R, "j06D", DeptNodeType.Dummy);
            var d1 = AddDept(dm, "j06D1");
            Assert.Contains(Svc.GetRootDepts("1", "j06"), d => d.DeptId == t.R.DeptId);
            Assert.Equal(t.R.DeptId, Svc.GetRootDeptList(1, "j06", false).Single().DeptId);
            Assert.Equal(t.R.DeptId, Svc.GetDeptsByOrgViewType("1", false, "j06").Single().DeptId);
            // With the second flag false, the dummy D is skipped and its child D1 is listed in its
            // place; with it true, D itself is listed. Positions appear only when the third flag
            // is true, as GetChildDeptList(A, false, true, false) shows with P.
            Assert.Equal("j06A,j06B,j06D1", Names(Svc.GetChildDepts(t.R.DeptId, false, false, false).Select(d => d.Name)));
            Assert.Equal("j06A,j06B,j06D", Names(Svc.GetChildDepts(t.R.DeptId, true, false, false).Select(d => d.Name)));
            Assert.Equal("j06A1,j06P", Names(Svc.GetChildDeptList(t.A.DeptId, false, true, false).Select(d => d.Name)));
            Assert.Equal("j06A1", Names(Svc.GetChildDepts(t.A.DeptId, false, false, false).Select(d => d.Name)));
            // The tree holds seven depts in all (R, A, A1, P, B, D and D1), and that is the count
            // expected here.
            Assert.Equal(7, Svc.GetChildDepts(t.R.DeptId, true, true, true).Length);
            // A search by code includes the matched dept itself. With the second flag false, the
            // dummy D is left out while its child D1 stays.
            Assert.Equal("j06A,j06A1,j06P", Names(Svc.GetChildDeptsByCode("j06A", true, true).Select(d => d.Name)));
            Assert.Equal("j06,j06A,j06A1,j06B,j06D1,j06P", Names(Svc.GetChildDeptsByCode("j06", false, true).Select(d => d.Name)));
            Assert.Equal(7, Svc.GetAllDepts().Count(d => d.Code.StartsWith("j06")));
            // D1 counts as level 2 beneath the dummy, even though its parent dept is the root.
            Assert.Equal("j06A1,j06D1,j06P", Names(Svc.GetDeptsByNodeLevel(2, true, "j06").Select(d => d.Name)));
            // Only A carries the types named "无". Distinct keeps the null-filter count independent
            // of whether a dept comes back more than once.
            Assert.Equal("j06A", Names(Svc.GetAllChildDepts(t.R.DeptId, "无", "无").Select(d => d.Name)));
            Assert.Equal(7, Svc.GetAllChildDepts(t.R.DeptId, null, null).Select(d => d.DeptId).Distinct().Count());
            Assert.Equal(t.P.DeptId, Svc.GetChildPostByPostTypeId(t.A.DeptId, 1).Single().DeptId);
            Assert.Empty(Svc.GetUnitDeptsByDeptId(t.A.DeptId));
        }

        [Fact]
        public void SearchByKeyword()
        {
            var t = Build("j07");
            // Keyword j07A matches A and A1 but not the root j07, and GetAllDeptsByStr matches
            // "J07A" regardless of case.
            Assert.Equal("j07A,j07A1", Names(Svc.GetDeptsByStr("j07A", false, "1").Select(d => d.Name)));
            Assert.Equal("j07A,j07A1", Names(Svc.GetAllDeptsByStr("1", "J07A", false).Select(d => d.Name)));
            // NONE for level and biz type picks A, and NONE for post type picks P.
            Assert.Equal(t.A.DeptId, Svc.GetQueryDeptsByLevelOrBizType("NONE", "NONE", null, "j07").Single().DeptId);
            Assert.Equal(t.P.DeptId, Svc.GetQueryDeptsByLevelOrBizType(null, null, "NONE", "j07").Single().DeptId);
            // In a DeptQueryStr, FullDeptName holds the parent's path, so A1 shows "j07/j07A".
            // PageCount equals the number of hits here: 2 for j07A, and 5 for the five depts that
            // match j07.
            var page = Svc.GetAllDeptsPage("1", "j07A", 0, 2, true, false, false);
            Assert.Equal(2, page.PageCount);
            Assert.Equal("j07/j07A", page.Entities.Cast<DeptQueryStr>().Single(d => d.DeptId == t.A1.DeptId).FullDeptName);
            // The read filter applies to the DeptQueryStr model only. With the last flag true, the
            // page is cut down to A1.
            WithReadFilter(m => m == "VALRELIO.Org.DeptQueryStr" ? Filter.Equal("DeptId", t.A1.DeptId) : null,
                () => Assert.Equal(t.A1.DeptId, Svc.GetAllDeptsPage("1", "j07", 0, 10, true, false, true).Entities.Cast<DeptQueryStr>().Single().DeptId));
            var paged = Svc.GetDeptListByStrPage(new Criteria(), "1", "j07", false, true, false, 0, 10, true, null);
            Assert.Equal(5, paged.PageCount);
        }

        [Fact]
        public void Ancestors()
        {
            var t = Build("j08");
            var a2 = AddDept(t.A1, "j08A2");
            // GetAllParentDepts leaves out the dept itself and returns null for a root, while
            // GetAllParentDeptsByDeptId includes the dept.
            Assert.Equal("j08,j08A,j08A1", Names(Svc.GetAllParentDepts(a2.DeptId).Select(d => d.Name)));
            Assert.Null(Svc.GetAllParentDepts(t.R.DeptId));
            Assert.Equal("j08,j08A,j08A1,j08A2", Names(Svc.GetAllParentDeptsByDeptId(a2.DeptId).Select(d => d.Name)));
            Assert.Equal("j08A", Names(Svc.GetAllParentDeptsByLevel(t.A1.DeptId, "NONE").Select(d => d.Name)));
            Assert.Equal("j08A", Names(Svc.GetAllParentDeptsByBizType(a2.DeptId, "无").Select(d => d.Name)));
            // With a null level, all three ancestors of A2 (R, A and A1) are returned.
            Assert.Equal(3, Svc.GetAllParentDeptsByLevel(a2.DeptId, null).Length);
            var u = AddUser("j08u", t.A1);
            // The user sits in A1, and the level-filtered ancestor lookups by user id and by
            // user-rel id both reach A.
            Assert.Equal("j08A", Names(Svc.GetAllParentDeptsByLevelAndUserId(u.UserId, "NONE").Select(d => d.Name)));
            Assert.Equal("j08A", Names(Svc.GetAllParentDeptsByLevelAndUserRelId(u.UserRelId, "NONE").Select(d => d.Name)));
            Assert.Equal(t.A.DeptId, Svc.GetCurrentDeptByUserIdAndLevelId(u.UserId, 1).Single().DeptId);
            // Level 0 gives the user's own dept A1. Level 1 with true is empty for a user in A1
            // but gives A for a user placed directly in A.
            Assert.Equal(t.A1.DeptId, Svc.GetUserRelatedLevelDepts(u.UserId, 0, false).Single().DeptId);
            Assert.Equal(t.A1.DeptId, Svc.GetUserRelatedLevelDepts(u.UserId, 0, true).Single().DeptId);
            Assert.Empty(Svc.GetUserRelatedLevelDepts(u.UserId, 1, true));
            Assert.Equal(t.A.DeptId, Svc.GetUserRelatedLevelDepts(AddUser("j08v", t.A).UserId, 1, true).Single().DeptId);
        }

        [Fact]
        public void OrgTreeNodes()
        {
            var t = Build("j09");
            var u = AddUser("j09u", t.A1);
            // An empty parent id lists roots, and R is reported as not a leaf.
            Assert.Contains(Svc.GetOrgUnitChildNodes("", 0, false, true, true, false), n => n.id == t.R.DeptId && !n.leaf);
            var nodes = Svc.GetChildOrgUnitNodes(t.A.DeptId.ToString(), 0, false, true, true, false, true);
            // subtype is 0 for A1 and 1 for the position P. With the fifth flag false, P is left
            // out.
            Assert.Equal("j09A1:0,j09P:1", Names(nodes.Select(n => n.name + ":" + n.subtype)));
            Assert.Equal("j09A1", Names(Svc.GetOrgUnitChildNodes(t.A.DeptId.ToString(), 0, false, true, false, false).Select(n => n.name)));
            var users = Svc.GetOrgUnitChildNodes(t.A1.DeptId.ToString(), 0, true, true, true, false);
            // User nodes have objtype 1 and carry the UserRelId in rid.
            Assert.Equal(u.UserRelId, users.Single(n => n.objtype == 1).rid);
            var g = ServiceFactory.GetService<IRoleGroupService>().AddRoleGroup(new RoleGroup { Name = "j09G", Code = "j09G" });
            // Type 3 lists role groups at the top level, with objtype 3.
            Assert.Contains(Svc.GetOrgUnitChildNodes("", 3, false, true, true, false), n => n.id == g.RoleGroupId && n.objtype == 3);
        }

        [Fact]
        public void SearchAllObjectTypes()
        {
            var t = Build("j10");
            AddUser("j10u", t.A1);
            var page = Svc.QueryOrgObjectPage("j10", "1,1,1", 0, 10, true, true, true);
            // Six hits: the five depts and the one user. The user's fullname is the path of its
            // dept.
            Assert.Equal(6, page.PageCount);
            var objs = page.Entities.Cast<CommonOrgObject>().ToList();
            Assert.Equal("j10/j10A/j10A1", objs.Single(o => o.objtype == 0 && o.name == "j10A1").fullname);
            Assert.Equal("j10/j10A/j10P", objs.Single(o => o.objtype == 0 && o.name == "j10P").fullname);
            Assert.Equal("j10/j10A/j10A1", objs.Single(o => o.objtype == 1).fullname);
            // "1,0,0" asks for depts only, and j10A matches j10A and j10A1.
            Assert.Equal(2, Svc.QueryOrgObjectListPage("j10A", "1,0,0", 0, 2, false, true, false, true).Entities.Count);
            // With 6 hits and a page size of 4, page 1 holds the last 2, which shows page indexes
            // start at 0. The user is among those two.
            var units = Svc.GetQueryOrgUnitPage("j10", "Dept,User", 1, 4, true, true, true, false, true, "").Entities.Cast<OrgUnit>().ToList();
            Assert.Equal(2, units.Count);
            Assert.Equal("j10/j10A/j10A1", units.Single(u => u.ObjType == 1).FullName);

            // with an auth code and only depts asked for: the host's read permission limits the hits
            WithReadFilter(m => Filter.Equal("DeptId", t.B.DeptId), () => Assert.Equal(t.B.DeptId,
                Svc.GetQueryOrgUnitListPage("j10", "Dept", 0, 10, true, true, true, true, false, true, "VALRELIO.Org@Dept").Entities.Cast<OrgUnit>().Single().Id), "Dept");
        }

        [Fact]
        public void DeptWithTwoTypesListedOnceAndSearchPathsInTreeOrder()
        {
            long b2 = ServiceFactory.GetService<IDeptBizTypeService>().CreateDeptBizType(new DeptBizType { Value = "k10b", Code = "k10b" });
            var r = AddRoot("k10", View1);
            // S has two biz types, "1" and b2, yet it is listed once both in the tree nodes and in
            // the name lookup below.
            var s = AddDept(r, "k10S", biz: "1," + b2);
            var c = AddDept(s, "k10C");
            var w = AddDept(s, "k10W");
            var n = AddDept(r, "k10N");
            Assert.Equal(0, Svc.ChangeParentDept(w.DeptId, n.DeptId));   // W's ancestor N is newer than W
            AddUser("k10u", n);
            // The mapping S to C makes GetUnitDeptsByDeptId(C) return S.
            Svc.CreateDeptMaping(s.DeptId, c.DeptId, 0);
            var groups = ServiceFactory.GetService<IRoleGroupService>();
            long g = groups.AddRoleGroup(new RoleGroup { Name = "k10G", Code = "k10G" }).RoleGroupId;
            groups.AddRoleGroup(new RoleGroup { Name = "k10G1", Code = "k10G1", ParentRoleGroupId = g });
            groups.AddRoleGroup(new RoleGroup { Name = "k10G2", Code = "k10G2", ParentRoleGroupId = g });

            Assert.Equal("k10N,k10S", Names(Svc.GetOrgUnitChildNodes(r.DeptId.ToString(), 0, false, true, true, false).Select(x => x.name)));
            Assert.Equal("k10S", Names(Svc.GetUnitDeptsByDeptId(c.DeptId).Select(d => d.Name)));
            Assert.Equal(s.DeptId, Svc.GetDeptByDeptName("k10S").Single().DeptId);
            // Paths follow the tree from the root down, whatever order the depts were created in.
            // The user's path is its dept's path, and the role group's path runs through its
            // parent group.
            string[] names = { "k10C", "k10W", "k10u", "k10G2" }, paths = { "k10/k10S/k10C", "k10/k10N/k10W", "k10/k10N", "k10G/k10G2" };
            var objs = Svc.QueryOrgObjectPage("k10", "1,1,1", 0, 20, false, true, true).Entities.Cast<CommonOrgObject>().ToList();
            Assert.Equal(paths, names.Select(x => objs.Single(o => o.name == x).fullname));
            var units = Svc.GetQueryOrgUnitPage("k10", "Dept,User,Role", 0, 20, false, true, true, false, true, "").Entities.Cast<OrgUnit>().ToList();
            Assert.Equal(paths, names.Select(x => units.Single(o => o.Name == x).FullName));
        }

        [Fact]
        public void LevelTypeConstants()
        {
            var types = Svc.GetValidDeptLevelTypes();
            // The first valid level type has OrId "expr:GetCurrentUserLevelXDept:-1". Type 1
            // carries its id at the end of the same expression.
            Assert.Equal("expr:GetCurrentUserLevelXDept:-1", types[0].OrId);
            Assert.Contains(types, l => l.Id == 1 && l.Value == "所属无" && l.OrId == "expr:GetCurrentUserLevelXDept:1");
            Assert.Equal("expr:GetCurrentUser", Svc.GetCurrentUserConstants().Single().OrId);
        }

        [Fact]
        public void MapCopyMergeSplit()
        {
            var t = Build("j12");
            // A mapping from A1 to B can be looked up from A1. Deleting by both ids clears it, so
            // nothing is found from B either.
            Assert.Equal(0, Svc.CreateDeptMaping(t.A1.DeptId, t.B.DeptId, 0));
            Assert.Equal(t.B.DeptId, Svc.GetUnitDeptsByDeptId(t.A1.DeptId).Single().DeptId);
            Assert.Equal(0, Svc.DeleteDeptMapingsByDeptIds(new[] { t.A1.DeptId, t.B.DeptId }));
            Assert.Empty(Svc.GetUnitDeptsByDeptId(t.B.DeptId));

            var u = AddUser("j12u", t.A1);
            // The copy of A lands under B with its subtree and user relations, and with a mapping
            // from A to the copy. The copied A1 gets a new code, because codes must be unique
            // across the tree.
            long copy = Svc.CopyDepts(t.A.DeptId, t.B.DeptId, null, true, true, true);
            var kids = Svc.GetChildDepts(copy, true, true, false);
            Assert.Equal("j12/j12B/j12A", G(copy).FullDeptName);
            Assert.Equal(2, G(copy).NodeLevel);
            var a1c = kids.Single(d => d.Name == "j12A1");
            Assert.Equal("j12/j12B/j12A/j12A1", a1c.FullDeptName);
            Assert.Equal(3, a1c.NodeLevel);
            Assert.NotEqual("j12A1", a1c.Code);
            Assert.Equal($"{t.R.DeptId}/{t.B.DeptId}/{copy}/{a1c.DeptId}", a1c.FullDeptId);
            Assert.Equal(u.UserId, ServiceFactory.GetService<IUserRelService>().GetUserRelsByDeptId(a1c.DeptId).Single().UserId);
            Assert.Contains(Svc.GetUnitDeptsByDeptId(t.A.DeptId), d => d.DeptId == copy);

            // Merging A with B, which has no biz type, gives A's biz type "1".
            var merged = Svc.GetDeptBeforeMerger(new[] { t.A.DeptId, t.B.DeptId });
            Assert.Equal("1", merged.UnitBizTypeId);
            // DeptsMerger creates M under R and moves A beneath it.
            var m = Svc.DeptsMerger(new Dept { Name = "j12M", Code = "j12M", ParentNodeId = t.R.DeptId }, new[] { t.A.DeptId });
            Assert.Equal(m.DeptId, G(t.A.DeptId).ParentNodeId);

            var od = new ObjectDept { Dept = new Dept { Name = "j12S", Code = "j12S", ParentNodeId = t.R.DeptId } };
            od.DeptIds.Add(t.A1.DeptId);
            od.UserRelIds.Add(u.UserRelId);
            // DeptSplit fills in the DeptId of the dept object passed in, which the next assertion
            // reads. A1 and the user relation move under S.
            Assert.Equal(0, Svc.DeptSplit(new[] { od }));
            Assert.Equal("j12/j12S/j12A1", G(t.A1.DeptId).FullDeptName);
            Assert.Contains(ServiceFactory.GetService<IUserRelService>().GetUserRelsByDeptId(od.Dept.DeptId), q => q.UserId == u.UserId);

            var grp = new DeptGroup { ViewType = new ViewType { Id = 1 }, IsMapOrg = true, SourcePlatformId = 77 };
            // A mapped root can be found by source dept 55 and platform 77, and by platform alone.
            // GetRootDeptList(-1, ...) leaves it out.
            var mapped = Svc.CreateDeptRoot(new Dept { Name = "j12T", Code = "j12T", SourceDeptId = 55, DeptGroup = grp });
            Assert.Equal(mapped.DeptId, Svc.GetOrgMapDept(55, 77).DeptId);
            Assert.Equal(mapped.DeptId, Svc.GetTexRootDepts("1", null, 77).Single().DeptId);
            Assert.DoesNotContain(Svc.GetRootDeptList(-1, "j12", false), d => d.DeptId == mapped.DeptId);
        }

        [Fact]
        public void CopyWithoutMapMoveUnderDummyAndUnchangedUpdate()
        {
            var t = Build("k12");
            Svc.CreateDeptMaping(t.A.DeptId, t.B.DeptId, 0);
            Svc.CreateDeptMaping(t.A1.DeptId, t.B.DeptId, 0);
            // With the mapping flag false, B's unit depts are still just A and A1.
            Svc.CopyDepts(t.A.DeptId, t.B.DeptId, null, true, false, false);
            Assert.Equal("k12A,k12A1", Names(Svc.GetUnitDeptsByDeptId(t.B.DeptId).Select(d => d.Name)));   // not the copies

            var dm = AddDept(t.R, "k12D", DeptNodeType.Dummy);
            // Under a dummy, B's current history row records R as its parent dept and the dummy as
            // its parent node.
            Assert.Equal(0, Svc.ChangeParentDept(t.B.DeptId, dm.DeptId));
            string his = $"from T_ORG_DEPT_HISTORY where F_DEPT_ID={t.B.DeptId}";
            Assert.Equal(t.R.DeptId, Scalar($"select F_PARENT_DEPT_ID {his} and F_STATE=0"));
            Assert.Equal(dm.DeptId, Scalar($"select F_PARENT_NODE_ID {his} and F_STATE=0"));

            string log = $"select count(*) from T_ORG_UNIT_CHANGE_LOG where F_ORG_UNIT_ID={t.B.DeptId}";
            long hisRows = Scalar($"select count(*) {his}"), logRows = Scalar(log);
            Svc.UpdateDept(G(t.B.DeptId));   // nothing changed: no new history or change-log row
            Assert.Equal(hisRows, Scalar($"select count(*) {his}"));
            Assert.Equal(logRows, Scalar(log));

            // Without a dept group, a real change (the new name) still adds one change-log row.
            Svc.UpdateDept(new Dept { DeptId = t.B.DeptId, ParentNodeId = dm.DeptId, Name = "k12B2", Code = "k12B", NodeType = DeptNodeType.Common, State = DeptState.Normal });   // no dept group given
            Assert.Equal(logRows + 1, Scalar(log));
            // Target 0 together with a dept object copies A1 as a new root, so its ParentNodeId is
            // 0.
            long root = Svc.CopyDepts(t.A1.DeptId, 0, new Dept { Name = "k12R", Code = "k12R", DeptGroup = View1 }, false, false, false);   // copied as a new root
            Assert.Equal(0, G(root).ParentNodeId);
        }

        [Fact]
        public void DeptWithinPermittedDepts()
        {
            var t = Build("j13");
            // B passes because it is in the first list. A1 passes because it lies under A from the
            // second list. A itself fails, which shows the second list covers only descendants,
            // and B fails because it is not under A.
            Assert.True(Svc.IsHavePremission(t.B.DeptId, new[] { t.B.DeptId }, null));
            Assert.True(Svc.IsHavePremission(t.A1.DeptId, new long[0], new[] { t.A.DeptId }));
            Assert.False(Svc.IsHavePremission(t.A.DeptId, new long[0], new[] { t.A.DeptId }));
            Assert.False(Svc.IsHavePremission(t.B.DeptId, new long[0], new[] { t.A.DeptId }));
        }

        [Fact]
        public void ChangeDeptGroupClassification()
        {
            var t = Build("j14", new DeptGroup { ViewType = new ViewType { Id = 1 }, TexClassify = new TexClassify { Id = 1 } });
            long g = t.R.DeptGroup.DeptGroupId;
            long c = ServiceFactory.GetService<ITexClassifyService>().CreateTexClassify(new TexClassify { Code = "j14c", Value = "j14c" });
            // ChangeDeptTexClassify returns 0, both for a group that already had a classification
            // and for a new group that had none.
            Assert.Equal(0, Svc.ChangeDeptTexClassify(g, c));
            Assert.Equal(c, ServiceFactory.GetService<IDeptGroupService>().GetEntity(g).TexClassify.Id);
            g = AddRoot("j14x", View1).DeptGroup.DeptGroupId;
            Assert.Equal(0, Svc.ChangeDeptTexClassify(g, c));   // a new group without a classification
            Assert.Equal(c, ServiceFactory.GetService<IDeptGroupService>().GetEntity(g).TexClassify.Id);
        }

        [Fact]
        public void AncestorClosureTable()
        {
            var rel = ServiceFactory.GetService<IDeptRelService>();
            // Ids 5, 6 and 7 are used as plain numbers in the ancestor table; no depts with these
            // ids are created. The path gives 7 one row for each id on it, itself included.
            rel.CreateDeptRels("5/6/7");
            Assert.Equal("5,6,7", Names(rel.GetEntityList(new Criteria().SetFilter(Filter.Equal("DeptId", 7L))).Select(r => r.ParentId.ToString())));
            // Writing the shorter path leaves 7 with two rows, so the earlier rows for 7 do not
            // stay next to the new ones.
            rel.CreateDeptRels("5/7");
            Assert.Equal(2, Scalar("select count(*) from T_ORG_DEPT_REL where F_DEPT_ID=7"));
            rel.DeleteDeptRelByDeptId(7);
            Assert.Equal(0, Scalar("select count(*) from T_ORG_DEPT_REL where F_DEPT_ID=7"));
        }

        [Fact]
        public void HistoricalTree()
        {
            var t = Build("j16");
            // Times are cut to whole seconds. For example, if the build ends at 10:00:00.3, then
            // before is "10:00:01" and the rename comes at 10:00:02.4 or later, so the old and new
            // states fall in different seconds.
            string before = DateTime.Now.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
            System.Threading.Thread.Sleep(2100);
            var a = G(t.A.DeptId); a.Name = "j16X";
            Svc.UpdateDept(a);
            Svc.RemoveChildDept(t.B.DeptId, false);
            string after = DateTime.Now.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
            var hs = ServiceFactory.GetService<IDeptHistoryService>();
            Assert.Contains(hs.GetRootNodesByTime(before), h => h.Name == "j16");
            Assert.Equal("j16A,j16B", Names(hs.GetChildNodesByTime(t.R.DeptId, before).Select(h => h.Name)));
            // By the later time, B is stopped and A is shown with its new name j16X.
            Assert.Equal("j16X", Names(hs.GetChildNodesByTime(t.R.DeptId, after).Select(h => h.Name)));
            Assert.Contains(hs.GerHistoryChildNodes("", "", after, false), n => n.name == "j16" && !n.leaf);
            var nodes = hs.GerHistoryChildNodes("x", t.R.DeptId.ToString(), before, false);
            // At the earlier time, A is not a leaf and B is.
            Assert.Equal("j16A:False,j16B:True", Names(nodes.Select(n => n.name + ":" + n.leaf)));
            Assert.Equal("j16A1,j16P", Names(hs.GerHistoryChildNodes("x", t.A.DeptId.ToString(), before, false).Select(n => n.name)));
            var u = AddUser("j16u", t.A1);
            // The pause puts the user's creation at least a second before now.
            System.Threading.Thread.Sleep(1100);
            var now = DateTime.Now.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss");
            // User nodes appear when the last flag is true, and here their id is the UserId.
            Assert.Contains(hs.GerHistoryChildNodes("x", t.A1.DeptId.ToString(), now, true), n => n.objtype == 1 && n.id == u.UserId);
        }

        [Fact]
        public void SatelliteStores()
        {
            var groups = ServiceFactory.GetService<IDeptGroupService>();
            // OrderNum is stored as given.
            long g = groups.InsertEntity(new DeptGroup { ViewType = new ViewType { Id = 1 }, State = OrgState.Normal, OrderNum = 9 });
            Assert.Equal(9, groups.GetEntity(g).OrderNum);
            var units = ServiceFactory.GetService<IDeptUnitService>();
            long unit = units.InsertEntity(new DeptUnit());
            Assert.NotNull(units.GetEntity(unit));
            var t = Build("j79");
            var biz = ServiceFactory.GetService<IDeptBizTypeRelService>();
            // Rows inserted straight into the relation stores show up in the dept's biz, level and
            // post type fields.
            biz.InsertEntity(new DeptBizTypeRel { Dept = t.B, BizType = new DeptBizType { Id = 1 } });
            Assert.Equal("1", G(t.B.DeptId).UnitBizTypeId);
            var lvl = ServiceFactory.GetService<IDeptLevelTypeRelService>();
            lvl.InsertEntity(new DeptLevelTypeRel { Dept = t.B, LevelType = new DeptLevelType { Id = 1 } });
            Assert.Equal("无", G(t.B.DeptId).UnitLevelType);
            var post = ServiceFactory.GetService<IPostTypeRelService>();
            var q = AddDept(t.A, "j79Q", DeptNodeType.Position);
            post.InsertEntity(new PostTypeRel { Dept = q, PostType = new PostType { Id = 1 } });
            Assert.Equal("1", G(q.DeptId).PostTypeId);
        }
    }
}
