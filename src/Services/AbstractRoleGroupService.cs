/*
 * Forms the abstract base for role-group services over the RoleGroup entity with a long key. Every
 * IRoleGroupService member is implemented explicitly and forwards its arguments, in the same
 * order, to a protected abstract method of the same name. It then returns that result without
 * change, so nulls or empty arrays from a subclass reach the caller as they are. The class holds
 * no state beyond the METADATA_NAME constant. A concrete subclass must override all twelve
 * abstract methods.
 */
using System;


using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Converter;

using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.Biz.Service;

using VALRELIO.Org.Entities;
using VALRELIO.Org.ObjectUpdateInterface;

namespace VALRELIO.Org.Services
{
    [Version("1.0.0.0")]
    [Generated]
    public abstract class AbstractRoleGroupService : BaseEntityService<long, VALRELIO.Org.Entities.RoleGroup>
        , IRoleGroupService {
        /// <summary>
        /// Entity name that a concrete subclass can pass to the constructor; the base class takes
        /// whatever string it is given.
        /// </summary>
        protected const string METADATA_NAME ="VALRELIO.Org.RoleGroup";
        protected AbstractRoleGroupService(string entityName):base(entityName)
        {
        }
        [Generated]
        VALRELIO.Org.Entities.RoleGroup IRoleGroupService.GetRoleGroupById(long groupId){
            var ret= GetRoleGroupById( groupId);
            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.RoleGroup GetRoleGroupById(long groupId);

        [Generated]
        VALRELIO.Org.Entities.RoleGroup IRoleGroupService.GetRoleGroupByCode(string groupCode){
            var ret= GetRoleGroupByCode( groupCode);
            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.RoleGroup GetRoleGroupByCode(string groupCode);

        /// <summary>
        /// Add and update return a RoleGroup rather than void, so the override decides whether
        /// callers get back the passed instance or another one.
        /// </summary>
        [Generated]
        VALRELIO.Org.Entities.RoleGroup IRoleGroupService.AddRoleGroup(VALRELIO.Org.Entities.RoleGroup roleGroup){
            var ret= AddRoleGroup( roleGroup);
            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.RoleGroup AddRoleGroup(VALRELIO.Org.Entities.RoleGroup roleGroup);

        [Generated]
        VALRELIO.Org.Entities.RoleGroup IRoleGroupService.UpdateRoleGroup(VALRELIO.Org.Entities.RoleGroup roleGroup){
            var ret= UpdateRoleGroup( roleGroup);
            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.RoleGroup UpdateRoleGroup(VALRELIO.Org.Entities.RoleGroup roleGroup);

        /// <summary>
        /// All four paging arguments pass through untouched, so any check on pageSize or pageIndex,
        /// and the effect of isCount, belong to the override.
        /// </summary>
        [Generated]
        VALRELIO.Runtime.Biz.Service.IPagedList IRoleGroupService.GetRoleGroupsByPage(string strKey, int pageSize, int pageIndex, bool isCount){
            var ret= GetRoleGroupsByPage( strKey, pageSize, pageIndex, isCount);
            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Runtime.Biz.Service.IPagedList GetRoleGroupsByPage(string strKey, int pageSize, int pageIndex, bool isCount);

        [Generated]
        VALRELIO.Org.Entities.RoleGroup[] IRoleGroupService.GetRoleGroups(string strKey){
            var ret= GetRoleGroups( strKey);
            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.RoleGroup[] GetRoleGroups(string strKey);

        [Generated]
        VALRELIO.Org.Entities.RoleGroup[] IRoleGroupService.GetRoleRootGroups(string strKey){
            var ret= GetRoleRootGroups( strKey);
            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.RoleGroup[] GetRoleRootGroups(string strKey);

        /// <summary>
        /// The parameter is spelled strkey here rather than strKey, but forwarding depends only on
        /// position.
        /// </summary>
        [Generated]
        VALRELIO.Org.Entities.RoleGroup[] IRoleGroupService.GetChildGroups(string strkey, long parentId){
            var ret= GetChildGroups( strkey, parentId);
            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.RoleGroup[] GetChildGroups(string strkey, long parentId);

        [Generated]
        VALRELIO.Org.Entities.RoleGroup[] IRoleGroupService.GetAllChildGroupList(string strkey, long parentId){
            var ret= GetAllChildGroupList( strkey, parentId);
            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.RoleGroup[] GetAllChildGroupList(string strkey, long parentId);

        /// <summary>
        /// The meaning of flag and of the returned int is set by the override; this layer only
        /// relays them.
        /// </summary>
        [Generated]
        int IRoleGroupService.DeleteRoleGroup(long groupId, bool flag){
            var ret= DeleteRoleGroup( groupId,  flag);
            return ret;
        }
        [Generated]
        protected abstract int DeleteRoleGroup(long groupId, bool flag);

        /// <summary>
        /// Both parent lookups return RoleGroupQuery rather than RoleGroup, so their results differ
        /// in type from the other queries.
        /// </summary>
        [Generated]
        VALRELIO.Org.Entities.RoleGroupQuery[] IRoleGroupService.GetParentGroups(long groupId){
            var ret= GetParentGroups( groupId);
            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.RoleGroupQuery[] GetParentGroups(long groupId);

        [Generated]
        VALRELIO.Org.Entities.RoleGroupQuery[] IRoleGroupService.GetParentGroupsByGroupId(long groupId){
            var ret= GetParentGroupsByGroupId( groupId);
            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.RoleGroupQuery[] GetParentGroupsByGroupId(long groupId);
    }
}
