using System;

namespace VALRELIO.Org.Services {
	using VALRELIO.Runtime.Core.Loaders;
	[Business("VALRELIO.Org.RoleModuleRel")]
	[Version("1.0.0.0")]		
	
	[Generated()]
	public partial interface IRoleModuleRelService :VALRELIO.Runtime.Biz.Service.IBaseEntityService<System.Int64, VALRELIO.Org.Entities.RoleModuleRel>,
				VALRELIO.Runtime.Biz.Service.IQueryService<System.Int64, VALRELIO.Org.Entities.RoleModuleRel>, VALRELIO.Runtime.Biz.Service.IGTPEntityService<System.Int64, VALRELIO.Org.Entities.RoleModuleRel>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService {
	
		/// <summary>
		/// 根据ID 查找角色系统
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleModuleRel GetRoleModuleRelById(System.Int64 roleModuleRelId);
		
		/// <summary>
		/// 创建角色授权对象
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		VALRELIO.Org.Entities.RoleModuleRel AddRoleModuleRel();
		
		/// <summary>
		/// 更新角色授助对像
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		VALRELIO.Org.Entities.RoleModuleRel UpdateRoleModuleRel(VALRELIO.Org.Entities.RoleModuleRel roleModuleRel);
		
		/// <summary>
		/// 根据授权ID 删除授权关系
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		System.Int32 DeleteRoleModuleRel(System.Int64 roleModuleRelId);
		
		/// <summary>
		/// 根据条件获取角色授权对象信息
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleModuleRel[] GetRoleModuleRels(System.String module, VALRELIO.Org.Entities.Role role);
	}
}
