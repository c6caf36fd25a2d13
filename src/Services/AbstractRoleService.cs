/*
 * Defines an abstract role service over Role entities keyed by long ids, built on
 * BaseEntityService and implementing IRoleService. Every IRoleService member is implemented
 * explicitly and only forwards its arguments to a protected abstract method of the same name,
 * returning that method's result unchanged. Subclasses supply all behaviour by overriding the
 * abstract methods, while callers reach them only through an IRoleService reference. No state is
 * held here beyond what the base class keeps, and no call order is imposed.
 */
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Entities;
using VALRELIO.Org.ObjectUpdateInterface;
using VALRELIO.Runtime.Core.Loaders;
namespace VALRELIO.Org.Services
{
    [Generated]
    [Version("1.0.0.0")]
    public abstract class AbstractRoleService : BaseEntityService<long, Role>, IRoleService
    {
        /// <summary>
        /// The entity name is handed to BaseEntityService untouched; the concrete subclass chooses
        /// it, so this class does not tie itself to METADATA_NAME.
        /// </summary>
        protected AbstractRoleService(string entityName) : base(entityName) { }
        /// <summary>
        /// Protected so subclasses can pass the role metadata name to this constructor instead of
        /// repeating the literal.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.Role";

        /// <summary>
        /// Each abstract member below is the implementation point for the IRoleService member of
        /// the same name further down; an override's return value, including null or an empty
        /// array, reaches the interface caller as is.
        /// </summary>
        [Generated]
        protected abstract Role GetRoleById(long roleId);
        [Generated]
        protected abstract Role GetRoleByCode(string roleCode);
        [Generated]
        protected abstract Role[] GetRolesByStr(string strKey);
        [Generated]
        protected abstract Role CreateRole(Role role);
        [Generated]
        protected abstract Role UpdateRole(Role role);
        /// <summary>
        /// Both the id and the flag are forwarded unchanged, and whatever int the override returns
        /// is exactly what RemoveRole callers see.
        /// </summary>
        [Generated]
        protected abstract int RemoveRole(long roleId, bool flag);
        [Generated]
        protected abstract Role[] GetChildRoles(long roleGroup);
        [Generated]
        protected abstract Role[] GetChildRoleListByRoleGroupId(long roleGroup, bool authValidOnly);
        [Generated]
        protected abstract RoleQuery[] GetChildRoleQueryListByRoleGroupId(long roleGroupId, bool authValidOnly);
        [Generated]
        protected abstract int RemoveRoles(long[] ids);
        /// <summary>
        /// The interface member forwards all six arguments in this same order, so an override
        /// receives them positionally exactly as declared here.
        /// </summary>
        [Generated]
        protected abstract IPagedList GetRolesPage(string strkey, long roleGroup, bool inCludeChild, int pageIndex, int pageSize, bool isCount);
        [Generated]
        protected abstract Role[] GetRoleByGRoupId(string strKey, long groupId);
        [Generated]
        protected abstract RoleGroup[] GetRoleGropusByUserId(long userId);
        /// <summary>
        /// The cache-related members from here on are likewise pure pass-throughs; any caching
        /// behaviour lives entirely in the overriding class.
        /// </summary>
        [Generated]
        protected abstract void UpdateRoleCacheState();
        [Generated]
        protected abstract int UpdateRoleCahceMemberByState(int orgFlag);
        [Generated]
        protected abstract void UpdateRoleDirectCacheMemberByRole(Role role);
        [Generated]
        protected abstract int UpdateRoleCacheMemberByRoleIds(long[] roleIds);
        [Generated]
        protected abstract string GetRoleMemberTextByRoleId(long roleId);
        [Generated]
        protected abstract RoleConditions GetRoleConditions();
        [Generated]
        protected abstract CommonOrgObject[] GetRoleDirectMembers(long roleId);
        [Generated]
        protected abstract void UpdateRoleCacheByRole(Role role);
        /// <summary>
        /// Explicit interface implementations are callable only through an IRoleService reference,
        /// which keeps the protected abstract methods hidden from outside callers while giving the
        /// interface a single route to them.
        /// </summary>
        [Generated]
        Role IRoleService.GetRoleById(long roleId)
        {
            // No checks or transformation: a null result or an exception from the override passes
            // straight through to the caller.
            var result = GetRoleById(roleId);
            return result;
        }
        [Generated]
        Role IRoleService.GetRoleByCode(string roleCode)
        {
            var result = GetRoleByCode(roleCode);
            return result;
        }
        [Generated]
        Role[] IRoleService.GetRolesByStr(string strKey)
        {
            var result = GetRolesByStr(strKey);
            return result;
        }
        [Generated]
        Role IRoleService.CreateRole(Role role)
        {
            var result = CreateRole(role);
            return result;
        }
        [Generated]
        Role IRoleService.UpdateRole(Role role)
        {
            var result = UpdateRole(role);
            return result;
        }
        [Generated]
        int IRoleService.RemoveRole(long roleId, bool flag)
        {
            var result = RemoveRole(roleId, flag);
            return result;
        }
        [Generated]
        Role[] IRoleService.GetChildRoles(long roleGroup)
        {
            var result = GetChildRoles(roleGroup);
            return result;
        }
        [Generated]
        Role[] IRoleService.GetChildRoleListByRoleGroupId(long roleGroup, bool authValidOnly)
        {
            var result = GetChildRoleListByRoleGroupId(roleGroup, authValidOnly);
            return result;
        }
        [Generated]
        RoleQuery[] IRoleService.GetChildRoleQueryListByRoleGroupId(long roleGroupId, bool authValidOnly)
        {
            var result = GetChildRoleQueryListByRoleGroupId(roleGroupId, authValidOnly);
            return result;
        }
        [Generated]
        int IRoleService.RemoveRoles(long[] ids)
        {
            var result = RemoveRoles(ids);
            return result;
        }
        [Generated]
        IPagedList IRoleService.GetRolesPage(string strkey, long roleGroup, bool inCludeChild, int pageIndex, int pageSize, bool isCount)
        {
            // Arguments stay in declared order; pageIndex and pageSize share a type, so swapping
            // them here would compile and silently misread both.
            var result = GetRolesPage(strkey, roleGroup, inCludeChild, pageIndex, pageSize, isCount);
            return result;
        }
        [Generated]
        Role[] IRoleService.GetRoleByGRoupId(string strKey, long groupId)
        {
            var result = GetRoleByGRoupId(strKey, groupId);
            return result;
        }
        [Generated]
        RoleGroup[] IRoleService.GetRoleGropusByUserId(long userId)
        {
            var result = GetRoleGropusByUserId(userId);
            return result;
        }
        [Generated]
        void IRoleService.UpdateRoleCacheState()
        {
            // Void members simply invoke the override; there is no result to pass back.
            UpdateRoleCacheState();
        }
        [Generated]
        int IRoleService.UpdateRoleCahceMemberByState(int orgFlag)
        {
            var result = UpdateRoleCahceMemberByState(orgFlag);
            return result;
        }
        [Generated]
        void IRoleService.UpdateRoleDirectCacheMemberByRole(Role role)
        {
            UpdateRoleDirectCacheMemberByRole(role);
        }
        [Generated]
        int IRoleService.UpdateRoleCacheMemberByRoleIds(long[] roleIds)
        {
            var result = UpdateRoleCacheMemberByRoleIds(roleIds);
            return result;
        }
        [Generated]
        string IRoleService.GetRoleMemberTextByRoleId(long roleId)
        {
            var result = GetRoleMemberTextByRoleId(roleId);
            return result;
        }
        [Generated]
        RoleConditions IRoleService.GetRoleConditions()
        {
            var result = GetRoleConditions();
            return result;
        }
        [Generated]
        CommonOrgObject[] IRoleService.GetRoleDirectMembers(long roleId)
        {
            var result = GetRoleDirectMembers(roleId);
            return result;
        }
        [Generated]
        void IRoleService.UpdateRoleCacheByRole(Role role)
        {
            UpdateRoleCacheByRole(role);
        }
    }
}
