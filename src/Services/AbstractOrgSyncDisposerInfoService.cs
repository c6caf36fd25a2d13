/*
 * Implements the sync-record service by routing each explicit interface method to a protected
 * abstract counterpart that a concrete subclass supplies. Each interface call runs the matching
 * abstract method once and returns its result unchanged. Callers reach the operations only through
 * the interface, while subclasses override only the protected members. The constructor passes
 * entityName straight to BaseEntityService.
 */
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.DataService;
using VALRELIO.Org.Utils;
using VALRELIO.Services.DataExchange;
using VALRELIO.Org.ObjectUpdateInterface;
using VALRELIO.Runtime.Messaging.Core;
using VALRELIO.Runtime.Messaging.Contract;
using VALRELIO.Services.TrustManagement.Services;
using VALRELIO.Org.Biz;
using VALRELIO.Auth.Service; 
using VALRELIO.Auth.Permission;
using VALRELIO.Services.Identification.Core;
using VALRELIO.Auth.Core;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 组织机构数据同步记录表接口。
    /// </summary>
    public partial interface IOrgSyncDisposerInfoService : IBaseEntityService<long, OrgSyncDisposerInfo>
    {
    }
    /// <summary>
    /// 组织机构数据同步记录表服务抽象类。
    /// </summary>
    [VersionAttribute("1.0.0.0")]
    [Generated]
    public abstract class AbstractOrgSyncDisposerInfoService : BaseEntityService<long, OrgSyncDisposerInfo>, IOrgSyncDisposerInfoService
    {
        /// <summary>
        /// XML元数据名称。
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.OrgSyncDisposerInfo";

        /// <summary>
        /// 获取同步数据记录
        /// </summary>
		[Generated]
		OrgSyncDisposerInfo[] IOrgSyncDisposerInfoService.GetOrgSyncDisposerInfoList()
		{
		// Dispatches to the subclass override. Because the implementation is explicit, this member
		// stays off the class's public surface.
		OrgSyncDisposerInfo[] result = this.GetOrgSyncDisposerInfoList();

		return result;
		}
		/// <summary>
        /// 获取同步数据记录
        /// </summary>
		[Generated]
		protected abstract OrgSyncDisposerInfo[] GetOrgSyncDisposerInfoList();
		 
		/// <summary>
        /// 手动数据同步
        /// </summary>
		[Generated]
		int IOrgSyncDisposerInfoService.ManualBatchOrgSyncDisposerInfo(long disposerId)
		{
		// Forwards the disposer id unchanged, and the returned count is whatever the override
		// reports.
		int result = this.ManualBatchOrgSyncDisposerInfo(disposerId);

		return result;
		}
		/// <summary>
        /// 手动数据同步
        /// </summary>
		[Generated]
		protected abstract int ManualBatchOrgSyncDisposerInfo(long disposerId);
		 
		/// <summary>
        /// 自动数据同步
        /// </summary>
		[Generated]
		int IOrgSyncDisposerInfoService.AutoBatchOrgSyncDisposerInfo()
		{
		// Returns the override's value as-is, with no aggregation over records at this layer.
		int result = this.AutoBatchOrgSyncDisposerInfo();

		return result;
		}
		/// <summary>
        /// 自动数据同步
        /// </summary>
		[Generated]
		protected abstract int AutoBatchOrgSyncDisposerInfo();
		 
		/// <summary>
        /// 停止同步
        /// </summary>
		[Generated]
		int IOrgSyncDisposerInfoService.StopSyncDisposerInfoByDisposerId(long disposerId)
		{
		// Uses the same forwarding pattern, so the override decides which status to write for this
		// disposer.
		int result = this.StopSyncDisposerInfoByDisposerId(disposerId);

		return result;
		}
		/// <summary>
        /// 停止同步
        /// </summary>
		[Generated]
		protected abstract int StopSyncDisposerInfoByDisposerId(long disposerId);
		 
		/// <summary>
        /// 恢复同步。
        /// </summary>
		[Generated]
		int IOrgSyncDisposerInfoService.ResetSyncDisposerInfoByDisposerId(long disposerId)
		{
		// Counterpart to the stop method above: both take the record key and return the override's
		// count.
		int result = this.ResetSyncDisposerInfoByDisposerId(disposerId);

		return result;
		}
		/// <summary>
        /// 恢复同步。
        /// </summary>
		[Generated]
		protected abstract int ResetSyncDisposerInfoByDisposerId(long disposerId);

        /// <summary>
        /// 构造函数。
        /// </summary>
        protected AbstractOrgSyncDisposerInfoService(string entityName)
            : base(entityName)
        {
        }
    }
}
