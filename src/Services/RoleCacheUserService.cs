/*
 * Answers lookups over cached role membership records, linking roles to users and also to
 * departments through the RoleCacheDept query. Some methods query this service's own entity and
 * project each row to its Role, User or UsrRel. Others build a Filter and Criteria and pass them
 * to the query service resolved for RoleCacheUserQuery or RoleCacheQuery, which returns flat rows
 * or a paged list. One paging method instead builds a SQL fragment by hand, fetches the page
 * through RoleSqlUtils and counts rows with a separate scalar query. Group and department methods
 * read the group's or department's full path first, so that entity must be loaded before the
 * filter can be built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.DataObject.Dao;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Common;
using VALRELIO.Org.Utils;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 类名：RoleCacheUserService
    /// 描述：角色缓存用户
    /// 版本：V6.0.0
    /// </summary>
    [Business("VALRELIO.Org.RoleCacheUser")]
    public class RoleCacheUserService : AbstractRoleCacheUserService
    {
        /// <summary>
        /// Binds the service to the RoleCacheUser entity name used by its Business attribute.
        /// </summary>
        protected RoleCacheUserService() : base("VALRELIO.Org.RoleCacheUser") { }

        /// <summary>
        /// Lets a subclass bind the same logic to a different entity name.
        /// </summary>
        protected RoleCacheUserService(string entityName) : base(entityName) { }

        [Generated]
        protected override Role[] GetRolesByUserId(long userId)
        {

            //设置查询条件

            Filter filter = Filter.Equal("User", new User { UserId = userId });
            // Sorting by id keeps the returned roles in record order rather than in whatever order
            // the store returns them.
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("id");

            // One cache row becomes one array element, so a role reached by more than one cache
            // row appears once per row.
            return this.GetEntityList(criteria).Select(rolecacheUser => rolecacheUser.Role).ToArray();
        }


        [Generated]
        protected override User[] GetUsersByRoleId(long roleId)
        {
            //设置查询条件
            Filter filter = Filter.Equal("Role", new Role { RoleId = roleId });
            // Matches on a Role stub that carries only the id, so no role is loaded before the
            // query runs.
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("id");

            return this.GetEntityList(criteria).Select(rolecacheUser => rolecacheUser.User).ToArray();
        }


        [Generated]
        protected override User[] GetUsersInRoleGroup(long roleGroupid)
        {
            //设置查询条件
            Filter filter = Filter.Equal("Role.RoleGroup.RoleGroupId", roleGroupid);
            // Only the group's own id is matched, not its descendant groups, and roles whose state
            // is not Normal are dropped.
            filter &= Filter.Equal("Role.State", RoleState.Normal);

            IUserService userservice = ServiceFactory.GetService<IUserService>();

            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("id");

            // Results are taken from this service's own entity list, sorted by id and projected to
            // users.
            return this.GetEntityList(criteria).Select(rolecacheUser => rolecacheUser.User).ToArray();
        }


        [Generated]
        protected override RoleCacheUserQuery[] GetCacheUserQueryByRoleId(long roleId)
        {
            // Both the role and its state are filtered in the flat query entity, so rows for roles
            // that are not Normal give an empty result.
            Filter filter = Filter.Equal("RoleState", RoleState.Normal)
                & Filter.Equal("RoleId", roleId);
            // UserOrderNum sorting gives callers users in their configured display order.
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("UserOrderNum");

            IQueryEntityService queryService 
                = ServiceFactory.GetService(RoleCacheUserQuery.EntityType) as IQueryEntityService;

            // The list returned by the query service is cast to the typed list with as, then
            // copied into an array.
            IList<RoleCacheUserQuery> rolecacheusers =queryService.GetEntityList(criteria) as IList<RoleCacheUserQuery>;

            return rolecacheusers.ToArray();
        }

        [Generated]
        protected override RoleCacheUserQuery[] GetCacheUserQueryByRoleGroupId(long roleGroupId)
        {


            // The group is loaded first because its FullRoleGroupId is needed to match descendant
            // groups.
            RoleGroup roleGroup = ServiceFactory.GetService<IRoleGroupService>().GetEntity(roleGroupId);
            if (roleGroup== null)
            {
                // A missing group stops the call with the entity-deleted error, before any query
                // runs.
                throw new OrgOptException(OrgOptException.ENTITYISDELETE);
            }
            //设置查询条件
            Filter filter = Filter.Equal("RoleGroupState", RoleGroupState.Normal);
            // Compound assignment evaluates the whole right side first, so this is filter AND
            // (descendant OR self). With FullRoleGroupId 1/5, the pattern 1/5/% matches 1/5/9 but
            // not 1/50, and the equality adds group 5 itself.
            filter &= Filter.Like("FullRoleGroupId", roleGroup.FullRoleGroupId + "/%") | Filter.Equal("RoleGroupId", roleGroupId);
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("UserOrderNum");


            IQueryEntityService queryService
                = ServiceFactory.GetService(RoleCacheUserQuery.EntityType) as IQueryEntityService;

            IList<RoleCacheUserQuery> rolecacheusers = queryService.GetEntityList(criteria) as IList<RoleCacheUserQuery>;

            return rolecacheusers.ToArray();
        }



        [Generated]
        protected override IPagedList GetCacheUserQueryByRoleGroupIdPage(long roleGroupId, int pageIndex, int pageSize, bool isCount)
        {
            //分页查询

            Filter filter = Filter.Equal("RoleGroupState", RoleGroupState.Normal)
                & Filter.Equal("RoleGroupId", roleGroupId);
            // This paged variant matches only the given group id, not its descendants as the
            // unpaged variant does.
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("UserOrderNum");


            //分页查询
            IQueryEntityService queryService
                = ServiceFactory.GetService(RoleCacheUserQuery.EntityType) as IQueryEntityService;

            // The query service takes pageSize before pageIndex, the reverse of this method's
            // parameter order; isCount decides whether a total count is produced.
            IPagedList pageList = queryService.GetPagedEntityList(criteria, pageSize, pageIndex, isCount);

            return pageList;
        }

        [Generated]
        protected override IPagedList GetCacheUserQueryByRoleIdPage(long roleId, int pageIndex, int pageSize, bool isCount)
        {
            //要判断是否有该角色
            ServiceFactory.GetService<IRoleService>().GetRoleById(roleId);

            //分页查询
            Filter filter = Filter.Equal("RoleState", RoleState.Normal)
                & Filter.Equal("RoleId", roleId);
            // The role check above runs before the filter is built, so it happens ahead of the
            // paged query.
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("UserOrderNum");

            //分页查询
            IQueryEntityService queryService
              = ServiceFactory.GetService(RoleCacheUserQuery.EntityType) as IQueryEntityService;

            IPagedList pageList = queryService.GetPagedEntityList(criteria, pageSize, pageIndex, isCount);

            return pageList;
        }

        [Generated]
        protected override RoleCacheUserQuery[] GetCacherUserByRoleIdAndDeptId(long roleId, long deptId, bool includeChildDepts)
        {
            //设置条件
            Filter filter = Filter.Equal("RoleState", RoleState.Normal)
                & Filter.Equal("RoleId", roleId)
                & Filter.Equal("AuthValidOnly", false);   //不是只读的授权
            // With includeChildDepts the department's full path is matched as a prefix, so users
            // in nested departments are included; otherwise only the exact department matches.
            if (includeChildDepts)
            {
                IDeptService deptservice = ServiceFactory.GetService<IDeptService>();
                // The department is loaded only in this branch because only the prefix match needs
                // its FullDeptId.
                Dept dept = deptservice.GetEntity(deptId);

                // Same self-or-descendant pattern as for role groups, ANDed onto the role filter
                // as one grouped condition.
                filter &= Filter.Like("FullDeptId", dept.FullDeptId + "/%") | Filter.Equal("DeptId", deptId);
            }
            else
            {
                filter &= Filter.Equal("DeptId", deptId);
            }

            // No sort is set here, so row order is left to the query service.
            Criteria criteria = new Criteria().SetFilter(filter);

            IQueryEntityService queryService
              = ServiceFactory.GetService(RoleCacheUserQuery.EntityType) as IQueryEntityService;

            IList<RoleCacheUserQuery> rolecacheusers = queryService.GetEntityList(criteria) as IList<RoleCacheUserQuery>;

            return rolecacheusers.ToArray();
        }

        [Generated]
        protected override RoleCacheUserQuery[] GetCacherUserByRoleGroupIdAndDeptId(long roleGroupId, long deptId, bool includeChildDepts)
        {
            // The group's path is read to match roles in the group and in all groups beneath it.
            RoleGroup roleGroup = ServiceFactory.GetService<IRoleGroupService>().GetEntity(roleGroupId);

            //设置条件
            Filter filter = Filter.Equal("RoleGroupState", RoleGroupState.Normal)
                & Filter.Equal("RoleState", RoleState.Normal)
                & (Filter.Equal("RoleGroupId", roleGroupId) | Filter.Like("FullRoleGroupId", roleGroup.FullRoleGroupId + "/%"))
                & Filter.Equal("AuthValidOnly", false); //不是只读的授权

            // The department part is added on top of the role-group part, so a row must satisfy
            // both.
            if (includeChildDepts)
            {
                IDeptService deptservice = ServiceFactory.GetService<IDeptService>();
                Dept dept = deptservice.GetEntity(deptId);

                // As in the single-role variant, the department is read only when child
                // departments are wanted.
                filter &= Filter.Like("FullDeptId", dept.FullDeptId + "/%") | Filter.Equal("DeptId", deptId);
            }
            else
            {
                filter &= Filter.Equal("DeptId", deptId);
            }


            Criteria criteria = new Criteria().SetFilter(filter);


            IQueryEntityService queryService
              = ServiceFactory.GetService(RoleCacheUserQuery.EntityType) as IQueryEntityService;

            IList<RoleCacheUserQuery> rolecacheusers = queryService.GetEntityList(criteria) as IList<RoleCacheUserQuery>;

            return rolecacheusers.ToArray();
        }

        /// <summary>
        /// Builds a SQL fragment and a separate count query by hand instead of using Filter and
        /// Criteria.
        /// </summary>
        [Generated]
        protected override IPagedList GetRolesByDeptIdPage(long deptId, int pageIndex, int pageSize, bool isCount)
        {
            //第一步 计算角色id
            string whereCause =
                " and RoleCacheDept.F_IS_DIRECT !=" + "2"
                 + " and (Dept.F_DEPT_ID=" + deptId
                  + " or RoleCacheDept.F_IN_CLUDE_CHILD=1 and Dept.F_DEPT_ID in(select F_PARENT_ID from T_ORG_DEPT_REL where F_DEPT_ID="
                  + deptId + "))";

            // Converts the page index into a one-based start row: pageSize 20 and pageIndex 2 give
            // row 41, and pageIndex 0 gives row 1.
            int startrow = pageSize * pageIndex + 1;
            // A negative start row, as from a negative index, is clamped to the first row.
            if (startrow < 0)
                startrow = 1;

            IList<RoleCacheDeptQuery> rolecachedepts = RoleSqlUtils.SelectRoleCacheDeptPage(startrow, pageSize, whereCause,DataSourceName);

            // Stays zero when isCount is false, and that zero is what the paged list is built
            // with.
            int count = 0;
           
            if (isCount)
            {
                //括号join 会报错，没发现原因
                string sqlcount = "select count(0) from(select DISTINCT  Role.F_ROLE_ID  " +
                        "FROM  T_ORG_ROLE_CACHE_DEPT  AS RoleCacheDept  " +
                         " LEFT OUTER JOIN  T_ORG_ROLE  AS Role ON RoleCacheDept.F_ROLE_ID = Role.F_ROLE_ID " +
                         " LEFT OUTER JOIN  T_ORG_ROLE_GROUP  AS RoleGroup ON Role.F_ROLE_GROUP_ID = RoleGroup.F_ROLE_GROUP_ID  " +
                         "LEFT OUTER JOIN  T_ORG_DEPT  AS Dept ON RoleCacheDept.F_DEPT_ID = Dept.F_DEPT_ID  " +
                         " WHERE (Role.F_STATE='0') " +
                         whereCause
                         + ")b";

                // The scalar result is read from the service's own data source and converted to an
                // integer.
                count = GSqlDataAccess.SelectScalar(base.DataSourceName, sqlcount).ToInteger();

            }

            // The PagedList constructor takes count, pageSize and pageIndex in that order.
            PagedList<RoleCacheDeptQuery> pageList = new PagedList<RoleCacheDeptQuery>(rolecachedepts,count, pageSize, pageIndex);

            return pageList;
        }

        [Generated]
        protected override IPagedList GetRolesByUserIdPage(long userId, int pageIndex, int pageSize, bool isCount)
        {


            //分页查询
            Filter filter = Filter.Equal("RoleState", RoleState.Normal)
                & Filter.Equal("UserId", userId);
            // Queries RoleCacheQuery rather than RoleCacheUserQuery and sorts by role name.
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("RoleName");

            //分页查询
            IQueryEntityService queryService
              = ServiceFactory.GetService(RoleCacheQuery.EntityType) as IQueryEntityService;

            IPagedList pageList = queryService.GetPagedEntityList(criteria, pageSize, pageIndex, isCount);

            //设置角色组全路径名称
            IList<RoleCacheQuery> roles = (IList<RoleCacheQuery>)pageList.Entities;

            RoleGroupQuery[] parents;
            // Each role on the page triggers its own call to the role-group service, so cost grows
            // with page size.
            foreach (RoleCacheQuery role in roles)
            {
                parents = ServiceFactory.GetService<IRoleGroupService>().GetParentGroupsByGroupId(role.RoleGroupId);
                // When the parent lookup returns null, the role keeps the group name it came with.
                if (parents != null)
                {
                    // Joins parent group names with slashes, so parents named Head Office and
                    // Sales become Head Office/Sales.
                    role.RoleGroupName = String.Join("/", parents.Select(rolegroup => rolegroup.Name));
                }

            }
            return pageList;
        }


        [Generated]
        protected override UserRel[] GetRoleCacheUserRelByRoleId(long roleId)
        {
            //设置查询条件

            Filter filter = Filter.Equal("Role", new Role { RoleId = roleId }) &
                Filter.Equal("Role.State", RoleState.Normal) & Filter.Equal("UsrRel.State", UserState.Normal);
            // Rows are kept only when the role is Normal and the linked user relation is Normal.
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("id");

            // Each matching cache row is projected to its UsrRel, sorted by cache row id.
            return this.GetEntityList(criteria).Select(rolecacheUser => rolecacheUser.UsrRel).ToArray();
        }


        [Generated]
        protected override RoleCacheUserQuery[] GetCacherUserByRoleIdAndUserId(long roleId, long userId)
        {
            //设置条件
            Filter filter = Filter.Equal("RoleGroupState", RoleGroupState.Normal)
                & Filter.Equal("RoleState", RoleState.Normal)
                & Filter.Equal("RoleId", roleId);
            // A user and role pair can still give several rows, one per cache record, so an array
            // is returned.
            filter &= Filter.Equal("UserId", userId);


            Criteria criteria = new Criteria().SetFilter(filter);

            IQueryEntityService queryService
              = ServiceFactory.GetService(RoleCacheUserQuery.EntityType) as IQueryEntityService;

            IList<RoleCacheUserQuery> rolecacheusers = queryService.GetEntityList(criteria) as IList<RoleCacheUserQuery>;

            return rolecacheusers.ToArray();
        }

        [Generated]
        protected override RoleCacheUserQuery[] GetCacherUserByRoleGroupIdAndUserId(long roleGroupId, long userId)
        {
            // The group's path is read so roles in nested groups also count for the user.
            RoleGroup roleGroup = ServiceFactory.GetService<IRoleGroupService>().GetEntity(roleGroupId);

            //设置条件
            Filter filter = Filter.Equal("UserId", userId) & Filter.Equal("RoleGroupState", RoleGroupState.Normal)
                & Filter.Equal("RoleState", RoleState.Normal)
                & (Filter.Like("FullRoleGroupId", roleGroup.FullRoleGroupId + "/%") | Filter.Equal("RoleGroupId", roleGroupId));
            // No sort is applied to these rows.
            Criteria criteria = new Criteria().SetFilter(filter);

            IQueryEntityService queryService
              = ServiceFactory.GetService(RoleCacheUserQuery.EntityType) as IQueryEntityService;

            IList<RoleCacheUserQuery> rolecacheusers = queryService.GetEntityList(criteria) as IList<RoleCacheUserQuery>;

            return rolecacheusers.ToArray();
        }

        [Generated]
        protected override RoleCacheUserQuery[] GetRoleDirectUsers(long roleId, int isDirect)
        {
            //设置条件
            Filter filter = Filter.Equal("RoleId", roleId);
            // Matches the IsDirect value exactly as passed; no role or group state is checked
            // here.
            filter &= Filter.Equal("IsDirect", isDirect);
            Criteria criteria = new Criteria().SetFilter(filter);

            IQueryEntityService queryService
              = ServiceFactory.GetService(RoleCacheUserQuery.EntityType) as IQueryEntityService;

            IList<RoleCacheUserQuery> rolecacheusers = queryService.GetEntityList(criteria) as IList<RoleCacheUserQuery>;

            return rolecacheusers.ToArray();
        }

        [Generated]
        protected override RoleCacheUserQuery[] GetCacherUserByFilter(Filter filter)
        {
            // The caller's filter is used as it is, with no state conditions and no sort added.
            Criteria criteria = new Criteria().SetFilter(filter);

            IQueryEntityService queryService
              = ServiceFactory.GetService(RoleCacheUserQuery.EntityType) as IQueryEntityService;

            IList<RoleCacheUserQuery> rolecacheusers = queryService.GetEntityList(criteria) as IList<RoleCacheUserQuery>;

            return rolecacheusers.ToArray();
        }



    }
}
