using System;
using VALRELIO.Runtime;
using VALRELIO.Auth.Permission.Caching;

namespace VALRELIO.Org.Services
{
	#region 服务 IUserIdentityHistoryService
	///<summary>
	///服务 IUserIdentityHistoryService
	///</summary>
	[Runtime.Core.Loaders.Generated]
	[Runtime.Core.Loaders.Business("VALRELIO.Org.UserIdentityHistory", Runtime.Core.Loaders.MetadataRuntimeType.Service)]
	[Runtime.Core.Loaders.Version("1.0.0.0")]
	public interface IUserIdentityHistoryService : VALRELIO.Runtime.Biz.Service.IBaseEntityService<long,VALRELIO.Org.Entities.UserIdentityHistory>
	{
	

		        
        
        /// <summary>
        /// CreateUserIdentityHistory
        /// </summary>
        /// <param name="UserIdyHistory">用户标识履历实体</param>
        /// <returns>用户标识履历记录标识</returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
        [Runtime.Core.Loaders.Generated]
        long CreateUserIdentityHistory(VALRELIO.Org.Entities.UserIdentityHistory UserIdyHistory);
    }
	#endregion // End Of Service IUserIdentityHistoryService
	
}
