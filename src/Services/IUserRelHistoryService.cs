using System;
using VALRELIO.Runtime;
using VALRELIO.Auth.Permission.Caching;
namespace VALRELIO.Org.Services
{
	#region 服务 IUserRelHistoryService
	///<summary>
	///服务 IUserRelHistoryService
	///</summary>
	[Runtime.Core.Loaders.Business("VALRELIO.Org.UserRelHistory", Runtime.Core.Loaders.MetadataRuntimeType.Service)]
	[Runtime.Core.Loaders.Generated]
	[Runtime.Core.Loaders.Version("1.0.0.0")]
	public interface IUserRelHistoryService : VALRELIO.Runtime.Biz.Service.IBaseEntityService<long,VALRELIO.Org.Entities.UserRelHistory>
	{
	

		
		        
        
        /// <summary>
		/// GetUserByDeptId
		/// </summary>
		/// <param name="deptId">不缺省</param>
		/// <param name="strdate">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetUserByDeptId
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.UserHistoryQuery[] GetUserByDeptId(long deptId,string strdate);	
		
		        
        
        /// <summary>
		/// GetUsersByDate
		/// </summary>
		/// <param name="strDate">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetUsersByDate
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.UserHistoryQuery[] GetUsersByDate(string strDate);	
		
		       
		
    }
	#endregion // End Of Service IUserRelHistoryService

}
