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
    /// 组织架构变化记录接口。
    /// </summary>
    [VersionAttribute("1.0.0.0")]
    [Generated]
    public partial interface IOrgUnitChangeLogService : IBaseEntityService<long, OrgUnitChangeLog>
    {
        
    }
    /// <summary>
    /// 组织架构变化记录服务抽象类。
    /// </summary>
    [VersionAttribute("1.0.0.0")]
    [Generated]
    public abstract class AbstractOrgUnitChangeLogService : BaseEntityService<long, OrgUnitChangeLog>, IOrgUnitChangeLogService
    {
        /// <summary>
        /// XML元数据名称。
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.OrgUnitChangeLog";

        /// <summary>
        /// 构造函数。
        /// </summary>
        protected AbstractOrgUnitChangeLogService(string entityName)
            : base(entityName)
        {
        }
    }
}
