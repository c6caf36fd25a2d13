/*
 * Generated abstract base for the user entity service. The IUserService method
 * GetTexUserByUserCode forwards to a protected abstract method with the same arguments, which a
 * subclass implements as the actual query against the entity named by METADATA_NAME.
 */
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Tex.Entities;
using VALRELIO.Runtime.Biz.Validate;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.EntityService;

namespace VALRELIO.Org.Tex.Services
{
    /// <summary>
    /// 用户信息数据服务接口
    /// <para>
    /// 这是一个自动生成的业务类，实现这个接口时需要继承<code>AbstractUserService</code>。
    /// </para>
    /// </summary>
    [GeneratedAttribute]
    [VersionAttribute("1.0.0.0")]
    public abstract class AbstractUserService : BaseEntityService<long, User>, IUserService
    {
        ///<summary>
        ///实体名称
        ///</summary>
        protected const string METADATA_NAME = "VALRELIO.Org.Tex.User";
        
        /// <summary>
        /// 根据用户编码获取用户
        /// </summary>
        [GeneratedAttribute]
        protected abstract User GetTexUserByUserCode(string code, long plantfromId);

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="entityName">实体名称</param>
        protected AbstractUserService(string entityName)
            : base(entityName)
        {
        }
		
        /// <summary>
        /// The explicit implementation exposes the lookup only through IUserService and delegates
        /// straight to the override.
        /// </summary>
        [GeneratedAttribute]
        User IUserService.GetTexUserByUserCode(string code, long plantfromId)
        {
		    var  result = GetTexUserByUserCode( code, plantfromId );
		    return result;
        }
    }
}
