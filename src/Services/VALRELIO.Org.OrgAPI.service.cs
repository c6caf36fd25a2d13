/*
 * Declares the contract of an organisation business service whose members are all named Get or
 * Check. They cover type catalogues, department trees, users, posts, in-charge leaders, roles and
 * role groups, change lists taken from a given time, and authorisation checks. Only signatures and
 * attributes are fixed here, and an implementing class supplies every body, so the contract holds
 * no shared state and requires no call order. Each member carries a Transaction attribute set to
 * Required or Supported, and that value is the only per-member behaviour the interface itself pins
 * down. Results come back as arrays, single entities, bools, or an IPagedList for the paged user
 * queries.
 */
namespace VALRELIO.Org.Services
{
    using System;
    using VALRELIO.Org.ObjectUpdateInterface;
    using VALRELIO.Runtime.Biz.Service;
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Runtime.Metadata.Common;

    /// <summary>
    /// The Business attribute carries the service name as a string together with
    /// MetadataRuntimeType.BusinessService. That string is separate from the C# interface name, so
    /// renaming one does not change the other. Adding a member to this interface breaks every
    /// implementing class until it provides the new member.
    /// </summary>
    [Version("1.0.0.0")]
    [Generated]
    [Business("VALRELIO.Org.OrgAPI", MetadataRuntimeType.BusinessService)]
    public interface IOrgAPIService : IBusinessService
    {
        
        /// <summary>
        /// Takes no filter, so each call asks for the whole ViewType catalogue as an array; the
        /// signature allows both a null and a zero-length result, so callers should handle both.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.ViewType[] GetAllOrgViewTypeList();
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.DeptBizType[] GetAllDeptBizTypeList();
        
        /// <summary>
        /// Unlike the lookups above, this one and GetAllDeptLevelTypeList are marked
        /// TransactionType.Supported rather than Required; changing that value changes how the
        /// runtime treats the call.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Supported)]
        VALRELIO.Org.Entities.PostType[] GetAllPostTypeList();
        
        [Generated]
        [Transaction(TransactionType.Supported)]
        VALRELIO.Org.Entities.DeptLevelType[] GetAllDeptLevelTypeList();
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.FunctionType[] GetAllFunctionTypeList();
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.InChargeType[] GetAllUserInChargeTypeList();
        
        /// <summary>
        /// Returns the same element type as GetAllUserInChargeTypeList but is marked Supported
        /// instead of Required; the two are separate members, so an implementation may return
        /// different sets for them.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Supported)]
        VALRELIO.Org.Entities.InChargeType[] GetInChargeTypes();
        
        /// <summary>
        /// Root-department lookups come in two shapes. This one returns DeptQuery rows selected by
        /// bizTypeId, while GetRootDepts returns Dept entities selected by orgTypeId; both also
        /// take a text key and an includeMapDept switch.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.DeptQuery[] GetAllRootDeptList(long bizTypeId, string strkey, bool includeMapDept);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.Dept[] GetRootDepts(long orgTypeId, string strkey, bool includeMapDept);
        
        /// <summary>
        /// The id and code variants take the same three bool switches in the same order. Because
        /// all three are bool, swapped arguments at a call site still compile, so named arguments
        /// are the safer way to call them.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.Dept[] GetChildDeptsByDeptId(long deptId, bool includeDummyDept, bool includePost, bool includeChildDepts);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.Dept[] GetChildDeptsByDeptCode(string deptCode, bool includeDummyDept, bool includePost, bool includeChildDepts);
        
        /// <summary>
        /// Puts levelTypeId before the switches, and its last switch is includeAllLevelDepts, where
        /// the Dept-returning variants have includeChildDepts.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.DeptQuery[] GetChildDeptListByDeptId(long parentId, long levelTypeId, bool includeDummyDept, bool includePost, bool includeAllLevelDepts);
        
        [Generated]
        [Transaction(TransactionType.Supported)]
        VALRELIO.Org.Entities.Dept[] GetAllChildDeptList(long parentId, bool includeDummyDept, bool includePost);
        
        /// <summary>
        /// The parameter order differs from the neighbouring methods: bizTypeId comes last, after
        /// the two bool switches.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.DeptQuery[] GetChildDeptByParentId(long parentId, bool includeDummyDept, bool includePost, long bizTypeId);
        
        [Generated]
        [Transaction(TransactionType.Supported)]
        VALRELIO.Org.Entities.DeptQuery[] GetChildDeptListByBizTypeId(long parentId, long bizTypeId);
        
        [Generated]
        [Transaction(TransactionType.Supported)]
        VALRELIO.Org.Entities.DeptQuery[] GetChildPostByPostTypeId(long parentId, long postTypeId);
        
