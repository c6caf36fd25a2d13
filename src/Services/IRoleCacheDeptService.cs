using System;

namespace VALRELIO.Org.Services {
	using VALRELIO.Runtime.Core.Loaders;
	[Business("VALRELIO.Org.RoleCacheDept")]
	[Version("1.0.0.0")]		
	
	[Generated()]
	public partial interface IRoleCacheDeptService :VALRELIO.Runtime.Biz.Service.IBaseEntityService<System.Int64, VALRELIO.Org.Entities.RoleCacheDept>,
				VALRELIO.Runtime.Biz.Service.IQueryService<System.Int64, VALRELIO.Org.Entities.RoleCacheDept>, VALRELIO.Runtime.Biz.Service.IGTPEntityService<System.Int64, VALRELIO.Org.Entities.RoleCacheDept>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService {
	
		/// <summary>
		/// 根据角色ID取得角色对应的机构
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.Dept[] GetDeptsByRoleId(System.Int64 roleId);
		
		/// <summary>
		/// 根据机构ID记取得机构对应的角色
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.Role[] GetRolesByDeptId(System.Int64 deptId);
		
		/// <summary>
		/// 角色直接包含的机构
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.RoleCacheDeptQuery[] GetRoleDirectDepts(System.Int64 roleId, System.Int32 isDirect);
	}
}
