/*
 * Reads and writes RoleModuleRel entities, implementing each AbstractRoleModuleRelService override
 * with one base entity helper: get, insert, save, delete or filtered list.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.Entities;
namespace VALRELIO.Org.Services
{
    [Business("VALRELIO.Org.RoleModuleRel", MetadataRuntimeType.CSharp)]
    public class RoleModuleRelService : AbstractRoleModuleRelService
    {
        protected RoleModuleRelService() : base("VALRELIO.Org.RoleModuleRel") { }

        protected RoleModuleRelService(string entityName)
            : base(entityName)
        {
        }

        [Generated]
        protected override RoleModuleRel GetRoleModuleRelById(long roleModuleRelId)
        {
            return GetEntity(roleModuleRelId);
        }

        [Generated]
        protected override RoleModuleRel AddRoleModuleRel()
        {
            RoleModuleRel roleModuleRel = new RoleModuleRel();
            // Inserted with default values; the caller can fill it in and save it via
            // UpdateRoleModuleRel.
            InsertEntity(roleModuleRel);
            return roleModuleRel;
        }

        [Generated]
        protected override RoleModuleRel UpdateRoleModuleRel(RoleModuleRel roleModuleRel)
        {
            SaveChanges(roleModuleRel);
            return roleModuleRel;
        }

        [Generated]
        protected override int DeleteRoleModuleRel(long roleModuleRelId)
        {
            DeleteEntity(roleModuleRelId);
            // Returns 1 unconditionally, regardless of what DeleteEntity found.
            return 1;
        }

        [Generated]
        protected override RoleModuleRel[] GetRoleModuleRels(String module, Role role)
        {
            // Filters by module and the role's group id, not the role itself, so relations of
            // every role in that group match; role and role.RoleGroup must not be null.
            Filter filter = Filter.Equal(RoleModuleRel.P_Module, module) & Filter.Equal("RoleGroup.RoleGroupId", role.RoleGroup.RoleGroupId);
            return GetEntityList(new Criteria().SetFilter(filter)).ToArray();
        }
    }
}
