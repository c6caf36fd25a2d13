/*
 * Abstract base for the service that answers which users belonged to which departments on a given
 * date. Each explicit IUserRelHistoryService method forwards its arguments unchanged to a
 * protected abstract method and returns that result. The date is passed along as an unparsed
 * string, and the subclass decides how to read it.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Generate;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services
{
    [Generated()]
    [Version("1.0.0.0")]
    public abstract class AbstractUserRelHistoryService: BaseEntityService<long,UserRelHistory>, IUserRelHistoryService
    {
        protected const string METADATA_NAME = "VALRELIO.Org.UserRelHistory";
        [Generated()]
        protected abstract UserHistoryQuery[] GetUserByDeptId(long deptId, string strdate);
        [Generated()]
        protected abstract UserHistoryQuery[] GetUsersByDate(string strDate);
        protected AbstractUserRelHistoryService(string entityName):base(entityName)
        {
        }

        #region IUserRelHistoryService 成员
        /// <summary>
        /// Returned only through an IUserRelHistoryService reference, because the member is an
        /// explicit interface implementation.
        /// </summary>
        [Generated()]
        UserHistoryQuery[] IUserRelHistoryService.GetUserByDeptId(long deptId, string strdate)
        {
            UserHistoryQuery[] result = GetUserByDeptId(deptId, strdate);
            return result;
        }

        [Generated()]
        UserHistoryQuery[] IUserRelHistoryService.GetUsersByDate(string strDate)
        {
            UserHistoryQuery[] result = GetUsersByDate(strDate);
            return result;
        }
        #endregion
    }
}
