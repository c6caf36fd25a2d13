/*
 * Stores a role group's id path as relation rows. The path is split on slashes, existing rows for
 * its last id are deleted through direct SQL, and one row per segment is inserted in an entity
 * session. The session is flushed once at the end.
 */
using System;


using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.DataService;

using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services {
    [Business(METADATA_NAME, MetadataRuntimeType.Biz)]
    public class RoleGroupRelService : AbstractRoleGroupRelService {
        protected RoleGroupRelService()
            : base(METADATA_NAME) {
            }

        protected RoleGroupRelService(string entityName)
            : base(entityName) {
            }


        [Generated]
        protected override int CreateRoleGrouptRels(string roleGroupFullId){
            RoleGroupRel rel = null;
            using (var session = ObjectExtension.GetEntitySession(this.DataSourceName, true))
            {
	            // For "10/25/37", roleGroupId becomes 37, rows for 37 are deleted, and rows
	            // (37,10), (37,25) and (37,37) are inserted, so the group also lists itself as a
	            // parent.
	            long roleGroupId = 0;
	            string[] ids = roleGroupFullId.Split('/');

	            if (ids.Length > 0)
	            {
	            	roleGroupId = long.Parse(ids[ids.Length - 1]);
	            }
	            this.DeleteRolegroupRelByDeptId(roleGroupId);

	            foreach (string id in ids) {
		            rel = new RoleGroupRel();
		            rel.RoleGroupId = roleGroupId;
		            rel.ParentId = long.Parse(id);
		            session.Insert(rel);
	            }
	            session.Flush();
            }
            // Returns 0 whatever number of rows was written.
            return 0;
        }

        [Generated]
        protected override int DeleteRolegroupRelByDeptId(long roleGroupId){
            string sql = "delete T_ORG_ROLE_GROUP_REL where F_ROLE_GROUP_ID= " + roleGroupId;
            return GSqlDataAccess.ExecuteNonQuery(this.DataSourceName, sql, new DataParameter[0]);
        }
    }
}
