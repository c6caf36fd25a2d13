using VALRELIO.Runtime;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Metadata;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.Common.Logging;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 【UserCert】的业务接口的实现部分。
    /// </summary>
    [BusinessAttribute("VALRELIO.Org.UserCert", MetadataRuntimeType.Biz)]
    public partial class UserCertService : AbstractUserCertService
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        protected UserCertService() : base("VALRELIO.Org.UserCert")
        {
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="entityName">实体名。</param>
        protected UserCertService(string entityName) : base(entityName)
        {
        }
    }
}
