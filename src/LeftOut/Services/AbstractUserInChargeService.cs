using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 【UserInCharge】的业务接口的抽象实现部分。
    /// </summary>
    [VersionAttribute("1.0.0.0")]
    [GeneratedAttribute()]
    public abstract partial class AbstractUserInChargeService : BaseEntityService<long, UserInCharge>, IUserInChargeService
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="entityName">实体名。</param>
        protected AbstractUserInChargeService(string entityName) : base(entityName)
        {
        }

        /// <summary>
        /// 用于元数据加载时加载服务。
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.UserInCharge";

        /// <summary>
        /// 创建用户负责业务[创建机构负责人]
        /// </summary>
        /// <param name="deptId">机构负责人[注释名称勿改]</param>
        /// <param name="userId">用户Id</param>
        /// <param name="bizTypeId">业务类型分公司负责人[业务类型Id]</param>
        /// <returns>０成功　１失败</returns>
        [GeneratedAttribute()]
        protected abstract int CreateUserInCharge(long deptId, long userId, long bizTypeId);

        /// <summary>
        /// 获得用户业务职责Id列表[获得机构负责人列表]
        /// </summary>
        /// <param name="deptid">机构Id3</param>
        /// <param name="userId">Null不传获得userId</param>
        /// <param name="chargeTypeId">业务类型Id</param>
        /// <returns>用户负责属性IdList查询对象</returns>
        [GeneratedAttribute()]
        protected abstract UserInChargeQuery[] GetUserChargeList(long deptid, long userId, long chargeTypeId);

        /// <summary>
        /// 删除用户负责业务[删除机构负责人]
        /// </summary>
        /// <param name="ids">业务使用用户Id</param>
        /// <returns>成功0　失败1</returns>
        [GeneratedAttribute()]
        protected abstract int DelUserCharge(long[] ids);

        /// <summary>
        /// 获取负责人列表
        /// </summary>
        /// <param name="deptCode">机构编码</param>
        /// <param name="userCode">用户编码</param>
        /// <param name="TypeCode">业务类型编码</param>
        /// <returns>负责人列表</returns>
        [GeneratedAttribute()]
        protected abstract UserInChargeQuery[] GetUserChargeListByCode(string deptCode, string userCode, string TypeCode);

        #region Operator_Triggered
        #region IUserInChargeService
        /// <summary>
        /// 创建用户负责业务[创建机构负责人]
        /// </summary>
        /// <param name="deptId">机构负责人[注释名称勿改]</param>
        /// <param name="userId">用户Id</param>
        /// <param name="bizTypeId">业务类型分公司负责人[业务类型Id]</param>
        /// <returns>０成功　１失败</returns>
        [GeneratedAttribute()]
        int IUserInChargeService.CreateUserInCharge(long deptId, long userId, long bizTypeId)
        {
            // The interface member only forwards to the protected abstract method, so each
            // subclass supplies the behaviour while callers reach it only through
            // IUserInChargeService. The int result comes back untouched; whether 0 or 1 is
            // returned is decided by the override.
            var result = this.CreateUserInCharge(deptId, userId, bizTypeId);
            return result;
        }

        /// <summary>
        /// 获得用户业务职责Id列表[获得机构负责人列表]
        /// </summary>
        /// <param name="deptid">机构Id3</param>
        /// <param name="userId">Null不传获得userId</param>
        /// <param name="chargeTypeId">业务类型Id</param>
        /// <returns>用户负责属性IdList查询对象</returns>
        [GeneratedAttribute()]
        UserInChargeQuery[] IUserInChargeService.GetUserChargeList(long deptid, long userId, long chargeTypeId)
        {
            // Same forwarding as above. The array from the override is returned as is, so a null
            // or empty result reaches the caller unchanged.
            var result = this.GetUserChargeList(deptid, userId, chargeTypeId);
            return result;
        }

        /// <summary>
        /// 删除用户负责业务[删除机构负责人]
        /// </summary>
        /// <param name="ids">业务使用用户Id</param>
        /// <returns>成功0　失败1</returns>
        [GeneratedAttribute()]
        int IUserInChargeService.DelUserCharge(long[] ids)
        {
            // The ids array is handed over as received; null or empty arrays are not checked here
            // and are left to the override.
            var result = this.DelUserCharge(ids);
            return result;
        }

        /// <summary>
        /// 获取负责人列表
        /// </summary>
        /// <param name="deptCode">机构编码</param>
        /// <param name="userCode">用户编码</param>
        /// <param name="TypeCode">业务类型编码</param>
        /// <returns>负责人列表</returns>
        [GeneratedAttribute()]
        UserInChargeQuery[] IUserInChargeService.GetUserChargeListByCode(string deptCode, string userCode, string TypeCode)
        {
            // The three codes pass through without trimming or null checks, so all matching rules
            // live in the override.
            var result = this.GetUserChargeListByCode(deptCode, userCode, TypeCode);
            return result;
        }
        #endregion
        #endregion
    }
}
