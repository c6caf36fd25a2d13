/*
 * Gives role-group relation services a common base: each IRoleGroupRelService member is
 * implemented explicitly and just hands its argument to a protected abstract method of the same
 * name, returning that result unchanged, so a concrete subclass supplies all behaviour and passes
 * an entity name such as METADATA_NAME to the base constructor.
 */
using System;


using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Converter;

using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.Biz.Service;

using VALRELIO.Org.Entities;
using VALRELIO.Org.ObjectUpdateInterface;

namespace VALRELIO.Org.Services
{
    [Version("1.0.0.0")]
    [Generated]
    public abstract class AbstractRoleGroupRelService : BaseEntityService<long, VALRELIO.Org.Entities.RoleGroupRel>
        , IRoleGroupRelService {
        protected const string METADATA_NAME ="VALRELIO.Org.RoleGroupRel";
        protected AbstractRoleGroupRelService(string entityName):base(entityName)
        {
        }
        /// <summary>
        /// Because this is an explicit implementation, callers holding the class type cannot call
        /// it and must go through the interface.
        /// </summary>
        [Generated]
        int IRoleGroupRelService.CreateRoleGrouptRels(string roleGroupFullId){
            var ret= CreateRoleGrouptRels( roleGroupFullId);
            return ret;
        }
        [Generated]
        protected abstract int CreateRoleGrouptRels(string roleGroupFullId);

        [Generated]
        int IRoleGroupRelService.DeleteRolegroupRelByDeptId(long deptId){
            var ret= DeleteRolegroupRelByDeptId( deptId);
            return ret;
        }
        [Generated]
        protected abstract int DeleteRolegroupRelByDeptId(long deptId);
    }
}
