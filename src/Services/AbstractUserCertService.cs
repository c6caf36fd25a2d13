using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 【UserCert】的业务接口的抽象实现部分。
    /// </summary>
    [VersionAttribute("1.0.0.0")]
    [GeneratedAttribute()]
    public abstract partial class AbstractUserCertService : BaseEntityService<long, UserCert>, IUserCertService
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="entityName">实体名。</param>
        protected AbstractUserCertService(string entityName) : base(entityName)
        {
        }

        /// <summary>
        /// 用于元数据加载时加载服务。
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.UserCert";
    }
}
