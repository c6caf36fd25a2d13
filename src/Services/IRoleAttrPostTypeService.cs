using System;

namespace VALRELIO.Org.Services {
	using VALRELIO.Runtime.Core.Loaders;
	[Business("VALRELIO.Org.RoleAttrPostType")]
	[Version("1.0.0.0")]		
	
	[Generated()]
	public partial interface IRoleAttrPostTypeService :VALRELIO.Runtime.Biz.Service.IBaseEntityService<System.Int64, VALRELIO.Org.Entities.RoleAttrPostType>,
				VALRELIO.Runtime.Biz.Service.IQueryService<System.Int64, VALRELIO.Org.Entities.RoleAttrPostType>, VALRELIO.Runtime.Biz.Service.IGTPEntityService<System.Int64, VALRELIO.Org.Entities.RoleAttrPostType>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService {
	}
}
