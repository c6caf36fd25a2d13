/*
 * Abstract RoleCacheDept entity service base that routes the three IRoleCacheDeptService lookups
 * to protected abstract methods. Each explicit interface method only calls its protected
 * counterpart and returns the result unchanged. All of the query logic therefore lives in the
 * subclass override.
 */
using System;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.DataAccess.Parameters;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.DataAccess.Parameters;
using VALRELIO.Runtime.Biz.Query;

using VALRELIO.Org.Utils;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services {
    [Generated]
    [Version("1.0.0.0")]
    public abstract class AbstractRoleCacheDeptService : BaseEntityService<long, RoleCacheDept>, IRoleCacheDeptService {
        
        protected const string METADATA_NAME = "VALRELIO.Org.RoleCacheDept";

        #region service profile methods

        /// <summary>
        ///根据角色id获取角色所属的部门列表
        /// </summary>
        ///<param name="roleId"></param>
        [Generated]
        protected abstract Dept[] GetDeptsByRoleId(long roleId);
        /// <summary>
        /// This is an explicit interface implementation, so callers reach it only through
        /// IRoleCacheDeptService, and the call dispatches to the subclass override of the protected
        /// method.
        /// </summary>
        [Generated]
        Dept[] IRoleCacheDeptService.GetDeptsByRoleId(long roleId) {
            Dept[] result = GetDeptsByRoleId(roleId);
            return result;
        }

        /// <summary>
        ///获取部门上的角色列表
        /// </summary>
        ///<param name="deptId"></param>
        [Generated]
        protected abstract Role[] GetRolesByDeptId(long deptId);
        [Generated]
        Role[] IRoleCacheDeptService.GetRolesByDeptId(long deptId) {
            Role[] result = GetRolesByDeptId(deptId);
            return result;
        }

        /// <summary>
        ///获取角色的全部（或者直接、间接）的授权部门
        /// </summary>
        ///<param name="roleId"></param>
        ///<param name="isDirect"></param>
        [Generated]
        protected abstract RoleCacheDeptQuery[] GetRoleDirectDepts(long roleId, int isDirect);
        /// <summary>
        /// isDirect is passed through untouched; the override decides how positive, zero or
        /// negative values filter the rows.
        /// </summary>
        [Generated]
        RoleCacheDeptQuery[] IRoleCacheDeptService.GetRoleDirectDepts(long roleId, int isDirect) {
            RoleCacheDeptQuery[] result = GetRoleDirectDepts(roleId, isDirect);
            return result;
        }

        #endregion

        /// <summary>
        /// The entity name goes straight to BaseEntityService; the concrete subclass supplies
        /// METADATA_NAME here from its parameterless constructor.
        /// </summary>
        protected AbstractRoleCacheDeptService(String entityName) : base(entityName) { }
    }
}
