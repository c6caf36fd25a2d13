/*
 * Concrete generated user service, registered for the user entity. It resolves a user by user code
 * within one platform through an entity query on METADATA_NAME and returns a single entity from
 * this service's data source.
 */
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Tex.Entities;
using VALRELIO.Runtime.Biz.Validate;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.Common;

namespace VALRELIO.Org.Tex.Services
{
    /// <summary>
    /// <para>
    /// 这是一个自动生成的类，请不要修改该文件，你可以通过实现该类的部分方法来添加更多的逻辑。
    /// 该文件中的业务逻辑是自动生成的，修改该文件以后会导致该文件重新生成时进行覆盖。
    /// </para>
    /// </summary>
    [Business("VALRELIO.Org.Tex.User", MetadataRuntimeType.Dynamic)]
    public class UserService : AbstractUserService
    {
        /// <summary>
        /// 根据用户编码获取用户
        /// </summary>
        /// <param name="Code">用户编码</param>
        /// <param name="platformId">平台标识</param>
        /// <returns>匹配的用户数据</returns>
        [GeneratedAttribute]
        protected override User GetTexUserByUserCode(string Code, long platformId)
        {
            // The user code is matched together with the platform id, so the same code on two
            // platforms resolves separately.
            Condition conditionUserCode = Condition.Equal("UserCode", Code) & Condition.Equal("PlatformId", platformId);
            IEntityQuery cq = (IEntityQuery)QueryFactory.Create(METADATA_NAME, "default");
            cq.AddCondition(conditionUserCode);
            // SelectEntity reads one User from the service's DataSourceName rather than from a
            // fixed data source name.
            return EntityServiceUtils.SelectEntity<User>(this.DataSourceName, cq, null);
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        protected UserService()
            : base("VALRELIO.Org.Tex.User")
        {
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="entityName">实体名称</param>
        protected UserService(string entityName)
            : base(entityName)
        {
        }
    }
}
