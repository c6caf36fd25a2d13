/*
 * Exposes the role-module relation entity through IRoleModuleRelService by forwarding each
 * explicit interface method to a protected abstract method with the same name and parameters. A
 * concrete subclass supplies the behaviour, while callers holding the interface reach it only
 * through these forwarders. The base BaseEntityService is keyed by long and typed to
 * RoleModuleRel, and it receives the entity name from the constructor.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// <p>描述：角色模块关系表。屏蔽某角色有该模块按钮和具体操作的权限</p>
    /// </summary>
    [VersionAttribute("1.0.0.0")]
    [Generated]
    public abstract class AbstractRoleModuleRelService : BaseEntityService<long, RoleModuleRel>, IRoleModuleRelService
    {
        /// <summary>
        /// Metadata name of the relation entity, available to subclasses when building queries or
        /// looking up entity info for this type.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.RoleModuleRel";

        #region 查询
        /// <summary>
        /// 根据主键获取角色模块关系表
        /// </summary>
        /// <param name="roleModuleRelId">主键</param>
        /// <returns>角色模块关系表</returns>
        [Generated]
        protected abstract RoleModuleRel GetRoleModuleRelById(long roleModuleRelId);
        #endregion 查询

        #region 增加数据
        /// <summary>
        /// 添加角色模块关系表
        /// </summary>
        /// <returns>角色模块关系表</returns>
        [Generated]
        protected abstract RoleModuleRel AddRoleModuleRel();
        #endregion 增加数据

        #region 更新数据
        /// <summary>
        /// 更新角色模块关系表
        /// </summary>
        /// <param name="roleModuleRel">角色模块关系表</param>
        /// <returns>角色模块关系表</returns>
        [Generated]
        protected abstract RoleModuleRel UpdateRoleModuleRel(RoleModuleRel roleModuleRel);
        #endregion 更新数据

        #region 删除数据

        /// <summary>
        /// 删除角色模块关系表
        /// </summary>
        /// <param name="roleModuleRelId">主键</param>
        /// <returns>删除数量</returns>
        [Generated]
        protected abstract int DeleteRoleModuleRel(long roleModuleRelId);
        #endregion 删除数据

        #region 查询
        /// <summary>
        /// 获取角色模块关系列表
        /// </summary>
        [Generated]
        protected abstract RoleModuleRel[] GetRoleModuleRels(String module, Role role);
        #endregion 查询

        /// <summary>
        /// The entity name is passed straight to BaseEntityService, so a subclass decides which
        /// entity metadata this service binds to.
        /// </summary>
        protected AbstractRoleModuleRelService(string entityName) : base(entityName) { }
        #region IRoleModuleRelService 成员
        /// <summary>
        /// 根据主键获取角色模块关系表
        /// </summary>
        /// <param name="roleModuleRelId">主键</param>
        /// <returns>角色模块关系表</returns>
        [Generated]
        RoleModuleRel IRoleModuleRelService.GetRoleModuleRelById(long roleModuleRelId)
        {
            // Forwards to the protected override, so a lookup by key returns whatever the
            // subclass's GetRoleModuleRelById returns.
            RoleModuleRel retRoleModuleRel = this.GetRoleModuleRelById(roleModuleRelId);
            return retRoleModuleRel;
        }

        /// <summary>
        /// 添加角色模块关系表
        /// </summary>
        /// <returns>角色模块关系表</returns>
        [Generated]
        RoleModuleRel IRoleModuleRelService.AddRoleModuleRel()
        {
            // No entity is passed in: the subclass's AddRoleModuleRel decides how the new relation
            // is built.
            RoleModuleRel retRoleModuleRel = this.AddRoleModuleRel();
            return retRoleModuleRel;
        }
        /// <summary>
        /// 更新角色模块关系表
        /// </summary>
        /// <param name="roleModuleRel">角色模块关系表</param>
        /// <returns>角色模块关系表</returns>
        [Generated]
        RoleModuleRel IRoleModuleRelService.UpdateRoleModuleRel(RoleModuleRel roleModuleRel)
        {
            // The object returned is the subclass's result, which need not be the same instance
            // that was passed in.
            RoleModuleRel retRoleModuleRel = this.UpdateRoleModuleRel(roleModuleRel);
            return retRoleModuleRel;
        }

        /// <summary>
        /// 删除角色模块关系表
        /// </summary>
        /// <param name="roleModuleRelId">主键</param>
        /// <returns>删除数量</returns>
        [Generated]
        Int32 IRoleModuleRelService.DeleteRoleModuleRel(long roleModuleRelId)
        {

            // The count comes unchanged from the subclass's delete.
            Int32 ret = this.DeleteRoleModuleRel(roleModuleRelId);
            return ret;
        }

        /// <summary>
        /// 获取角色模块关系列表
        /// </summary>
        [Generated]
        RoleModuleRel[] IRoleModuleRelService.GetRoleModuleRels(String module, Role role) {
            // The module string and role are both passed through unchanged as the lookup keys, and
            // the subclass's array is returned as is.
            RoleModuleRel[] retList = GetRoleModuleRels(module, role);
            return retList;
        }
        #endregion
    }
}
