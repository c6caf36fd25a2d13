/*
 * Declares the abstract service for UserIdentity entities with long keys, offering add, delete,
 * modify and lookup-by-user operations through IUserIdentityService. Each interface method is
 * implemented explicitly and only forwards to a matching protected abstract method, so a concrete
 * subclass provides the behaviour while outside callers must go through the interface. Results
 * from the overrides are returned unchanged, including the int status of the delete call.
 */
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 【UserIdentity】的业务接口的抽象实现部分。
    /// </summary>
    [VersionAttribute("1.0.0.0")]
    [GeneratedAttribute()]
    public abstract partial class AbstractUserIdentityService : BaseEntityService<long, UserIdentity>, IUserIdentityService
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="entityName">实体名。</param>
        protected AbstractUserIdentityService(string entityName) : base(entityName)
        {
        }

        /// <summary>
        /// 用于元数据加载时加载服务。
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.UserIdentity";

        /// <summary>
        /// 添加登录认证记录
        /// </summary>
        /// <param name="UserIdentity">认证信息</param>
        /// <returns>认证信息列表</returns>
        [GeneratedAttribute()]
        protected abstract UserIdentity AddUserIdentity(UserIdentity UserIdentity);

        /// <summary>
        /// 删除登录用户配置
        /// </summary>
        /// <param name="UserIdentityId">认证ID</param>
        /// <returns>0成功1失败</returns>
        [GeneratedAttribute()]
        protected abstract int DeleteUserIdentity(long UserIdentityId);

        /// <summary>
        /// 修改登录用户配置
        /// </summary>
        /// <param name="UserIdentity">用户认证登录</param>
        /// <returns>修改后的用户信息</returns>
        [GeneratedAttribute()]
        protected abstract UserIdentity ModifyUserIdentity(UserIdentity UserIdentity);

        /// <summary>
        /// 获得用户认证信息
        /// </summary>
        /// <param name="UserId">用户编码</param>
        /// <returns>用户认证信息</returns>
        [GeneratedAttribute()]
        protected abstract UserIdentity GetUserIdentityByUserId(long UserId);

        #region Operator_Triggered
        #region IUserIdentityService
        /// <summary>
        /// 添加登录认证记录
        /// </summary>
        /// <param name="UserIdentity">认证信息</param>
        /// <returns>认证信息列表</returns>
        [GeneratedAttribute()]
        UserIdentity IUserIdentityService.AddUserIdentity(UserIdentity UserIdentity)
        {
            // The entity returned by the override is passed back as is; whether it is the same
            // instance as the argument is decided by the subclass.
            var result = this.AddUserIdentity(UserIdentity);
            return result;
        }

        /// <summary>
        /// 删除登录用户配置
        /// </summary>
        /// <param name="UserIdentityId">认证ID</param>
        /// <returns>0成功1失败</returns>
        [GeneratedAttribute()]
        int IUserIdentityService.DeleteUserIdentity(long UserIdentityId)
        {
            // The int status from the override is passed through untouched; this layer adds no
            // existence check for the id.
            var result = this.DeleteUserIdentity(UserIdentityId);
            return result;
        }

        /// <summary>
        /// 修改登录用户配置
        /// </summary>
        /// <param name="UserIdentity">用户认证登录</param>
        /// <returns>修改后的用户信息</returns>
        [GeneratedAttribute()]
        UserIdentity IUserIdentityService.ModifyUserIdentity(UserIdentity UserIdentity)
        {
            // Forwards the whole entity; which of its fields are actually applied to the stored
            // record is decided by the override.
            var result = this.ModifyUserIdentity(UserIdentity);
            return result;
        }

        /// <summary>
        /// 获得用户认证信息
        /// </summary>
        /// <param name="UserId">用户编码</param>
        /// <returns>用户认证信息</returns>
        [GeneratedAttribute()]
        UserIdentity IUserIdentityService.GetUserIdentityByUserId(long UserId)
        {
            // Returns whatever the override finds for the user id, with no default substituted
            // here when it finds nothing.
            var result = this.GetUserIdentityByUserId(UserId);
            return result;
        }
        #endregion
        #endregion
    }
}
