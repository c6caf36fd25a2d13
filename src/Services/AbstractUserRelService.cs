/*
 * Serves as the shared base for the user-relation service. It implements IUserRelService entirely
 * through explicit interface members, and each one calls a protected abstract method with the same
 * name and parameter list, then returns that method's result unchanged. A concrete subclass must
 * override every one of those abstract methods and pass an entity name to the constructor, which
 * hands it to BaseEntityService<long, UserRel>, so relation records are keyed by long. Control
 * always flows from the caller to the explicit interface member and then to the subclass override.
 * No state is held here, and no argument is checked, converted or reordered on the way. Because
 * the interface members are explicit, they can only be reached through an IUserRelService
 * reference, while subclasses work with the protected methods directly.
 */
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Auth.Permission.Caching;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// Abstract, so it can't be created directly; the generic arguments fix the key type to long
    /// and the entity type to UserRel for the inherited base-service members.
    /// </summary>
    [VersionAttribute("1.0.0.0")]
    [GeneratedAttribute]
    public abstract class AbstractUserRelService : BaseEntityService<long, UserRel>, IUserRelService
    {
        /// <summary>
        /// Exposed to subclasses as a compile-time constant; as a const its value is copied into
        /// each assembly that reads it, so changing it means rebuilding those assemblies.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.UserRel";
    
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractUserRelService" /> class.
        /// </summary>
        /// <param name="entityName">Name of the Entity.</param>
        protected AbstractUserRelService(string entityName) : base(entityName)
        {
        }
        
        #endregion


        /// <summary>
        /// Every interface member below follows this shape: store the override's result in a local
        /// and return it, so any exception or null from the override reaches the caller as is.
        /// </summary>
        [GeneratedAttribute]
        UserRel IUserRelService.GetUserRelById(long UserRelId)
        {
            UserRel result = GetUserRelById(UserRelId);
            return result;
        }

        /// <summary>
        /// The override receives the same long id the caller supplied; what comes back for an id
        /// with no match is decided entirely by the subclass.
        /// </summary>
        [GeneratedAttribute]
        protected abstract UserRel GetUserRelById(long UserRelId);


        /// <summary>
        /// Arguments go through in the order userId, deptId, matching the override's parameter
        /// list.
        /// </summary>
        [GeneratedAttribute]
        UserRel IUserRelService.GetUserRelInCludePost(long userId, long deptId)
        {
            UserRel result = GetUserRelInCludePost(userId, deptId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract UserRel GetUserRelInCludePost(long userId, long deptId);


        /// <summary>
        /// createType is an int passed through as is; no range or meaning is enforced before the
        /// override sees it.
        /// </summary>
        [GeneratedAttribute]
        QueryUser IUserRelService.AddUserRel(UserRel userRel, int createType)
        {
            QueryUser result = AddUserRel(userRel, createType);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser AddUserRel(UserRel userRel, int createType);


        /// <summary>
        /// The same array instance reaches the override, so any changes it makes to the elements
        /// are visible to the caller; the result string is returned as given.
        /// </summary>
        [GeneratedAttribute]
        string IUserRelService.AddUserBatch(UserRel[] userRel, int userFlag, bool isUpdateRoleCache)
        {
            string result = AddUserBatch(userRel, userFlag, isUpdateRoleCache);
            return result;
        }

        /// <summary>
        /// isUpdateRoleCache is forwarded untouched; whatever it controls happens only inside the
        /// override.
        /// </summary>
        [GeneratedAttribute]
        protected abstract string AddUserBatch(UserRel[] userRel, int userFlag, bool isUpdateRoleCache);


        /// <summary>
        /// The int result comes straight from the override and is not turned into a success or
        /// failure signal here.
        /// </summary>
        [GeneratedAttribute]
        int IUserRelService.RemoveUserRel(long[] userRelId, bool onlyDelPost)
        {
            int result = RemoveUserRel(userRelId,onlyDelPost);
            return result;
        }

        /// <summary>
        /// onlyDelPost travels with the ids array without being read here.
        /// </summary>
        [GeneratedAttribute]
        protected abstract int RemoveUserRel(long[] userRelId,bool onlyDelPost);


        /// <summary>
        /// RemoveUser takes one id and RemoveUsers takes an array; they are separate overrides, so
        /// neither calls the other here.
        /// </summary>
        [GeneratedAttribute]
        int IUserRelService.RemoveUser(long userId)
        {
            int result = RemoveUser(userId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract int RemoveUser(long userId);


        [GeneratedAttribute]
        int IUserRelService.RemoveUsers(long[] userId)
        {
            int result = RemoveUsers(userId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract int RemoveUsers(long[] userId);


        /// <summary>
        /// The lookup by numeric id and the lookup by code string just below are separate
        /// overrides, each free to resolve the department its own way.
        /// </summary>
        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetUserRelsByDeptId(long deptId)
        {
            QueryUser[] result = GetUserRelsByDeptId(deptId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetUserRelsByDeptId(long deptId);


        /// <summary>
        /// A null or empty deptCode is passed on as is; no check happens before the override.
        /// </summary>
        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetUserRelsByDeptCode(string deptCode)
        {
            QueryUser[] result = GetUserRelsByDeptCode(deptCode);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetUserRelsByDeptCode(string deptCode);


        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetUserRelsByPostId(long postId)
        {
            QueryUser[] result = GetUserRelsByPostId(postId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetUserRelsByPostId(long postId);


        /// <summary>
        /// Two arrays arrive in the order users, depts and are handed on in that order; their
        /// lengths are not compared here.
        /// </summary>
        [GeneratedAttribute]
        int IUserRelService.AddUserRelsToDepts(long[] userRelArray, long[] deptArray)
        {
            int result = AddUserRelsToDepts(userRelArray,deptArray);
            return result;
        }

        [GeneratedAttribute]
        protected abstract int AddUserRelsToDepts(long[] userRelArray, long[] deptArray);


        /// <summary>
        /// strKey goes to the override unchanged, null included.
        /// </summary>
        [GeneratedAttribute]
        User[] IUserRelService.GetUsers(string strKey)
        {
            User[] result = GetUsers(strKey);
            return result;
        }

        [GeneratedAttribute]
        protected abstract User[] GetUsers(string strKey);


        /// <summary>
        /// pageSize and pageIndex are not range-checked here, so a zero or negative value reaches
        /// the override; isCount and isMainrel keep their positions.
        /// </summary>
        [GeneratedAttribute]
        IPagedList IUserRelService.GetQueryUsersPage(string strkey, int pageSize, int pageIndex, bool isCount, bool isMainrel)
        {
            IPagedList result = GetQueryUsersPage(strkey,pageSize,pageIndex,isCount,isMainrel);
            return result;
        }

        [GeneratedAttribute]
        protected abstract IPagedList GetQueryUsersPage(string strkey, int pageSize, int pageIndex, bool isCount, bool isMainrel);

        /// <summary>
        /// Eight arguments are forwarded by position; criteria and authKey are passed as the same
        /// references the caller holds.
        /// </summary>
        [GeneratedAttribute]
        IPagedList IUserRelService.GetQueryUserListPage(Criteria criteria, string strkey, int pageSize, int pageIndex, bool isCount, bool isMainRel, bool includeMapOrg, AuthKey authKey)
        {
            IPagedList result = GetQueryUserListPage(criteria, strkey, pageSize, pageIndex, isCount, isMainRel, includeMapOrg, authKey);
            return result;
        }

        [GeneratedAttribute]
        protected abstract IPagedList GetQueryUserListPage(Criteria criteria, string strkey, int pageSize, int pageIndex, bool isCount, bool isMainRel, bool includeMapOrg, AuthKey authKey);


        /// <summary>
        /// orgUserType is an int and includeChildUser a bool, and both are passed on without
        /// interpretation.
        /// </summary>
        [GeneratedAttribute]
        IPagedList IUserRelService.GetQueryUserByDeptIdPage(long DeptId, int pageSize, int pageIndex, bool isCount, int orgUserType, bool includeChildUser)
        {
            IPagedList result = GetQueryUserByDeptIdPage(DeptId,pageSize,pageIndex,isCount,orgUserType,includeChildUser);
            return result;
        }

        [GeneratedAttribute]
        protected abstract IPagedList GetQueryUserByDeptIdPage(long DeptId, int pageSize, int pageIndex, bool isCount, int orgUserType, bool includeChildUser);


        /// <summary>
        /// UpdateUserRel and UpdateDeptUserRel take the same UserRel type but call different
        /// overrides, so the caller chooses between them.
        /// </summary>
        [GeneratedAttribute]
        QueryUser IUserRelService.UpdateUserRel(UserRel userRel)
        {
            QueryUser result = UpdateUserRel(userRel);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser UpdateUserRel(UserRel userRel);


        [GeneratedAttribute]
        QueryUser IUserRelService.UpdateDeptUserRel(UserRel userRel)
        {
            QueryUser result = UpdateDeptUserRel(userRel);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser UpdateDeptUserRel(UserRel userRel);


        /// <summary>
        /// Returns QueryUser results for one user id, whereas GetUserRelsByUserId below returns
        /// UserRel entities for the same kind of argument.
        /// </summary>
        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetQueryUserByUserId(long userId)
        {
            QueryUser[] result = GetQueryUserByUserId(userId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetQueryUserByUserId(long userId);


        [GeneratedAttribute]
        UserRel[] IUserRelService.GetUserRelsByUserId(long userId)
        {
            UserRel[] result = GetUserRelsByUserId(userId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract UserRel[] GetUserRelsByUserId(long userId);


        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetQueryUserByUserCode(string userCode)
        {
            QueryUser[] result = GetQueryUserByUserCode(userCode);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetQueryUserByUserCode(string userCode);


        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetUsersByDeptId(long deptId)
        {
            QueryUser[] result = GetUsersByDeptId(deptId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetUsersByDeptId(long deptId);


        /// <summary>
        /// Unlike GetUsersByDeptId, which takes only an id, this member takes three bool switches;
        /// the two are independent overrides.
        /// </summary>
        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetUsersInDept(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers)
        {
            QueryUser[] result = GetUsersInDept(deptId,includeChildDepts,includeParttimeUsers,includeMappingUsers);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetUsersInDept(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers);


        /// <summary>
        /// Both bools are forwarded in order, includeParttimeRelation first and then
        /// includeAllLevelDepts.
        /// </summary>
        [GeneratedAttribute]
        UserRelateDeptQuery[] IUserRelService.GetUserRelatedDepts(long userId, bool includeParttimeRelation, bool includeAllLevelDepts)
        {
            UserRelateDeptQuery[] result = GetUserRelatedDepts(userId, includeParttimeRelation, includeAllLevelDepts);
            return result;
        }

        [GeneratedAttribute]
        protected abstract UserRelateDeptQuery[] GetUserRelatedDepts(long userId, bool includeParttimeRelation, bool includeAllLevelDepts);


        /// <summary>
        /// Takes relation ids, not user ids, matching the override's long[] parameter.
        /// </summary>
        [GeneratedAttribute]
        int IUserRelService.SetUserRelMainDept(long[] userRelId)
        {
            int result = SetUserRelMainDept(userRelId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract int SetUserRelMainDept(long[] userRelId);


        /// <summary>
        /// objId is a single long forwarded as is; nothing here tells which kind of object it
        /// names.
        /// </summary>
        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetUsersByDeptIdOrPostId(long objId, bool includeChildUser)
        {
            QueryUser[] result = GetUsersByDeptIdOrPostId(objId,includeChildUser);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetUsersByDeptIdOrPostId(long objId, bool includeChildUser);


        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetUsersByDeptCode(string deptCode, bool includeChildUser)
        {
            QueryUser[] result = GetUsersByDeptCode(deptCode,includeChildUser);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetUsersByDeptCode(string deptCode, bool includeChildUser);


        /// <summary>
        /// Despite the order of words in the member name, the first parameter is deptid and the
        /// second userId, and they are forwarded in that order, so callers must pass the department
        /// id first.
        /// </summary>
        [GeneratedAttribute]
        QueryUser IUserRelService.GetQueryUserByUserIdAndDepId(long deptid, long userId)
        {
            QueryUser result = GetQueryUserByUserIdAndDepId(deptid,userId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser GetQueryUserByUserIdAndDepId(long deptid, long userId);


        /// <summary>
        /// In the same way, the department code comes first and the user code second, and they are
        /// passed through in that order.
        /// </summary>
        [GeneratedAttribute]
        QueryUser IUserRelService.GetQueryUserByUserCodeAndDeptCode(string deptCode, string userCode)
        {
            QueryUser result = GetQueryUserByUserCodeAndDeptCode(deptCode,userCode);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser GetQueryUserByUserCodeAndDeptCode(string deptCode, string userCode);


        /// <summary>
        /// Returns Dept entities rather than QueryUser results; the array comes from the override
        /// unchanged.
        /// </summary>
        [GeneratedAttribute]
        Dept[] IUserRelService.GetLeaderDetsByUserId(long userId)
        {
            Dept[] result = GetLeaderDetsByUserId(userId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract Dept[] GetLeaderDetsByUserId(long userId);


        /// <summary>
        /// The id and code forms of the leader lookup are separate overrides, so a subclass must
        /// keep them consistent itself.
        /// </summary>
        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetDeptLeadersByDeptId(long deptId)
        {
            QueryUser[] result = GetDeptLeadersByDeptId(deptId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetDeptLeadersByDeptId(long deptId);


        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetDeptLeadersByDeptCode(string deptCode)
        {
            QueryUser[] result = GetDeptLeadersByDeptCode(deptCode);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetDeptLeadersByDeptCode(string deptCode);


        [GeneratedAttribute]
        int IUserRelService.DeleteUsersByDeptId(long deptId)
        {
            int result = DeleteUsersByDeptId(deptId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract int DeleteUsersByDeptId(long deptId);


        /// <summary>
        /// Takes no arguments; the value is produced entirely by the override.
        /// </summary>
        [GeneratedAttribute]
        int IUserRelService.GetMaxUserOrder()
        {
            int result = GetMaxUserOrder();
            return result;
        }

        [GeneratedAttribute]
        protected abstract int GetMaxUserOrder();


        /// <summary>
        /// Returns an int rather than a bool, so callers read the override's numeric result
        /// directly.
        /// </summary>
        [GeneratedAttribute]
        int IUserRelService.IsContainsUserCode(long userId, string userCode)
        {
            int result = IsContainsUserCode(userId,userCode);
            return result;
        }

        [GeneratedAttribute]
        protected abstract int IsContainsUserCode(long userId, string userCode);


        /// <summary>
        /// Both the ids array and the isLeader flag go to the override unchanged.
        /// </summary>
        [GeneratedAttribute]
        int IUserRelService.SetUserRelIsLeader(long[] userRelId, bool isLeader)
        {
            int result = SetUserRelIsLeader(userRelId,isLeader);
            return result;
        }

        [GeneratedAttribute]
        protected abstract int SetUserRelIsLeader(long[] userRelId, bool isLeader);


        /// <summary>
        /// The userRelIds array and the target deptId are forwarded in that order.
        /// </summary>
        [GeneratedAttribute]
        int IUserRelService.ChangeUsersMainDept(long[] userRelIds, long deptId)
        {
            int result = ChangeUsersMainDept(userRelIds,deptId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract int ChangeUsersMainDept(long[] userRelIds, long deptId);


        /// <summary>
        /// Although named userRelIds, this parameter holds QueryUser objects rather than numbers,
        /// and it is passed on as the same array.
        /// </summary>
        [GeneratedAttribute]
        int IUserRelService.ChangeDeptByDeptIdAndUserId(QueryUser[] userRelIds, long deptId)
        {
            int result = ChangeDeptByDeptIdAndUserId(userRelIds,deptId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract int ChangeDeptByDeptIdAndUserId(QueryUser[] userRelIds, long deptId);


        /// <summary>
        /// The one-argument and two-argument lookups are distinct overrides; the userId-only form
        /// receives no department to narrow its result.
        /// </summary>
        [GeneratedAttribute]
        UserRel IUserRelService.GetUserRelByUserId(long userId)
        {
            UserRel result = GetUserRelByUserId(userId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract UserRel GetUserRelByUserId(long userId);


        [GeneratedAttribute]
        UserRel IUserRelService.GetUserRelByUserIdAndDeptId(long userId, long deptId)
        {
            UserRel result = GetUserRelByUserIdAndDeptId(userId,deptId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract UserRel GetUserRelByUserIdAndDeptId(long userId, long deptId);


        /// <summary>
        /// strkey and isMainrel are forwarded as given, like the paged query above but without
        /// paging parameters.
        /// </summary>
        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetQueryUsersByStr(string strkey, bool isMainrel)
        {
            QueryUser[] result = GetQueryUsersByStr(strkey,isMainrel);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetQueryUsersByStr(string strkey, bool isMainrel);


        [GeneratedAttribute]
        int IUserRelService.RemoveUsersFromPost(long[] userRelId)
        {
            int result = RemoveUsersFromPost(userRelId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract int RemoveUsersFromPost(long[] userRelId);


        /// <summary>
        /// This member and the two after it take no arguments, so anything about the current user
        /// comes from the override, since nothing is passed in.
        /// </summary>
        [GeneratedAttribute]
        long IUserRelService.GetCurrentUserId()
        {
            long result = GetCurrentUserId();
            return result;
        }

        [GeneratedAttribute]
        protected abstract long GetCurrentUserId();


        [GeneratedAttribute]
        long[] IUserRelService.GetCurrentUserRelIds()
        {
            long[] result = GetCurrentUserRelIds();
            return result;
        }

        [GeneratedAttribute]
        protected abstract long[] GetCurrentUserRelIds();


        [GeneratedAttribute]
        long[] IUserRelService.GetCurrentDeptIds()
        {
            long[] result = GetCurrentDeptIds();
            return result;
        }

        [GeneratedAttribute]
        protected abstract long[] GetCurrentDeptIds();


        /// <summary>
        /// deptId comes before userId here, and that order is kept when forwarding.
        /// </summary>
        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetPostQueryUsersByDeptId(long deptId, long userId)
        {
            QueryUser[] result = GetPostQueryUsersByDeptId(deptId,userId);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetPostQueryUsersByDeptId(long deptId, long userId);


        /// <summary>
        /// Seven arguments pass by position; IsMainRel and relType are ints and the other three are
        /// bools, so swapping two of the bools, or the two ints, would still compile.
        /// </summary>
        [GeneratedAttribute]
        UserRel IUserRelService.AddUserToUserRel(User user, Dept dept, int IsMainRel, int relType, bool isLeader, bool isBlongePost, bool isUpdateRoleCache)
        {
            UserRel result = AddUserToUserRel(user,dept,IsMainRel,relType,isLeader,isBlongePost,isUpdateRoleCache);
            return result;
        }

        [GeneratedAttribute]
        protected abstract UserRel AddUserToUserRel(User user, Dept dept, int IsMainRel, int relType, bool isLeader, bool isBlongePost, bool isUpdateRoleCache);


        /// <summary>
        /// criteria and authKey travel with three bool switches, all forwarded unchanged in the
        /// declared order.
        /// </summary>
        [GeneratedAttribute]
        QueryUser[] IUserRelService.GetQuerUserListBydeptId(Criteria criteria, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, AuthKey authKey)
        {
            QueryUser[] result = GetQuerUserListBydeptId(criteria,includeParttimeUsers,includeMappingUsers,includePostUser,authKey);
            return result;
        }

        [GeneratedAttribute]
        protected abstract QueryUser[] GetQuerUserListBydeptId(Criteria criteria, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, AuthKey authKey);


        /// <summary>
        /// Three ids are forwarded in the order source user, source dept, platform; no lookup or
        /// defaulting happens here.
        /// </summary>
        [GeneratedAttribute]
        QueryUser IUserRelService.GetMapQueryUser(long sourceUserId, long sourceDeptId, long platformId)
        {
            QueryUser result = GetMapQueryUser(sourceUserId,sourceDeptId,platformId);
            return result;
        }

        /// <summary>
        /// A new IUserRelService member without a default body needs its own explicit forwarder
        /// and, to keep this pattern, a matching protected abstract method.
        /// </summary>
        [GeneratedAttribute]
        protected abstract QueryUser GetMapQueryUser(long sourceUserId, long sourceDeptId, long platformId);


    }

}
