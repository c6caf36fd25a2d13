/*
 * Concrete generated service for the user-relation entity, registered via the Business attribute.
 * It fills in the abstract lookup by building an entity query on METADATA_NAME and reading a
 * single entity from this service's data source. Both constructors are protected, so instances
 * come from the runtime or subclasses.
 */
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Tex.Entities;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.EntityService;

namespace VALRELIO.Org.Tex.Services
{
    /// <summary>
    /// <para>
    /// 这是一个自动生成的类，请不要修改该文件，你可以通过实现该类的部分方法来添加更多的逻辑。
    /// 该文件中的业务逻辑是自动生成的，修改该文件以后会导致该文件重新生成时进行覆盖。
    /// </para>
    /// </summary>
    [Business("VALRELIO.Org.Tex.UserRel", MetadataRuntimeType.Dynamic)]
    public class UserRelService : AbstractUserRelService
    {
	    /// <summary>
        /// 检获取某个用户在某部门下的关系数据对象
        /// </summary>
        /// <param name="userCode">用户ID</param>
        /// <param name="deptCode">部门编码</param>
        /// <returns>某个用户在某部门下的关系数据</returns>
        [GeneratedAttribute]
        protected override UserRel GetTexUserRelByUserCodeAndDeptCode(string userCode, string deptCode, long platformId)
        {
            // All three conditions are combined with &, so a row must match the department code,
            // the user code and the platform id.
            Condition conditionGroup = Condition.Equal("DeptCode", deptCode) & Condition.Equal("UserCode", userCode) & Condition.Equal("PlatformId", platformId);
            IEntityQuery cq = (IEntityQuery)QueryFactory.Create(METADATA_NAME, "default");
            cq.AddCondition(conditionGroup);
            // Only one entity is requested, so callers get a single relation, not a list.
            return EntityServiceUtils.SelectEntity<UserRel>(this.DataSourceName, cq, null);
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        protected UserRelService()
            : base("VALRELIO.Org.Tex.UserRel")
        {
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="entityName">实体名称</param>
        protected UserRelService(string entityName)
            : base(entityName)
        {
        }
    }
}
