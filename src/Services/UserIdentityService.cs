/*
 * Implements the UserIdentity service registered under VALRELIO.Org.UserIdentity. Add and delete
 * delegate directly to the base entity service, modify loads the stored record and copies ten
 * identity and login-switch fields onto it before saving, and lookup builds a UserId equality
 * condition on the default query of the entity's metadata. Callers reach these through the
 * explicit interface forwarding in AbstractUserIdentityService.
 */
using VALRELIO.Runtime;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Metadata;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 【UserIdentity】的业务接口的实现部分。
    /// </summary>
    [BusinessAttribute("VALRELIO.Org.UserIdentity", MetadataRuntimeType.Biz)]
    public class UserIdentityService : AbstractUserIdentityService
    {
        /// <summary>
        /// 添加登录认证记录
        /// </summary>
        /// <param name="UserIdentity">认证信息</param>
        /// <returns>添加后的认证信息</returns>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override UserIdentity AddUserIdentity(UserIdentity UserIdentity)
        {
            // The value returned by InsertEntity is dropped; the caller gets back the same
            // instance it passed in.
            this.InsertEntity(UserIdentity);
            return UserIdentity;
        }

        /// <summary>
        /// 删除登录用户配置
        /// </summary>
        /// <param name="UserIdentityId">认证ID</param>
        /// <returns>0成功</returns>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override int DeleteUserIdentity(long UserIdentityId)
        {
            // Always returns 0, whatever DeleteEntity does with the given id.
            this.DeleteEntity(UserIdentityId);
            return 0;
        }

        /// <summary>
        /// 修改登录用户配置
        /// </summary>
        /// <param name="UserIdentity">用户认证登录</param>
        /// <returns>修改后的用户信息</returns>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override UserIdentity ModifyUserIdentity(UserIdentity UserIdentity)
        {
            // IdentityId selects which stored record is updated; only the ten fields copied below
            // change, and every other field of that record keeps its current value.
            UserIdentity identity = this.GetEntity(UserIdentity.IdentityId);
            identity.UserId = UserIdentity.UserId;
            identity.SignCertId = UserIdentity.SignCertId;
            identity.SignCertDeviceType = UserIdentity.SignCertDeviceType;
            identity.SignCertIssuer = UserIdentity.SignCertIssuer;
            identity.EncCertId = UserIdentity.EncCertId;
            identity.EncCertDeviceType = UserIdentity.EncCertDeviceType;
            identity.EncCertIssuer = UserIdentity.EncCertIssuer;
            identity.DisableCertLogin = UserIdentity.DisableCertLogin;
            identity.DisableAdLogin = UserIdentity.DisableAdLogin;
            identity.DisablePasswordLogin = UserIdentity.DisablePasswordLogin;
            // The result of SaveChanges is dropped, and the loaded entity, not the argument, is
            // returned.
            this.SaveChanges(identity);
            return identity;
        }

        /// <summary>
        /// 获得用户认证信息
        /// </summary>
        /// <param name="UserId">用户编码</param>
        /// <returns>用户认证信息</returns>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override UserIdentity GetUserIdentityByUserId(long UserId)
        {
            // Looks up by UserId through the default query of this entity's metadata name, and
            // SelectEntity returns a single UserIdentity from the matches.
            Condition condition = Condition.Equal("UserId", UserId, null);
            IEntityQuery query = (IEntityQuery)QueryFactory.Create(METADATA_NAME, "default");
            query.AddCondition(condition);
            return EntityServiceUtils.SelectEntity<UserIdentity>(this.DataSourceName, query, null);
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        protected UserIdentityService() : base("VALRELIO.Org.UserIdentity")
        {
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="entityName">实体名。</param>
        protected UserIdentityService(string entityName) : base(entityName)
        {
        }
    }
}
