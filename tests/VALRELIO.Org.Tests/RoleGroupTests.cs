/*
 * Drives the role-group service as a tree. Add creates groups whose name and code carry the Run
 * suffix, and Parents reads a group's closure rows back as sorted ParentIds. The tests check path
 * fields and leaf flags, uniqueness rules on add and update, deletes that stop subgroups and roles
 * only when forced, tree and text lookups, and role-to-module relations.
 */
using System.Linq;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using Xunit;

namespace VALRELIO.Org.Tests
{
    /// <summary>The role-group tree, its closure table and roles attached to modules.</summary>
    public class RoleGroupTests : OrgTestBase
    {
        IRoleGroupService Groups => ServiceFactory.GetService<IRoleGroupService>();
        public RoleGroupTests(OrgDatabase db) : base(db) { }

        /// <summary>
        /// Name and code get the same suffix, so later duplicate checks must append Run to match.
        /// The returned group carries the id and path fields the tests read.
        /// </summary>
        RoleGroup Add(string name, RoleGroup parent = null)
        {
            var g = new RoleGroup { Name = name + Run, Code = name + Run };
            if (parent != null) g.ParentRoleGroupId = parent.RoleGroupId; // a root group leaves it unset (null)
            return Groups.AddRoleGroup(g);
        }

        /// <summary>
        /// Collects the ParentId of every closure row whose RoleGroupId is groupId, sorted
        /// ascending. The group counts as its own parent, so a three-level leaf yields three ids.
        /// </summary>
        long[] Parents(long groupId) => ServiceFactory.GetService<IRoleGroupRelService>().GetEntityList(new Criteria().SetFilter(Filter.Equal("RoleGroupId", groupId)))
            .Select(r => r.ParentId).OrderBy(x => x).ToArray();

        [Fact]
        public void AddAndUpdateRoleGroups()
        {
            RoleGroup root = Add("root"), child = Add("child", root), leaf = Add("leaf", child);
            // The path is the ancestor ids joined by '/', root first. With ids 10, 11 and 12 the
            // leaf's path is "10/11/12", and its RootRoleGroupId is 10.
            Assert.Equal(root.RoleGroupId + "/" + child.RoleGroupId + "/" + leaf.RoleGroupId, leaf.FullRoleGroupId);
            Assert.Equal(root.RoleGroupId, leaf.RootRoleGroupId);
            // Read back from the store: adding leaf under child must have cleared child's IsLeaf.
            Assert.False(Groups.GetEntity(child.RoleGroupId).IsLeaf);
            Assert.True(Groups.GetEntity(leaf.RoleGroupId).IsLeaf);
            Assert.Equal(new[] { root.RoleGroupId, child.RoleGroupId, leaf.RoleGroupId }, Parents(leaf.RoleGroupId));
            // The name is already used under root, yet a root-level add is still refused, so name
            // uniqueness spans levels.
            Assert.Throws<OrgOptException>(() => Add("child"));
            // A code equal to an existing one after lower-casing is refused.
            Assert.Throws<OrgOptException>(() => Groups.AddRoleGroup(new RoleGroup { Name = "x" + Run, Code = ("leaf" + Run).ToLower() }));
            Assert.Throws<OrgOptException>(() => Groups.AddRoleGroup(new RoleGroup { Name = "", Code = "y" + Run }));

            leaf.Name = "renamed" + Run;
            leaf.Code = "RN" + Run;
            Groups.UpdateRoleGroup(leaf);
            Assert.Equal("renamed" + Run, Groups.GetRoleGroupByCode("RN" + Run).Name);
            // On update, taking another group's name is refused, and so is taking its code.
            Assert.Throws<OrgOptException>(() => Groups.UpdateRoleGroup(new RoleGroup { RoleGroupId = leaf.RoleGroupId, Name = "child" + Run, Code = "RN" + Run }));
            Assert.Throws<OrgOptException>(() => Groups.UpdateRoleGroup(new RoleGroup { RoleGroupId = leaf.RoleGroupId, Name = "renamed" + Run, Code = "root" + Run }));
            // Removes only the leaf's closure rows, leaving the group row. Parents is then empty
            // until the read below restores them.
            ServiceFactory.GetService<IRoleGroupRelService>().DeleteRolegroupRelByDeptId(leaf.RoleGroupId);
            Assert.Empty(Parents(leaf.RoleGroupId));
            Assert.Equal(leaf.RoleGroupId, Groups.GetRoleGroupById(leaf.RoleGroupId).RoleGroupId); // rebuilds its closure rows
            // Three rows come back: root, child and the leaf itself.
            Assert.Equal(3, Parents(leaf.RoleGroupId).Length);
        }

