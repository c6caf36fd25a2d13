/*
 * Concrete RoleCacheDept service that answers lookups between roles and departments. Two methods
 * filter RoleCacheDept records by one side of the link, sort them by id and return the other side.
 * The third builds a RoleId and IsDirect filter and runs it through the separate
 * RoleCacheDeptQuery query service rather than this entity service.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.DataAccess.Parameters;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.DataAccess.Parameters;
using VALRELIO.Runtime.Biz.Query;

using VALRELIO.Org.Entities;
using VALRELIO.Org.Utils;
using VALRELIO.Runtime.DataService;

namespace VALRELIO.Org.Services {
    [Business(METADATA_NAME, MetadataRuntimeType.EntityService)]
    public class RoleCacheDeptService : AbstractRoleCacheDeptService {
        /// <summary>
        ///根据角色id获取角色所属的部门列表
        /// </summary>
        ///<param name="roleId"></param>
        [Generated]
        protected override Dept[] GetDeptsByRoleId(long roleId)
        {
            // Filters on the Role reference using a Role that carries only the id; sorting by id
            // returns departments in ascending record id order.
            Filter filter = Filter.Equal("Role", new Role() { RoleId = roleId });
            Criteria c = new Criteria().SetFilter(filter).AddSortsAsc("id");
            // Returns one Dept per matching record, so a department linked twice appears twice,
            // and no match gives an empty array.
            return GetEntityList(c).Select(rolecacheDept => rolecacheDept.Dept).ToArray();
        }

        /// <summary>
        ///获取部门上的角色列表
        /// </summary>
        ///<param name="deptId"></param>
        [Generated]
        protected override Role[] GetRolesByDeptId(long deptId)
        {
            // Mirrors GetDeptsByRoleId, using the Dept side as the filter and Role as the output.
            Filter filter = Filter.Equal("Dept", new Dept() { DeptId = deptId });
            Criteria c = new Criteria().SetFilter(filter).AddSortsAsc("id");
            return GetEntityList(c).Select(rolecacheDept => rolecacheDept.Role).ToArray();
        }

        /// <summary>
        ///获取角色的全部（或者直接、间接）的授权部门
        /// </summary>
        ///<param name="roleId"></param>
        ///<param name="isDirect"></param>
        [Generated]
        protected override RoleCacheDeptQuery[] GetRoleDirectDepts(long roleId, int isDirect)
        {
            Filter filter = null;
            filter = Filter.Equal("RoleId", roleId);
            // A positive isDirect matches every row whose IsDirect is not 0, while zero or a
            // negative value matches rows equal to that exact value. For example, isDirect 1 also
            // returns rows with IsDirect 2.
            if (isDirect > 0) filter &= Filter.NotEqual("IsDirect", 0);
            else filter &= Filter.Equal("IsDirect", isDirect);
            Criteria c = new Criteria().SetFilter(filter);
            // Rows come from the service registered as VALRELIO.Org.RoleCacheDeptQuery, and its
            // returned list is cast to IList<RoleCacheDeptQuery> before being copied into the
            // array.
            IQueryEntityService qes = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.RoleCacheDeptQuery");
            IList<RoleCacheDeptQuery> roledepts = (IList<RoleCacheDeptQuery>)((IQueryService)qes).GetEntityList(c);
            return roledepts.ToArray();
        }

        /// <summary>
        /// Binds the service to METADATA_NAME; the second constructor lets a subclass pass its own
        /// entity name.
        /// </summary>
        protected RoleCacheDeptService() : base(METADATA_NAME) { }
        protected RoleCacheDeptService(string entityName) : base(entityName) { }
        
    }
}
