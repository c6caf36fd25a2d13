/*
 * Keeps the links between users and the department and position nodes of an org tree, and answers
 * queries over them. Creating a user runs createUserRel, which checks and fills in the user,
 * inserts it with its identity and password, and then calls AddUserToUserRel for the department
 * link and any post links. AddUserToUserRel is the one place in this class that inserts relation
 * rows; it also writes a history row, may move the user's own department and sends sync notices.
 * Edits and moves go through EditUserRel and changeUserDept, which mostly stop old relations with
 * UserHelper.stopUserRel and add new ones. Department lookups made while creating users are cached
 * in the session context under "0$" plus the department id, and registered user update providers
 * hear about added, changed and removed users after the local writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Common.Logging;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Org.Utils;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.Common.Context;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Org.ObjectUpdateInterface;
using VALRELIO.Runtime.Biz.Service;
using UserHelper = VALRELIO.Org.Services.ObjectExtension;

namespace VALRELIO.Org.Services
{
    using VALRELIO.Runtime.Common;
    using VALRELIO.Runtime.EntityService;
    using VALRELIO.Runtime.EntityService.Projections;
    using VALRELIO.Runtime.Core.Transactions;
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Runtime.Metadata.Model.BizComponent;
    using VALRELIO.Auth.Permission.Caching;

    /// <summary>
    /// Business service bound to the UserRel entity. It overrides the protected hooks of
    /// AbstractUserRelService, so callers reach these methods through that base class rather than
    /// directly.
    /// </summary>
    [Business("VALRELIO.Org.UserRel", MetadataRuntimeType.Business)]
    public class UserRelService : AbstractUserRelService
    {
        /// <summary>
        /// Shared by all instances. In this class it only traces the users that AddUserBatch skips.
        /// </summary>
        private static IGTPLog logger = VALRELIOLogManager.GetLogger<UserRelService>();

        public IBizAuthItemInfo authItemInfo { get; set; }

        /// <summary>
        /// Binds the service to the UserRel entity name. The constructor below lets a subclass bind
        /// another entity name instead.
        /// </summary>
        protected UserRelService() : base("VALRELIO.Org.UserRel")
        {
        }

        protected UserRelService(string entityName) : base(entityName)
        {
        }

        /// <summary>
        /// Loads the relation by id, then reloads the user's FunctionType through the function type
        /// service by its Id, so the returned user carries the entity that service returns.
        /// AddUserToUserRel uses this reload before it rebuilds role SQL.
        /// </summary>
        [Generated]
        protected override UserRel GetUserRelById(long UserRelId)
        {
            UserRel userRel = GetEntity(UserRelId);
            if (userRel.User.FunctionType != null)
            {
                userRel.User.FunctionType = ServiceFactory.GetService<IFunctionTypeService>().GetEntity(userRel.User.FunctionType.Id);
            }
            return userRel;
        }

        /// <summary>
        /// Returns the user's main department relation with PostName and PostId filled from the
        /// user's post relations under that department. It returns null when the user has no active
        /// main relation. UpdateUserRel relies on PostId to work out which posts were added or
        /// removed.
        /// </summary>
        [Generated]
        protected override UserRel GetUserRelInCludePost(long userId, long deptId)
        {
            UserRel userRel = GetUserRelByUserId(userId);
            // A null relation skips the post query. The post query matches RelType 1 rows whose
            // ParentNodeId is the main department, so only posts directly under that department
            // are joined.
            QueryUser[] queryUsers = userRel == null ? null : GetPostQueryUsersByDeptId(userRel.Dept.DeptId, userRel.User.UserId);
            if (queryUsers != null)
            {
                // Names and ids are joined in the same order. For example, posts 31 "A" and 32 "B"
                // give PostName "A,B" and PostId "31,32". EditUserRel later splits PostId on
                // commas and parses each part as a long.
                userRel.PostName = string.Join(",", queryUsers.Select(query => query.DeptName));
                userRel.PostId = string.Join(",", queryUsers.Select(query => query.DeptId));
            }
            // The same FunctionType reload as GetUserRelById, guarded here because the relation
            // may be null.
            if (userRel != null && userRel.User.FunctionType != null)
            {
                userRel.User.FunctionType = ServiceFactory.GetService<IFunctionTypeService>().GetEntity(userRel.User.FunctionType.Id);
            }
            return userRel;
        }

        /// <summary>
        /// Selects the single relation that is Normal, belongs to the user, and has RelType 0 and
        /// IsMainRel 1, which is the user's main department link. GetUserRelInCludePost treats a
        /// null result as "no main relation".
        /// </summary>
        [Generated]
        protected override UserRel GetUserRelByUserId(long userId)
        {
            Condition filter = Condition.Equal("State", UserState.Normal)
                & Condition.Equal("User.UserId", userId)
                & Condition.Equal("RelType", 0)
                & Condition.Equal("IsMainRel", 1);

            // Builds the query from the entity's "default" query definition and then adds the
            // filter, so the conditions apply on top of whatever that definition selects.
            var query = QueryFactory.Create(METADATA_NAME, "default") as IEntityQuery;
            query.AddCondition(filter);

            return EntityServiceUtils.SelectEntity<UserRel>(DataSourceName, query, null);
        }

        /// <summary>
        /// Runs createUserRel inside a transaction scope with Required propagation, so the user
        /// insert, identity, password and relation writes commit or roll back together. If
        /// createUserRel throws, Complete is never reached and the scope is disposed without
        /// completing. Complete is called before the providers run, so the provider calls happen
        /// after the scope is marked complete but before it is disposed.
        /// </summary>
        [Generated]
        protected override QueryUser AddUserRel(UserRel userRel, int createType)
        {
            using (var ts = new DefaultTransactionScope(PropagationOption.Required))
            {
                QueryUser queryUser = createUserRel(userRel, createType);
                ts.Complete();
                //用户维护集成接口
                if (UserHelper.UserUpdateProviderList.Count > 0)
                {
                    // Built once from the inserted user and handed to each provider. By this point
                    // createUserRel has filled in the defaults for Sex and State, which ToOrgUser
                    // reads.
                    OrgUser orgUser = ToOrgUser(userRel.User);
                    foreach (UserProvider userProvider in UserHelper.UserUpdateProviderList)
                    {
                        userProvider.OrgUserLoader().AddUser(orgUser);
                    }
                }
                return queryUser;
            }
        }

        /// <summary>
        /// 内部维护方法，不是接口的实现
        /// 不包含事务
        /// </summary>
  
        private QueryUser createUserRel(UserRel userRel, int creatType, bool isUpdateRole = true)
        {
            // This is the shared body of AddUserRel, which wraps it in a transaction scope, and of
            // AddUserBatch, which calls it with createType 2. The order is: check name and code,
            // fill defaults, insert the user, insert any identity, set the password, then create
            // relations according to creatType. The post branches return a small QueryUser; all
            // other branches reload the full view row at the end. The department is read from
            // userRel.User.Dept, so the caller must set User.Dept.
            IUserService _userService = ServiceFactory.GetService<IUserService>();
            IDeptService _deptService = ServiceFactory.GetService<IDeptService>();

        
            #region 验证用户名或通过memory缓存(如果存在缓存，则不需要验证了)
            // The parent department is cached under "0$" plus its id, so a batch of users in the
            // same department loads it once. AddUserBatch reads and writes the same key. Without a
            // session context the department is loaded on every call and nothing is cached.
            Dept parentDept = null;
            
            if (DataContextManager.SessionContext != null &&DataContextManager.SessionContext.Contains("0$" + userRel.User.Dept.DeptId))
            {
                parentDept = DataContextManager.SessionContext.GetValue("0$" + userRel.User.Dept.DeptId) as Dept;
            }
            else
            {
                parentDept = _deptService.GetDeptByDeptId(userRel.User.Dept.DeptId);
                if (DataContextManager.SessionContext != null)
                {
                    DataContextManager.SessionContext.SetValue("0$" + userRel.User.Dept.DeptId, parentDept);
                }    
            }
            


            // A missing name or code is rejected before any write. The message argument is the
            // alias of the User entity taken from its metadata.
            if (string.IsNullOrEmpty(userRel.User.Name))
            {
                string strName = ((IMetadataObject)MetadataHelper.Instance.GetPersistentEntityInfo(User.METADATA_NAME).Alias).ToString();

                throw new OrgOptException(OrgOptException.NOT_NULL_NAME, new object[] { strName });
            }
            if (string.IsNullOrEmpty(userRel.User.Code))
            {
                string strName = ((IMetadataObject)MetadataHelper.Instance.GetPersistentEntityInfo(User.METADATA_NAME).Alias).ToString();
                throw new OrgOptException(OrgOptException.NOT_NULL_CODE, strName);
            }
            // Duplicate codes are only checked for the CreateNewUser type. Other create types skip
            // the check; AddUserBatch, for example, makes its own code decisions before calling
            // this method.
            if (creatType == (int)CreateType.CreateNewUser)
            {
                if (UserHelper.IsExitsUserCode(userRel.User.Code))
                {
                    throw new OrgOptException(OrgOptException.EXIST_SAME_USER_CODE, new object[] { userRel.User.Code });
                }
            }
            #endregion

            #region 设置数据默认值
            // The full pinyin and initial-letter spellings of the name are stored in upper case.
            // The keyword searches in GetUsers and the paged queries also upper-case the key
            // before matching these fields.
            if (string.IsNullOrEmpty(userRel.User.PinYin))
                userRel.User.PinYin = SpellCodeHelper.GetAllPYLetters(userRel.User.Name).ToUpper();
            if (string.IsNullOrEmpty(userRel.User.JianPin))
                userRel.User.JianPin = SpellCodeHelper.GetFirstPYLetter(userRel.User.Name).ToUpper();
            // Missing State and Sex default to Normal and Male. ToOrgUser dereferences both, so
            // these defaults must be set before the provider notice is built.
            if (userRel.User.State == null)
                userRel.User.State = UserState.Normal;
            if (userRel.User.Sex == null)
                userRel.User.Sex = Gender.Male;
            if (!userRel.User.IsMapUser)
                userRel.User.IsMapUser = false;
            // An OrderNum of 0 means "not set". The user is placed after the current highest order
            // in its department; for example, a maximum of 12 gives 13.
            if (userRel.User.OrderNum == 0)
            {
                userRel.User.OrderNum = UserHelper.GetMaxUserOrderId(userRel.User.Dept.DeptId) + 1;
            }
            // A relation without its own department uses the user's department, loaded above.
            if (userRel.Dept == null)
                userRel.Dept = parentDept;
            // Creation and update times both take the same local clock reading at insert.
            userRel.User.LastUpdateTime = DateTime.Now;
            userRel.User.CreateTime = DateTime.Now;
            // When an image source is given, the image is loaded from it before insert. An empty
            // source leaves UserImage as the caller set it.
            if(!string.IsNullOrEmpty(userRel.User.UserImageSrc))
            {
                userRel.User.UserImage = UserHelper.GetUserImageBySrc(userRel.User.UserImageSrc);
            }
            #endregion

            // The user must be inserted first: the identity below, the password save and every
            // relation created later read the UserId that this insert produces.
            _userService.InsertEntity(userRel.User);
            //插入USER后，转变状态
            userRel.AcceptChanges();

            // The identity gets the new UserId before its insert. A history snapshot is written
            // right after, as in UpdateUserIdentity.
            UserIdentity userIdentity = userRel.User.UserIdentity;
            if (userIdentity != null)
            {
                IUserIdentityService _UserIdentityService = ServiceFactory.GetService<IUserIdentityService>();

                userIdentity.UserId = userRel.User.UserId;
                _UserIdentityService.InsertEntity(userIdentity);

                //更新有变，新增历史数据
                AddUserIdentityHistory(userIdentity);

            }

            //create account for user linked 
            if (!userRel.User.IsMapUser)
            {
                // Passwords are only set for users that are not mapped. An explicit PassWord goes
                // through GetPassword and the user is saved again. With no PassWord and no PwdMd5
                // the platform default password is used. When only PwdMd5 is present it is kept as
                // given.
                if (!string.IsNullOrEmpty(userRel.User.PassWord))
                {
                    userRel.User.GetPassword(userRel.User.PassWord);
                    _userService.SaveChanges(userRel.User);
                }
                else
                {
                    if (string.IsNullOrEmpty(userRel.User.PwdMd5))
                    {
                        string password = UserHelper.GetPlatDefaultUserPassword();
                            userRel.User.GetPassword(password);
                            _userService.SaveChanges(userRel.User);
                    }
                }              
            }
            // Clears the change tracking again after the password save, so later saves on this
            // object start with an empty change set.
            userRel.AcceptChanges();

            // For CreateNewUser with PostId "31,32", the department relation is created with
            // IsBelongsPost true, and then a Main post relation is created for post 31 and one for
            // post 32. Each part must parse as a long or long.Parse throws. Without PostId only
            // the department relation is created, with IsBelongsPost false.
            if (creatType == (int)CreateType.CreateNewUser)
            {
                #region 如果选择多部门主岗的情况
                if (!string.IsNullOrEmpty(userRel.PostId))
                {
                    string[] strArray = userRel.PostId.Split(',');
                    // userRel is replaced by the stored relation returned here, so the final view
                    // lookup uses the real UserRelId.
                    userRel = AddUserToUserRel(userRel.User, parentDept, VALRELIOIsMainRel.Main, VALRELIORelType.Dept, userRel.IsLeader, true, isUpdateRole);

                    foreach (string postId in strArray)
                    {
                        Dept post = _deptService.GetEntity(long.Parse(postId));
                        AddUserToUserRel(userRel.User, post, VALRELIOIsMainRel.Main, VALRELIORelType.Dept_Post, userRel.IsLeader, false, isUpdateRole);
                    }
                }
                else//如果选择单岗主部门
                {
                    userRel = AddUserToUserRel(userRel.User, parentDept, VALRELIOIsMainRel.Main, VALRELIORelType.Dept, userRel.IsLeader, false, isUpdateRole);
                }

                #endregion
            }
            else if (creatType == (int)CreateType.AddUserToPost)
            {
                #region 维护岗位用户 主岗
                // When the target node is a Position, the user also needs a relation to the
                // position's parent department. If that relation already exists, only the post
                // relation is added. Otherwise the parent, loaded by ParentDeptId, gets a Main
                // Dept relation marked as belonging to a post, and then the post relation is
                // added. A Common target gets a single Dept relation.
                Dept postParentDept = null;
                if (parentDept.NodeType.Equals(DeptNodeType.Position))
                {
                    if (UserHelper.IsExitsUserRel(parentDept.ParentNodeId, userRel.User.UserId, DataSourceName))
                    {
                        userRel = AddUserToUserRel(userRel.User, parentDept, VALRELIOIsMainRel.Main, VALRELIORelType.Dept_Post, userRel.IsLeader, false, isUpdateRole);
                    }
                    else
                    {
                        postParentDept = _deptService.GetEntity(parentDept.ParentDeptId);
                        userRel = AddUserToUserRel(userRel.User, postParentDept, VALRELIOIsMainRel.Main, VALRELIORelType.Dept, userRel.IsLeader, true, isUpdateRole);
                        AddUserToUserRel(userRel.User, parentDept, VALRELIOIsMainRel.Main, VALRELIORelType.Dept_Post, userRel.IsLeader, false, isUpdateRole);
                    }
                }
                else
                {
                    userRel = AddUserToUserRel(userRel.User, parentDept, VALRELIOIsMainRel.Main, VALRELIORelType.Dept, userRel.IsLeader, false, isUpdateRole);
                }

                // Returns only the relation and user ids; the view row is not reloaded on this
                // path.
                return new QueryUser
                {
                    UserRelId = userRel.UserRelId,
                    UserId = userRel.User.UserId
                };
                #endregion
            }
            else if (creatType == (int)CreateType.AddUserToPaPost)
            {
                #region 维护岗位用户  兼岗
                // The same structure as the branch above, but every relation keeps the caller's
                // IsMainRel instead of forcing Main, so the user can be added part-time.
                Dept postParentDept = null;
                if (parentDept.NodeType.Equals(DeptNodeType.Position))
                {
                    if (UserHelper.IsExitsUserRel(parentDept.ParentNodeId, userRel.User.UserId, DataSourceName))
                    {
                        userRel = AddUserToUserRel(userRel.User, parentDept, userRel.IsMainRel, VALRELIORelType.Dept_Post, userRel.IsLeader, false, isUpdateRole);
                    }
                    else
                    {
                        postParentDept = _deptService.GetEntity(parentDept.ParentDeptId);
                        userRel = AddUserToUserRel(userRel.User, postParentDept, userRel.IsMainRel, VALRELIORelType.Dept, userRel.IsLeader, true, isUpdateRole);
                        AddUserToUserRel(userRel.User, parentDept, userRel.IsMainRel, VALRELIORelType.Dept_Post, userRel.IsLeader, false, isUpdateRole);
                    }
                }
                else
                {
                    userRel = AddUserToUserRel(userRel.User, parentDept, userRel.IsMainRel, VALRELIORelType.Dept, userRel.IsLeader, false, isUpdateRole);
                }

                return new QueryUser
                {
                    UserRelId = userRel.UserRelId,
                    UserId = userRel.User.UserId
                };
                #endregion
            }

            // CreateNewUser and any other create type end here and reload the full QueryUser view
            // row by the id of the last relation returned from AddUserToUserRel.
            IQueryEntityService queryService = ServiceFactory.GetService(new QueryUser().GetTypeName()) as IQueryEntityService;
            return ((IQueryService)queryService).GetEntity(userRel.UserRelId) as QueryUser;
           
        }

        /// <summary>
        /// Imports users row by row with no transaction scope of its own, so rows processed before
        /// a failure stay written. A code that already exists in the same department is logged and
        /// skipped. Otherwise userFlag decides what happens: 1 collects the code for the returned
        /// message, 2 creates the user under a generated code, and any other value links the
        /// existing user to the row's department. Users whose code is new are created. The result
        /// is "OK" or a message listing the collected codes.
        /// </summary>
        [Generated]
        protected override string AddUserBatch(UserRel[] userRels, int userFlag,bool isUpdateRoleCache)
        {
            string msg = "OK";
            List<string> exitsCodeList = new List<string>();
            //只为更新没岗位的角色用户，且不给用户管理管理员。
            List<OrgUser> orgUserList = new List<OrgUser>();
            Dept currDept = null;//用户所在部门
            IDeptService _deptService = ServiceFactory.GetService<IDeptService>();
            IUserRelService userRelService = ServiceFactory.GetService<IUserRelService>();
            
            foreach (UserRel userRel in userRels)
            {
                // The existing user's main department is compared with the row's department, so a
                // user with the same code in another department is handled by userFlag rather than
                // skipped.
                User existingUser = ServiceFactory.GetService<IUserService>().GetUserByCode(userRel.User.Code);
                if (existingUser != null && !string.IsNullOrEmpty(existingUser.Code))
                {
                    //不允许相同部门下存在用户编码相同的用户
                    if (existingUser.Dept.DeptId == userRel.Dept.DeptId)
                    {
                        logger.WriteTraceLog(
                           LogLevel.Info,
                            "部门：" + existingUser.Dept.Name + "下 "
                            + "存在相同编码为：" + existingUser.Code + "的用户【" + existingUser.Name + "】和【" + userRel.User.Name + "】系统自动忽略"
                        );
                        continue;
                    }

                    //是否允许用户名相同
                    if (userFlag == 1)
                    {
                        exitsCodeList.Add(existingUser.Code);
                    }
                    else if (userFlag == 2)
                    {//修改用户编码

                        // Generates a replacement code from the given one before creating, so the
                        // new user does not clash with the existing one.
                        userRel.User.Code = UserHelper.CreateUserCode(userRel.User.Code);
                        createUserRel(userRel, 2);
                        orgUserList.Add(ToOrgUser(userRel.User));
                    }
                    else
                    {//修改用户所在部门
                        // Uses the same "0$" cache key as createUserRel, so departments loaded by
                        // either method are shared for the session. The session context is used
                        // here without the null check that createUserRel has.
                        if (DataContextManager.SessionContext.Contains("0$" + userRel.Dept.DeptId))
                        {
                            currDept = DataContextManager.SessionContext.GetValue("0$" + userRel.Dept.DeptId) as Dept;
                        }
                        else
                        {
                            currDept = _deptService.GetDeptByDeptId(userRel.Dept.DeptId);
                            DataContextManager.SessionContext.SetValue("0$" + userRel.Dept.DeptId, currDept);
                        }
                        // Looks up a current view row for this user code in this department code
                        // (arguments are department code first). When one exists, the user is
                        // already linked and nothing is added.
                        QueryUser existingRel = userRelService.GetQueryUserByUserCodeAndDeptCode(currDept.Code, userRel.User.Code);
                        
                        if (existingRel == null || string.IsNullOrEmpty(existingRel.UserCode))
                        {
                            // A Common department gets the existing user as an Assit Dept
                            // relation. A Position first ensures an Assit relation to its parent
                            // (found by ParentNodeId) and then adds the Assit post relation.
                            if (currDept.NodeType.Equals(DeptNodeType.Common))
                            {
                                AddUserToUserRel(existingUser, currDept, VALRELIOIsMainRel.Assit, VALRELIORelType.Dept, userRel.IsLeader, false, true);
                            }
                            else if (currDept.NodeType.Equals(DeptNodeType.Position))
                            {//如果存在编码相同的用户 则当成维护保留主岗用户处理
                                Dept parentDept = _deptService.GetEntity(currDept.ParentNodeId);
                                if (!UserHelper.IsExitsUserRel(parentDept.DeptId, existingUser.UserId, DataSourceName))
                                {//主岗的主部门没有该用户则插入 主岗的主部门
                                    AddUserToUserRel(existingUser, parentDept, VALRELIOIsMainRel.Assit, VALRELIORelType.Dept, userRel.IsLeader, true, true);
                                }
                                AddUserToUserRel(existingUser, currDept, VALRELIOIsMainRel.Assit, VALRELIORelType.Dept_Post, userRel.IsLeader, false, true);
                            }
                        }
                    }
                }
                else
                {//用户不存在
                    createUserRel(userRel, 2);
                    orgUserList.Add(ToOrgUser(userRel.User));
                }
            }

            //用户维护集成接口
            if (UserHelper.UserUpdateProviderList.Count > 0)
            {
                foreach (UserProvider userProvider in UserHelper.UserUpdateProviderList)
                {
                    userProvider.OrgUserLoader().AddUserList(orgUserList);
                }
            }

            if (exitsCodeList.Count > 0)
            {
                // Codes are joined with commas after the fixed message text; when the list is
                // empty the result stays "OK".
                msg = "以下用户编码存在重复 请检查" + string.Join(",", exitsCodeList);
            }
            return msg;
        }

        /// <summary>
        /// 添加集成模块调用的OrgUser实体
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        private OrgUser ToOrgUser(User user)
        {
            // Flattens a user into the integration OrgUser: id, name and code as top-level fields,
            // plus a detail map keyed by column names. Numeric and boolean values become strings
            // with ToString, Sex contributes its Name and State its Value, so both must be set.
            OrgUser orgUser = new OrgUser();
            orgUser.UserID = user.UserId.ToString();
            orgUser.UserName = user.Name;
            orgUser.UserCode = user.Code;
            SerializableDictionary<string, string> values = new SerializableDictionary<string, string>();
            values.Add("F_IS_MAP_USER", user.IsMapUser.ToString());
            values.Add("F_PINYIN", user.PinYin);
            values.Add("F_JIANPIN", user.JianPin);
            values.Add("F_PWD_MD5", user.PwdMd5);
            values.Add("F_PWD_SHA1", user.PwdSha1);
            values.Add("F_PASSWORD", user.PassWord);
            values.Add("F_ID_NUMBER", user.IdNumber);
            values.Add("F_MOBILE_PHONE", user.MobilePhone);
            values.Add("F_ORDER_NUM", user.OrderNum.ToString());
            values.Add("F_SEX", user.Sex.Name);
            values.Add("F_SOURCE_PLATFORM_ID", user.SourcePlatformId.ToString());
            values.Add("F_SOURCE_USER_ID", user.SourceUserId.ToString());
            values.Add("F_STATE", user.State.Value);

            orgUser.UserDetails = values;
            return orgUser;
        }
        /// <summary>
        /// Builds the update notice for EditUserRel. OldUserCode is set only when the code changed,
        /// so providers can tell a rename from an ordinary edit. The detail map carries fewer
        /// fields than the add notice: it has no password, mapping or state columns. EditUserRel
        /// builds it before copying any field, so Olduser still holds the stored values.
        /// </summary>
        private OrgUser ToOrgUser(User Olduser , User user)
        {
            OrgUser orgUser = new OrgUser();
            orgUser.UserID = user.UserId.ToString();
            orgUser.UserName = user.Name;

            if (!Olduser.Code.Equals(user.Code))
                orgUser.OldUserCode = Olduser.Code;
            orgUser.UserCode = user.Code;
            SerializableDictionary<string, string> values = new SerializableDictionary<string, string>();
            values.Add("F_PINYIN", user.PinYin);
            values.Add("F_JIANPIN", user.JianPin);
            values.Add("F_ID_NUMBER", user.IdNumber);
            values.Add("F_MOBILE_PHONE", user.MobilePhone);
            values.Add("F_ORDER_NUM", user.OrderNum.ToString());
            values.Add("F_SEX", user.Sex.Name);
            orgUser.UserDetails = values;
            return orgUser;
        }

        [Generated]
        protected override QueryUser[] GetQueryUserByUserId(long userid)
        {
            // All of the user's active relations where both the relation and the user are Normal.
            // Sorting is main relations first, then higher RelType first, then UserOrder
            // ascending. GetCurrentUserRelIds and GetCurrentDeptIds return their ids in this
            // order.
            Filter userStateFilter = Filter.Equal("UserId", userid)
                & Filter.Equal("State", UserState.Normal)
                & Filter.Equal("UserState", UserState.Normal);

            IList<QueryUser> queryUsers = null;
             Criteria criteria = new Criteria().SetFilter(userStateFilter)
                            .AddSortsDesc("IsMainRel").AddSortsDesc("RelType").AddSortsAsc("UserOrder");

             queryUsers = (ServiceFactory.GetService("VALRELIO.Org.QueryUser") as IQueryEntityService<QueryUser>)
                 .GetEntityList(criteria);
            return queryUsers.ToArray();
        }

        [Generated]
        protected override QueryUser[] GetQueryUserByUserCode(string userCode)
        {
            // Unlike the query by id, this filters only on relation State and leaves the
            // user-state check to whatever the helper adds.
            Filter filter = Filter.Equal("UserCode", userCode) & Filter.Equal("State", UserState.Normal);
            return UserHelper.getQueryUserByFilter(filter);
        }

        [Generated]
        protected override QueryUser UpdateUserRel(UserRel userRel)
        {

            // Edits are applied to the user's main department relation with its posts attached. A
            // missing main relation is reported as a deleted entity.
            UserRel temuserRel = GetUserRelInCludePost(userRel.User.UserId, userRel.Dept.DeptId);
            if (temuserRel == null)
            {
                throw new OrgOptException(OrgOptException.ENTITYISDELETE);
            }
            QueryUser queryUser = EditUserRel(userRel, temuserRel);
            return queryUser;

        }

        /// <summary>
        /// Copies the edited values in userRel onto the stored relation temUserRel and saves the
        /// stored copy, so only fields copied here reach the database. The order is: user fields,
        /// leader flag, removed posts, department move, added posts, role cache, then the sync
        /// notice. roleAttrsChanged records a change to Sex or FunctionType, either of which needs
        /// the user's role cache rebuilt.
        /// </summary>
        private QueryUser EditUserRel(UserRel userRel, UserRel temUserRel)
        {
            // These feed the change log sent at the end. They keep the empty and -1 defaults when
            // the code and the department do not change.
            string oldCode = string.Empty, oldDeptCode = string.Empty;
            long oldDeptId = -1;

            bool roleAttrsChanged = false;
            #region maintain user and userrel
            //得到对应的Dao

            IUserService _userService = ServiceFactory.GetService<IUserService>();
            IDeptService _deptService = ServiceFactory.GetService<IDeptService>();

            //如果岗位/人员该条记录已经被删除  也抛异常吧
            if (temUserRel.State.Equals(UserState.Stop))
            {
                // A stopped relation is treated the same as a deleted one.
                throw new OrgOptException(OrgOptException.ENTITYISDELETE);
            }

            // Built before any field is copied, so the old user still holds the stored code and
            // OldUserCode can be detected.
            OrgUser updatedOrgUser = ToOrgUser(temUserRel.User, userRel.User);

            #region maintain User   维护用户的时候先维护它
            // Sex is one of the attributes that role membership depends on, so changing it sets
            // the flag that rebuilds the role cache below.
            if (!temUserRel.User.Sex.Equals(userRel.User.Sex))
            {
                roleAttrsChanged = true;
                temUserRel.User.Sex = userRel.User.Sex;
            }
            if (!temUserRel.User.Name.Equals(userRel.User.Name))
            {

                temUserRel.User.Name = userRel.User.Name;
            }
            // A code change records the old code for the change log, then rejects the new code if
            // another Normal user has it, compared case-insensitively and excluding this user.
            if (!userRel.User.Code.Equals(temUserRel.User.Code))
            {
                //用户编码不可修改  修改则新增个用户 这里主要   用户离职 入职又叫原来的编号 冲突
                oldCode = temUserRel.User.Code;
                temUserRel.User.Code = userRel.User.Code;
                if (IsExitsUserCodeForUpdate(userRel.User.Code,userRel.User.UserId))
                {
                    throw new OrgOptException(OrgOptException.EXIST_SAME_USER_CODE, new object[] { userRel.User.Code });
                }
            }
            // These string fields are copied when the stored value is empty or different. Skipping
            // equal values keeps the change summary empty when nothing was edited, which controls
            // the save below.
            if (string.IsNullOrEmpty(temUserRel.User.PinYin) || !temUserRel.User.PinYin.Equals(userRel.User.PinYin))
                temUserRel.User.PinYin = userRel.User.PinYin;
            
            if (string.IsNullOrEmpty(temUserRel.User.JianPin) || !temUserRel.User.JianPin.Equals(userRel.User.JianPin))
                temUserRel.User.JianPin = userRel.User.JianPin;

            if (string.IsNullOrEmpty(temUserRel.User.WorkPhone) || !temUserRel.User.WorkPhone.Equals(userRel.User.WorkPhone))
                temUserRel.User.WorkPhone = userRel.User.WorkPhone;

            if (string.IsNullOrEmpty(temUserRel.User.WorkingLocation) || !temUserRel.User.WorkingLocation.Equals(userRel.User.WorkingLocation))
                temUserRel.User.WorkingLocation = userRel.User.WorkingLocation;
            // A changed or previously empty FunctionType also marks the role cache for a rebuild.
            if (temUserRel.User.FunctionType == null || !temUserRel.User.FunctionType.Equals(userRel.User.FunctionType))
            {
                roleAttrsChanged = true;
                temUserRel.User.FunctionType = userRel.User.FunctionType;
            }
            if (!temUserRel.User.FunctionLevel.Equals(userRel.User.FunctionLevel))
                temUserRel.User.FunctionLevel = userRel.User.FunctionLevel;
            if (!temUserRel.User.OrderNum.Equals(userRel.User.OrderNum))
                temUserRel.User.OrderNum = userRel.User.OrderNum;
            if (string.IsNullOrEmpty(temUserRel.User.IdNumber) || !temUserRel.User.IdNumber.Equals(userRel.User.IdNumber))
                temUserRel.User.IdNumber = userRel.User.IdNumber;
            if (string.IsNullOrEmpty(temUserRel.User.MobilePhone) || !temUserRel.User.MobilePhone.Equals(userRel.User.MobilePhone))
                temUserRel.User.MobilePhone = userRel.User.MobilePhone;
            if (string.IsNullOrEmpty(temUserRel.User.Email) || !temUserRel.User.Email.Equals(userRel.User.Email))
                temUserRel.User.Email = userRel.User.Email;
            if (string.IsNullOrEmpty(temUserRel.User.DocumentsType) || !temUserRel.User.DocumentsType.Equals(userRel.User.DocumentsType))
                temUserRel.User.DocumentsType = userRel.User.DocumentsType;
            // A new image source replaces the stored image; an empty source leaves the current
            // image alone.
            if(!string.IsNullOrEmpty(userRel.User.UserImageSrc))
            {
                temUserRel.User.UserImage = UserHelper.GetUserImageBySrc(userRel.User.UserImageSrc);
            }
            // Spellings that are still empty after copying are derived from the new name, as
            // createUserRel does on insert.
            if (string.IsNullOrEmpty(temUserRel.User.PinYin))
                temUserRel.User.PinYin = SpellCodeHelper.GetAllPYLetters(userRel.User.Name).ToUpper();
            if (string.IsNullOrEmpty(temUserRel.User.JianPin))
                temUserRel.User.JianPin = SpellCodeHelper.GetFirstPYLetter(userRel.User.Name).ToUpper();

            // The user is saved, identity updated and providers notified only when the relation's
            // change summary lists changed properties. With no changes all three steps are
            // skipped.
            if (temUserRel.GetChangeSummary().ChangedProperties.Length > 0)
            {
                temUserRel.User.LastUpdateTime = DateTime.Now;
                _userService.SaveChanges(temUserRel.User);
                temUserRel.AcceptChanges();

                //USER IDENTITY
                UserIdentity userIdentity = userRel.User.UserIdentity;
                if (userIdentity != null)
                {

                    // The identity is merged by user id rather than by identity id, so it works
                    // whether or not the user already has one.
                    UpdateUserIdentity(userIdentity, userRel.User.UserId);

                }

                if (UserHelper.UserUpdateProviderList.Count > 0)
                {
                    foreach (UserProvider userProvider in UserHelper.UserUpdateProviderList)
                    {
                        userProvider.OrgUserLoader().UpdateUser(updatedOrgUser);
                    }
                }
            }

            #endregion
            // The flag is applied through SetUserRelIsLeader, which also updates related
            // department and post rows; the stored relation is then saved with a new update time.
            if (temUserRel.IsLeader != userRel.IsLeader)
            {
                temUserRel.IsLeader = userRel.IsLeader;
                SetUserRelIsLeader(new long[] { temUserRel.UserRelId }, userRel.IsLeader);
                temUserRel.LastUpdateTime = DateTime.Now;
                SaveChanges(temUserRel);
            }
            #region  维护岗位
            // Post ids are compared as whole strings, so "31,32" against "32,31" counts as a
            // change: every old post relation is stopped here and every listed post is added again
            // below. Posts are stopped before any department move so changeUserDept does not see
            // them.
            if (!string.IsNullOrEmpty(temUserRel.PostId) && !temUserRel.PostId.Equals(userRel.PostId)) //删除移除的岗位
            {
                string[] strarray = temUserRel.PostId.Split(',');
                foreach (string postId in strarray)
                {
                    UserRel removedPostRel = GetUserRelByUserIdAndDeptId(temUserRel.User.UserId, long.Parse(postId));
                    //先删除岗位 再删除部门
                    UserHelper.stopUserRel(removedPostRel, 0, DataSourceName);
                }
            }
            // The new department is loaded as a full entity because changeUserDept branches on its
            // NodeType and ParentNodeId.
            if (temUserRel.Dept.DeptId != userRel.Dept.DeptId)
            {
                oldDeptCode = temUserRel.Dept.Code;
                oldDeptId = temUserRel.Dept.DeptId;
                userRel.Dept = _deptService.GetEntity(userRel.Dept.DeptId);
                changeUserDept(temUserRel, userRel.Dept);
            }


            // Uses the same condition as the removal above, so posts are re-added only when they
            // were stopped. When the new list is empty nothing is added.
            if (!string.IsNullOrEmpty(temUserRel.PostId) && !temUserRel.PostId.Equals(userRel.PostId))
            {
                if (!string.IsNullOrEmpty(userRel.PostId)) //插入新加的
                {
                    string[] strarray = userRel.PostId.Split(',');
                    foreach (string postId in strarray)
                    {

                        Dept postDept = _deptService.GetEntity(long.Parse(postId));

                        AddUserToUserRel(userRel.User, postDept, VALRELIOIsMainRel.Main, VALRELIORelType.Dept_Post, userRel.IsLeader, false,true);
                    }
                }
            }
            else if (string.IsNullOrEmpty(temUserRel.PostId) && !string.IsNullOrEmpty(userRel.PostId)) //插入新加的
            {
                string[] strarray = userRel.PostId.Split(',');
                foreach (string postId in strarray)
                {

                    Dept postDept = _deptService.GetEntity(long.Parse(postId));

                    AddUserToUserRel(userRel.User, postDept, VALRELIOIsMainRel.Main, VALRELIORelType.Dept_Post, userRel.IsLeader, false,true);

                }
            }

            #endregion

            // Clears the user's cached role rows, then regenerates role SQL for this relation and
            // for every other active relation of the user, so role membership that depends on Sex
            // or FunctionType reflects the new values.
            if (roleAttrsChanged)
            {
                UserSqlUtils.DeleteCacheUsersByUserId(userRel.User.UserId, System.DateTime.Now, DataSourceName);

                UserHelper.GetDynamicUserSql(temUserRel, DataSourceName);
                List<long> userRelIds = getUserRelIds(temUserRel.UserRelId, temUserRel.User.UserId);
                if (userRelIds.Count > 0)
                {
                    foreach (long userRelid in userRelIds)
                    {
                        UserRel ur = this.GetUserRelById(userRelid);
                        UserHelper.GetDynamicUserSql(ur, DataSourceName);
                    }
                }
            }
            #endregion
            // Mapped users are not synced. The log carries the old code and old department (or the
            // defaults when they did not change) under the DeptMovedUser operation.
            if (!temUserRel.User.IsMapUser)
            {
                OrgUnitChangeLog orgUnitChangeLog = UserHelper.GetOrgUnitChangeLog(temUserRel.UserRelId,
                temUserRel.User.Code,
                temUserRel.LastUpdateTime,
                temUserRel.Dept.DeptId,
                temUserRel.Dept.Code,
                oldCode,
                oldDeptCode, oldDeptId, (int)UpdateObjType.User, 0);
                OrgUnitUpdateInfo orgUnitUpdate = UserHelper.GetOrgUintUpdateUserInfo(temUserRel, orgUnitChangeLog);
                UserHelper.UserSyncsService(orgUnitUpdate, OperationType.DeptMovedUser);
            }
            // Returns the view row for the user in the relation's department after any move.
            QueryUser queryUser = GetQueryUserByUserIdAndDepId(userRel.Dept.DeptId, temUserRel.User.UserId);
            return queryUser;
        }

        /// <summary>
        /// 获取除了传入ID的相同用户ID
        /// </summary>
        /// <param name="userRelId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        private List<long> getUserRelIds(long userRelId, long userId)
        {
            // Reads relation ids with raw SQL: the relation and its user must both have F_STATE 0,
            // and the given relation id is excluded. This uses UserHelper.DsName rather than this
            // service's DataSourceName. An empty or missing table gives an empty list.
            List<long> userRelIds = new List<long>();
            string sql = "select F_USER_REL_ID from T_ORG_USER_REL a inner join T_ORG_USER b on a.F_USER_ID=b.F_USER_ID " +
                " where a.F_STATE=0 and b.F_STATE=0 and a.F_USER_ID=" + userId + " and a.F_USER_REL_ID !=" + userRelId;
            DataSet ds = GSqlDataAccess.SelectDataSet(UserHelper.DsName, sql);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    userRelIds.Add(dr["F_USER_REL_ID"].ToLong(0));

                }
            }
            return userRelIds;
        }


        //经区分带有USERREL的方法 只有维护人员的方法是弄正确了  带有脏数据 没有事务
        protected UserIdentity UpdateUserIdentity(UserIdentity UserIdy, long UserId)
        {
            // Merges the incoming identity into the stored one for the user. When none is stored,
            // the incoming object itself becomes the target and is inserted instead of saved. A
            // history snapshot is written only when the change summary lists changed properties.
            IUserIdentityService _UserIdentityService = ServiceFactory.GetService<IUserIdentityService>();

            UserIdentity storedIdentity = _UserIdentityService.GetUserIdentityByUserId(UserId);

            var isupdate = true;
            if (storedIdentity == null)
            {
                isupdate = false;
                storedIdentity = UserIdy;
            }
            
            
           // Each certificate field is copied when the stored value is empty or different, which
           // keeps the change summary empty when nothing differs.
           if (string.IsNullOrEmpty(storedIdentity.SignCertId) || !storedIdentity.SignCertId.Equals(UserIdy.SignCertId))
                storedIdentity.SignCertId = UserIdy.SignCertId;
           if (string.IsNullOrEmpty(storedIdentity.SignCertDeviceType) || !storedIdentity.SignCertDeviceType.Equals(UserIdy.SignCertDeviceType))
                storedIdentity.SignCertDeviceType = UserIdy.SignCertDeviceType;
           if (string.IsNullOrEmpty(storedIdentity.SignCertIssuer) || !storedIdentity.SignCertIssuer.Equals(UserIdy.SignCertIssuer))
                storedIdentity.SignCertIssuer = UserIdy.SignCertIssuer;
           if (string.IsNullOrEmpty(storedIdentity.EncCertId) || !storedIdentity.EncCertId.Equals(UserIdy.EncCertId))
                storedIdentity.EncCertId = UserIdy.EncCertId;
           if (string.IsNullOrEmpty(storedIdentity.EncCertDeviceType) || !storedIdentity.EncCertDeviceType.Equals(UserIdy.EncCertDeviceType))
                storedIdentity.EncCertDeviceType = UserIdy.EncCertDeviceType;
           if (string.IsNullOrEmpty(storedIdentity.EncCertIssuer) || !storedIdentity.EncCertIssuer.Equals(UserIdy.EncCertIssuer))
                storedIdentity.EncCertIssuer = UserIdy.EncCertIssuer;

            // The three login-disable flags are integers and are copied from the incoming identity
            // whenever the values differ.
            int storedDisableCertLogin = storedIdentity.DisableCertLogin;

            if (!string.IsNullOrEmpty(storedDisableCertLogin.ToString()))
            {
                if (!storedIdentity.DisableCertLogin.Equals(UserIdy.DisableCertLogin))
                    storedIdentity.DisableCertLogin = UserIdy.DisableCertLogin;
            }
            else
            {
                storedIdentity.DisableCertLogin = UserIdy.DisableCertLogin;
            }

            int storedDisableAdLogin = storedIdentity.DisableAdLogin;

            if (!string.IsNullOrEmpty(storedDisableAdLogin.ToString()))
            {
                if (!storedIdentity.DisableAdLogin.Equals(UserIdy.DisableAdLogin))
                    storedIdentity.DisableAdLogin = UserIdy.DisableAdLogin;
            }
            else
            {
                storedIdentity.DisableAdLogin = UserIdy.DisableAdLogin;
            }

            int storedDisablePasswordLogin = storedIdentity.DisablePasswordLogin;
            if (string.IsNullOrEmpty(storedDisablePasswordLogin.ToString()) || !storedIdentity.DisablePasswordLogin.Equals(UserIdy.DisablePasswordLogin))
            storedIdentity.DisablePasswordLogin = UserIdy.DisablePasswordLogin;

            //有变更才保存历史数据
            if (storedIdentity.GetChangeSummary().ChangedProperties.Length > 0)
            {
                // Existing identities are saved and their change tracking cleared; new ones are
                // inserted. Both cases add a history row.
                if (isupdate)
                {
                    _UserIdentityService.SaveChanges(storedIdentity);
                    storedIdentity.AcceptChanges();
                }
                else
                {
                    _UserIdentityService.InsertEntity(storedIdentity);
                }

                AddUserIdentityHistory(storedIdentity);
            }

            return storedIdentity;
        }

        /// <summary>
        /// Copies every identity field into a new history row stamped with the current time. It is
        /// called after an identity is inserted in createUserRel and after a changed identity is
        /// saved in UpdateUserIdentity.
        /// </summary>
        protected UserIdentityHistory AddUserIdentityHistory(UserIdentity UserIdy)
        {
            IUserIdentityHistoryService _userIdentityHistoryService = ServiceFactory.GetService<IUserIdentityHistoryService>();
            UserIdentityHistory useridentityhistrory = new UserIdentityHistory();


            useridentityhistrory.IdentityId = UserIdy.IdentityId;
            useridentityhistrory.UserId = UserIdy.UserId;
            useridentityhistrory.SignCertId = UserIdy.SignCertId;
            useridentityhistrory.SignCertDeviceType = UserIdy.SignCertDeviceType;
            useridentityhistrory.SignCertIssuer = UserIdy.SignCertIssuer;
            useridentityhistrory.EncCertId = UserIdy.EncCertId;
            useridentityhistrory.EncCertDeviceType = UserIdy.EncCertDeviceType;
            useridentityhistrory.EncCertIssuer = UserIdy.EncCertIssuer;
            useridentityhistrory.DisableCertLogin = UserIdy.DisableCertLogin;
            useridentityhistrory.DisableAdLogin = UserIdy.DisableAdLogin;
            useridentityhistrory.DisablePasswordLogin = UserIdy.DisablePasswordLogin;
            useridentityhistrory.UpdateTime = DateTime.Now;

            _userIdentityHistoryService.CreateUserIdentityHistory(useridentityhistrory);
            return useridentityhistrory;
        }

        /// <summary>
        /// Same as UpdateUserRel, but the stored relation is found by user and the given
        /// department, so a specific relation, including a part-time one, can be edited rather than
        /// only the main one.
        /// </summary>
        protected override QueryUser UpdateDeptUserRel(UserRel userRel)
        {
            UserRel temuserRel = GetUserRelByUserIdAndDeptId(userRel.User.UserId, userRel.Dept.DeptId);
            if (temuserRel == null)
            {
                throw new OrgOptException(OrgOptException.ENTITYISDELETE);
            }
            QueryUser queryUser = EditUserRel(userRel, temuserRel);
            return queryUser;
        }

        /// <summary>
        /// Ids below 1000 are refused with the SYSTEM_INIT_DATA error. Every Normal relation of the
        /// user is stopped and its history row closed. The main relation also stops the user,
        /// clears the user's role cache and, for RelType 0, asks providers to remove the user by
        /// code. Non-mapped users get a sync notice for each relation. The method returns 0
        /// whenever it does not throw.
        /// </summary>
        [Generated]
        protected override int RemoveUser(long userId)
        {
            if (userId < 1000)
            {
                string strName = ((IMetadataObject)MetadataHelper.Instance.GetPersistentEntityInfo(User.METADATA_NAME).Alias).ToString();
                throw new OrgOptException(OrgOptException.SYSTEM_INIT_DATA, new object[] { strName });
            }
            Filter filter = Filter.Equal("State", UserState.Normal)
                & Filter.Equal("User.UserId", userId);

            var criteria = new Criteria().SetFilter(filter);
            IList<UserRel> userRels = GetEntityList(criteria);
            foreach (UserRel _userRel in userRels)
            {
                _userRel.State = UserState.Stop;
                _userRel.LastUpdateTime = DateTime.Now;
                SaveChanges(_userRel);

                // The history row is found through UserRelHstrId, which AddUserToUserRel writes.
                // Relations without a history row skip the close.
                IUserRelHistoryService userRelHistoryService = ServiceFactory.GetService<IUserRelHistoryService>();
                UserRelHistory userRelHistory = userRelHistoryService.GetEntity(_userRel.UserRelHstrId);


                if (userRelHistory != null)
                {
                    userRelHistory.EndTime = DateTime.Now;
                    userRelHistory.State = UserState.Stop;
                    userRelHistoryService.SaveChanges(userRelHistory);
                }
                if (_userRel.IsMainRel == (int)VALRELIOIsMainRel.Main)
                {
                    IUserService _userService = ServiceFactory.GetService<IUserService>();
                    _userRel.User.State = UserState.Stop;
                    _userRel.User.LastUpdateTime = DateTime.Now;
                    _userService.SaveChanges(_userRel.User);

                    UserSqlUtils.DeleteCacheUsersByUserId(userId, System.DateTime.Now, DataSourceName);

                    //用户维护集成接口
                    if (_userRel.RelType == 0 && UserHelper.UserUpdateProviderList.Count > 0)
                    {
                        // Providers receive a one-item list with the user's code.
                        List<string> userCodes = new List<string>();
                        userCodes.Add(_userRel.User.Code);
                        foreach (UserProvider userProvider in UserHelper.UserUpdateProviderList)
                        {
                            userProvider.OrgUserLoader().RemoveUsers(userCodes);
                        }
                    }
                }

                //生成变化日志队列
                if (!_userRel.User.IsMapUser)
                {
                    OrgUnitChangeLog orgUnitChangeLog = UserHelper.GetOrgUnitChangeLog(_userRel.UserRelId,
                        _userRel.User.Code,
                        _userRel.LastUpdateTime,
                        _userRel.Dept.DeptId,
                        _userRel.Dept.Code,
                        string.Empty, string.Empty, -1,
                        (int)UpdateObjType.User, (int)UpdateObjType.User);
                    OrgUnitUpdateInfo orgUnitUpdate = UserHelper.GetOrgUintUpdateUserInfo(_userRel, orgUnitChangeLog);

                    // Part-time relations are reported as RemoveDept, main department relations as
                    // DelUser, and main post relations as RemoveUser.
                    OperationType opType = OperationType.RemoveDept;
                    if (_userRel.IsMainRel == (int)VALRELIOIsMainRel.Main)
                    {
                        opType = OperationType.DelUser;
                        if (_userRel.RelType == (int)VALRELIORelType.Dept_Post)
                        {
                            opType = OperationType.RemoveUser;
                        }
                    }
                    UserHelper.UserSyncsService(orgUnitUpdate, opType);
                }
            }
            return 0;
        }

        [Generated]
        protected override int RemoveUsers(long[] userId)
        {
            // Returns RemoveUser's result for the last id, which is 0, and 0 for an empty array.
            int result = 0;
            foreach (long uId in userId)
            {
                result = RemoveUser(uId);
            }
            return result;
        }

        [Generated]
        protected override int RemoveUserRel(long[] userRelIds, bool onlyDelPost)
        {
            // Ids are checked one at a time as the loop reaches them, so an id below 1000 throws
            // after the earlier ids have already been removed.
            int result = 1;
            foreach (long userRelId in userRelIds)
            {
                if (userRelId < 1000)
                {
                    string strName = ((IMetadataObject)MetadataHelper.Instance.GetPersistentEntityInfo(METADATA_NAME).Alias).ToString();
                    throw new OrgOptException(OrgOptException.SYSTEM_INIT_DATA, new object[] { strName });
                }
                result = removeUserRel(userRelId, onlyDelPost);
            }
            return result;
        }

        /// <summary>
        /// Handles four cases. With onlyDelPost, RelType 0 relations are left as they are and any
        /// other relation is stopped. A main relation removes the whole user through RemoveUser. A
        /// part-time department relation is stopped together with its posts. Anything else, a post
        /// relation, stops every post of the user under the post's parent (which includes this
        /// relation when it has RelType 1) and then the parent relation. The result is 1 in every
        /// case.
        /// </summary>
        private int removeUserRel(long userRelId, bool onlyDelPost)
        {
            UserRel userRel = GetEntity(userRelId);
            userRel.LastUpdateTime = DateTime.Now;

            if (onlyDelPost)
            {
                if (userRel.RelType == 0)
                    return 1;
                UserHelper.stopUserRel(userRel, 0, DataSourceName);
            }
            else if (userRel.IsMainRel==1)
            {
                RemoveUser(userRel.User.UserId);
            }
            else if ( (userRel.IsMainRel==0 && userRel.RelType==0))
            {
                UserHelper.stopUserRel(userRel, 0, DataSourceName);
                //stop post UserRel
                QueryUser[] queryUsers = GetPostQueryUsersByDeptId(userRel.Dept.DeptId, userRel.User.UserId);
                if (queryUsers != null && queryUsers.Length > 0)
                {
                    foreach (QueryUser queryUser in queryUsers)
                    {
                        UserHelper.stopUserRel(null, queryUser.UserRelId, DataSourceName);
                    }
                }
            }
            else
            {
                    QueryUser[] postUsers = GetPostQueryUsersByDeptId(userRel.Dept.ParentNodeId, userRel.User.UserId);
                    if (postUsers != null && postUsers.Length > 0)
                    {
                        foreach (QueryUser postUser in postUsers)
                        {
                            UserHelper.stopUserRel(null, postUser.UserRelId, DataSourceName);
                        }
                    }
                    UserRel mainUserRel = GetUserRelByUserIdAndDeptId(userRel.User.UserId, userRel.Dept.ParentNodeId);
                    if(mainUserRel != null)
                    UserHelper.stopUserRel(mainUserRel, -1, DataSourceName);
            }
            return 1;
        }

        /// <summary>
        /// Finds the user's active RelType 1 relations whose ParentNodeId is deptId. deptId is the
        /// department the posts hang under, not a post id.
        /// </summary>
        [Generated]
        protected override QueryUser[] GetPostQueryUsersByDeptId(long deptId, long userid)
        {
            
            Filter userStateFilter = Filter.Equal("UserState", UserState.Normal)
                & Filter.Equal("UserId", userid)
                & Filter.Equal("State", UserState.Normal)
                & Filter.Equal("ParentNodeId", deptId)
                & Filter.Equal("RelType", 1);
            var criteria = new Criteria()
             .SetFilter(userStateFilter);
            IQueryEntityService<QueryUser> queryService = (IQueryEntityService<QueryUser>)ServiceFactory.GetService("VALRELIO.Org.QueryUser");
            IList<QueryUser> queryUsers = queryService.GetEntityList(criteria);
            return queryUsers.ToArray();
        }
        /// <summary>
        /// Stops one post relation: clears its role cache rows, closes its history row, and stops
        /// and saves the relation. If no other active post remains under the same parent,
        /// IsBelongsPost is cleared on the parent relation. The post query runs after the save, so
        /// the relation just stopped is not counted. The history row is dereferenced, so it must
        /// exist.
        /// </summary>
        private void RemoveUserFromPost(UserRel userRel)
        {
            IUserRelHistoryService userRelHistoryService = ServiceFactory.GetService<IUserRelHistoryService>();

            UserSqlUtils.DeleteRoleCacheUsersByUserRelId(userRel.UserRelId, DateTime.Now, DataSourceName);

            UserRelHistory userRelHistory = userRelHistoryService.GetEntity(userRel.UserRelHstrId);
            userRelHistory.State = UserState.Stop;
            userRelHistory.EndTime = DateTime.Now;
            userRelHistoryService.SaveChanges(userRelHistory);

            userRel.State = UserState.Stop;
            userRel.LastUpdateTime = DateTime.Now;
            SaveChanges(userRel);
            QueryUser[] postUsers = GetPostQueryUsersByDeptId(userRel.Dept.ParentNodeId, userRel.User.UserId);
            if (postUsers == null || postUsers.Length == 0)
            {
                UserRel mainUserRel = GetUserRelByUserIdAndDeptId(userRel.User.UserId, userRel.Dept.ParentNodeId);
                if(mainUserRel != null)
                {
                    mainUserRel.IsBelongsPost = false;
                    SaveChanges(mainUserRel);
                }
            }

            // Non-mapped users get a RemoveUser sync notice with no old code or department.
            if (!userRel.User.IsMapUser)
            {
                OrgUnitChangeLog orgUnitChangeLog = UserHelper.GetOrgUnitChangeLog(userRel.UserRelId,
                    userRel.User.Code,
                    userRel.LastUpdateTime,
                    userRel.Dept.DeptId,
                    userRel.Dept.Code,
                    string.Empty, string.Empty, -1,
                    (int)UpdateObjType.User, (int)UpdateObjType.User);
                OrgUnitUpdateInfo orgUnitUpdate = UserHelper.GetOrgUintUpdateUserInfo(userRel, orgUnitChangeLog);

                UserHelper.UserSyncsService(orgUnitUpdate, OperationType.RemoveUser);
            }
        }

        [Generated]
        protected override int RemoveUsersFromPost(long[] userRelIds)
        {
            UserRel userRel = null;
            foreach (long userRelId in userRelIds)
            {
                userRel = GetEntity(userRelId);
                // Relations with RelType 0 are department links, not posts, and are skipped.
                if (userRel.RelType != 0)
                {
                    RemoveUserFromPost(userRel);
                }
            }
           return 1;
        }

        [Generated]
        protected override QueryUser[] GetUserRelsByDeptId(long deptId)
        {
            IDeptService _deptService = ServiceFactory.GetService<IDeptService>();
            Dept dept = _deptService.GetEntity(deptId);

            return getQueryUsersByDept(dept);
        }

        protected override QueryUser[] GetUserRelsByDeptCode(string deptCode)
        {
            IDeptService _deptService = ServiceFactory.GetService<IDeptService>();
            Dept dept = _deptService.GetDeptByDeptCode(deptCode);
            return getQueryUsersByDept(dept);
        }
        /// <summary>
        /// A Common department returns its active relations with leaders first, then higher
        /// RelType, then UserOrder ascending. A Position returns the same query through
        /// GetUserRelsByPostId. Any other node type returns an empty array.
        /// </summary>
        private QueryUser[] getQueryUsersByDept(Dept dept) {
            IList<QueryUser> userRelList = null;

            if (dept.NodeType.Equals(DeptNodeType.Common))
            {
                // The UserId greater-than-0 condition keeps only rows with a positive user id.
                Filter orgFilter = Filter.Equal("DeptId", dept.DeptId)
                    & Filter.Equal("State", UserState.Normal)
                    & Filter.Equal("UserState", UserState.Normal)
                    & Filter.GreatThan("UserId", 0);

                var queryService = ServiceFactory.GetService("VALRELIO.Org.QueryUser") as IQueryEntityService<QueryUser>;
                var criteria = new Criteria().SetFilter(orgFilter).AddSortsDesc("IsLeader")
                                .AddSortsDesc("RelType").AddSortsAsc("UserOrder");
                userRelList= queryService.GetEntityList(criteria);
                return userRelList.ToArray();
            }

            if (dept.NodeType.Equals(DeptNodeType.Position))
            {
                return  GetUserRelsByPostId(dept.DeptId);
            }
            return new QueryUser[0];  
        }

        protected override QueryUser[] GetUsersByDeptId(long deptId)
        {
            
            IList<QueryUser> userRelList = null;
           
            // Unlike GetUserRelsByDeptId, this keeps only RelType 0 rows, so users who are linked
            // only through a post under the department are left out.
            Filter orgFilter = Filter.Equal("DeptId", deptId)
                    & Filter.Equal("RelType", 0)
                    & Filter.Equal("State", UserState.Normal)
                    & Filter.Equal("UserState", UserState.Normal)
                    & Filter.GreatThan("UserId", 0);

            var queryService = ServiceFactory.GetService("VALRELIO.Org.QueryUser") as IQueryEntityService<QueryUser>;
            var criteria = new Criteria().SetFilter(orgFilter).AddSortsDesc("IsLeader")
                            .AddSortsDesc("RelType").AddSortsAsc("UserOrder");
            userRelList = queryService.GetEntityList(criteria);
            return userRelList.ToArray();

        }

        [Generated]
        protected override QueryUser[] GetUserRelsByPostId(long postId)
        {
            
            IList<QueryUser> userList = null;

            // The same filter and sort as the Common branch of getQueryUsersByDept, applied to the
            // post node's id.
            Filter postFilter = Filter.Equal("DeptId", postId)
                & Filter.Equal("State", UserState.Normal)
                & Filter.Equal("UserState", UserState.Normal)
                & Filter.GreatThan("UserId", 0);

            var queryService = ServiceFactory.GetService("VALRELIO.Org.QueryUser") as IQueryEntityService<QueryUser>;
            var criteria = new Criteria().SetFilter(postFilter).AddSortsDesc("IsLeader")
                            .AddSortsDesc("RelType").AddSortsAsc("UserOrder");
            userList = queryService.GetEntityList(criteria);
            return userList.ToArray();
        }

        [Generated]
        protected override QueryUser[] GetUsersByDeptIdOrPostId(long objId, bool includeDept)
        {
            // With includeDept the whole subtree is matched by FullDeptId prefix. For example,
            // "1/5" matches "1/5/9" and department 5 itself through the DeptId branch, but not
            // "1/50", because of the trailing slash in the pattern.
            Filter filter = Filter.Equal("State", UserState.Normal)
                    & Filter.Equal("UserState", UserState.Normal)
                    & Filter.GreatThan("UserId", 0);

            if (includeDept)
            {
                IDeptService deptService = ServiceFactory.GetService<IDeptService>();
                Dept dept = deptService.GetEntity(objId);
                filter = filter & (Filter.Like("FullDeptId", dept.FullDeptId + "/%") | Filter.Equal("DeptId", dept.DeptId));

            }
            else
            {
                filter = filter & Filter.Equal("DeptId", objId);
            }
            return UserHelper.getQueryUserByFilter(filter);
        }

        [Generated]
        protected override QueryUser[] GetUsersByDeptCode(string deptCode, bool includeChildUser)
        {
            // The child branch matches the subtree by FullDeptId like GetUsersByDeptIdOrPostId;
            // the plain branch matches the DeptCode column directly without loading the
            // department.
            Filter orgFilter = Filter.Equal("State", UserState.Normal)
                & Filter.Equal("UserState", UserState.Normal)
                & Filter.GreatThan("UserId", 0);

            if (includeChildUser)
            {
                IDeptService _deptService = ServiceFactory.GetService<IDeptService>();
                Dept dept = _deptService.GetDeptByDeptCode(deptCode);
                orgFilter = orgFilter & (Filter.Like("FullDeptId", dept.FullDeptId + "/%") | Filter.Equal("DeptId", dept.DeptId));
            }
            else
            {
                orgFilter = orgFilter & Filter.Equal("DeptCode", deptCode);
            }
            return UserHelper.getQueryUserByFilter(orgFilter);
            
        }

        [Generated]
        protected override User[] GetUsers(string strKey)
        {
            // Searches User entities rather than relations. An empty key returns all Normal users
            // sorted by OrderNum.
            Filter filter = Filter.Equal("State", UserState.Normal);
            if (!string.IsNullOrEmpty(strKey))
            {
                // Because of compound assignment, the four-way OR is evaluated first and then
                // ANDed with the state filter. Name matches anywhere; Code, PinYin and JianPin use
                // exact mode, with the key upper-cased for the spellings.
                filter &= Filter.Like("Name", strKey, MatchMode.Anywhere)
                    | Filter.Like("Code", strKey, MatchMode.Exact)
                    | Filter.Like("PinYin", strKey.ToUpper(),MatchMode.Exact)
                    |Filter.Like("JianPin", strKey.ToUpper(), MatchMode.Exact);

            }
            IUserService userService = ServiceFactory.GetService<IUserService>();
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");

            IList<User> users = userService.GetEntityList(criteria);
            return users.ToArray();
        }

        [Generated]
        protected override IPagedList GetQueryUsersPage(string strKey, int pageSize, int pageIndex, bool isCount,bool isMainRel)
        {
            // With isMainRel only main RelType 0 rows are kept, one per user's main department.
            // Sorting is UserOrder ascending, leaders first, then name descending, and the service
            // pages the result.
            Filter filter = Filter.GreatThan("UserId",0)
                & Filter.Equal("State", UserState.Normal)
                & Filter.Equal("UserState", UserState.Normal) ;
            if(isMainRel)
            {
                filter &= Filter.Equal("IsMainRel", 1)& Filter.Equal("RelType", 0);
            }
            if (!string.IsNullOrEmpty(strKey))
            {
                filter &= Filter.Like("UserName", strKey, MatchMode.Anywhere)
                    | Filter.Like("UserCode", strKey, MatchMode.Exact)
                    | Filter.Like("PinYin", strKey.ToUpper(),MatchMode.Exact)
                    | Filter.Like("JianPin", strKey.ToUpper(), MatchMode.Exact);
            }

            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("UserOrder").AddSortsDesc("IsLeader").AddSortsDesc("UserName");

            IQueryEntityService<QueryUser> queryUserService = ServiceFactory.GetService("VALRELIO.Org.QueryUser") as IQueryEntityService<QueryUser>;
            IPagedList pagedUsers = queryUserService.GetPagedEntityList(criteria, pageSize, pageIndex, isCount);
            return pagedUsers;
        }

        [Generated]
        protected override IPagedList GetQueryUserListPage(Criteria criteria,string strKey,int pageSize, int pageIndex, bool isCount, bool isMainRel,bool includeMapOrg,AuthKey authKey)
        {
            // Extends the filter of the caller's criteria and writes the result back into that
            // same Criteria object, together with the sort order, so the caller's object is
            // modified in place. Mapped users are left out unless includeMapOrg is true.
            Filter filter = criteria.Filter & Filter.GreatThan("UserId", 0)
                & Filter.Equal("State", UserState.Normal)
                & Filter.Equal("UserState", UserState.Normal);
            if (isMainRel)
            {
                filter &= Filter.Equal("IsMainRel", 1) & Filter.Equal("RelType", 0);
            }
            if (!string.IsNullOrEmpty(strKey))
            {
                filter &= Filter.Like("UserName", strKey, MatchMode.Anywhere)
                    | Filter.Like("UserCode", strKey, MatchMode.Exact)
                    | Filter.Like("PinYin", strKey.ToUpper(),MatchMode.Exact)
                    | Filter.Like("JianPin", strKey.ToUpper(), MatchMode.Exact);
            }

            if (!includeMapOrg)
            {
                filter &= Filter.Equal("IsMapUser", false);
            }

            criteria.SetFilter(filter).AddSortsAsc("UserOrder").AddSortsDesc("IsLeader").AddSortsDesc("UserName");

            IQueryEntityService<QueryUser> queryUserService = ServiceFactory.GetService("VALRELIO.Org.QueryUser") as IQueryEntityService<QueryUser>;
           
            IPagedList pagedUsers = queryUserService.GetPagedEntityList(criteria, pageSize, pageIndex, isCount);
            return pagedUsers;
        }

        [Generated]
        protected override QueryUser[] GetQueryUsersByStr(string strKey,bool isMainRel)
        {
            Filter filter = Filter.GreatThan("UserId", 0)
                & Filter.Equal("State", UserState.Normal)
                & Filter.Equal("UserState", UserState.Normal);
            // Here isMainRel adds only IsMainRel 1 without RelType 0, so main post relations are
            // included, unlike the paged queries above.
            if (isMainRel)
            {
                filter &= Filter.Equal("IsMainRel", 1);        
            }
            if (!string.IsNullOrEmpty(strKey))
            {
                filter &= Filter.Like("UserName", strKey, MatchMode.Anywhere)
                    | Filter.Like("UserCode", strKey, MatchMode.Exact)
                    | Filter.Like("PinYin", strKey.ToUpper(), MatchMode.Exact)
                    | Filter.Like("JianPin", strKey.ToUpper(), MatchMode.Exact);
            }

            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("UserOrder").AddSortsDesc("IsLeader").AddSortsDesc("UserName");

            IQueryEntityService<QueryUser> queryUserService = ServiceFactory.GetService("VALRELIO.Org.QueryUser") as IQueryEntityService<QueryUser>;
            IList<QueryUser> queryUsers = queryUserService.GetEntityList(criteria);
            return queryUsers.ToArray();
        }

        [Generated]
        protected override IPagedList GetQueryUserByDeptIdPage(long DeptId, int pageSize, int pageIndex, bool isCount, int orgUserType, bool includeChildUsers)
        {
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            Dept dept = deptService.GetEntity(DeptId);

            Filter filter = Filter.GreatThan("UserId", 0)
                    & Filter.Equal("State", UserState.Normal)
                    & Filter.Equal("UserState", UserState.Normal);
            // ForMain keeps IsMainRel 1 and ForParttimer keeps IsMainRel 0. ForCommon, for a
            // Common department, keeps RelType 0 rows that are not marked as belonging to a post.
            // Other values add no condition.
            if (orgUserType == (int)VALRELIOOrgUserType.ForMain)//主岗的人
            {
                filter= filter & Filter.Equal("IsMainRel", 1);  
            }else if(orgUserType ==(int)VALRELIOOrgUserType.ForParttimer) //兼职的人
            {
                filter = filter& Filter.Equal("IsMainRel", 0);  
            }
            else if (orgUserType == (int)VALRELIOOrgUserType.ForCommon)//只要挂在部门下（DEPT），不挂在岗位下的人
            {
                if(dept.NodeType.Equals(DeptNodeType.Common))
                {            
                filter = filter & Filter.Equal("IsBelongsPost", false) & Filter.Equal("RelType", 0);
                }           
            }
       

            // For a Position node only that node is matched, even with child users requested.
            // Otherwise the subtree is matched by FullDeptId prefix but limited to RelType 0 rows.
            if (includeChildUsers)
            {
                if (dept.NodeType.Equals(DeptNodeType.Position))
                {
                    filter = filter & Filter.Equal("DeptId", DeptId);
                }
                else
                {
                    filter = filter & ((Filter.Like("FullDeptId", dept.FullDeptId + "/%") | Filter.Equal("DeptId", dept.DeptId)) & Filter.Equal("RelType", 0));
                }
            }
            else
            {
                filter = filter & Filter.Equal("DeptId", DeptId);
            }
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsDesc("IsLeader").AddSortsDesc("RelType").AddSortsAsc("UserOrder");

            IQueryEntityService<QueryUser> queryUserService = ServiceFactory.GetService("VALRELIO.Org.QueryUser") as IQueryEntityService<QueryUser>;
            IPagedList pagedUsers = queryUserService.GetPagedEntityList(criteria, pageSize, pageIndex, isCount);
            return pagedUsers;
        }
        
        protected override QueryUser[] GetUsersInDept(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers)
        {
            //查询出部门和下级部门中的人员
            Filter filter = Filter.Equal("State", UserState.Normal)
                     & Filter.Equal("UserState", UserState.Normal)
                     & Filter.GreatThan("UserId", 0);

            if (!includeParttimeUsers)
            {
                filter &= Filter.Equal("IsMainRel", 1);
            }
            if (!includeMappingUsers)
            {
                // This runs only when includeMappingUsers is false, so it keeps rows where
                // IsMapUser is false.
                filter &= Filter.Equal("IsMapUser", includeMappingUsers);
            }
            if (!includeChildDepts)
            {
                filter &= Filter.Equal("DeptId", deptId);
            }
            else
            {
                IDeptService deptService = ServiceFactory.GetService<IDeptService>();
                Dept dept = deptService.GetEntity(deptId);
                filter &= (Filter.Like("FullDeptId", dept.FullDeptId + "/%") | Filter.Equal("DeptId", dept.DeptId));
            }

            var criteria = new Criteria().SetFilter(filter).AddSortsDesc("IsLeader").AddSortsDesc("RelType").AddSortsAsc("UserOrder");

            IQueryEntityService<QueryUser> queryUserService = ServiceFactory.GetService("VALRELIO.Org.QueryUser") as IQueryEntityService<QueryUser>;
            IList<QueryUser> userRelList = queryUserService.GetEntityList(criteria);
            return userRelList.ToArray();
        }

        [Generated]
        protected override int AddUserRelsToDepts(long[] userArray, long[] deptArray)
        {

            // Links every user in userArray to every department in deptArray, with no transaction
            // scope; for example, 2 users and 3 departments give 6 checks. Pairs that are already
            // linked and Dummy nodes are skipped. The result is 1.
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            #region 无事务
            foreach (long uid in userArray)
            {
                foreach (long did in deptArray)
                {
                    if (!UserHelper.IsExitsUserRel(did, uid, DataSourceName))
                    {//不存在
                        Dept targetDept = deptService.GetDeptByDeptId(did);
                        //dummy节点不需要维护关系
                        if (targetDept.NodeType.Equals(DeptNodeType.Dummy)) continue;

                        if (targetDept.NodeType.Equals(DeptNodeType.Position)) //增加某岗位用户。。
                        {
                            //作为兼职角色添加，如果不是用户的主部门，则a.先将用户添加到岗位的主部门(用户岗位用户兼职角色),非兼职状态添加到用户表的userrel表
                            UserRel userRel = GetUserRelByUserIdAndDeptId(uid, targetDept.ParentNodeId);
                            // If the user already has a relation to the position's parent, that
                            // relation is marked as belonging to a post, and the post relation
                            // inherits its IsMainRel and IsLeader. Otherwise the parent is added
                            // as an Assit Dept relation with IsBelongsPost true, followed by an
                            // Assit post relation. The parent must come first because
                            // AddUserToUserRel looks it up for any post relation.
                            if (null != userRel)
                            {
                                if (userRel.IsBelongsPost == false)
                                {
                                    userRel.IsBelongsPost = true;
                                    SaveChanges(userRel);
                                    userRel.AcceptChanges();
                                }
                                // Only UserId is set on the user here; AddUserToUserRel reloads
                                // the relation when the user name is empty.
                                AddUserToUserRel(new User() { UserId = uid }, targetDept, userRel.IsMainRel, VALRELIORelType.Dept_Post, userRel.IsLeader, false, true);
                            }
                            else
                            {
                                //用户岗位的时候。默认作为主岗角色添加，需要添加主部门及其相关树上的节点 ,主岗则检查父节点（判断是否需要增加主部门）
                                this.AddUserToUserRel(new User() { UserId = uid }, new Dept() { DeptId = targetDept.ParentNodeId }, VALRELIOIsMainRel.Assit, (int)VALRELIORelType.Dept, false, true, true);
                                AddUserToUserRel(new User() { UserId = uid }, targetDept, VALRELIOIsMainRel.Assit, VALRELIORelType.Dept_Post, false, false, true);
                            }
                        }
                        else//非岗位
                        {
                            AddUserToUserRel(new User() { UserId = uid }, targetDept, VALRELIOIsMainRel.Assit, VALRELIORelType.Dept, false, false, true);
                        }
                    }
                }
            }
            #endregion

            return 1;
        }

        /// <summary>
        /// Creates one relation and everything that goes with it. It inserts the row, reloads it
        /// when the caller passed stub user or department objects, moves the user's own department
        /// when this is a new Main RelType 0 link elsewhere, marks the parent relation for a
        /// RelType 1 post, writes a history row and stores its id on the relation. With
        /// isUpdateRoleCache it also rebuilds role SQL and sends a sync notice whose operation
        /// depends on IsMainRel and RelType.
        /// </summary>
        [Generated]
        protected override UserRel AddUserToUserRel(User user, Dept dept, int isMianRel, int relType, bool isLeader, bool isBlongePost, bool isUpdateRoleCache)
        {
             UserRel userRel = new UserRel
             {
                 User = user,
                 Dept = dept,
                 RelType = relType,
                 CreateTime = DateTime.Now,
                 LastUpdateTime = DateTime.Now,
                 IsMainRel = isMianRel,
                 IsLeader = isLeader,
                 State = UserState.Normal,
                 IsBelongsPost=isBlongePost
             };
             
             // Clearing the change set right after insert means that later edits to this object
             // are the only changes a following save sends.
             InsertEntity(userRel);   
            //user rel 插入后AcceptChange ,如果只修改部门Dept，User节点属性不会获取
            userRel.AcceptChanges(); //保存后提交
             // Callers often pass a User or Dept that holds only an id. Reloading by the new
             // relation id gives the code, name and department that the log and the comparisons
             // below read.
             if (string.IsNullOrEmpty(userRel.User.Name) || userRel.User.Dept == null)//AcceptChanges 后触发getSatte
             {
                 userRel = GetEntity(userRel.UserRelId);
             }

             // Built before any department change, so it records the relation as inserted.
             OrgUnitChangeLog orgUnitChangeLog = UserHelper.GetOrgUnitChangeLog(userRel.UserRelId,
                 userRel.User.Code,
                 userRel.LastUpdateTime,
                 userRel.Dept.DeptId,
                 userRel.Dept.Code,
                 string.Empty, string.Empty,-1,
                 (int)UpdateObjType.User, (int)UpdateObjType.Dept);
             // Compares the user's current department with the target of a Main RelType 0
             // relation, and when they differ repoints and saves the user so User.Dept follows the
             // main relation. With isUpdateRoleCache an AddDept sync notice is sent.
             if (isMianRel==1 && relType == 0&& userRel.User.Dept.DeptId != dept.DeptId)
             {
                 userRel.User.Dept = userRel.Dept;
                 userRel.User.LastUpdateTime = DateTime.Now;
                 ServiceFactory.GetService<IUserService>().SaveChanges(userRel.User);
                 userRel.User.AcceptChanges();
                 if (isUpdateRoleCache)
                 {
                     OrgUnitUpdateInfo orgUnitUpdate = UserHelper.GetOrgUintUpdateUserInfo(userRel, orgUnitChangeLog);
                     UserHelper.UserSyncsService(orgUnitUpdate, OperationType.AddDept);
                 }
             }

             //主岗/兼职 insert to userrelhistory
             if (relType == 1)//cancel post relType=1 or 0, chage the user mainRel,those backup the user
             {
                 // For a post, the user's relation to the post's parent node must already exist;
                 // it is read without a null check, which is why callers add the parent relation
                 // first. The parent relation is then marked as belonging to a post.
                 IDeptService _deptService = ServiceFactory.GetService<IDeptService>();
                 long parentdeptid = _deptService.GetEntity(dept.DeptId).ParentNodeId;
                 UserRel mainrel = GetUserRelByUserIdAndDeptId(user.UserId, parentdeptid);
                 if (mainrel.IsBelongsPost == false)
                 {
                     mainrel.IsBelongsPost = true;
                     SaveChanges(mainrel);
                     mainrel.AcceptChanges();
                 }
             }

             // The history row is linked back to the relation through UserRelHstrId, which
             // RemoveUser and RemoveUserFromPost use to close it.
             IUserRelHistoryService userRelHistoryService = ServiceFactory.GetService<IUserRelHistoryService>();
             UserRelHistory userRelHistory = new UserRelHistory();
             userRelHistory.DeptId = userRel.Dept.DeptId;
             userRelHistory.IsLeader = userRel.IsLeader;
             userRelHistory.RelType = userRel.RelType;
             userRelHistory.StartTime = System.DateTime.Now;
             userRelHistory.UserId = userRel.User.UserId;
             userRelHistory.State = UserState.Normal;
             userRelHistory.UserRel = userRel;
             userRelHistoryService.InsertEntity(userRelHistory);
             userRelHistory.AcceptChanges();
             userRel.UserRelHstrId = userRelHistory.UserRelHstrId;
             SaveChanges(userRel);

             OrgUnitChangeLog addedRelLog = null;
             // The log stays null for mapped users, which are also skipped when the notice is sent
             // below.
             if (!userRel.User.IsMapUser)
             {
                 addedRelLog = UserHelper.GetOrgUnitChangeLog(userRel.UserRelId,
                userRel.User.Code,
                userRel.LastUpdateTime,
                userRel.Dept.DeptId,
                userRel.Dept.Code,
                string.Empty, string.Empty, -1,
                (int)UpdateObjType.User, (int)UpdateObjType.Dept);
             }

             //自动会经系统角色：用户角色
             if (isUpdateRoleCache)
             {
                 // Reloaded through GetUserRelById so that FunctionType is a full entity before
                 // role SQL is generated.
                 userRel = GetUserRelById(userRel.UserRelId);
                 UserHelper.GetDynamicUserSql(userRel, DataSourceName);
                  if (!userRel.User.IsMapUser)
                 {
                 OrgUnitUpdateInfo orgUnitUpdate = UserHelper.GetOrgUintUpdateUserInfo(userRel, addedRelLog);

                 // The default operation is AddUserToDepartment. Assit post links report
                 // UpdateUserPartTimeStatusPost and Assit department links report
                 // UpdateUserPartTimeStatusDepartment.
                 OperationType opType = OperationType.AddUserToDepartment;                
                 if (userRel.IsMainRel == (int)VALRELIOIsMainRel.Assit)
                 {
                     if(userRel.RelType == (int)VALRELIORelType.Dept_Post)
                     {
                         opType = OperationType.UpdateUserPartTimeStatusPost;
                     }
                     else if (userRel.RelType == (int)VALRELIORelType.Dept)
                     {
                         opType = OperationType.UpdateUserPartTimeStatusDepartment;
                     }
                 }
                 UserHelper.UserSyncsService(orgUnitUpdate, opType);
                 }
             }
             return userRel;
        }

        [Generated]
        protected override int ChangeUsersMainDept(long[] userRelIds, long deptId)
        {
            // Each relation is loaded with GetUserRelById and moved on its own, so relations
            // processed before a failure stay moved. The result is 1.
            UserRel userRel = null;
            IDeptService _deptService = ServiceFactory.GetService<IDeptService>();
            Dept dept = _deptService.GetEntity(deptId);
            foreach (long userRelId in userRelIds)
            {
                userRel = GetUserRelById(userRelId);
                changeUserDept(userRel, dept);
            }
            return 1;
        }
        /// <summary>
        /// 内部方法
        /// </summary>
        /// <param name="userRel"></param>
        /// <param name="dept"></param>
        private void changeUserDept(UserRel userRel,Dept dept)
        {             
            // Moves one relation to dept and branches on its kind: IsMainRel 1 with RelType 0
            // (main department), RelType 0 with IsMainRel 0 (part-time department), IsMainRel 1
            // with RelType 1 (main post), and anything else (part-time post). Every branch stops
            // the old relation. When the target is a Position, a relation to its parent is made to
            // exist before the post relation. Relations the user already has to the target are
            // generally reused or promoted rather than duplicated.
            QueryUser[] queryUsers;
            UserRel parentRel;
            QueryUser targetQueryUser;
            UserRel targetDeptRel;
            // The main department is left together with all of its post relations before the new
            // target is linked, so no post is left pointing at a department the user no longer
            // belongs to.
            if (userRel.IsMainRel == 1 && userRel.RelType == 0)
            {//主岗 部门被删除 用户归并到部门 
                //人员从岗位移到见兼职部门中
                UserHelper.stopUserRel(userRel, 0, DataSourceName);

                //查询人员对应的全部岗位
                queryUsers = GetPostQueryUsersByDeptId(userRel.Dept.DeptId, userRel.User.UserId);
                if (queryUsers != null && queryUsers.Length > 0)
                {
                    foreach (QueryUser user in queryUsers)
                    {
                        //删除岗位中人员组织关系
                        UserHelper.stopUserRel(null, user.UserRelId, DataSourceName);
                    }
                }

                // The user already has posts under the new Common department. An existing relation
                // to the department is promoted to main. Otherwise a Main relation is added and
                // each of those posts is stopped and re-added as a Main post relation.
                if (dept.NodeType.Equals(DeptNodeType.Common))//人员归并到部门的下面作为主岗
                {
                    //查询该人员是否是新部门的主岗
                    queryUsers = GetPostQueryUsersByDeptId(dept.DeptId, userRel.User.UserId);

                    //人员2.0为主岗的主部门。需要将人员变成兼职，部门移到岗位下成为主岗
                    if (queryUsers != null && queryUsers.Length > 0)
                    {
                        //找出对应关系，并将其变更为兼职
                        targetDeptRel = GetUserRelByUserIdAndDeptId(userRel.User.UserId, dept.DeptId);
                        if (null != targetDeptRel)//人员本来也存在该部门为兼职 ，变更为主岗。应该
                        {
                            //先删除对应的时间人员岗位。
                            SetUserRelMainDept(new long[] { targetDeptRel.UserRelId });
                        }
                        else
                        {
                            //如果原来选择的岗位是 人员 岗位那就新增一个人员岗位 自然是主岗啦
                            AddUserToUserRel(userRel.User, dept, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept, userRel.IsLeader, true,true);

                            foreach (QueryUser user in queryUsers)
                            {//查出岗位用户，并将她的父级关系改为人员的主部门即 新部门
                                UserHelper.stopUserRel(null, user.UserRelId, DataSourceName);
                                AddUserToUserRel(new User()
                                {
                                    UserId = user.UserId
                                },
                               dept, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept_Post, user.IsLeader, false, true);
                            }
                        }
                    }
                    else
                    {
                        //新部门里面存在此用户则修改为主行岗，否则加入成为主岗
                        if (UserHelper.IsExitsUserRel(dept.DeptId, userRel.User.UserId, DataSourceName))
                        {
                            // The user is already linked to the target, so that relation is
                            // promoted to main through SetUserRelMainDept instead of being added
                            // again.
                            targetQueryUser = GetQueryUserByUserIdAndDepId(dept.DeptId, userRel.User.UserId);
                            SetUserRelMainDept(new long[] { targetQueryUser.UserRelId });
                        }
                        else {
                            AddUserToUserRel(userRel.User, dept, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept, userRel.IsLeader, false,true);
                        }
                        
                    }
                }
                else if (dept.NodeType.Equals(DeptNodeType.Position)) //人员兼纯岗位
                {
                    //如果选择的主部门（岗位）的主部门如果没有该用户 则给其加上父级，然后兼纯岗位（兼职）
                    if (!UserHelper.IsExitsUserRel(dept.ParentNodeId, userRel.User.UserId, DataSourceName))
                    {
                        // The position's parent is not linked yet, so it is added as a Main Dept
                        // relation marked as belonging to a post, with a stub Dept holding only
                        // the id.
                        AddUserToUserRel(userRel.User, new Dept() { DeptId = dept.ParentNodeId }, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept, userRel.IsLeader, true,true);
                    }
                    else
                    {
                        parentRel = GetUserRelByUserIdAndDeptId(userRel.User.UserId, dept.ParentNodeId);

                        //非兼职情况下，要么存在，要么
                        if (parentRel.RelType != 1)
                        {
                            // An existing parent relation that is not a post relation is promoted
                            // to main, and its IsBelongsPost flag is set and saved.
                            SetUserRelMainDept(new long[] { parentRel.UserRelId });
                        }
                        if (parentRel.IsBelongsPost == false)
                        {
                            parentRel.IsBelongsPost = true;
                        }
                        SaveChanges(parentRel);
                    }
                    
                    //父节点组织关系保持不变，维护的是岗位
                    if (!UserHelper.IsExitsUserRel(dept.DeptId, userRel.User.UserId, DataSourceName))
                    {
                          // The post relation itself is added as Main only when the user has no
                          // relation to the position yet.
                          AddUserToUserRel(userRel.User, dept, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept_Post, userRel.IsLeader, false,true);
                    }
                }
            }
            else if (userRel.RelType == 0 && userRel.IsMainRel == 0)
            {//兼职人员   超链接维护  也要维护岗位人员
                //个人觉得时间短 不需要跟连接应用那样覆盖方式 因为子连接存在无法满足遍历修改的情况
                removeUserRel(userRel.UserRelId,false);
                //相同的用户组织关系存在兼职则判断如果不存在则加  如果存在 则为用户创建的时候默认的兼职
                if (!UserHelper.IsExitsUserRel(dept.DeptId, userRel.User.UserId, DataSourceName))
                {
                    // removeUserRel above has already stopped this part-time relation and its
                    // posts. If the user has no relation to the target, a Common department gets
                    // an Assit Dept relation. A Position first gets its parent linked with the
                    // moved relation's IsMainRel when missing, and then a post relation that
                    // inherits the parent relation's IsMainRel when one existed, or Assit
                    // otherwise.
                    if (dept.NodeType.Equals(DeptNodeType.Common))
                    {
                        UserRel existingRel = GetUserRelByUserIdAndDeptId(userRel.User.UserId, dept.DeptId);
                        if (existingRel == null)
                        {
                            AddUserToUserRel(userRel.User, dept, (int)VALRELIOIsMainRel.Assit, (int)VALRELIORelType.Dept, userRel.IsLeader, false,true);
                        }
                    }
                    else if (dept.NodeType.Equals(DeptNodeType.Position))
                    {
                        //首先查询兼职的用户是否在兼职的岗位部门下
                        UserRel targetParentRel = GetUserRelByUserIdAndDeptId(userRel.User.UserId, dept.ParentNodeId);
                        if (targetParentRel == null)
                        {   //如果兼职的用户没有在兼职的用户的相关部门下添加兼职部门的归属
                            AddUserToUserRel(userRel.User, new Dept() { DeptId = dept.ParentNodeId }, userRel.IsMainRel, (int)VALRELIORelType.Dept, false, true,true);
                        }
                        if (!UserHelper.IsExitsUserRel(dept.DeptId, userRel.User.UserId, DataSourceName))
                        {
                            if (targetParentRel != null) //如果兼职的部门下存在兼职的用户则继承用户的兼职状态
                            {
                                AddUserToUserRel(userRel.User, dept, targetParentRel.IsMainRel, (int)VALRELIORelType.Dept_Post, userRel.IsLeader, false,true);

                            }
                            else //如果兼职部门没有兼职的用户则创建兼职用户，兼职状态
                            {
                                AddUserToUserRel(userRel.User, dept, VALRELIOIsMainRel.Assit, (int)VALRELIORelType.Dept_Post, userRel.IsLeader, false,true);
                            }

                        }
                    }
                }
            }
            else if (userRel.IsMainRel == 1 && userRel.RelType == 1)//岗位人员
            {
                //删除岗位用户。要么存在父部门，要么加入一个父部门
                queryUsers = GetPostQueryUsersByDeptId(userRel.Dept.ParentNodeId, userRel.User.UserId);//该岗位
                // A count of exactly one means this is the user's only post under its parent, so
                // the parent relation is stopped as well. With several posts, the else branch
                // stops only this post and keeps the parent.
                if (queryUsers != null && queryUsers.Length == 1)
                //主岗岗位去除关系 需要判断是否还存在该部门
                {  //需要处理兼职用户与部门及兼职部门的关系
                    QueryUser oldParentRel = GetQueryUserByUserIdAndDepId(userRel.Dept.ParentNodeId, userRel.User.UserId);
                    if (oldParentRel != null)
                    {
                        UserHelper.stopUserRel(null, oldParentRel.UserRelId, DataSourceName);
                    }
                    UserHelper.stopUserRel(userRel, 0, DataSourceName);


                    // On a Common target, the user either gets a new Main Dept relation or has the
                    // existing one promoted to main, unless the existing one is a post relation.
                    if (dept.NodeType.Equals(DeptNodeType.Common))
                    {
                        if (!UserHelper.IsExitsUserRel(dept.DeptId, userRel.User.UserId, DataSourceName))
                        {
                            AddUserToUserRel(userRel.User, dept, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept, userRel.IsLeader, false,true);
                        }
                        else
                        {
                            queryUsers = GetPostQueryUsersByDeptId(dept.DeptId, userRel.User.UserId);
                            if (queryUsers != null && queryUsers.Length > 0)
                            {
                                foreach (QueryUser queryUser in queryUsers)
                                {
                                    if (userRel.RelType != queryUser.RelType)
                                    {
                                        UserHelper.stopUserRel(null, queryUser.UserRelId, DataSourceName);
                                        AddUserToUserRel(new User()
                                        {
                                            UserId = queryUser.UserId
                                        }, dept, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept_Post, queryUser.IsLeader, false,true);
                                    }
                                }
                            }

                            //只有岗位为兼职 人员所挂部门主岗的情况下，修改所挂部门为主岗
                            targetQueryUser = GetQueryUserByUserIdAndDepId(dept.DeptId, userRel.User.UserId);

                            if (targetQueryUser.RelType != (int)VALRELIORelType.Dept_Post)
                            {
                                SetUserRelMainDept(new long[] { targetQueryUser.UserRelId });
                            }
                        }
                    }
                    else if(dept.NodeType.Equals(DeptNodeType.Position))
                    {  
                        // On a Position target, an existing parent relation is promoted to main
                        // unless it is a post relation; the user's posts under the target are then
                        // processed and the method returns. With no parent relation, the parent is
                        // added as a Main Dept relation and then the post with this relation's
                        // IsMainRel.
                        parentRel = GetUserRelByUserIdAndDeptId(userRel.User.UserId, dept.ParentNodeId);
                        if (parentRel != null)//父部门不是dept部门，兼职岗位
                        {
                            if (parentRel.RelType != (int)VALRELIORelType.Dept_Post)
                            {
                                SetUserRelMainDept(new long[] { parentRel.UserRelId });
                            }
                            //假设岗位存在则继承父部门兼职状态
                            queryUsers = GetPostQueryUsersByDeptId(dept.DeptId, userRel.User.UserId);
                            if (queryUsers != null && queryUsers.Length > 0)
                            {
                                foreach (QueryUser queryUser in queryUsers)
                                {
                                    if (userRel.RelType != queryUser.RelType)
                                    {
                                        UserHelper.stopUserRel(null, queryUser.UserRelId, DataSourceName);
                                        AddUserToUserRel(new User()
                                        {
                                            UserId = queryUser.UserId
                                        }, dept, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept_Post, queryUser.IsLeader, false,true);
                                    }
                                }
                                return;
                            }
                        }
                        else
                        {
                            AddUserToUserRel(userRel.User, new Dept() { DeptId = dept.ParentNodeId }, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept, userRel.IsLeader, true,true);
                            AddUserToUserRel(userRel.User, dept, userRel.IsMainRel, (int)VALRELIORelType.Dept_Post, userRel.IsLeader, false,true);
                        } 
                        
                    }
                }
                else//主岗 删除岗位  兼职加  
                {                   

                    // The user keeps other posts under the old parent, so only this post is
                    // stopped. A Common target gets an Assit Dept relation if missing. A Position
                    // target reuses an existing parent relation's IsMainRel, or adds an Assit
                    // parent and an Assit post.
                    UserHelper.stopUserRel(userRel, 0, DataSourceName);
                    if (dept.NodeType.Equals(DeptNodeType.Common))
                    {
                        UserRel existingRel = GetUserRelByUserIdAndDeptId(userRel.User.UserId, dept.DeptId);
                        if (null == existingRel)
                        {
                            AddUserToUserRel(userRel.User, dept, (int)VALRELIOIsMainRel.Assit, (int)VALRELIORelType.Dept, userRel.IsLeader, false,true);
                        }
                    }
                    else if (dept.NodeType.Equals(DeptNodeType.Position))
                    {
                        UserRel targetParentRel = GetUserRelByUserIdAndDeptId(userRel.User.UserId, dept.ParentNodeId);
                        if (null != targetParentRel)
                        {

                            if (!UserHelper.IsExitsUserRel(dept.DeptId, userRel.User.UserId, DataSourceName))
                            {
                                AddUserToUserRel(userRel.User, dept, targetParentRel.IsMainRel, (int)VALRELIORelType.Dept_Post, userRel.IsLeader, false,true);
                            }
                        }
                        else
                        {
                            AddUserToUserRel(userRel.User, new Dept() { DeptId = dept.ParentNodeId }, (int)VALRELIOIsMainRel.Assit, (int)VALRELIORelType.Dept, false, true,true);
                            AddUserToUserRel(userRel.User, dept, (int)VALRELIOIsMainRel.Assit, (int)VALRELIORelType.Dept_Post, false, false,true);
                        }
                    }
                }
            }
            else//删除兼职岗位用户
            {
                // Part-time post. As in the main post branch, the parent relation is stopped only
                // when this is the user's only post under it. The new links keep the moved
                // relation's IsMainRel, and leader status is dropped for new department links.
                queryUsers = GetPostQueryUsersByDeptId(userRel.Dept.ParentNodeId, userRel.User.UserId);//该岗位
                if (queryUsers != null && queryUsers.Length == 1)
                {
                    parentRel = GetUserRelByUserIdAndDeptId(userRel.User.UserId, userRel.Dept.ParentNodeId);
                      UserHelper.stopUserRel(parentRel, 0, DataSourceName);
                }

                UserHelper.stopUserRel(userRel, 0, DataSourceName);
                if (dept.NodeType.Equals(DeptNodeType.Common))
                {
                    UserRel existingRel = GetUserRelByUserIdAndDeptId(userRel.User.UserId, dept.DeptId);
                    if (null == existingRel)
                    {
                        AddUserToUserRel(userRel.User, dept, userRel.IsMainRel, (int)VALRELIORelType.Dept, false, false,true);
                    }
                }
                else if (dept.NodeType.Equals(DeptNodeType.Position))
                {
                    UserRel targetParentRel = GetUserRelByUserIdAndDeptId(userRel.User.UserId, dept.ParentNodeId);
                    if (null != targetParentRel)
                    {
                        if (!UserHelper.IsExitsUserRel(dept.DeptId, userRel.User.UserId, DataSourceName))
                        {
                            AddUserToUserRel(userRel.User, dept, targetParentRel.IsMainRel, (int)VALRELIORelType.Dept_Post, userRel.IsLeader, false,true);
                        }
                    }
                    else
                    {//兼职移动部门到兼职部门先插入兼职部门然后加入兼职用户

                        AddUserToUserRel(userRel.User, new Dept() { DeptId = dept.ParentNodeId }, userRel.IsMainRel, (int)VALRELIORelType.Dept, false, true,true);
                        AddUserToUserRel(userRel.User, dept, userRel.IsMainRel, (int)VALRELIORelType.Dept_Post, false, false,true);
                    }
                }
            }

        }

        [Generated]
        protected override UserRelateDeptQuery[] GetUserRelatedDepts(long userId, bool includeParttimeRelation, bool includeAllLevelDepts)
        {
            // Reads the UserRelateDeptQuery view with Normal relations in Normal departments.
            // Without part-time relations only main relations count. Without all levels, the
            // user's own rows are returned. With all levels, rows for any user are returned whose
            // department is one of the user's departments or one of their ancestors.
            IList<UserRelateDeptQuery> userRelateDepts = new List<UserRelateDeptQuery>();

            Condition filter = Condition.Equal("State", UserState.Normal) & Condition.Equal("DeptState", DeptState.Normal);
            IPlainQuery query = QueryFactory.Create("VALRELIO.Org.UserRelateDeptQuery", "default") as IPlainQuery;

            if (!includeParttimeRelation)
            {
                filter &= Condition.Equal("IsMainRel", (int)VALRELIOIsMainRel.Main);
                if (!includeAllLevelDepts)
                {
                    filter &= Condition.Equal("UserId", userId);
                    query.Condition = filter;
                    userRelateDepts = EntityServiceUtils.SelectEntityList<UserRelateDeptQuery>(DataSourceName, query);
                }
                else
                {
                    User user = ServiceFactory.GetService<IUserService>().GetEntity(userId);
                    // The user's FullDeptId plus "/" is tested LIKE each department's FullDeptId
                    // plus "/%". For example, "1/5/9/" matches departments "1", "1/5" and "1/5/9",
                    // which are its ancestors and itself, but not "1/50".
                    filter &= Condition.LikeExpression(Projection.NewExpression("'" + user.Dept.FullDeptId + "/'"), Projection.NewExpression("CONCAT(Dept.F_FULL_DEPT_ID,'/%')"), false);
                    query.Condition = filter;
                    userRelateDepts = EntityServiceUtils.SelectEntityList<UserRelateDeptQuery>(DataSourceName, query);
                }
            }
            else
            {
                if (!includeAllLevelDepts)
                {
                    filter &= Condition.Equal("UserId", userId);
                    query.Condition = filter;
                    userRelateDepts = EntityServiceUtils.SelectEntityList<UserRelateDeptQuery>(DataSourceName, query).ToArray<UserRelateDeptQuery>();
                }
                else//添加人员 他的全部的所属级别进入集合准备作为Condition
                {                
                    Filter filter1 = Filter.Equal("State", UserState.Normal)
                    & Filter.Equal("User.UserId", userId);
                    var criteria = new Criteria().SetFilter(filter1);
                    // Collects the departments of all the user's Normal relations, main and
                    // part-time, and ORs together one ancestor pattern per department.
                    Dept[] userDepts = GetEntityList(criteria).Select(rel => rel.Dept).ToArray<Dept>();
                    Condition filterGroup = null;
                    foreach (Dept item in userDepts)
                    {
                        filterGroup |= Condition.LikeExpression(Projection.NewExpression("'" + item.FullDeptId + "/'"), Projection.NewExpression("CONCAT(Dept.F_FULL_DEPT_ID,'/%')"), false);
                    }
                    filter &= filterGroup;
                    query.Condition = filter;
                    userRelateDepts=  EntityServiceUtils.SelectEntityList<UserRelateDeptQuery>(DataSourceName, query);
                }
            }
           
            return userRelateDepts.ToArray<UserRelateDeptQuery>();

        }

        [Generated]
        protected override QueryUser GetQueryUserByUserIdAndDepId(long deptid, long userId)
        {
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            Dept dept = deptService.GetEntity(deptid);
            // The department is loaded but only the id goes into the filter. When the user has
            // several active view rows in the department, the newest by CreateTime is returned;
            // null when there are none.
            Filter filter = Filter.Equal("State", UserState.Normal)
                & Filter.Equal("UserState", UserState.Normal)
                & Filter.Equal("UserId", userId);
           filter &=Filter.Equal("DeptId", deptid);


           Criteria criteria = new Criteria().SetFilter(filter).AddSortsDesc("CreateTime");

           IQueryEntityService<QueryUser> queryUserService = ServiceFactory.GetService("VALRELIO.Org.QueryUser") as IQueryEntityService<QueryUser>;

            IList<QueryUser> users= queryUserService.GetEntityList(criteria);
            if (users != null && users.Count > 0)
            {
                    return users[0];
                
            }
            return null;
        }

        [Generated]
        protected override QueryUser GetQueryUserByUserCodeAndDeptCode(string deptCode, string userCode)
        {
            IDeptService _deptService = ServiceFactory.GetService<IDeptService>();
            // The department is resolved by code first and filtered by id. Note the argument
            // order: department code comes before user code.
            Dept dept = _deptService.GetDeptByDeptCode(deptCode);
            Condition filter = Condition.Equal("State", UserState.Normal)
              & Condition.Equal("UserState", UserState.Normal)
              & Condition.Equal("UserCode", userCode);
            filter &= Condition.Equal("DeptId", dept.DeptId);
            IPlainQuery query = QueryFactory.Create("VALRELIO.Org.QueryUser", "default") as IPlainQuery;
            query.Condition = filter;
             
            return EntityServiceUtils.SelectEntity<QueryUser>(DataSourceName,query);
        }

        [Generated]
        protected override QueryUser GetMapQueryUser(long sourceUserId, long sourceDeptId, long platformId)
        {        
            // Finds the active view row of a mapped user by its source user, source department and
            // source platform ids.
            Condition filter = Condition.Equal("State", UserState.Normal)
            & Condition.Equal("UserState", UserState.Normal)
            & Condition.Equal("SourceDeptId", sourceDeptId)
            & Condition.Equal("SourcePlatformId", platformId)
            & Condition.Equal("SourceUserId", sourceUserId);

            IPlainQuery query = QueryFactory.Create("VALRELIO.Org.QueryUser", "default") as IPlainQuery;
            query.Condition = filter;
            return EntityServiceUtils.SelectEntity<QueryUser>(DataSourceName,query);
        }

        [Generated]
        protected override int SetUserRelMainDept(long[] userRelId)
        {
            UserRel userRel;
            // Relations that are already main or no longer Normal are skipped. The result is 1.
            foreach (long id in userRelId)
            {
                userRel = GetEntity(id);
                if (userRel.IsMainRel != 1 && userRel.State.Equals(UserState.Normal))
                {
                    SetUserMainDeptDetail(userRel);
                }
            }
            return 1;
        }
        /// <summary>
        /// Promotes a non-main relation to main. First, every current main relation of the user, of
        /// any RelType, is stopped and re-added with IsMainRel 0, keeping its type, leader and post
        /// flags. Next, the user's Dept is pointed at the promoted relation's department and saved.
        /// Finally the promoted relation is stopped and re-created as Main, together with its posts
        /// or its parent.
        /// </summary>
        private void SetUserMainDeptDetail(UserRel userRel)
        {
            if (userRel.IsMainRel == (int)VALRELIOIsMainRel.Main)
                return;
            //先维护用户被移动过来的部门                               
            Condition filter = Condition.Equal("State", UserState.Normal)
                      & Condition.Equal("User.UserId", userRel.User.UserId)
                      & Condition.Equal("IsMainRel", 1);

            IEntityQuery query = QueryFactory.Create(METADATA_NAME, "default") as IEntityQuery;
            query.AddCondition(filter);

            IList<UserRel> userRels = EntityServiceUtils.SelectEntityList<UserRel>(DataSourceName, query);
            foreach (UserRel currentMainRel in userRels)
            {
                UserHelper.stopUserRel(currentMainRel, 0, DataSourceName);
                // Passing 0 for IsMainRel makes the old main link part-time, and isUpdateRoleCache
                // true means each re-added link also rebuilds role SQL and sends a sync notice.
                AddUserToUserRel(currentMainRel.User, currentMainRel.Dept, 0, currentMainRel.RelType, currentMainRel.IsLeader, currentMainRel.IsBelongsPost,true);
            }

            IUserService _userService = ServiceFactory.GetService<IUserService>();
            User user = userRel.User;
            user.Dept = userRel.Dept;
            user.LastUpdateTime = DateTime.Now;
            _userService.SaveChanges(user);
            user.AcceptChanges();

            // For a department relation, the department is re-added as Main if no relation to it
            // remains, and each post under it is stopped and re-added as a Main post relation.
            if (userRel.RelType == (int)VALRELIORelType.Dept)
            {
                UserHelper.stopUserRel(userRel, 0, DataSourceName);
                if (!UserHelper.IsExitsUserRel(userRel.Dept.DeptId, userRel.User.UserId, DataSourceName))
                {
                    AddUserToUserRel(userRel.User, userRel.Dept, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept, userRel.IsLeader, userRel.IsBelongsPost,true);
                }
                QueryUser[] queryUsers = GetPostQueryUsersByDeptId(userRel.Dept.DeptId, userRel.User.UserId);
                if (queryUsers != null && queryUsers.Length > 0)
                {
                    foreach (QueryUser queryUser in queryUsers)
                    {
                        UserHelper.stopUserRel(null, queryUser.UserRelId, DataSourceName);
                        
                        AddUserToUserRel(userRel.User, new Dept()
                        {
                            DeptId = queryUser.DeptId                            
                        }, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept_Post, queryUser.IsLeader, false,true);
                    }
                }
            }
            else if (userRel.RelType == (int)VALRELIORelType.Dept_Post)
            {
                // For a post relation, the parent department relation is stopped and re-added as
                // Main, keeping its leader and post flags. Sibling posts under the same parent are
                // re-added as Main, and finally this post itself if it is still missing.
                UserHelper.stopUserRel(userRel, 0, DataSourceName);
                QueryUser parentDeptRel = GetQueryUserByUserIdAndDepId(userRel.Dept.ParentNodeId, userRel.User.UserId);
                if (parentDeptRel != null && parentDeptRel.UserRelId > 0)
                {
                    UserHelper.stopUserRel(null, parentDeptRel.UserRelId, DataSourceName);
                    if (!UserHelper.IsExitsUserRel(userRel.Dept.ParentNodeId, userRel.User.UserId, DataSourceName))
                    {
                        AddUserToUserRel(userRel.User, new Dept() { DeptId = userRel.Dept.ParentNodeId }, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept, parentDeptRel.IsLeader,parentDeptRel.IsBelongsPost ,true);
                    }
                }
                QueryUser[] queryUsers = GetPostQueryUsersByDeptId(userRel.Dept.ParentNodeId, userRel.User.UserId);
                if (queryUsers != null && queryUsers.Length > 0)

                {
                    foreach (QueryUser queryUser in queryUsers)
                    {
                        UserHelper.stopUserRel(null, queryUser.UserRelId, DataSourceName);
                        if (!UserHelper.IsExitsUserRel(queryUser.DeptId, userRel.User.UserId, DataSourceName))
                        {
                            AddUserToUserRel(userRel.User, new Dept()
                            {
                                DeptId = queryUser.DeptId                             
                            }, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept_Post, queryUser.IsLeader, false,true);
                        }
                    }
                }
                if (!UserHelper.IsExitsUserRel(userRel.Dept.DeptId, userRel.User.UserId, DataSourceName))
                {
                    AddUserToUserRel(userRel.User, userRel.Dept, (int)VALRELIOIsMainRel.Main, (int)VALRELIORelType.Dept_Post, userRel.IsLeader, false,true);
                }
            }
        }

        [Generated]
        protected override UserRel[] GetUserRelsByUserId(long userId)
        {
            // Both the relation and its user must be Normal, so stopped users return an empty
            // array.
            Filter filter = Filter.Equal("State", UserState.Normal)
                & Filter.Equal("User.UserId", userId) & Filter.Equal("User.State", UserState.Normal);

            var criteria = new Criteria().SetFilter(filter);
            return GetEntityList(criteria).ToArray();
        }

        [Generated]
        protected override int SetUserRelIsLeader(long[] userRelId, bool isLeader)
        {
            UserRel userRel;
            Filter filter;
            IList<UserRel> userRels;
            // For each Normal relation id, the flag is applied to all of the user's Normal
            // relations in the same department family. For a Dept relation that means the
            // department and the posts directly under it; otherwise the post's parent and its
            // sibling posts. For example, setting leader on department 5 also sets it on the
            // user's posts whose ParentNodeId is 5.
            foreach (long id in userRelId)
            {
                userRel = GetEntity(id);
                if (userRel.State.Equals(UserState.Normal))
                {
                    filter = Filter.Equal("State", UserState.Normal)
                        & Filter.Equal("User.State", UserState.Normal)
                        & Filter.Equal("User.UserId", userRel.User.UserId);

                    if (userRel.RelType == (int)VALRELIORelType.Dept)
                    {
                        filter &= (Filter.Equal("Dept.DeptId", userRel.Dept.DeptId) | Filter.Equal("Dept.ParentNodeId", userRel.Dept.DeptId));                       
                    }
                    else
                    {
                        filter &= (Filter.Equal("Dept.DeptId", userRel.Dept.ParentNodeId) | Filter.Equal("Dept.ParentNodeId", userRel.Dept.ParentNodeId));
                    }
                    userRels = GetEntityList(new Criteria().SetFilter(filter));
                    foreach (UserRel item in userRels)
                    {
                        // Each changed row has its cached role rows removed before the save and
                        // regenerated after it, so leader-based role membership follows the new
                        // flag.
                        VALRELIO.Org.Utils.UserSqlUtils.DeleteCacheUsersByUserRelId(item.UserRelId, System.DateTime.Now, DataSourceName);


                        item.IsLeader = isLeader;
                        item.LastUpdateTime = DateTime.Now;
                        SaveChanges(item);
                        UserHelper.GetDynamicUserSql(item, DataSourceName);
                    }
                }
            }
            return 1;
        }

        [Generated]
        protected override QueryUser[] GetDeptLeadersByDeptId(long deptId)
        {
            // Returns leaders among Normal relations of the department, including post relations
            // to that node. There is no UserState condition here, unlike most queries in this
            // class.
            Filter userStateFilter =
                Filter.Equal("State", UserState.Normal)
                & Filter.Equal("DeptId", deptId)
                & Filter.Equal("IsLeader", true)
                & Filter.GreatThan("UserId", 0);

            var criteria = new Criteria().SetFilter(userStateFilter);
            IQueryEntityService<QueryUser> queryService = (IQueryEntityService<QueryUser>)ServiceFactory.GetService("VALRELIO.Org.QueryUser");
            IList<QueryUser> queryUsers = queryService.GetEntityList(criteria);
            return queryUsers.ToArray();
        }

        protected override QueryUser[] GetDeptLeadersByDeptCode(string deptCode)
        {
            IDeptService _deptService = ServiceFactory.GetService<IDeptService>();
            Dept dept = _deptService.GetDeptByDeptCode(deptCode);
            return GetDeptLeadersByDeptId(dept.DeptId);
        }

        [Generated]
        protected override Dept[] GetLeaderDetsByUserId(long userId)
        {
            List<Dept> depts = new List<Dept>();
            IList<UserRel> userRels = null;
            // Collects the departments of every Normal relation where the user is a leader and the
            // department itself is Normal; department and post nodes are both returned.
            Filter userStateFilter =
             Filter.Equal("State", UserState.Normal)
                & Filter.Equal("Dept.State", DeptState.Normal)
                & Filter.Equal("User.UserId", userId)
                & Filter.Equal("IsLeader", true);



            var criteria = new Criteria().SetFilter(userStateFilter);
            
            userRels = GetEntityList(criteria);
            foreach (UserRel userRel in userRels)
            {
                depts.Add(userRel.Dept);
            }
            return depts.ToArray();
        }

        [Generated]
        protected override int DeleteUsersByDeptId(long deptId)
        {
            
            // Passes the current time and data source on to DeptSqlUtils and returns its result
            // unchanged.
            return DeptSqlUtils.DeleteUsersByDeptId(deptId, System.DateTime.Now, DataSourceName);
        }

        [Generated]
        protected override int GetMaxUserOrder()
        {
            // Returns the highest F_ORDER_NUM among users with F_STATE 0, plus one; for example, a
            // maximum of 40 gives 41.
            string strSql = string.Format("select max(F_ORDER_NUM) from T_ORG_USER where F_STATE=0");
            return GSqlDataAccess.SelectScalar(DataSourceName, strSql).ToInteger() + 1;
        }

        [Generated]
        protected override int IsContainsUserCode(long userId, string userCode)
        {
            // A positive userId means an edit, so the user's own row is excluded from the check;
            // otherwise any user with the code counts. The result is 1 when the code is taken and
            // 0 when it is free.
            if (userId > 0)
            {
                if (!IsExitsUserCodeForUpdate(userCode, userId))
                {
                    return 0;
                }
                return 1;
            }
            else
            {
                if (!UserHelper.IsExitsUserCode(userCode))
                {
                    return 0;
                }
                return 1;
            }
        }

        private bool IsExitsUsers(long Deptid)
        {
            string sql = string.Format("select count(0) from T_ORG_USER_REL where F_STATE=0 and  F_DEPT_ID={0}", Deptid);
            return GSqlDataAccess.SelectScalar(DataSourceName, sql).ToInteger() > 0;
        }

        private bool IsExitsUserCodeForUpdate(string userCode,long userId)
        {
            // Codes are compared upper-case on both sides, so "ab" and "AB" clash. Single quotes
            // in the code are doubled before it is placed in the SQL literal, so "ab'c" becomes
            // 'AB''C'. The user's own id is excluded.
            string sql = string.Format("select count(0) from T_ORG_USER where  F_STATE=0 and  UPPER(F_CODE)='{0}' and  F_USER_ID !={1}", userCode.ToUpper().Replace("'", "''"),userId);
            return GSqlDataAccess.SelectScalar(DataSourceName, sql).ToInteger() > 0;

        }

        [Generated]
        protected override long GetCurrentUserId()
        {
            return UserHelper.CurrentUserId;
        }

        [Generated]
        protected override long[] GetCurrentUserRelIds()
        {
            // Ids come back in GetQueryUserByUserId's order, with main relations first.
            QueryUser[] queryUsers = GetQueryUserByUserId(UserHelper.CurrentUserId);
            return queryUsers.Select(queryUser => queryUser.UserRelId).ToArray();
        }

        [Generated]
        protected override long[] GetCurrentDeptIds()
        {
            List<long> depIds = new List<long>();
            // One department id per active relation of the current user, in the same main-first
            // order.
            QueryUser[] queryUsers = GetQueryUserByUserId(UserHelper.CurrentUserId);
            if (queryUsers != null && queryUsers.Length > 0)
            {
                foreach (QueryUser user in queryUsers)
                {
                    depIds.Add(user.DeptId);
                }
            }
            return depIds.ToArray();
        }

        [Generated]
        protected override UserRel GetUserRelByUserIdAndDeptId(long userId, long deptId)
        {
            // Returns the user's Normal relation to the given department with FunctionType
            // reloaded and PostId and PostName filled from posts under that department. With no
            // posts both become empty strings, which EditUserRel treats the same as no posts.
            Condition filter = Condition.Equal("State", UserState.Normal)
             & Condition.Equal("User.UserId", userId)
             & Condition.Equal("Dept.DeptId", deptId);

             IEntityQuery query = QueryFactory.Create(METADATA_NAME,"default") as IEntityQuery;
            query.AddCondition(filter);

            UserRel userRel = EntityServiceUtils.SelectEntity<UserRel>(DataSourceName,query);


            if (null!=userRel)
            {
                if (userRel.User.FunctionType != null)
                {
                    userRel.User.FunctionType = ServiceFactory.GetService<IFunctionTypeService>().GetEntity(userRel.User.FunctionType.Id);
                }
                QueryUser[] queryUsers = GetPostQueryUsersByDeptId(userRel.Dept.DeptId, userRel.User.UserId);
                if (queryUsers != null && userRel != null)
                {
                    userRel.PostName = string.Join(",", queryUsers.Select(queryuser => queryuser.DeptName));
                    userRel.PostId = string.Join(",", queryUsers.Select(queryuser => queryuser.DeptId));
                }
                return userRel;
            }
            return null;
        }

        [Generated]
        protected override int ChangeDeptByDeptIdAndUserId(QueryUser[] queryUsers, long deptId)
        {
            IDeptService _deptService = ServiceFactory.GetService<IDeptService>();
            Dept dept = _deptService.GetEntity(deptId);
            UserRel userRel = null;
            foreach (QueryUser queryUser in queryUsers)
            {
                // Each view row is mapped back to its relation by user and department and moved
                // with changeUserDept. The result is 1.
                userRel = GetUserRelByUserIdAndDeptId(queryUser.UserId, queryUser.DeptId);
                changeUserDept(userRel, dept);
            }
            return 1;
        }

        protected override QueryUser[] GetQuerUserListBydeptId(Criteria criteria, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, AuthKey key)
        {
            // Extends the caller's filter in place, like GetQueryUserListPage. When
            // includePostUser is false, only RelType 0 rows not marked as belonging to a post are
            // kept, so users linked through posts are left out.
            Filter filter = criteria.Filter & Filter.GreatThan("UserId", 0)
                & Filter.Equal("State", UserState.Normal)
                & Filter.Equal("UserState", UserState.Normal);
            if (!includeParttimeUsers)
            {
                filter &= Filter.Equal("IsMainRel", 1);
            }
            if (!includeMappingUsers)
            {
                filter &= Filter.Equal("IsMapUser", false);
            }
            if (!includePostUser)
            {
                filter &= Filter.Equal("IsBelongsPost", false) & Filter.Equal("RelType", 0);
            }

            criteria.SetFilter(filter).AddSortsDesc("IsLeader").AddSortsDesc("RelType").AddSortsAsc("UserOrder");

            IQueryEntityService<QueryUser> queryUserService = ServiceFactory.GetService("VALRELIO.Org.QueryUser") as IQueryEntityService<QueryUser>;
            IList<QueryUser> queryUsers = queryUserService.GetEntityList(criteria);
            return queryUsers.ToArray();
        }
    }
}
