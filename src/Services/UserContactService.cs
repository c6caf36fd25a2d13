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
    /// 【UserContact】的业务接口的实现部分。
    /// </summary>
    [BusinessAttribute("VALRELIO.Org.UserContact", MetadataRuntimeType.Biz)]
    public partial class UserContactService : AbstractUserContactService
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        protected UserContactService() : base("VALRELIO.Org.UserContact")
        {
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="entityName">实体名。</param>
        protected UserContactService(string entityName) : base(entityName)
        {
        }
    }
}
