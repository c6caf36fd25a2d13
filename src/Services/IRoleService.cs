using System;

namespace VALRELIO.Org.Services {
	using VALRELIO.Runtime.Core.Loaders;
	[Business("VALRELIO.Org.Role")]
	[Version("1.0.0.0")]		
	
	[Generated()]
	public partial interface IRoleService :VALRELIO.Runtime.Biz.Service.IBaseEntityService<System.Int64, VALRELIO.Org.Entities.Role>,
				VALRELIO.Runtime.Biz.Service.IQueryService<System.Int64, VALRELIO.Org.Entities.Role>, VALRELIO.Runtime.Biz.Service.IGTPEntityService<System.Int64, VALRELIO.Org.Entities.Role>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService {
	
		/// <summary>
		/// 根据角色Id查找角色信息
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.Role GetRoleById(System.Int64 roleId);
		
		/// <summary>
		/// 根据角色编码查找角色
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.Role GetRoleByCode(System.String roleCode);
		
		/// <summary>
		/// 根据名称查找角色对象
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.Role[] GetRolesByStr(System.String strKey);
		
		/// <summary>
		/// 创建角色对象
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		VALRELIO.Org.Entities.Role CreateRole(VALRELIO.Org.Entities.Role role);
		
		/// <summary>
		/// 更新角色对象
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		VALRELIO.Org.Entities.Role UpdateRole(VALRELIO.Org.Entities.Role role);
		
		/// <summary>
		/// 根据角色Id删除对应的角色对象，返回操作状态
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		System.Int32 RemoveRole(System.Int64 roleId, System.Boolean flag);
		
		/// <summary>
		/// 根据角色组ID获取角色组下的子角色对象 
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.Role[] GetChildRoles(System.Int64 roleGroup);
		
		/// <summary>
		/// 根据角色组ID 获取角色组包含的子角色
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.Role[] GetChildRoleListByRoleGroupId(System.Int64 roleGroup, System.Boolean authValidOnly);
		
		/// <summary>
		/// 根据角色组ID 获取角色组包含的子角色
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleQuery[] GetChildRoleQueryListByRoleGroupId(System.Int64 roleGroupId, System.Boolean authValidOnly);
		
		/// <summary>
		/// 一次删除多个角色对象，或者多个角色组，并且返回删除状态
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		System.Int32 RemoveRoles(System.Int64[] ids);
		
		/// <summary>
		/// 根据条件查询角色列表
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Runtime.Biz.Service.IPagedList GetRolesPage(System.String strkey, System.Int64 roleGroup, System.Boolean inCludeChild, System.Int32 pageIndex, System.Int32 pageSize, System.Boolean isCount);
		
		/// <summary>
		/// 根据条件模糊匹配角色
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.Role[] GetRoleByGRoupId(System.String strKey, System.Int64 groupId);
		
		/// <summary>
		/// 根据传入的用户ID 查找用户相关的角色组信息
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleGroup[] GetRoleGropusByUserId(System.Int64 userId);
		
		/// <summary>
		/// 更新角色缓存状态
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.RequiresNew)]
		void UpdateRoleCacheState();
		
		/// <summary>
		/// 根据角色缓存状态更新角色成员缓存
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		System.Int32 UpdateRoleCahceMemberByState(System.Int32 orgFlag);
		
		/// <summary>
		/// 清掉角色的缓存并根据最新的关系生成
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		void UpdateRoleDirectCacheMemberByRole(VALRELIO.Org.Entities.Role role);
		
		/// <summary>
		/// 更新角色下的机构缓存
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		System.Int32 UpdateRoleCacheMemberByRoleIds(System.Int64[] roleIds);
		
		/// <summary>
		/// 根據角色id获取该角色下的成员编码串
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		System.String GetRoleMemberTextByRoleId(System.Int64 roleId);
		
		/// <summary>
		/// 获取所有的人员角色的组合信息
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleConditions GetRoleConditions();
		
		/// <summary>
		/// 根据角色ID 获取直接关系的人员和机构
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.CommonOrgObject[] GetRoleDirectMembers(System.Int64 roleId);
		
		/// <summary>
		/// 当角色的建立条件改变后,立即更新该角色的缓存信息
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		void UpdateRoleCacheByRole(VALRELIO.Org.Entities.Role role);
	}
}
