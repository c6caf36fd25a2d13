/*
 * Provides the concrete UserIdentityHistory service registered under
 * VALRELIO.Org.UserIdentityHistory; its one operation inserts the given history entity through the
 * base entity service and returns the resulting id.
 */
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
    /// 【UserIdentityHistory】的业务接口的实现部分。
    /// </summary>
    [BusinessAttribute("VALRELIO.Org.UserIdentityHistory", MetadataRuntimeType.Biz)]
    public partial class UserIdentityHistoryService : AbstractUserIdentityHistoryService
    {
        /// <summary>
        /// 创建用户身份证明历史。
        /// </summary>
        /// <param name="UserIdyHistory">身份时历史对象。</param>
        /// <returns>历史编号。</returns>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override long CreateUserIdentityHistory(UserIdentityHistory UserIdyHistory)
        {
            #region 实现代码
            // The long returned by InsertEntity is passed straight back as the history id; the
            // entity is inserted as given, with no field checks or defaults applied here.
            return this.InsertEntity(UserIdyHistory);
            #endregion
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        protected UserIdentityHistoryService() : base("VALRELIO.Org.UserIdentityHistory")
        {
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="entityName">实体名。</param>
        protected UserIdentityHistoryService(string entityName) : base(entityName)
        {
        }
    }
}
