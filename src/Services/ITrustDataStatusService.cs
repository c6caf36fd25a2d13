using System;
using VALRELIO.Runtime;
using VALRELIO.Auth.Permission.Caching;
namespace VALRELIO.Org.Services
{
	#region 服务 ITrustDataStatusService
	///<summary>
	///服务 ITrustDataStatusService
	///</summary>
	[Runtime.Core.Loaders.Version("1.0.0.0")]
	[Runtime.Core.Loaders.Generated]
	[Runtime.Core.Loaders.Business("VALRELIO.Org.TrustDataStatus", Runtime.Core.Loaders.MetadataRuntimeType.Service)]
	public interface ITrustDataStatusService : VALRELIO.Runtime.Biz.Service.IBaseEntityService<long,VALRELIO.Org.Entities.TrustDataStatus>
	{
	

        
        /// <summary>
		/// SysTrustPlantformInfo
		/// </summary>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		int SysTrustPlantformInfo();	
		        
        
        /// <summary>
		/// 获取可信网络目录
		/// </summary>
		/// <returns></returns>
		/// 生成来自方法 GetTrustPlantformList
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.TrustDataStatusQuery[] GetTrustPlantformList();
        /// <summary>
        /// SysTrustOrgData
        /// </summary>
        /// <param name="trustQuery">不缺省</param>
        /// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
        [Runtime.Core.Loaders.Generated]
        int SysTrustOrgData( VALRELIO.Org.Entities.TrustDataStatusQuery[] trustQuery);
		
		
		
		
		        
        
        /// <summary>
		/// AutoSysTrustOrgData
		/// </summary>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		int AutoSysTrustOrgData();	
		
		
    }
	#endregion // End Of Service ITrustDataStatusService

}
