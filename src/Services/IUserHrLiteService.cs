using System;

namespace VALRELIO.Org.Services {
	using VALRELIO.Runtime.Core.Loaders;
	[Business("VALRELIO.Org.UserHrLite")]
	[Version("1.0.0.0")]		
	
	[Generated()]
	public partial interface IUserHrLiteService :VALRELIO.Runtime.Biz.Service.IBaseEntityService<System.Int64, VALRELIO.Org.Entities.UserHrLite>,
				VALRELIO.Runtime.Biz.Service.IQueryService<System.Int64, VALRELIO.Org.Entities.UserHrLite>, VALRELIO.Runtime.Biz.Service.IGTPEntityService<System.Int64, VALRELIO.Org.Entities.UserHrLite>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService {
	}
}