        [Fact] // delete asks before taking roles or subgroups along
        public void DeleteRoleGroups()
        {
            RoleGroup root = Add("droot"), mid = Add("dmid", root), leaf = Add("dleaf", mid), empty = Add("dempty", root);
            var roles = ServiceFactory.GetService<IRoleService>();
            Role inLeaf = roles.CreateRole(new Role { Name = "r1" + Run, Code = "r1" + Run, RoleGroup = leaf });
            Role inMid = roles.CreateRole(new Role { Name = "r2" + Run, Code = "r2" + Run, RoleGroup = mid });
            // A group with no roles or subgroups deletes without force: it returns 0, turns Stop
            // and loses its closure rows.
            Assert.Equal(0, Groups.DeleteRoleGroup(empty.RoleGroupId, false));
            Assert.Equal(RoleGroupState.Stop, Groups.GetEntity(empty.RoleGroupId).State);
            Assert.Empty(Parents(empty.RoleGroupId));
            // A nonzero return means the group was left in place; dmid reports 2 with one role of
            // its own and dleaf below it.
            Assert.Equal(1, Groups.DeleteRoleGroup(leaf.RoleGroupId, false));
            Assert.Equal(2, Groups.DeleteRoleGroup(mid.RoleGroupId, false));
            // Forcing the delete cascades: dmid, dleaf and both of their roles turn Stop.
            Assert.Equal(0, Groups.DeleteRoleGroup(mid.RoleGroupId, true));
            foreach (var g in new[] { mid, leaf }) Assert.Equal(RoleGroupState.Stop, Groups.GetEntity(g.RoleGroupId).State);
            foreach (var r in new[] { inLeaf, inMid }) Assert.Equal(RoleState.Stop, roles.GetRoleById(r.RoleId).State);
            // root is a leaf again once its children are stopped, and it stays Normal itself.
            Assert.True(Groups.GetEntity(root.RoleGroupId).IsLeaf);
            Assert.Equal(RoleGroupState.Normal, Groups.GetEntity(root.RoleGroupId).State);

            RoleGroup leaf2 = Add("dleaf2", root);
            Role inLeaf2 = roles.CreateRole(new Role { Name = "r3" + Run, Code = "r3" + Run, RoleGroup = leaf2 });
            Assert.Equal(0, Groups.DeleteRoleGroup(leaf2.RoleGroupId, true));
            Assert.Equal(RoleState.Stop, roles.GetRoleById(inLeaf2.RoleId).State);
            // The call with id 1 must throw, even when forced.
            Assert.Throws<OrgOptException>(() => Groups.DeleteRoleGroup(1, true));
        }

        [Fact]
        public void BrowseAndSearchRoleGroups()
        {
            RoleGroup root = Add("Broot"), a = Add("Ba", root), b = Add("Bb", root), a1 = Add("Ba1", a);
            Assert.Contains(Groups.GetRoleRootGroups("Broot" + Run), g => g.RoleGroupId == root.RoleGroupId);
            Assert.DoesNotContain(Groups.GetRoleRootGroups(null), g => g.RoleGroupId == a.RoleGroupId);
            // Only direct children, in the order a, b; a1 is absent.
            Assert.Equal(new[] { a.RoleGroupId, b.RoleGroupId }, Groups.GetChildGroups(null, root.RoleGroupId).Select(g => g.RoleGroupId));
            // The full subtree counts root itself plus a, b and a1.
            Assert.Equal(4, Groups.GetAllChildGroupList(null, root.RoleGroupId).Length);
            // A filter without the suffix still matches, so the text matches part of the name.
            Assert.Equal(new[] { a1.RoleGroupId }, Groups.GetAllChildGroupList("Ba1", root.RoleGroupId).Select(g => g.RoleGroupId));
            Assert.Equal(new[] { a.RoleGroupId, a1.RoleGroupId }, Groups.GetRoleGroups("Ba").Select(g => g.RoleGroupId).OrderBy(x => x));
            Assert.Equal(2, Groups.GetRoleGroupsByPage("Ba", 10, 0, true).Entities.Count);
            Assert.Equal(b.RoleGroupId, Groups.GetRoleGroupByCode("Bb" + Run).RoleGroupId);
            // GetParentGroups leaves the group out, while GetParentGroupsByGroupId includes it.
            // For a root, GetParentGroups returns null rather than an empty list.
            Assert.Equal(new[] { root.RoleGroupId, a.RoleGroupId }, Groups.GetParentGroups(a1.RoleGroupId).Select(g => g.RoleGroupId).OrderBy(x => x));
            Assert.Equal(new[] { root.RoleGroupId, a.RoleGroupId, a1.RoleGroupId }, Groups.GetParentGroupsByGroupId(a1.RoleGroupId).Select(g => g.RoleGroupId).OrderBy(x => x));
            Assert.Null(Groups.GetParentGroups(root.RoleGroupId));
        }

        [Fact]
        public void AttachRolesToModules()
        {
            var rels = ServiceFactory.GetService<IRoleModuleRelService>();
            RoleGroup group = Add("mod"), other = Add("mod2");
            // The relation starts empty; its module and group are set afterwards and saved with
            // UpdateRoleModuleRel.
            RoleModuleRel rel = rels.AddRoleModuleRel();
            rel.Module = "Orders";
            rel.RoleGroup = group;
            rels.UpdateRoleModuleRel(rel);
            RoleModuleRel read = rels.GetRoleModuleRelById(rel.id);
            Assert.Equal("Orders", read.Module);
            Assert.Equal(group.RoleGroupId, read.RoleGroup.RoleGroupId);
            var role = new Role { RoleGroup = group };
            // Only the role's RoleGroup is set, so the match uses the module and the group. A
            // different module or a different group finds nothing.
            Assert.Equal(new[] { rel.id }, rels.GetRoleModuleRels("Orders", role).Select(r => r.id));
            Assert.Empty(rels.GetRoleModuleRels("Other", role));
            Assert.Empty(rels.GetRoleModuleRels("Orders", new Role { RoleGroup = other }));
            // Returns the deleted row count; afterwards the lookup gives null.
            Assert.Equal(1, rels.DeleteRoleModuleRel(rel.id));
            Assert.Null(rels.GetRoleModuleRelById(rel.id));
        }
    }
}
