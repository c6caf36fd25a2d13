using System;

namespace VALRELIO.Org.Services {
	using VALRELIO.Runtime.Core.Loaders;
	[Business("VALRELIO.Org.OrgSyncDisposerInfo")]
	[Version("1.0.0.0")]		
	
	[Generated()]
	public partial interface IOrgSyncDisposerInfoService :VALRELIO.Runtime.Biz.Service.IBaseEntityService<System.Int64, VALRELIO.Org.Entities.OrgSyncDisposerInfo>,
				VALRELIO.Runtime.Biz.Service.IQueryService<System.Int64, VALRELIO.Org.Entities.OrgSyncDisposerInfo>, VALRELIO.Runtime.Biz.Service.IGTPEntityService<System.Int64, VALRELIO.Org.Entities.OrgSyncDisposerInfo>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService {
	
		/// <summary>
		/// 取得同步记录
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.OrgSyncDisposerInfo[] GetOrgSyncDisposerInfoList();
		
		/// <summary>
		/// 根据组织ID 进行手动组织信息同步
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		System.Int32 ManualBatchOrgSyncDisposerInfo(System.Int64 disposerId);
		
		/// <summary>
		/// 自动组织同步
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		System.Int32 AutoBatchOrgSyncDisposerInfo();
		
		/// <summary>
		/// 根据目标系统ID 修改手动同步信息
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		System.Int32 StopSyncDisposerInfoByDisposerId(System.Int64 disposerId);
		
		/// <summary>
		/// 根据目标系统ID 重置同步标志
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		System.Int32 ResetSyncDisposerInfoByDisposerId(System.Int64 disposerId);
	}
}
