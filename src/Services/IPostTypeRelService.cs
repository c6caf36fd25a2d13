using System;

namespace VALRELIO.Org.Services {
	using VALRELIO.Runtime.Core.Loaders;
	[Business("VALRELIO.Org.PostTypeRel")]
	[Version("1.0.0.0")]		
	
	[Generated()]
	public partial interface IPostTypeRelService :VALRELIO.Runtime.Biz.Service.IBaseEntityService<System.Int64, VALRELIO.Org.Entities.PostTypeRel>,
				VALRELIO.Runtime.Biz.Service.IQueryService<System.Int64, VALRELIO.Org.Entities.PostTypeRel>, VALRELIO.Runtime.Biz.Service.IGTPEntityService<System.Int64, VALRELIO.Org.Entities.PostTypeRel>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService {
	}
}
