/*
 * Exposes the role and user lookups of IRoleCacheUserService through an abstract base that leaves
 * every query to a subclass. Each interface method is implemented explicitly and passes its
 * arguments unchanged to a protected abstract method with the same name and parameters, then
 * returns that method's result as is. Entity storage comes from BaseEntityService, keyed by Int64
 * and named through the constructor. No method here checks arguments, caches results or keeps
 * state, so ids, paging values and filters reach the subclass exactly as the caller gave them.
 */
using System;



using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;

using VALRELIO.Runtime.DataObject;

using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.EntityService;
using System.Data.SqlClient;
using VALRELIO.Org.Entities;

using VALRELIO.Runtime.Messaging;

namespace VALRELIO.Org.Services
{
	#region Service API
	/// <summary>
	/// The persistence service for <code>RoleCacheUser</code>
	/// </summary>
	[VersionAttribute("1.0.0.0")]
	[GeneratedAttribute()]
	public abstract class AbstractRoleCacheUserService : BaseEntityService<Int64,RoleCacheUser>, IRoleCacheUserService
	{
        /// <summary>
        /// The Entity Name as in the metadata
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.RoleCacheUser";
        #endregion

        #region Service Constructor & Execute Methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="entityName">the entity name; Usually, this is the meta data entity name</param>
        protected AbstractRoleCacheUserService(string entityName)
            : base(entityName)
        {
		}
		#endregion

        /// <summary>
        /// Implemented explicitly, so this forwarder is reachable only through an
        /// IRoleCacheUserService reference, while code holding the concrete type sees only the
        /// protected abstract overload, which only subclasses can call.
        /// </summary>
        [GeneratedAttribute()]
        Role[] IRoleCacheUserService.GetRolesByUserId(long userId)
        {
            Role[] methodReturnValue = default(Role[]);
            // Whatever the override returns, including null or an empty array, goes back to the
            // caller unchanged, and userId is not checked, so a zero or negative id reaches the
            // override as given.
            methodReturnValue = GetRolesByUserId(userId);
            return methodReturnValue;
        }
    
