using System;
using VALRELIO.Runtime;
using VALRELIO.Auth.Permission.Caching;
namespace VALRELIO.Org.Services
{
    #region 服务 IUserInChargeService
    ///<summary>
    ///服务 IUserInChargeService
    ///</summary>
    [Runtime.Core.Loaders.Generated]
    [Runtime.Core.Loaders.Business("VALRELIO.Org.UserInCharge", Runtime.Core.Loaders.MetadataRuntimeType.Service)]
    [Runtime.Core.Loaders.Version("1.0.0.0")]
    public interface IUserInChargeService : VALRELIO.Runtime.Biz.Service.IBaseEntityService<long, VALRELIO.Org.Entities.UserInCharge>
    {




        /// <summary>
        /// CreateUserInCharge
        /// </summary>
        /// <param name="deptId">不缺省</param>
        /// <param name="userId">不缺省</param>
        /// <param name="bizTypeId">不缺省</param>
        /// <returns></returns>
        /// 生成来自方法 CreateUserInCharge
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
        [Runtime.Core.Loaders.Generated]
        int CreateUserInCharge(long deptId, long userId, long bizTypeId);
        /// <summary>
        /// GetUserChargeList
        /// </summary>
        /// <param name="deptid">不缺省</param>
        /// <param name="userId">不缺省</param>
        /// <param name="chargeTypeId">不缺省</param>
        /// <returns></returns>
        /// 生成来自方法 GetUserChargeList
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
        [Runtime.Core.Loaders.Generated]
        VALRELIO.Org.Entities.UserInChargeQuery[] GetUserChargeList(long deptid, long userId, long chargeTypeId);
        
        #region 集合操作
        
        /// <summary>
        /// DelUserCharge
        /// </summary>
        /// <param name="ids">不缺省</param>
        /// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
        [Runtime.Core.Loaders.Generated]
        int DelUserCharge(Int64[] ids);

        #endregion
        /// <summary>
        /// GetUserChargeListByCode
        /// </summary>
        /// <param name="deptCode">部门编码</param>
        /// <param name="userCode">用户编码</param>
        /// <param name="TypeCode">类型编码</param>
        /// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
        [Runtime.Core.Loaders.Generated]
        VALRELIO.Org.Entities.UserInChargeQuery[] GetUserChargeListByCode(string deptCode, string userCode, string TypeCode);
    }
#endregion // End Of Service IUserInChargeService

}
