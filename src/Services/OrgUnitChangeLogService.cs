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
    /// 组织架构变化记录服务类。
    /// </summary>
    [Business(AbstractOrgUnitChangeLogService.METADATA_NAME, MetadataRuntimeType.Embed)]
    public class OrgUnitChangeLogService : AbstractOrgUnitChangeLogService
    {
		/// <summary>
        /// 构造函数。
        /// </summary>
		protected OrgUnitChangeLogService():base(AbstractOrgUnitChangeLogService.METADATA_NAME)
		{ 
        }
		
		
		/// <summary>
        /// 构造函数。
        /// </summary>
		protected OrgUnitChangeLogService(string entityName):base(entityName)
		{ 
        }
    }

}