        /// <summary>
        /// Every concrete subclass must override this, since the interface call has no other path
        /// to a result.
        /// </summary>
        [GeneratedAttribute()]
        protected abstract Role[] GetRolesByUserId(long userId);
        [GeneratedAttribute()]
        User[] IRoleCacheUserService.GetUsersByRoleId(long roleId)
        {
            User[] methodReturnValue = default(User[]);
            // The interface call ends in the override with roleId untouched, so any missing role
            // is handled only by the subclass.
            methodReturnValue = GetUsersByRoleId(roleId);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract User[] GetUsersByRoleId(long roleId);
        /// <summary>
        /// isDirect is an int rather than a bool and is forwarded as is, so which values it accepts
        /// is decided only by the override.
        /// </summary>
        [GeneratedAttribute()]
        RoleCacheUserQuery[] IRoleCacheUserService.GetRoleDirectUsers(long roleId, int isDirect)
        {
            RoleCacheUserQuery[] methodReturnValue = default(RoleCacheUserQuery[]);
            methodReturnValue = GetRoleDirectUsers(roleId, isDirect);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract RoleCacheUserQuery[] GetRoleDirectUsers(long roleId, int isDirect);
        /// <summary>
        /// The parameter is spelled roleGroupid here, while the other group methods use
        /// roleGroupId; only the position of the argument matters when it is forwarded.
        /// </summary>
        [GeneratedAttribute()]
        User[] IRoleCacheUserService.GetUsersInRoleGroup(long roleGroupid)
        {
            User[] methodReturnValue = default(User[]);
            methodReturnValue = GetUsersInRoleGroup(roleGroupid);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract User[] GetUsersInRoleGroup(long roleGroupid);
        [GeneratedAttribute()]
        RoleCacheUserQuery[] IRoleCacheUserService.GetCacheUserQueryByRoleId(long roleId)
        {
            RoleCacheUserQuery[] methodReturnValue = default(RoleCacheUserQuery[]);
            methodReturnValue = GetCacheUserQueryByRoleId(roleId);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract RoleCacheUserQuery[] GetCacheUserQueryByRoleId(long roleId);
        /// <summary>
        /// pageIndex, pageSize and isCount pass straight through with no range check, so whether
        /// pages start at zero or one and how a zero or negative pageSize behaves depend on the
        /// override.
        /// </summary>
        [GeneratedAttribute()]
        IPagedList IRoleCacheUserService.GetCacheUserQueryByRoleIdPage(long roleId, int pageIndex, int pageSize, bool isCount)
        {
            IPagedList methodReturnValue = default(IPagedList);
            // The result is an IPagedList rather than an array, and the subclass decides how
            // isCount affects what it holds.
            methodReturnValue = GetCacheUserQueryByRoleIdPage(roleId, pageIndex, pageSize, isCount);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract IPagedList GetCacheUserQueryByRoleIdPage(long roleId, int pageIndex, int pageSize, bool isCount);
        [GeneratedAttribute()]
        RoleCacheUserQuery[] IRoleCacheUserService.GetCacheUserQueryByRoleGroupId(long roleGroupId)
        {
            RoleCacheUserQuery[] methodReturnValue = default(RoleCacheUserQuery[]);
            methodReturnValue = GetCacheUserQueryByRoleGroupId(roleGroupId);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract RoleCacheUserQuery[] GetCacheUserQueryByRoleGroupId(long roleGroupId);
        [GeneratedAttribute()]
        IPagedList IRoleCacheUserService.GetCacheUserQueryByRoleGroupIdPage(long roleGroupId, int pageIndex, int pageSize, bool isCount)
        {
            IPagedList methodReturnValue = default(IPagedList);
            // Same paging contract as the role-based page method above, only keyed by a role group
            // id instead of a role id.
            methodReturnValue = GetCacheUserQueryByRoleGroupIdPage(roleGroupId, pageIndex, pageSize, isCount);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract IPagedList GetCacheUserQueryByRoleGroupIdPage(long roleGroupId, int pageIndex, int pageSize, bool isCount);
        /// <summary>
        /// includeChildDepts is forwarded untouched, so whether the department scope widens to
        /// child departments is decided only by the override.
        /// </summary>
        [GeneratedAttribute()]
        RoleCacheUserQuery[] IRoleCacheUserService.GetCacherUserByRoleIdAndDeptId(long roleId, long deptId, bool includeChildDepts)
        {
            RoleCacheUserQuery[] methodReturnValue = default(RoleCacheUserQuery[]);
            // The override receives the three values in the order roleId, deptId,
            // includeChildDepts, so a subclass must keep that order when it builds its query.
            methodReturnValue = GetCacherUserByRoleIdAndDeptId(roleId, deptId, includeChildDepts);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract RoleCacheUserQuery[] GetCacherUserByRoleIdAndDeptId(long roleId, long deptId, bool includeChildDepts);
        [GeneratedAttribute()]
        RoleCacheUserQuery[] IRoleCacheUserService.GetCacherUserByRoleGroupIdAndDeptId(long roleGroupId, long deptId, bool includeChildDepts)
        {
            RoleCacheUserQuery[] methodReturnValue = default(RoleCacheUserQuery[]);
            methodReturnValue = GetCacherUserByRoleGroupIdAndDeptId(roleGroupId, deptId, includeChildDepts);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract RoleCacheUserQuery[] GetCacherUserByRoleGroupIdAndDeptId(long roleGroupId, long deptId, bool includeChildDepts);
        /// <summary>
        /// The paged role lookups take the same four paging arguments as the user lookups, so a
        /// caller can page roles by department or by user in the same way.
        /// </summary>
        [GeneratedAttribute()]
        IPagedList IRoleCacheUserService.GetRolesByDeptIdPage(long deptId, int pageIndex, int pageSize, bool isCount)
        {
            IPagedList methodReturnValue = default(IPagedList);
            methodReturnValue = GetRolesByDeptIdPage(deptId, pageIndex, pageSize, isCount);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract IPagedList GetRolesByDeptIdPage(long deptId, int pageIndex, int pageSize, bool isCount);
        [GeneratedAttribute()]
        IPagedList IRoleCacheUserService.GetRolesByUserIdPage(long userId, int pageIndex, int pageSize, bool isCount)
        {
            IPagedList methodReturnValue = default(IPagedList);
            methodReturnValue = GetRolesByUserIdPage(userId, pageIndex, pageSize, isCount);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract IPagedList GetRolesByUserIdPage(long userId, int pageIndex, int pageSize, bool isCount);
        /// <summary>
        /// This is the only method here whose result has UserRel as its element type rather than
        /// RoleCacheUserQuery, User or Role.
        /// </summary>
        [GeneratedAttribute()]
        UserRel[] IRoleCacheUserService.GetRoleCacheUserRelByRoleId(long roleId)
        {
            UserRel[] methodReturnValue = default(UserRel[]);
            methodReturnValue = GetRoleCacheUserRelByRoleId(roleId);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract UserRel[] GetRoleCacheUserRelByRoleId(long roleId);
        /// <summary>
        /// Both ids go to the override unchanged, so a pair with no match yields whatever the
        /// subclass returns for that case.
        /// </summary>
        [GeneratedAttribute()]
        RoleCacheUserQuery[] IRoleCacheUserService.GetCacherUserByRoleIdAndUserId(long roleId, long userId)
        {
            RoleCacheUserQuery[] methodReturnValue = default(RoleCacheUserQuery[]);
            methodReturnValue = GetCacherUserByRoleIdAndUserId(roleId, userId);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract RoleCacheUserQuery[] GetCacherUserByRoleIdAndUserId(long roleId, long userId);
        [GeneratedAttribute()]
        RoleCacheUserQuery[] IRoleCacheUserService.GetCacherUserByRoleGroupIdAndUserId(long roleGroupId, long userId)
        {
            RoleCacheUserQuery[] methodReturnValue = default(RoleCacheUserQuery[]);
            methodReturnValue = GetCacherUserByRoleGroupIdAndUserId(roleGroupId, userId);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract RoleCacheUserQuery[] GetCacherUserByRoleGroupIdAndUserId(long roleGroupId, long userId);
        /// <summary>
        /// The filter object is passed on as the same reference, and a null filter is not
        /// intercepted here, so the override must handle it.
        /// </summary>
        [GeneratedAttribute()]
        RoleCacheUserQuery[] IRoleCacheUserService.GetCacherUserByFilter(VALRELIO.Runtime.Biz.Query.Filter filter)
        {
            RoleCacheUserQuery[] methodReturnValue = default(RoleCacheUserQuery[]);
            // As with every other forwarder, this adds no logic of its own, so any change in
            // behaviour belongs in the subclass override.
            methodReturnValue = GetCacherUserByFilter(filter);
            return methodReturnValue;
        }
        
        [GeneratedAttribute()]
        protected abstract RoleCacheUserQuery[] GetCacherUserByFilter(VALRELIO.Runtime.Biz.Query.Filter filter);
    }
}
