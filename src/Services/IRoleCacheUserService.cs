using System;

namespace VALRELIO.Org.Services {
	using VALRELIO.Runtime.Core.Loaders;
	[Business("VALRELIO.Org.RoleCacheUser")]
	[Version("1.0.0.0")]		
	
	[Generated()]
	public partial interface IRoleCacheUserService :VALRELIO.Runtime.Biz.Service.IBaseEntityService<System.Int64, VALRELIO.Org.Entities.RoleCacheUser>,
				VALRELIO.Runtime.Biz.Service.IQueryService<System.Int64, VALRELIO.Org.Entities.RoleCacheUser>, VALRELIO.Runtime.Biz.Service.IGTPEntityService<System.Int64, VALRELIO.Org.Entities.RoleCacheUser>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService {
	
		/// <summary>
		/// 根据用户ID取得用户对应的角色
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.Role[] GetRolesByUserId(System.Int64 userId);
		
		/// <summary>
		/// 根据角色ID取得角色对应的用户
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.User[] GetUsersByRoleId(System.Int64 roleId);
		
		/// <summary>
		/// 角色和用户直接关系
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleCacheUserQuery[] GetRoleDirectUsers(System.Int64 roleId, System.Int32 isDirect);
		
		/// <summary>
		/// 取得角色组下的所有用户
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.User[] GetUsersInRoleGroup(System.Int64 roleGroupid);
		
		/// <summary>
		/// 根据角色ID查询对应的角色用户信息
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleCacheUserQuery[] GetCacheUserQueryByRoleId(System.Int64 roleId);
		
		/// <summary>
		/// 根据角色ID 分页查询对应的缓存人员列表
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Runtime.Biz.Service.IPagedList GetCacheUserQueryByRoleIdPage(System.Int64 roleId, System.Int32 pageIndex, System.Int32 pageSize, System.Boolean isCount);
		
		/// <summary>
		/// 根据角色组ID获取缓存人员
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleCacheUserQuery[] GetCacheUserQueryByRoleGroupId(System.Int64 roleGroupId);
		
		/// <summary>
		/// 根据角色组ID查询对应的缓存人员(分页)
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Runtime.Biz.Service.IPagedList GetCacheUserQueryByRoleGroupIdPage(System.Int64 roleGroupId, System.Int32 pageIndex, System.Int32 pageSize, System.Boolean isCount);
		
		/// <summary>
		/// 根据角色ID和单位ID查询对应的角色用户机构
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleCacheUserQuery[] GetCacherUserByRoleIdAndDeptId(System.Int64 roleId, System.Int64 deptId, System.Boolean includeChildDepts);
		
		/// <summary>
		/// 根据角色组ID和单位ID查询人员(是否包含子单位人员)
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleCacheUserQuery[] GetCacherUserByRoleGroupIdAndDeptId(System.Int64 roleGroupId, System.Int64 deptId, System.Boolean includeChildDepts);
		
		/// <summary>
		/// 根据单位ID 分页查找角色信息
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Runtime.Biz.Service.IPagedList GetRolesByDeptIdPage(System.Int64 deptId, System.Int32 pageIndex, System.Int32 pageSize, System.Boolean isCount);
		
		/// <summary>
		/// 根据用户ID 获取用户相关的角色信息
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Runtime.Biz.Service.IPagedList GetRolesByUserIdPage(System.Int64 userId, System.Int32 pageIndex, System.Int32 pageSize, System.Boolean isCount);
		
		/// <summary>
		/// 根据角色Id查找用户信息
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.UserRel[] GetRoleCacheUserRelByRoleId(System.Int64 roleId);
		
		/// <summary>
		/// 根据角色Id和用户Id查找用户信息
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.RoleCacheUserQuery[] GetCacherUserByRoleIdAndUserId(System.Int64 roleId, System.Int64 userId);
		
		/// <summary>
		/// 根据角色组Id和用户Id查找用户信息
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleCacheUserQuery[] GetCacherUserByRoleGroupIdAndUserId(System.Int64 roleGroupId, System.Int64 userId);
		
		/// <summary>
		/// 根据过滤条件查找用户信息
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleCacheUserQuery[] GetCacherUserByFilter(VALRELIO.Runtime.Biz.Query.Filter filter);
	}
}
