/*
 * Implements user lookups, password handling and profile updates for the User entity.
 * AbstractUserService routes each IUserService call through an explicit interface member to a
 * protected abstract method, and UserService overrides those methods. The overrides build queries
 * either from Filter and Criteria for the base-class list helpers or from IEntityQuery with
 * Condition for EntityServiceUtils. The write paths follow one pattern: change the entity, save it
 * through SaveChanges, then push the change outward. Password fields go to every registered
 * user-update provider through UpdateUserPass. For users not flagged IsMapUser, an org-unit change
 * record is also built and sent through ObjectExtension.UserSyncsService.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VALRELIO.Org.Entities;
using VALRELIO.Org.ObjectUpdateInterface;
using VALRELIO.Org.Utils;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Transactions;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Services.Identification.Client;
using VALRELIO.Auth.Service;
using VALRELIO.Runtime.Common.Context;
using VALRELIO.Org.ObjectUpdateInterface.Provider;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// Each explicit interface member stores the result of its abstract counterpart and returns it,
    /// so all behaviour lives in the UserService overrides.
    /// </summary>
    [Version("1.0.0.0")]
    [Generated]
    public abstract class AbstractUserService : BaseEntityService<long, User>, IUserService
    {
        /// <summary>
        /// VALRELIO.Org.User
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.User";
        #region GetUserByUserId
        
        [Generated]
        VALRELIO.Org.Entities.User IUserService.GetUserByUserId(long userId)
        {
            VALRELIO.Org.Entities.User ret = GetUserByUserId(userId);

            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.User GetUserByUserId(long userId);
        #endregion
        #region GetUsersByDeptId
        
        [Generated]
        VALRELIO.Org.Entities.User[] IUserService.GetUsersByDeptId(long deptId)
        {
            VALRELIO.Org.Entities.User[] ret = GetUsersByDeptId(deptId);

            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.User[] GetUsersByDeptId(long deptId);
        #endregion
        #region GetUsersByPostId
        
        [Generated]
        VALRELIO.Org.Entities.User[] IUserService.GetUsersByPostId(long postId)
        {
            VALRELIO.Org.Entities.User[] ret = GetUsersByPostId(postId);

            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.User[] GetUsersByPostId(long postId);
        #endregion
        #region GetUsersByNameOrCode
        
        [Generated]
        VALRELIO.Org.Entities.User[] IUserService.GetUsersByNameOrCode(string strKey)
        {
            VALRELIO.Org.Entities.User[] ret = GetUsersByNameOrCode(strKey);

            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.User[] GetUsersByNameOrCode(string strKey);
        #endregion
        #region GetUsersByDeptType
        
        [Generated]
        VALRELIO.Org.Entities.User[] IUserService.GetUsersByDeptType(string objtypeName)
        {
            VALRELIO.Org.Entities.User[] ret = GetUsersByDeptType(objtypeName);

            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.User[] GetUsersByDeptType(string objtypeName);
        #endregion
        #region ResetPassWord
        
        /// <summary>
        /// The int result is whatever the override returns; UserService returns 0 once every id has
        /// been processed.
        /// </summary>
        [Generated]
        int IUserService.ResetPassWord(long[] userId)
        {
            int ret = ResetPassWord(userId);

            return ret;
        }
        [Generated]
        protected abstract int ResetPassWord(long[] userId);
        #endregion
        #region GetUserByCode
        
        [Generated]
        VALRELIO.Org.Entities.User IUserService.GetUserByCode(string code)
        {
            VALRELIO.Org.Entities.User ret = GetUserByCode(code);

            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.User GetUserByCode(string code);
        #endregion
        #region GetUsersPageList
        
        /// <summary>
        /// Arguments reach the override in the order they arrive; the override later passes
        /// pageSize before pageIndex to the paging helper.
        /// </summary>
        [Generated]
        VALRELIO.Runtime.Biz.Service.IPagedList IUserService.GetUsersPageList(string strKey, int pageIndex, int pageSize, bool isCount)
        {
            VALRELIO.Runtime.Biz.Service.IPagedList ret = GetUsersPageList(strKey, pageIndex, pageSize, isCount);

            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Runtime.Biz.Service.IPagedList GetUsersPageList(string strKey, int pageIndex, int pageSize, bool isCount);
        #endregion
        #region DeleteUserByUserIds
        
        [Generated]
        int IUserService.DeleteUserByUserIds(long[] userids)
        {
            int ret = DeleteUserByUserIds(userids);

            return ret;
        }
        [Generated]
        protected abstract int DeleteUserByUserIds(long[] userids);
        #endregion
        #region ChangeUserPassWord
        
        /// <summary>
        /// The override returns 1 when the old password is rejected and 0 when the change is saved.
        /// </summary>
        [Generated]
        int IUserService.ChangeUserPassWord(string oldPass, string newPass, string userCode)
        {
            int ret = ChangeUserPassWord(oldPass, newPass, userCode);

            return ret;
        }
        [Generated]
        protected abstract int ChangeUserPassWord(string oldPass, string newPass, string userCode);
        #endregion
        #region GetUserImage
        
        [Generated]
        VALRELIO.Org.Entities.User IUserService.GetUserImage(long userId)
        {
            VALRELIO.Org.Entities.User ret = GetUserImage(userId);

            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.User GetUserImage(long userId);
        #endregion
        #region UpdateUserInfo
        
        /// <summary>
        /// The token, not the user object, decides which stored user is updated in the override.
        /// </summary>
        [Generated]
        VALRELIO.Org.Entities.User IUserService.UpdateUserInfo(string token, VALRELIO.Org.Entities.User user)
        {
            VALRELIO.Org.Entities.User ret = UpdateUserInfo(token, user);

            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.User UpdateUserInfo(string token, VALRELIO.Org.Entities.User user);
        #endregion
        #region ExistOrgMapUser
        
        [Generated]
        VALRELIO.Org.Entities.User IUserService.ExistOrgMapUser(long platFormId, long userId)
        {
            VALRELIO.Org.Entities.User ret = ExistOrgMapUser(platFormId, userId);

            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.User ExistOrgMapUser(long platFormId, long userId);
        #endregion
        #region Constructors
        
        /// <summary>
        /// The entity name is forwarded unchanged to BaseEntityService; UserService supplies
        /// METADATA_NAME here.
        /// </summary>
        protected AbstractUserService(string entityName)
            : base(entityName)
        {
        }
        #endregion
        #region Manual
        #endregion
    }

    /// <summary>
    /// User服务类
    /// </summary>
    [Business(METADATA_NAME, MetadataRuntimeType.Java)]
    public class UserService : AbstractUserService
    {
        /// <summary>
        /// Static, so it is shared by all instances; in this class it only traces the user code
        /// taken from the session in GetUserByCode.
        /// </summary>
        private static VALRELIO.Runtime.Common.Logging.IGTPLog logger = VALRELIO.Runtime.Common.Logging.VALRELIOLogManager.GetLogger<UserService>();

        /// <summary>
        /// 根据id查询
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override VALRELIO.Org.Entities.User GetUserByUserId(long userId)
        {
            // GetEntity looks up by primary key, so no State filter applies here, unlike
            // GetUserByCode.
            return this.GetEntity(userId);
        }

        /// <summary>
        /// 根据code查询
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override VALRELIO.Org.Entities.User GetUserByCode(string code)
        {
            // A null or empty code falls back to the session's UserCode value; ToString is called
            // on that value directly, so it must be present and non-null.
            if (string.IsNullOrEmpty(code))
            {
                code = DataContextManager.SessionContext.GetValue("UserCode").ToString();
                logger.WriteTraceLog(VALRELIO.Runtime.Common.Logging.LogLevel.Debug, "用户编码:"+code);
            }
            // Only users whose State is Normal and whose Code equals the given code can match.
            Condition filter = Condition.Equal("State", UserState.Normal)
                & Condition.Equal("Code", code);
            IEntityQuery query = (IEntityQuery)QueryFactory.Create(METADATA_NAME, "default");
            query.AddCondition(filter);
            // A single entity is selected from this service's data source using the query built
            // above.
            VALRELIO.Org.Entities.User ret = EntityServiceUtils.SelectEntity<VALRELIO.Org.Entities.User>(this.DataSourceName, query, null);

            return ret;

        }

        /// <summary>
        /// 根据参数查询
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override IPagedList GetUsersPageList(string strKey, int pageIndex, int pageSize, bool isCount)
        {
            // Every result must be in Normal state and have a UserId greater than 0; the key
            // conditions below are ANDed onto this base.
            var filter = Filter.Equal("State", UserState.Normal) & Filter.GreatThan("UserId", 0);
            if (!string.IsNullOrEmpty(strKey))
            {
                // With strKey "li", a user matches when Name contains "li" anywhere, Code starts
                // with "li", or PinYin or JianPin starts with "LI". The key is upper-cased only
                // for the two pinyin columns.
                filter = filter & (Filter.Like("Name", strKey, matchMode: MatchMode.Anywhere)
                    | Filter.Like("Code", strKey, matchMode: MatchMode.Prefix)
                    | Filter.Like("PinYin", strKey.ToUpper(), matchMode: MatchMode.Prefix)
                    | Filter.Like("JianPin", strKey.ToUpper(), matchMode: MatchMode.Prefix));
            }
            // Rows are ordered by OrderNum ascending before the page is cut.
            var criteria = new Criteria()
                .SetFilter(filter)
                .AddSortsAsc("OrderNum");
            // pageSize is passed before pageIndex here, the reverse of this method's own parameter
            // order; isCount is passed through unchanged.
            return GetPagedEntityList(criteria, pageSize, pageIndex, isCount);
        }

        /// <summary>
        /// 根据用户姓名、简拼、全拼或代码查询
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override VALRELIO.Org.Entities.User[] GetUsersByNameOrCode(string strKey)
        {
            IList<VALRELIO.Org.Entities.User> users = null;
            var filter = Filter.Equal("State", UserState.Normal) & Filter.GreatThan("UserId", 0);
            // The key matching is the same as in GetUsersPageList, but every match comes back in
            // one array instead of a page; an empty key returns all Normal users with a positive
            // UserId.
            if (!string.IsNullOrEmpty(strKey))
            {
                filter = filter & (Filter.Like("Name", strKey, matchMode: MatchMode.Anywhere)
                    | Filter.Like("Code", strKey, matchMode: MatchMode.Prefix)
                    | Filter.Like("PinYin", strKey.ToUpper(), matchMode: MatchMode.Prefix)
                    | Filter.Like("JianPin", strKey.ToUpper(), matchMode: MatchMode.Prefix));
            }
            var criteria = new Criteria()
                .AddSortsAsc("OrderNum")
                .SetFilter(filter);
            // GetEntityList returns an IList, and ToArray converts it to the array the interface
            // expects.
            users = base.GetEntityList(criteria);
            return users.ToArray();
        }

        /// <summary>
        /// 根据从级组织ID查询
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override VALRELIO.Org.Entities.User[] GetUsersByDeptId(long deptId)
        {
            IList<VALRELIO.Org.Entities.User> users = null;
            var filter = Filter.Equal("State", UserState.Normal) & Filter.GreatThan("UserId", 0);
            // Users are matched through the Dept.DeptId path of their department reference, on top
            // of the Normal-state and positive-id filter, and are ordered by OrderNum.
            var criteria = new Criteria()
                .SetFilter(filter & Filter.Equal("Dept.DeptId", deptId) & Filter.Equal("State", UserState.Normal))
                .AddSortsAsc("OrderNum");
            users = base.GetEntityList(criteria);
            return users.ToArray();
        }

        /// <summary>
        /// 根据岗位ID查询
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override VALRELIO.Org.Entities.User[] GetUsersByPostId(long postId)
        {
            IList<VALRELIO.Org.Entities.User> users = null;
            var filter = Filter.Equal("State", UserState.Normal) & Filter.GreatThan("UserId", 0);
            // Post membership comes from IUserRelService. The UserId of each relation for the post
            // feeds an In filter, so a user is found only through a relation record that links it
            // to the post.
            var criteria = new Criteria().SetFilter(filter & Filter.In("UserId", ServiceFactory.GetService<IUserRelService>().GetUserRelsByPostId(postId).Select(q => q.UserId)) & Filter.Equal("State", UserState.Normal))
                .AddSortsAsc("OrderNum");
            users = base.GetEntityList(criteria);
            return users.ToArray();
        }

        /// <summary>
        /// 根据用户标识重置密码
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override int ResetPassWord(long[] userIds)
        {
            // Ids are processed one at a time, each inside its own transaction scope. An empty
            // array does nothing and still returns 0.
            foreach (long userId in userIds)
            {
                using (DefaultTransactionScope scope = DefaultTransactionScope.CreateTransaction())
                {
                    // The user is loaded by primary key inside the scope, so the save below
                    // applies to that loaded entity.
                    VALRELIO.Org.Entities.User user = this.GetEntity(userId);
                    // The platform default password is fetched for each user and applied to the
                    // entity by GetPassword before the save.
                    string pwd = ObjectExtension.GetPlatDefaultUserPassword();
                    ObjectExtension.GetPassword(user, pwd);
                    base.SaveChanges(user);
                    // The scope is marked complete right after the save; the provider update and
                    // the org sync below still run inside the using block.
                    scope.Complete();
                    // 用户密码数据同步
                    UpdateUserPass(user);
                    // 用户同步
                    UserRel userRel = ServiceFactory.GetService<IUserRelService>().GetUserRelByUserId(user.UserId);
                    // Users flagged IsMapUser are skipped, so only non-mapped users produce an
                    // org-unit change record; this step reads both User and Dept from the relation
                    // returned for the user.
                    if (!userRel.User.IsMapUser)
                    {
                        // The change record is built from the relation's id, the user code, the
                        // relation's last update time, and the department id and code.
                        OrgUnitChangeLog orgUnitChange = ObjectExtension.GetOrgUnitChangeLog(userRel.UserRelId, userRel.User.Code, userRel.LastUpdateTime, userRel.Dept.DeptId, userRel.Dept.Code,
                                                                        string.Empty, string.Empty, -1, 1, 0);
                        OrgUnitUpdateInfo orgUnitInfo = ObjectExtension.GetOrgUintUpdateUserInfo(userRel, orgUnitChange);
                        // The assembled update info is sent as an UpdateBussinessInfo operation.
                        ObjectExtension.UserSyncsService(orgUnitInfo, OperationType.UpdateBussinessInfo);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 用户密码变更
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override int ChangeUserPassWord(string oldPass, string newPass, string userCode)
        {
            VALRELIO.Org.Entities.User user = null;
            // passwordCheck is loaded by its own query so that oldPass can be applied to it and
            // its password fields compared with those on user.
            VALRELIO.Org.Entities.User passwordCheck = null;
            // When userCode is given, both objects are loaded by that code; otherwise the
            // session's UserCode value is used for both queries.
            if (!string.IsNullOrEmpty(userCode))
            {
                user = this.GetUserByCode(userCode);
                passwordCheck = this.GetUserByCode(userCode);
            }
            else
            {
                SessionContext ctx = DataContextManager.SessionContext;
                user = this.GetUserByCode(ctx.GetValue("UserCode").ToString());
                passwordCheck = this.GetUserByCode(ctx.GetValue("UserCode").ToString());
            }
            ObjectExtension.GetPassword(passwordCheck, oldPass);// 设置用户原始密码
            // Returns 1 only when both PwdMd5 and PassWord on passwordCheck differ from the values
            // on user; if either one matches, the old password is accepted. For example, a
            // matching PassWord with a differing PwdMd5 still passes.
            if (!passwordCheck.PwdMd5.Equals(user.PwdMd5) && !passwordCheck.PassWord.Equals(user.PassWord)) // 用户校验
            {
                return 1;
            }
            // The new password is applied and saved in a Required-propagation scope, and
            // UpdateUserPass then pushes the new fields to the providers before the scope is
            // disposed.
            using (DefaultTransactionScope scope = new DefaultTransactionScope(PropagationOption.Required))
            {
                ObjectExtension.GetPassword(user, newPass);// 设置用户新密码
                base.SaveChanges(user);
                scope.Complete();
                // 用户密码数据同步
                UpdateUserPass(user);
            }
            // 用户同步
            UserRel userRel = ServiceFactory.GetService<IUserRelService>().GetUserRelByUserId(user.UserId);
            // The sync mirrors ResetPassWord and runs after the transaction block; IsMapUser users
            // are skipped.
            if (!userRel.User.IsMapUser)
            {
                OrgUnitChangeLog orgUnitChange = ObjectExtension.GetOrgUnitChangeLog(userRel.UserRelId, userRel.User.Code, userRel.LastUpdateTime, userRel.Dept.DeptId, userRel.Dept.Code,
                                                                string.Empty, string.Empty, -1, 1, 0);
                OrgUnitUpdateInfo orgUnitInfo = ObjectExtension.GetOrgUintUpdateUserInfo(userRel, orgUnitChange);
                ObjectExtension.UserSyncsService(orgUnitInfo, OperationType.UpdateBussinessInfo);
            }
            // 0 means the password was changed; 1 is returned only by the check above.
            return 0;
        }

        /// <summary>
        /// 更新用户密码
        /// </summary>
        /// <param name="user"></param>
        private void UpdateUserPass(VALRELIO.Org.Entities.User user)
        {
            // OldUserCode is set to the current code because a password update leaves the code
            // unchanged.
            OrgUser orguser = new OrgUser();
            orguser.UserID = user.UserId.ToString();
            orguser.UserName = user.Name;
            orguser.UserCode = user.Code;
            orguser.OldUserCode = user.Code;
            // Only password data is sent as details: the keys F_PWD_MD5, F_PWD_SHA1 and F_PASSWORD
            // carry the entity's PwdMd5, PwdSha1 and PassWord values.
            SerializableDictionary<string, string> details = new SerializableDictionary<string, string>();
            details.Add("F_PWD_MD5", user.PwdMd5);
            details.Add("F_PWD_SHA1", user.PwdSha1);
            details.Add("F_PASSWORD", user.PassWord);
            orguser.UserDetails = details;

            // Every provider in UserUpdateProviderList receives the same OrgUser, and an empty
            // list means nothing is sent.
            foreach (var provider in ObjectExtension.UserUpdateProviderList)
            {
                provider.OrgUserLoader().UpdateUser(orguser);
            }
        }

        /// <summary>
        /// 根据类型标识查询
        /// </summary>
        protected override VALRELIO.Org.Entities.User[] GetUsersByDeptType(string typeName)
        {
            // The query left-joins User to Dept (alias d), then to BizTypeRel (rel) and BizType
            // (t). The condition keeps users whose department links to a business type whose Value
            // equals typeName.
            IEntityQuery query = (IEntityQuery)QueryFactory.Create(METADATA_NAME, "default");
            query.AddJoin("Dept", JoinType.LeftJoin, query.Alias, "d");
            query.AddJoin("BizTypeRel", JoinType.LeftJoin, "d", "rel");
            query.AddJoin("BizType", JoinType.LeftJoin, "rel", "t");
            query.AddCondition(Condition.EqualExpression("t.Value",typeName));

            // Rows are selected from this service's data source and converted to an array.
            VALRELIO.Org.Entities.User[] entitys = EntityServiceUtils.SelectEntityList<VALRELIO.Org.Entities.User>(this.DataSourceName, query, null).ToArray();
            return entitys;
        }
       
        /// <summary>
        /// 删除指定用户信息
        /// </summary>
        protected override int DeleteUserByUserIds(long[] userids)
        {
            // Each id is handed to UserSqlUtils in turn, and an empty array makes no calls.
            foreach (long userid in userids)
            {
                // DateTime.Now is read again for each id, so the users in one call can get
                // slightly different timestamps; 0 is returned after the loop.
                UserSqlUtils.DeleteUserByUserId(userid, DateTime.Now, this.DataSourceName);
            }
            return 0;
        }

        /// <summary>
        /// 获取用户头像信息
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override VALRELIO.Org.Entities.User GetUserImage(long userId)
        {
            // The user is fetched by primary key, and ExpandLobProperties is then asked to load
            // the UserImage large-object property onto it, so the returned entity carries the
            // image.
            VALRELIO.Org.Entities.User user = GetEntity(userId);
            EntityServiceUtils.ExpandLobProperties(DataSourceName, user, "UserImage");
            return user;
        }

        /// <summary>
        /// 更新个人信息
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override VALRELIO.Org.Entities.User UpdateUserInfo(string token, VALRELIO.Org.Entities.User user)
        {
            //获取用户标识
            long userID = Authentication.Instance.GetUserIDByTempCredential(token);
            // A temporary credential that resolves to -1 counts as unrecognised and raises
            // OrgOptException before anything is read or saved.
            if (userID == -1)
            {
                throw new OrgOptException(OrgOptException.GET_USER_ID_FAILURE);
            }
            // The stored user is loaded by the id resolved from the token, not by user.UserId, so
            // only the token's own account is changed.
            VALRELIO.Org.Entities.User dbUser = this.GetEntity(userID);
            // A null UserImage leaves the stored image as it is. The five contact fields below are
            // copied unconditionally, so null values in them overwrite stored data.
            if (user.UserImage != null)
            {
                dbUser.UserImage = user.UserImage;
            }
            dbUser.WorkPhone = user.WorkPhone;
            dbUser.MobilePhone = user.MobilePhone;
            dbUser.Email = user.Email;
            dbUser.PhoneNumberVisible = user.PhoneNumberVisible;
            dbUser.WorkingLocation = user.WorkingLocation;
            base.SaveChanges(dbUser);

            // 同步用户数据
            UserRel userRel = ServiceFactory.GetService<IUserRelService>().GetUserRelByUserId(userID);
            // As in the password paths, the sync is skipped for users flagged IsMapUser.
            if (!userRel.User.IsMapUser)
            {
                OrgUnitChangeLog orgUnitChange = ObjectExtension.GetOrgUnitChangeLog(userRel.UserRelId, userRel.User.Code, userRel.LastUpdateTime, userRel.Dept.DeptId, userRel.Dept.Code,
                                                                string.Empty, string.Empty, -1, 1, 0);
                OrgUnitUpdateInfo orgUnitInfo = ObjectExtension.GetOrgUintUpdateUserInfo(userRel, orgUnitChange);
                ObjectExtension.UserSyncsService(orgUnitInfo, OperationType.UpdateBussinessInfo);
            }
            // The entity just saved is returned, not the object passed in.
            return dbUser;
        }

        /// <summary>
        /// 判断属组组织是否是映射组织
        /// </summary>
        [VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        protected override VALRELIO.Org.Entities.User ExistOrgMapUser(long platFormId, long userId)
        {
            // Looks for a Normal-state mapped user whose SourcePlatformId and SourceUserId equal
            // the arguments, which shows whether that external user already has a local mapped
            // user.
            Condition filter = Condition.Equal("State", UserState.Normal)
                & Condition.GreatThan("UserId", 0)
                & Condition.Equal("IsMapUser", true)
                & Condition.Equal("SourcePlatformId", platFormId)
                & Condition.Equal("SourceUserId", userId);
            IEntityQuery query = (IEntityQuery)QueryFactory.Create(METADATA_NAME, "default");
            query.AddCondition(filter);
            User user = EntityServiceUtils.SelectEntity<User>(this.DataSourceName, query, null);
            return user;
        }

        /// <summary>
        /// Binds the service to the User metadata name; because it is protected, only derived
        /// classes can call it directly.
        /// </summary>
        protected UserService()
            : base(METADATA_NAME)
        {
        }

        /// <summary>
        /// Lets a derived class run the same logic against a different entity name.
        /// </summary>
        protected UserService(string entityName)
            : base(entityName)
        {
        }
    }
}
