using VALRELIO.Org.Tex.Entities;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Query;

namespace VALRELIO.Org.Tex.Services
{
    /// <summary>
    /// 定制服务层基类。
    /// </summary>
    [Version("1.0.0.0")]
    [Generated]
    public abstract class AbstractOrgUnitChangeLogService : BaseEntityService<long, OrgUnitChangeLog>, IOrgUnitChangeLogService
    {
        /// <summary>
        /// 元数据Name
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.Tex.OrgUnitChangeLog";

        /// <summary>
        /// 构造器
        /// </summary>
        protected AbstractOrgUnitChangeLogService(string entityName)
            : base(entityName)
        {
        }
    }

    /// <summary>
    /// 服务层实现基类。
    /// </summary>
    [Business(METADATA_NAME, MetadataRuntimeType.Customized)]
    public class OrgUnitChangeLogService : AbstractOrgUnitChangeLogService
    {
        #region 构造方法

        /// <summary>
        /// 构造器
        /// </summary>
        protected OrgUnitChangeLogService()
            : base("VALRELIO.Org.Tex.OrgUnitChangeLog")
        {

        }

        /// <summary>
        /// 构造器
        /// </summary>
        protected OrgUnitChangeLogService(string entityName)
            : base(entityName)
        {

        }
        #endregion

    }
}
