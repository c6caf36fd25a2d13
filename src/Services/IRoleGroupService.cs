using System;

namespace VALRELIO.Org.Services {
	using VALRELIO.Runtime.Core.Loaders;
	[Business("VALRELIO.Org.RoleGroup")]
	[Version("1.0.0.0")]		
	
	[Generated()]
	public partial interface IRoleGroupService :VALRELIO.Runtime.Biz.Service.IBaseEntityService<System.Int64, VALRELIO.Org.Entities.RoleGroup>,
				VALRELIO.Runtime.Biz.Service.IQueryService<System.Int64, VALRELIO.Org.Entities.RoleGroup>, VALRELIO.Runtime.Biz.Service.IGTPEntityService<System.Int64, VALRELIO.Org.Entities.RoleGroup>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService {
	
		/// <summary>
		/// 根据ID传入ID获取角色组信息
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleGroup GetRoleGroupById(System.Int64 groupId);
		
		/// <summary>
		/// 根据编码取得角色组对象
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.RoleGroup GetRoleGroupByCode(System.String groupCode);
		
		/// <summary>
		/// 创建角色组
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		VALRELIO.Org.Entities.RoleGroup AddRoleGroup(VALRELIO.Org.Entities.RoleGroup roleGroup);
		
		/// <summary>
		/// 更新已经有的角色组
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		VALRELIO.Org.Entities.RoleGroup UpdateRoleGroup(VALRELIO.Org.Entities.RoleGroup roleGroup);
		
		/// <summary>
		/// 根据key值取得模糊查询的角色组
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Runtime.Biz.Service.IPagedList GetRoleGroupsByPage(System.String strKey, System.Int32 pageSize, System.Int32 pageIndex, System.Boolean isCount);
		
		/// <summary>
		/// 根据查询条件得到角色组列表
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.RoleGroup[] GetRoleGroups(System.String strKey);
		
		/// <summary>
		/// 得到顶级角色组
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.RoleGroup[] GetRoleRootGroups(System.String strKey);
		
		/// <summary>
		/// 得到某一角色组的子角色组
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.RoleGroup[] GetChildGroups(System.String strkey, System.Int64 parentId);
		
		/// <summary>
		/// 得到某一个角色组的所有未被删除子角色组
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.RoleGroup[] GetAllChildGroupList(System.String strkey, System.Int64 parentId);
		
		/// <summary>
		/// 根据角色组ID删除角色组,返回角色组删除的状态
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		System.Int32 DeleteRoleGroup(System.Int64 groupId, System.Boolean flag);
		
		/// <summary>
		/// 取得角色组的所有当前角色组的父角色组
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		VALRELIO.Org.Entities.RoleGroupQuery[] GetParentGroups(System.Int64 groupId);
		
		/// <summary>
		/// 取得角色组所有父角色组
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		VALRELIO.Org.Entities.RoleGroupQuery[] GetParentGroupsByGroupId(System.Int64 groupId);
	}
}
