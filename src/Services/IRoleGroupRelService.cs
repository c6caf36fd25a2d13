using System;

namespace VALRELIO.Org.Services {
	using VALRELIO.Runtime.Core.Loaders;
	[Business("VALRELIO.Org.RoleGroupRel")]
	[Version("1.0.0.0")]		
	
	[Generated()]
	public partial interface IRoleGroupRelService :VALRELIO.Runtime.Biz.Service.IBaseEntityService<System.Int64, VALRELIO.Org.Entities.RoleGroupRel>,
				VALRELIO.Runtime.Biz.Service.IQueryService<System.Int64, VALRELIO.Org.Entities.RoleGroupRel>, VALRELIO.Runtime.Biz.Service.IGTPEntityService<System.Int64, VALRELIO.Org.Entities.RoleGroupRel>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService {
	
		/// <summary>
		/// 创建角色组与父组机构的记录
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		System.Int32 CreateRoleGrouptRels(System.String roleGroupFullId);
		
		/// <summary>
		/// 根据单位ＩＤ删除相应的角色组和机构的关系纪录
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		System.Int32 DeleteRolegroupRelByDeptId(System.Int64 deptId);
	}
}