        /// <summary>
        /// Despite the List in its name, this returns a single Dept, not an array;
        /// GetAllParentDeptListByDeptId below returns DeptQuery[].
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.Dept GetParentDeptListByDeptId(long deptId, bool includeDummyDept);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.DeptQuery[] GetAllParentDeptListByDeptId(long deptId, bool includeDummyDept);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.Dept[] GetDeptListByKeyWord(string strKey);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.Dept GetDeptByDeptId(long deptId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.Dept GetDeptByDeptCode(string code);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.User GetUserByUserId(long userId);

        /// <summary>
        /// 通过UserRelId获取UserRel
        /// </summary>
        /// <param name="userRelId"></param>
        /// <returns></returns>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.UserRel GetUserRelByUserRelId(long userRelId);
        
        /// <summary>
        /// Code lookups take a string where the id lookups take a long; the contract places no rule
        /// on null or empty codes.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.User GetUserByUserCode(string code);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.QueryUser[] GetQueryUserListByKeyWord(string strKey);
        
        /// <summary>
        /// Paged form of the keyword search. pageSize, pageIndex and isCount travel together, and
        /// the result is an IPagedList rather than an array, so callers read the page through that
        /// interface. This signature does not fix whether pageIndex starts at zero or one.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        IPagedList GetQueryUserListPageByKeyWord(string strKey, int pageSize, int pageIndex, bool isCount);
        
        /// <summary>
        /// The four include switches keep the order used by GetQuerUsersBydeptId and are followed
        /// by pageSize, pageIndex and isCount; with eight positional arguments, five of them bool,
        /// named arguments avoid silent mix-ups.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        IPagedList GetQueryUserByDeptIdPage(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, int pageSize, int pageIndex, bool isCount);
        
        /// <summary>
        /// Same parameters as GetQueryUserByDeptIdPage, plus a Filter from the runtime query
        /// namespace as the last argument.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        IPagedList GetQueryUserByDeptIdAndFilter(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, int pageSize, int pageIndex, bool isCount, VALRELIO.Runtime.Biz.Query.Filter filter);

        [Generated]
        [Transaction(TransactionType.Required)]
        IPagedList GetQueryUserByDeptCodePage(string deptCode, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, int pageSize, int pageIndex, bool isCount);
        
        /// <summary>
        /// includePostUser defaults to true. Under C# rules that default is compiled into each call
        /// site, so changing it here affects a caller only once the caller is rebuilt.
        /// GetQuerUsersBydeptCode below has no default, so its callers must pass all five
        /// arguments.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.QueryUser[] GetQuerUsersBydeptId(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser = true);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.QueryUser[] GetQuerUsersBydeptCode(string deptCode, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.QueryUser[] GetQueryUserListLeaderByDeptId(long deptId);
        
        /// <summary>
        /// Runs the opposite way to GetQueryUserListLeaderByDeptId: it goes from a user id to Dept
        /// entities rather than from a department to users.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.Dept[] GetLeaderDeptListByUserId(long userId);
        
        /// <summary>
        /// Both post lookups return DeptQuery rows, the same type used for department lists; the id
        /// form takes two longs and the code form takes two strings.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.DeptQuery[] GetPostsByDeptId(long deptId, long postTypeId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.DeptQuery[] GetPostsByDeptCode(string deptCode, string postTypeCode);
        
        /// <summary>
        /// 通过DeptId查询某部门的分管领导
        /// </summary>
        /// <param name="deptId"></param>
        /// <returns></returns>
        [Transaction(TransactionType.Required)]
        [Generated]
        VALRELIO.Org.Entities.InChargeType[] GetInChargeTypesByDeptId(long deptId);

        /// <summary>
        /// 通过DeptCode查询某部门的分管领导
        /// </summary>
        /// <param name="deptCode"></param>
        /// <returns></returns>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.InChargeType[] GetInChargeTypesByDeptCode(string deptCode);
        
        /// <summary>
        /// 查询给定部门和领导类型的领导人列表
        /// </summary>
        /// <param name="deptid"></param>
        /// <param name="chargeTypeId"></param>
        /// <returns></returns>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.UserInChargeQuery[] GetUserChargeListByDeptId(long deptid, long chargeTypeId);
        
        /// <summary>
        /// Code-keyed twin of GetUserChargeListByDeptId: it takes the department and the charge
        /// type as strings instead of ids.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.UserInChargeQuery[] GetUserChargeListByDeptCode(string deptCode, string chargeTypeCode);

        /// <summary>
        /// 每个用户可以属于多个部门，此方法返回某个用户属于的部门列表
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.QueryUser[] GetUserDeptListByUserId(long userId, bool includeParttimeDept);
        
        /// <summary>
        /// Same parameters and return type as GetUserDeptListByUserId; includeParttimeDept has no
        /// default, so every caller states it.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.QueryUser[] GetPostUserListByUserId(long userId, bool includeParttimeDept);
        
        /// <summary>
        /// Takes five positional arguments, four of them bool, with includeAllparent last.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.UserBelonesDepgQuery[] GetUserBelonesDeptList(long userId, bool includeParttimeDept, bool includeDummyDept, bool includePostUser, bool includeAllparent);
        
        /// <summary>
        /// Neither current-user method takes a user argument, so the user has to come from context
        /// available to the implementation rather than from the caller.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.OrgUnit[] GetCurrentUserBelonesDept();

        [Transaction(TransactionType.Required)]
        [Generated]
        VALRELIO.Org.Entities.OrgUnit[] GetCurrentUserPrimaryDept();
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.UserBelonesDepgQuery[] GetQueryUserListByLevelTypeId(long userId, long levelTypeId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.Role[] GetUserRoleList(long userId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.RoleGroup[] GetUserRoleGroupList(long userId);
        
        /// <summary>
        /// GetChildRoleGroupList names its argument parentGroupId while GetAllChildRoleGroupList
        /// names it parentId; both take a role group id and return RoleGroup[].
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.RoleGroup[] GetRootRoleGroupList();
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.RoleGroup[] GetChildRoleGroupList(long parentGroupId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.RoleGroup[] GetAllChildRoleGroupList(long parentId);
 
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.RoleQuery[] GetRoleListByRoleGroupId(long roleGroupId, bool includeChild);
        
        /// <summary>
        /// Marked Supported, as is GetRoleCacheUserByRoleId below; both return RoleCacheUserQuery
        /// rows.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Supported)]
        VALRELIO.Org.Entities.RoleCacheUserQuery[] GetRoleCacheUserByRoleGroupId(long roleGroupId);

        /// <summary>
        /// 根据角色Id查找角色的Cache用户
        /// </summary>
        /// <param name="roleId">角色id</param>
        /// <returns></returns>
        [Transaction(TransactionType.Supported)]
        [Generated]
        VALRELIO.Org.Entities.RoleCacheUserQuery[] GetRoleCacheUserByRoleId(long roleId);
        
        /// <summary>
        /// The single-parent lookups return one RoleGroup, while the GetAll parent lookups return
        /// RoleGroupQuery[]; the same pairing exists again keyed by role id.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.RoleGroup GetParentRoleGroup(long roleGroupId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.RoleGroupQuery[] GetAllParentRoleGroupList(long roleGroupId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.RoleGroup GetParentRoleGroupByRoleId(long roleId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.RoleGroupQuery[] GetAllParentRoleGroupListByRoleId(long roleId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.Role GetRoleByRoleId(long roleId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.Role GetRoleByRoleCode(string code);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.RoleGroup GetRoleGroupByGroupId(long roleGroupId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.RoleGroup GetRoleGroupByGroupCode(string roleGroupCode);
        
        /// <summary>
        /// Each of the three change-list methods takes one DateTime. Its Kind (local, UTC or
        /// unspecified) travels inside the value and is not constrained here, so callers and the
        /// implementation must agree on which one they use.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.Dept[] GetChangeDeptListForUpdate(System.DateTime dateTime);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.User[] GetChangeUserListForUpdate(System.DateTime dateTime);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.QueryUser[] GetChangeQueryUserListForUpdate(System.DateTime dateTime);
        
        /// <summary>
        /// GetCommonAuthItemByUserID adds an explicit userId to the same authItem string; both are
        /// marked Supported and return a single CommonAuthUintItem.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Supported)]
        VALRELIO.Org.Entities.CommonAuthUintItem GetCommonAuthItem(string authItem);

        [Transaction(TransactionType.Supported)]
        [Generated]
        VALRELIO.Org.Entities.CommonAuthUintItem GetCommonAuthItemByUserID(string authItem, long userId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        bool CheckDeptInRangeByAuthCode(long deptId, string authCode);
        
        /// <summary>
        /// The four ByStr searches share a leading string[] rangList and a strKey. The department
        /// and user variants add include switches, and the department variant also takes a viewType
        /// string before strKey.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.RoleGroupQuery[] GetRoleGroupQueryListByStr(string[] rangList, string strKey);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.RoleQuery[] GetRoleQueryListByStr(string[] rangList, string strKey);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.DeptQuery[] GetDeptQueryListByStr(string[] rangList, string viewType, string strKey, bool includeDummyDept, bool inCludePost);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.QueryUser[] GetUserQueryListByStr(string[] rangList, string strKey, bool includePartTimeUser, bool inCludePost);
        
        /// <summary>
        /// The two user ids are adjacent longs, so swapping leaderUserId and comUserId compiles but
        /// asks the reverse question.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        bool CheckLeaderMemberRelation(long leaderUserId, long comUserId, bool includeParent);
    }
}
