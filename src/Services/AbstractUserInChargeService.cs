/*
 * Abstract base for the service that manages which user is in charge of which department,
 * optionally per in-charge type. It implements IUserInChargeService explicitly: each interface
 * method passes its arguments unchanged to a protected abstract counterpart and returns that
 * result as is. A concrete subclass supplies the behaviour by overriding the four abstract
 * members. The entity name given to the constructor goes straight to BaseEntityService.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Generate;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Core.Http;
using VALRELIO.Runtime.DataService.Parallel;

namespace VALRELIO.Org.Services
{
    [Generated()]
    [Version("1.0.0.0")]
    public abstract class AbstractUserInChargeService: BaseEntityService<long,UserInCharge>, IUserInChargeService
    {
        /// <summary>
        /// Metadata name of the in-charge entity, which subclasses can pass to the base constructor
        /// as their default entity name.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.UserInCharge";
        [Generated()]
        protected abstract int CreateUserInCharge(long deptId, long userId, long typeId);
        [Generated()]
        protected abstract UserInChargeQuery[] GetUserChargeList(long deptid, long userId, long typeId);
        [Generated()]
        protected abstract int DelUserCharge(long[] ids);
        /// <summary>
        /// The null defaults only help direct calls inside the class hierarchy, because the
        /// interface wrapper below always passes all three codes.
        /// </summary>
        [Generated()]
        protected abstract UserInChargeQuery[] GetUserChargeListByCode(string deptCode, string userCode=null, string typeCode =null);
        protected AbstractUserInChargeService(string entityName):base(entityName)
        {
        }

        #region IUserInChargeService 成员
        /// <summary>
        /// The interface members are explicit, so outside callers reach them only through an
        /// IUserInChargeService reference and never call the protected overrides directly.
        /// </summary>
        [Generated()]
        int IUserInChargeService.CreateUserInCharge(long deptId, long userId, long typeId)
        {
            int result = CreateUserInCharge(deptId, userId, typeId);
            return result;
        }
        [Generated()]
        UserInChargeQuery[] IUserInChargeService.GetUserChargeList(long deptid, long userId, long typeId)
        {
            UserInChargeQuery[] result = GetUserChargeList(deptid, userId, typeId);
            return result;
        }
        [Generated()]
        int IUserInChargeService.DelUserCharge(long[] ids)
        {
            int result = DelUserCharge(ids);
            return result;
        }
        [Generated()]
        UserInChargeQuery[] IUserInChargeService.GetUserChargeListByCode(string deptCode, string userCode, string typeCode)
        {
            UserInChargeQuery[] result = GetUserChargeListByCode(deptCode, userCode, typeCode);
            return result;
        }

        #endregion
    }
}
