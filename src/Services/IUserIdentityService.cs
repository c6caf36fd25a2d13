using System;
using VALRELIO.Runtime;
using VALRELIO.Auth.Permission.Caching;
namespace VALRELIO.Org.Services
{
	#region 服务 IUserIdentityService
	///<summary>
	///服务 IUserIdentityService
	///</summary>
	[Runtime.Core.Loaders.Business("VALRELIO.Org.UserIdentity", Runtime.Core.Loaders.MetadataRuntimeType.Service)]
	[Runtime.Core.Loaders.Version("1.0.0.0")]
	[Runtime.Core.Loaders.Generated]
	public interface IUserIdentityService : VALRELIO.Runtime.Biz.Service.IBaseEntityService<long,VALRELIO.Org.Entities.UserIdentity>
	{
	

		
		        
        
        /// <summary>
        /// AddUserIdentity
        /// </summary>
        /// <param name="UserIdentity">用户标识表实体</param>
        /// <returns>UserIdentity</returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
        [Runtime.Core.Loaders.Generated]
        VALRELIO.Org.Entities.UserIdentity AddUserIdentity(VALRELIO.Org.Entities.UserIdentity UserIdentity);
        
        
        /// <summary>
        /// DeleteUserIdentity
        /// </summary>
        /// <param name="UserIdentityId">用户Id</param>
        /// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
        [Runtime.Core.Loaders.Generated]
        int DeleteUserIdentity(long UserIdentityId);

        /// <summary>
        /// ModifyUserIdentity
        /// </summary>
        /// <param name="UserIdentity">用户标识表实体</param>
        /// <returns>UserIdentity</returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
        [Runtime.Core.Loaders.Generated]
        VALRELIO.Org.Entities.UserIdentity ModifyUserIdentity(VALRELIO.Org.Entities.UserIdentity UserIdentity);

        /// <summary>
        /// GetUserIdentityByUserId
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns>UserIdentity</returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
        [Runtime.Core.Loaders.Generated]
        VALRELIO.Org.Entities.UserIdentity GetUserIdentityByUserId(long UserId);
    }
	#endregion // End Of Service IUserIdentityService
	
}
