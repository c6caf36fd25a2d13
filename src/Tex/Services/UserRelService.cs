/*
 * Generated abstract base for the user-relation entity service. Subclasses supply the protected
 * abstract lookup of one relation by user code, department code and platform id. The
 * IUserRelService method forwards to that lookup, and METADATA_NAME names the entity that
 * subclasses query.
 */
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Tex.Entities;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.Biz.Validate;

namespace VALRELIO.Org.Tex.Services
{
    /// <summary>
    /// 人员关系数据服务接口
    /// <para>
    /// 这是一个自动生成的业务类，实现这个接口时需要继承<code>AbstractUserRelService</code>。
    /// </para>
    /// </summary>
    [GeneratedAttribute]
    [VersionAttribute("1.0.0.0")]
    public abstract class AbstractUserRelService : BaseEntityService<long, UserRel>, IUserRelService
    {
        ///<summary>
        ///实体名称
        ///</summary>
        protected const string METADATA_NAME = "VALRELIO.Org.Tex.UserRel";
        
        /// <summary>
        /// 检获取某个用户在某部门下的关系数据对象
        /// </summary>
        /// <param name="userCode">用户ID</param>
        /// <param name="deptCode">填写部门ID或者部门编码</param>
        /// <returns>某个用户在某部门下的关系数据</returns>
        [GeneratedAttribute]
        protected abstract UserRel GetTexUserRelByUserCodeAndDeptCode(string userCode, string deptCode, long plantfromId);

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="entityName">实体名称</param>
        protected AbstractUserRelService(string entityName)
            : base(entityName)
        {
        }
		
        /// <summary>
        /// The explicit interface implementation is reachable only through an IUserRelService
        /// reference. It passes its arguments unchanged to the subclass override.
        /// </summary>
        [GeneratedAttribute]
        UserRel IUserRelService.GetTexUserRelByUserCodeAndDeptCode(string userCode, string deptCode, long plantfromId)
        {
		    var  result = GetTexUserRelByUserCodeAndDeptCode( userCode, deptCode, plantfromId );
		    return result;
        }
    }
}
