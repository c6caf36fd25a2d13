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
    /// 【UserHrLite】的业务接口的实现部分。
    /// </summary>
    [BusinessAttribute("VALRELIO.Org.UserHrLite", MetadataRuntimeType.Biz)]
    public partial class UserHrLiteService : AbstractUserHrLiteService
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        protected UserHrLiteService() : base("VALRELIO.Org.UserHrLite")
        {
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="entityName">实体名。</param>
        protected UserHrLiteService(string entityName) : base(entityName)
        {
        }
    }
}
