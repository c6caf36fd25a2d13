/*
 * Declares the abstract service for UserIdentityHistory entities on top of BaseEntityService with
 * long keys, exposing a single operation, CreateUserIdentityHistory. The interface method is
 * implemented explicitly and forwards to a protected abstract method, so callers reach it only
 * through IUserIdentityHistoryService while a subclass supplies the body.
 */
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 【UserIdentityHistory】的业务接口的抽象实现部分。
    /// </summary>
    [VersionAttribute("1.0.0.0")]
    [GeneratedAttribute()]
    public abstract partial class AbstractUserIdentityHistoryService : BaseEntityService<long, UserIdentityHistory>, IUserIdentityHistoryService
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="entityName">实体名。</param>
        protected AbstractUserIdentityHistoryService(string entityName) : base(entityName)
        {
        }

        /// <summary>
        /// 用于元数据加载时加载服务。
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.UserIdentityHistory";

        /// <summary>
        /// 创建用户身份证明历史。
        /// </summary>
        /// <param name="UserIdyHistory">身份时历史对象。</param>
        /// <returns>历史编号。</returns>
        [GeneratedAttribute()]
        protected abstract long CreateUserIdentityHistory(UserIdentityHistory UserIdyHistory);

        #region Operator_Triggered
        #region IUserIdentityHistoryService
        /// <summary>
        /// 创建用户身份证明历史。
        /// </summary>
        /// <param name="UserIdyHistory">身份时历史对象。</param>
        /// <returns>历史编号。</returns>
        [GeneratedAttribute()]
        long IUserIdentityHistoryService.CreateUserIdentityHistory(UserIdentityHistory UserIdyHistory)
        {
            // Forwards the argument unchanged and returns the history id produced by the subclass
            // override; no checks are made at this layer, so a null argument reaches the override
            // as is.
            var result = this.CreateUserIdentityHistory(UserIdyHistory);
            return result;
        }
        #endregion
        #endregion
    }
}
