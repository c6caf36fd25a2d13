/*
 * Declares the service contract for User entities, registered as VALRELIO.Org.User, on top of the
 * inherited generic entity and query services. It adds lookups by id, department, post, code and
 * search key, a paged search, and password, image and profile operations. The reads are marked
 * TransactionType.Supported. The four members that change data (password reset, password change,
 * bulk delete and profile update) are marked TransactionType.Required.
 */
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services {
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Org.User", MetadataRuntimeType.Service)]
    public interface IUserService : IBaseEntityService<long, User>, IQueryService<long, User>, IGTPEntityService<long, User>, IStronglyTypedService, IService, IEntityServiceConfig {
        [Generated]
        [Transaction(TransactionType.Supported)]
        User GetUserByUserId(long userId);

        [Generated]
        [Transaction(TransactionType.Supported)]
        User[] GetUsersByDeptId(long deptId);

        [Generated]
        [Transaction(TransactionType.Supported)]
        User[] GetUsersByPostId(long postId);

        [Generated]
        [Transaction(TransactionType.Supported)]
        User[] GetUsersByNameOrCode(string strKey);

        [Generated]
        [Transaction(TransactionType.Supported)]
        User[] GetUsersByDeptType(string objtypeName);

        /// <summary>
        /// Takes an array of user ids, so several users are reset in one call under the Required
        /// transaction this member carries.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        int ResetPassWord(long[] userId);

        [Generated]
        [Transaction(TransactionType.Supported)]
        User GetUserByCode(string code);

        /// <summary>
        /// Unlike the other list lookups, which return User arrays, this one returns the runtime's
        /// IPagedList, and the caller passes isCount along with the paging window.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Supported)]
        IPagedList GetUsersPageList(string strKey, int pageIndex, int pageSize, bool isCount);

        /// <summary>
        /// Bulk delete keyed by the same long ids that GetUserByUserId takes, returning an int.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        int DeleteUserByUserIds(long[] userids);

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="oldPass">旧密碼</param>
        /// <param name="newPass">新密碼</param>
        /// <param name="userCode">用户名</param>
        /// <returns></returns>
        [Generated]
        [Transaction(TransactionType.Required)]
        int ChangeUserPassWord(string oldPass, string newPass, string userCode);

        [Generated]
        [Transaction(TransactionType.Supported)]
        User GetUserImage(long userId);

        /// <summary>
        /// Takes a token string beside the User to update and returns a User rather than a count,
        /// so the caller gets the entity back.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        User UpdateUserInfo(string token, User user);

        /// <summary>
        /// Although named like a check, it returns a User rather than a bool, found by a platform
        /// id together with a user id.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Supported)]
        User ExistOrgMapUser(long platFormId, long userId);
    }
}
