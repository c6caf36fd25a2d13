using System;
using VALRELIO.Runtime;
using VALRELIO.Auth.Permission.Caching;

namespace VALRELIO.Org.Services
{
	#region 服务 ITrustOrgService
	///<summary>
	///服务 ITrustOrgService
	///</summary>
	[Runtime.Core.Loaders.Generated]
	[Runtime.Core.Loaders.Version("1.0.0.0")]
	[Runtime.Core.Loaders.Business("VALRELIO.Org.TrustOrg", Runtime.Core.Loaders.MetadataRuntimeType.Service)]
	public interface ITrustOrgService : VALRELIO.Runtime.Biz.Service.IBaseEntityService<long,VALRELIO.Org.Entities.TrustOrg>
	{
	

		
		        
        
        /// <summary>
		/// AddTrustOrg
		/// </summary>
		/// <param name="deptId">不缺省</param>
		/// <param name="platformId">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 AddTrustOrg
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.TrustOrgQuery AddTrustOrg(long deptId,long platformId);	
		
		
		        
        
        /// <summary>
		/// DelTrustOrg
		/// </summary>
		/// <param name="trustId">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 DelTrustOrg
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		int DelTrustOrg(long trustId);	
		
		        
        
        /// <summary>
		/// GetTrustOrgList
		/// </summary>
		/// <param name="strKey">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetTrustOrgList
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.TrustOrgQuery[] GetTrustOrgList(string strKey);	
		
		        
        
        /// <summary>
		/// GetTrustOrgList
		/// </summary>
		/// <param name="strKey">缺省</param>
		/// <param name="pageIndex">缺省</param>
		/// <param name="pageSize">缺省</param>
		/// <param name="isCount">缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetTrustOrgListPage
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Runtime.Biz.Service.IPagedList GetTrustOrgListPage(string strKey,int pageIndex,int pageSize,bool isCount);	
		
		        
        
        /// <summary>
		/// DelTrustOrgByIds
		/// </summary>
		/// <param name="detailIds">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		int DelTrustOrgByIds(long[] detailIds);
		
		        
        
        /// <summary>
		/// DelTrustOrgByTrustId
		/// </summary>
		/// <param name="trustId">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		int DelTrustOrgByTrustId(long trustId);
		
        
        /// <summary>
		/// GetTrustOrgListByPlatformId
        /// </summary>
		/// <param name="trustOrgId">不缺省</param>
		/// <returns>出参</returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
        [Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.TrustOrgQuery[] GetTrustOrgListByPlatformId(long trustOrgId);
        /// <summary>
        /// PublishTrustData
        /// </summary>
        /// <returns>出参</returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
        [Runtime.Core.Loaders.Generated]
        int PublishTrustData();
        /// <summary>
        /// SetTrustDataStatus
        /// </summary>
        /// <param name="id">不缺省</param>
        /// <param name="status">不缺省</param>
        /// <returns>出参</returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
        [Runtime.Core.Loaders.Generated]
        int SetTrustDataStatus(long id, int status);
        /// <summary>
        /// GetDeptListByPlatFormId
        /// </summary>
        /// <param name="platformId">不缺省</param>
        /// <returns>出参</returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
        [Runtime.Core.Loaders.Generated]
        VALRELIO.Org.Entities.Dept[] GetDeptListByPlatFormId(long platformId);
    }
	#endregion // End Of Service ITrustOrgService

}
