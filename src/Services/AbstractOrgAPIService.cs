/*
 * Exposes the organization API contract IOrgAPIService on top of the VALRELIOService base by
 * splitting each interface member into two layers. The first is an explicit interface
 * implementation that a caller reaches through an IOrgAPIService reference. The second is a
 * protected abstract method with the same name and parameter list, which a concrete subclass must
 * override. Each explicit member passes its arguments through in declaration order, stores the
 * override's result in a local and returns it unchanged, so lookup, validation and error behaviour
 * come from the subclass. GetMetadataName gives the base class a fixed metadata name.
 */
using VALRELIO.Org.Biz;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz.Query;

using System;
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataServices;
using VALRELIO.Runtime.Entities;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.SysException;




namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 接口： OrgAPI 服务的抽象类
    /// <para>File:[Org]./Services/AbstractOrgAPIService.cs</para>
    /// </summary>
    [Version("1.0.0.0")]
    [Generated()]
    public abstract class AbstractOrgAPIService : VALRELIO.Runtime.Biz.Service.VALRELIOService, IOrgAPIService
    {
        #region 类成员

        /// <summary>
        /// 服务所属元数据的名称
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.OrgAPI";

        #endregion

        #region 实现抽象方法

        #region 实现 GetMetadataName 方法
        /// <summary>
        /// 获取服务所属元数据的名称。本方法由架构调用。
        /// </summary>
        /// <returns>返回服务所属元数据的名称。</returns>
        protected override string GetMetadataName()
        {
            // Returns the class constant rather than computing a name, so subclasses report this
            // same metadata name; because the method is not sealed, a subclass can still override
            // it again and report a different one.
            return METADATA_NAME;
        }
        #endregion


        #region IOrgAPIService 接口Demo
        /// <summary>
        /// This is an explicit implementation, callable only through an IOrgAPIService reference.
        /// Inside it, this.GetAllOrgViewTypeList() binds to the protected abstract method and not
        /// back to this member, because explicit interface members cannot be called by simple name
        /// on this; that binding is what keeps the forwarding from recursing.
        /// </summary>
        [Generated()]
        ViewType[] IOrgAPIService.GetAllOrgViewTypeList()
        {
        // Whatever the override returns, including null or an empty array, goes to the caller as
        // the same reference; nothing here copies, filters or replaces it.
        ViewType[] returnValue = this.GetAllOrgViewTypeList();
        return returnValue;

        }

        /// <summary>
        /// Follows the same forwarding pattern as the view-type member above. Explicit interface
        /// implementations are not virtual, so a subclass cannot override this member and changes
        /// its behaviour only by overriding the protected GetAllDeptBizTypeList.
        /// </summary>
        [Generated()]
        DeptBizType[] IOrgAPIService.GetAllDeptBizTypeList()
        {
        DeptBizType[] returnValue = this.GetAllDeptBizTypeList();
        return returnValue;

        }

        [Generated()]
        PostType[] IOrgAPIService.GetAllPostTypeList()
        {
        PostType[] returnValue = this.GetAllPostTypeList();
        return returnValue;

        }

        [Generated()]
        DeptLevelType[] IOrgAPIService.GetAllDeptLevelTypeList()
        {
        DeptLevelType[] returnValue = this.GetAllDeptLevelTypeList();
        return returnValue;

        }

        [Generated()]
        FunctionType[] IOrgAPIService.GetAllFunctionTypeList()
        {
        FunctionType[] returnValue = this.GetAllFunctionTypeList();
        return returnValue;

        }

        [Generated()]
        InChargeType[] IOrgAPIService.GetAllUserInChargeTypeList()
        {
        InChargeType[] returnValue = this.GetAllUserInChargeTypeList();
        return returnValue;

        }

        /// <summary>
        /// This member and GetAllUserInChargeTypeList both return InChargeType[] but forward to two
        /// separate abstract methods, so whether they yield the same set is decided entirely by the
        /// subclass.
        /// </summary>
        [Generated()]
        InChargeType[] IOrgAPIService.GetInChargeTypes()
        {
        InChargeType[] returnValue = this.GetInChargeTypes();
        return returnValue;

        }

        /// <summary>
        /// The three arguments are passed by position with no checks, so a zero bizTypeId, a null
        /// strkey and either value of includeMapDept reach the override exactly as given.
        /// </summary>
        [Generated()]
        DeptQuery[] IOrgAPIService.GetAllRootDeptList(long bizTypeId, string strkey, bool includeMapDept)
        {
        DeptQuery[] returnValue = this.GetAllRootDeptList(bizTypeId, strkey, includeMapDept);
        return returnValue;

        }

        /// <summary>
        /// Unlike GetAllRootDeptList, this returns Dept entities rather than DeptQuery rows and
        /// takes an orgTypeId. The two forward to separate abstract methods, so keeping their
        /// results consistent is left to the subclass.
        /// </summary>
        [Generated()]
        Dept[] IOrgAPIService.GetRootDepts(long orgTypeId, string strkey, bool includeMapDept)
        {
        Dept[] returnValue = this.GetRootDepts(orgTypeId, strkey, includeMapDept);
        return returnValue;

        }

        /// <summary>
        /// The id-based and code-based child lookups take the same three bool flags in the same
        /// order. When the flag list changes, the interface, both wrappers and both abstract
        /// declarations must change together, because swapping two bool arguments in a forwarding
        /// call still compiles and silently exchanges their meaning.
        /// </summary>
        [Generated()]
        Dept[] IOrgAPIService.GetChildDeptsByDeptId(long deptId, bool includeDummyDept, bool includePost, bool includeChildDepts)
        {
        Dept[] returnValue = this.GetChildDeptsByDeptId(deptId, includeDummyDept, includePost, includeChildDepts);
        return returnValue;

        }

        [Generated()]
        Dept[] IOrgAPIService.GetChildDeptsByDeptCode(string deptCode, bool includeDummyDept, bool includePost, bool includeChildDepts)
        {
        Dept[] returnValue = this.GetChildDeptsByDeptCode(deptCode, includeDummyDept, includePost, includeChildDepts);
        return returnValue;

        }

        /// <summary>
        /// Of the five arguments, two are long and three are bool, all forwarded by position. Since
        /// parentId and levelTypeId share a type, swapping them in this call would compile and pass
        /// the parent id as a level type, so their order here must match the abstract declaration.
        /// </summary>
        [Generated()]
        DeptQuery[] IOrgAPIService.GetChildDeptListByDeptId(long parentId, long levelTypeId, bool includeDummyDept, bool includePost, bool includeAllLevelDepts)
        {
        DeptQuery[] returnValue = this.GetChildDeptListByDeptId(parentId, levelTypeId, includeDummyDept, includePost, includeAllLevelDepts);
        return returnValue;

        }

        [Generated()]
        Dept[] IOrgAPIService.GetAllChildDeptList(long parentId, bool includeDummyDept, bool includePost)
        {
        Dept[] returnValue = this.GetAllChildDeptList(parentId, includeDummyDept, includePost);
        return returnValue;

        }

        [Generated()]
        DeptQuery[] IOrgAPIService.GetChildDeptByParentId(long parentId, bool includeDummyDept, bool includePost, long bizTypeId)
        {
        DeptQuery[] returnValue = this.GetChildDeptByParentId(parentId, includeDummyDept, includePost, bizTypeId);
        return returnValue;

        }

        [Generated()]
        DeptQuery[] IOrgAPIService.GetChildDeptListByBizTypeId(long parentId, long bizTypeId)
        {
        DeptQuery[] returnValue = this.GetChildDeptListByBizTypeId(parentId, bizTypeId);
        return returnValue;

        }

        [Generated()]
        DeptQuery[] IOrgAPIService.GetChildPostByPostTypeId(long parentId, long postTypeId)
        {
        DeptQuery[] returnValue = this.GetChildPostByPostTypeId(parentId, postTypeId);
        return returnValue;

        }

        /// <summary>
        /// Despite the List in its name, this member returns a single Dept, because both the
        /// interface and the abstract method declare Dept; the array form is
        /// GetAllParentDeptListByDeptId just below.
        /// </summary>
        [Generated()]
        Dept IOrgAPIService.GetParentDeptListByDeptId(long deptId, bool includeDummyDept)
        {
        Dept returnValue = this.GetParentDeptListByDeptId(deptId, includeDummyDept);
        return returnValue;

        }

        [Generated()]
        DeptQuery[] IOrgAPIService.GetAllParentDeptListByDeptId(long deptId, bool includeDummyDept)
        {
        DeptQuery[] returnValue = this.GetAllParentDeptListByDeptId(deptId, includeDummyDept);
        return returnValue;

        }

        [Generated()]
        Dept[] IOrgAPIService.GetDeptListByKeyWord(string strKey)
        {
        Dept[] returnValue = this.GetDeptListByKeyWord(strKey);
        return returnValue;

        }

        [Generated()]
        Dept IOrgAPIService.GetDeptByDeptId(long deptId)
        {
        Dept returnValue = this.GetDeptByDeptId(deptId);
        return returnValue;

        }

        [Generated()]
        Dept IOrgAPIService.GetDeptByDeptCode(string code)
        {
        Dept returnValue = this.GetDeptByDeptCode(code);
        return returnValue;

        }

        [Generated()]
        User IOrgAPIService.GetUserByUserId(long userId)
        {
        User returnValue = this.GetUserByUserId(userId);
        return returnValue;

        }

        [Generated()]
        UserRel IOrgAPIService.GetUserRelByUserRelId(long userRelId)
        {
        UserRel returnValue = this.GetUserRelByUserRelId(userRelId);
        return returnValue;

        }

        [Generated()]
        User IOrgAPIService.GetUserByUserCode(string code)
        {
        User returnValue = this.GetUserByUserCode(code);
        return returnValue;

        }

        [Generated()]
        QueryUser[] IOrgAPIService.GetQueryUserListByKeyWord(string strKey)
        {
        QueryUser[] returnValue = this.GetQueryUserListByKeyWord(strKey);
        return returnValue;

        }

        /// <summary>
        /// The paging arguments travel in the order pageSize, pageIndex, isCount. For example, a
        /// call with ("li", 20, 2, true) reaches the override as strKey "li", pageSize 20,
        /// pageIndex 2 and isCount true. Whether pageIndex counts from 0 or 1, and how a zero
        /// pageSize is treated, is settled only in the override.
        /// </summary>
        [Generated()]
        IPagedList IOrgAPIService.GetQueryUserListPageByKeyWord(string strKey, int pageSize , int pageIndex, bool isCount)
        {
        // The result is typed as the IPagedList interface, so the override may return any
        // implementation; the wrapper neither inspects nor wraps it.
        IPagedList returnValue = this.GetQueryUserListPageByKeyWord(strKey, pageSize , pageIndex, isCount);
        return returnValue;

        }

        /// <summary>
        /// The eight parameters are forwarded unchanged. The four bool flags are adjacent and share
        /// one type, so the call must keep includeChildDepts, includeParttimeUsers,
        /// includeMappingUsers and includePostUser in this order, since a swap would still compile.
        /// </summary>
        [Generated()]
        IPagedList IOrgAPIService.GetQueryUserByDeptIdPage(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, int pageSize , int pageIndex, bool isCount)
        {
        IPagedList returnValue = this.GetQueryUserByDeptIdPage(deptId, includeChildDepts, includeParttimeUsers, includeMappingUsers, includePostUser, pageSize , pageIndex, isCount);
        return returnValue;

        }

        /// <summary>
        /// This takes the same parameters as GetQueryUserByDeptIdPage plus a trailing Filter; a
        /// null filter is not replaced here and reaches the override as null.
        /// </summary>
        [Generated()]
        IPagedList IOrgAPIService.GetQueryUserByDeptIdAndFilter(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, int pageSize , int pageIndex, bool isCount, Filter filter)
        {
        IPagedList returnValue = this.GetQueryUserByDeptIdAndFilter(deptId, includeChildDepts, includeParttimeUsers, includeMappingUsers, includePostUser, pageSize , pageIndex, isCount, filter);
        return returnValue;

        }

        [Generated()]
        IPagedList IOrgAPIService.GetQueryUserByDeptCodePage(string deptCode, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, int pageSize , int pageIndex, bool isCount)
        {
        IPagedList returnValue = this.GetQueryUserByDeptCodePage(deptCode, includeChildDepts, includeParttimeUsers, includeMappingUsers, includePostUser, pageSize , pageIndex, isCount);
        return returnValue;

        }

        /// <summary>
        /// This is the non-paged counterpart of GetQueryUserByDeptIdPage, with the same four flags,
        /// no paging arguments and an array result, so any limit on result size has to be applied
        /// inside the override.
        /// </summary>
        [Generated()]
        QueryUser[] IOrgAPIService.GetQuerUsersBydeptId(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser)
        {
        QueryUser[] returnValue = this.GetQuerUsersBydeptId(deptId, includeChildDepts, includeParttimeUsers, includeMappingUsers, includePostUser);
        return returnValue;

        }

        [Generated()]
        QueryUser[] IOrgAPIService.GetQuerUsersBydeptCode(string deptCode, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser)
        {
        QueryUser[] returnValue = this.GetQuerUsersBydeptCode(deptCode, includeChildDepts, includeParttimeUsers, includeMappingUsers, includePostUser);
        return returnValue;

        }

        [Generated()]
        QueryUser[] IOrgAPIService.GetQueryUserListLeaderByDeptId(long deptId)
        {
        QueryUser[] returnValue = this.GetQueryUserListLeaderByDeptId(deptId);
        return returnValue;

        }

        /// <summary>
        /// The two directions of the leader link are separate abstract methods: users for a
        /// department just above, and departments for a user here. The wrapper does not relate or
        /// cross-check the two results.
        /// </summary>
        [Generated()]
        Dept[] IOrgAPIService.GetLeaderDeptListByUserId(long userId)
        {
        Dept[] returnValue = this.GetLeaderDeptListByUserId(userId);
        return returnValue;

        }

        [Generated()]
        DeptQuery[] IOrgAPIService.GetPostsByDeptId(long deptId, long postTypeId)
        {
        DeptQuery[] returnValue = this.GetPostsByDeptId(deptId, postTypeId);
        return returnValue;

        }

        /// <summary>
        /// The code-based post lookup takes postTypeCode as a string, while the id-based one above
        /// takes a long postTypeId. Both forward to independent abstract methods, with no
        /// conversion between code and id at this layer.
        /// </summary>
        [Generated()]
        DeptQuery[] IOrgAPIService.GetPostsByDeptCode(string deptCode, string postTypeCode)
        {
        DeptQuery[] returnValue = this.GetPostsByDeptCode(deptCode, postTypeCode);
        return returnValue;

        }

        [Generated()]
        InChargeType[] IOrgAPIService.GetInChargeTypesByDeptId(long deptId)
        {
        InChargeType[] returnValue = this.GetInChargeTypesByDeptId(deptId);
        return returnValue;

        }

        [Generated()]
        InChargeType[] IOrgAPIService.GetInChargeTypesByDeptCode(string deptCode)
        {
        InChargeType[] returnValue = this.GetInChargeTypesByDeptCode(deptCode);
        return returnValue;

        }

        [Generated()]
        UserInChargeQuery[] IOrgAPIService.GetUserChargeListByDeptId(long deptid, long chargeTypeId)
        {
        UserInChargeQuery[] returnValue = this.GetUserChargeListByDeptId(deptid, chargeTypeId);
        return returnValue;

        }

        [Generated()]
        UserInChargeQuery[] IOrgAPIService.GetUserChargeListByDeptCode(string deptCode, string chargeTypeCode)
        {
        UserInChargeQuery[] returnValue = this.GetUserChargeListByDeptCode(deptCode, chargeTypeCode);
        return returnValue;

        }

        [Generated()]
        QueryUser[] IOrgAPIService.GetUserDeptListByUserId(long userId, bool includeParttimeDept)
        {
        QueryUser[] returnValue = this.GetUserDeptListByUserId(userId, includeParttimeDept);
        return returnValue;

        }

        [Generated()]
        QueryUser[] IOrgAPIService.GetPostUserListByUserId(long userId, bool includeParttimeDept)
        {
        QueryUser[] returnValue = this.GetPostUserListByUserId(userId, includeParttimeDept);
        return returnValue;

        }

        /// <summary>
        /// All five arguments after userId are bool, so only position tells includeParttimeDept,
        /// includeDummyDept, includePostUser and includeAllparent apart. The forwarding keeps the
        /// declaration order and must continue to.
        /// </summary>
        [Generated()]
        UserBelonesDepgQuery[] IOrgAPIService.GetUserBelonesDeptList(long userId, bool includeParttimeDept, bool includeDummyDept, bool includePostUser, bool includeAllparent)
        {
        UserBelonesDepgQuery[] returnValue = this.GetUserBelonesDeptList(userId, includeParttimeDept, includeDummyDept, includePostUser, includeAllparent);
        return returnValue;

        }

        /// <summary>
        /// This takes no arguments, so whatever user the result concerns must be worked out inside
        /// the override; the wrapper supplies nothing.
        /// </summary>
        [Generated()]
        OrgUnit[] IOrgAPIService.GetCurrentUserBelonesDept()
        {
        OrgUnit[] returnValue = this.GetCurrentUserBelonesDept();
        return returnValue;

        }

        [Generated()]
        OrgUnit[] IOrgAPIService.GetCurrentUserPrimaryDept()
        {
        OrgUnit[] returnValue = this.GetCurrentUserPrimaryDept();
        return returnValue;

        }

        [Generated()]
        UserBelonesDepgQuery[] IOrgAPIService.GetQueryUserListByLevelTypeId(long userId, long levelTypeId)
        {
        UserBelonesDepgQuery[] returnValue = this.GetQueryUserListByLevelTypeId(userId, levelTypeId);
        return returnValue;

        }

        [Generated()]
        Role[] IOrgAPIService.GetUserRoleList(long userId)
        {
        Role[] returnValue = this.GetUserRoleList(userId);
        return returnValue;

        }

        [Generated()]
        RoleGroup[] IOrgAPIService.GetUserRoleGroupList(long userId)
        {
        RoleGroup[] returnValue = this.GetUserRoleGroupList(userId);
        return returnValue;

        }

        [Generated()]
        RoleGroup[] IOrgAPIService.GetRootRoleGroupList()
        {
        RoleGroup[] returnValue = this.GetRootRoleGroupList();
        return returnValue;

        }

        [Generated()]
        RoleGroup[] IOrgAPIService.GetChildRoleGroupList(long parentGroupId)
        {
        RoleGroup[] returnValue = this.GetChildRoleGroupList(parentGroupId);
        return returnValue;

        }

        [Generated()]
        RoleGroup[] IOrgAPIService.GetAllChildRoleGroupList(long parentId)
        {
        RoleGroup[] returnValue = this.GetAllChildRoleGroupList(parentId);
        return returnValue;

        }

        /// <summary>
        /// includeChild is passed straight through and the wrapper does not expand child groups
        /// itself. Any descent into child role groups happens only in the override.
        /// </summary>
        [Generated()]
        RoleQuery[] IOrgAPIService.GetRoleListByRoleGroupId(long roleGroupId, bool includeChild)
        {
        RoleQuery[] returnValue = this.GetRoleListByRoleGroupId(roleGroupId, includeChild);
        return returnValue;

        }

        [Generated()]
        RoleCacheUserQuery[] IOrgAPIService.GetRoleCacheUserByRoleGroupId(long roleGroupId)
        {
        RoleCacheUserQuery[] returnValue = this.GetRoleCacheUserByRoleGroupId(roleGroupId);
        return returnValue;

        }

        [Generated()]
        RoleCacheUserQuery[] IOrgAPIService.GetRoleCacheUserByRoleId(long roleId)
        {
        RoleCacheUserQuery[] returnValue = this.GetRoleCacheUserByRoleId(roleId);
        return returnValue;

        }

        [Generated()]
        RoleGroup IOrgAPIService.GetParentRoleGroup(long roleGroupId)
        {
        RoleGroup returnValue = this.GetParentRoleGroup(roleGroupId);
        return returnValue;

        }

        [Generated()]
        RoleGroupQuery[] IOrgAPIService.GetAllParentRoleGroupList(long roleGroupId)
        {
        RoleGroupQuery[] returnValue = this.GetAllParentRoleGroupList(roleGroupId);
        return returnValue;

        }

        /// <summary>
        /// Parent lookup by group id (GetParentRoleGroup above) and by role id here forward to
        /// separate abstract methods, so they may use different lookup paths in the subclass.
        /// </summary>
        [Generated()]
        RoleGroup IOrgAPIService.GetParentRoleGroupByRoleId(long roleId)
        {
        RoleGroup returnValue = this.GetParentRoleGroupByRoleId(roleId);
        return returnValue;

        }

        [Generated()]
        RoleGroupQuery[] IOrgAPIService.GetAllParentRoleGroupListByRoleId(long roleId)
        {
        RoleGroupQuery[] returnValue = this.GetAllParentRoleGroupListByRoleId(roleId);
        return returnValue;

        }

        [Generated()]
        Role IOrgAPIService.GetRoleByRoleId(long roleId)
        {
        Role returnValue = this.GetRoleByRoleId(roleId);
        return returnValue;

        }

        [Generated()]
        Role IOrgAPIService.GetRoleByRoleCode(string code)
        {
        Role returnValue = this.GetRoleByRoleCode(code);
        return returnValue;

        }

        [Generated()]
        RoleGroup IOrgAPIService.GetRoleGroupByGroupId(long roleGroupId)
        {
        RoleGroup returnValue = this.GetRoleGroupByGroupId(roleGroupId);
        return returnValue;

        }

        [Generated()]
        RoleGroup IOrgAPIService.GetRoleGroupByGroupCode(string roleGroupCode)
        {
        RoleGroup returnValue = this.GetRoleGroupByGroupCode(roleGroupCode);
        return returnValue;

        }

        /// <summary>
        /// The DateTime is forwarded as a value with its Kind unchanged, so local and UTC times
        /// reach the override exactly as given. Any comparison against stored change times has to
        /// account for that there.
        /// </summary>
        [Generated()]
        Dept[] IOrgAPIService.GetChangeDeptListForUpdate(DateTime dateTime)
        {
        Dept[] returnValue = this.GetChangeDeptListForUpdate(dateTime);
        return returnValue;

        }

        [Generated()]
        User[] IOrgAPIService.GetChangeUserListForUpdate(DateTime dateTime)
        {
        User[] returnValue = this.GetChangeUserListForUpdate(dateTime);
        return returnValue;

        }

        [Generated()]
        QueryUser[] IOrgAPIService.GetChangeQueryUserListForUpdate(DateTime dateTime)
        {
        QueryUser[] returnValue = this.GetChangeQueryUserListForUpdate(dateTime);
        return returnValue;

        }

        /// <summary>
        /// The single-argument form and the ByUserID form below forward to separate abstract
        /// methods. The wrapper does not route one through the other, so a subclass implements both
        /// independently.
        /// </summary>
        [Generated()]
        CommonAuthUintItem IOrgAPIService.GetCommonAuthItem(string authItem)
        {
        CommonAuthUintItem returnValue = this.GetCommonAuthItem(authItem);
        return returnValue;

        }

        [Generated()]
        CommonAuthUintItem IOrgAPIService.GetCommonAuthItemByUserID(string authItem, long userId)
        {
        CommonAuthUintItem returnValue = this.GetCommonAuthItemByUserID(authItem, userId);
        return returnValue;

        }

        /// <summary>
        /// The bool comes straight from the override and the wrapper adds no default. Whether an
        /// unknown deptId or authCode yields false or an exception is therefore settled in the
        /// override.
        /// </summary>
        [Generated()]
        bool IOrgAPIService.CheckDeptInRangeByAuthCode(long deptId, string authCode)
        {
        bool returnValue = this.CheckDeptInRangeByAuthCode(deptId, authCode);
        return returnValue;

        }

        /// <summary>
        /// rangList is an array reference forwarded as is, so changes the override makes to its
        /// elements are visible in the caller's array, and a null array passes through unchanged.
        /// </summary>
        [Generated()]
        RoleGroupQuery[] IOrgAPIService.GetRoleGroupQueryListByStr(string[] rangList, string strKey)
        {
        RoleGroupQuery[] returnValue = this.GetRoleGroupQueryListByStr(rangList, strKey);
        return returnValue;

        }

        [Generated()]
        RoleQuery[] IOrgAPIService.GetRoleQueryListByStr(string[] rangList, string strKey)
        {
        RoleQuery[] returnValue = this.GetRoleQueryListByStr(rangList, strKey);
        return returnValue;

        }

        /// <summary>
        /// viewType here is a string, not the ViewType entity that GetAllOrgViewTypeList returns;
        /// the wrapper does no conversion between the two.
        /// </summary>
        [Generated()]
        DeptQuery[] IOrgAPIService.GetDeptQueryListByStr(string[] rangList, string viewType, string strKey, bool includeDummyDept, bool inCludePost)
        {
        DeptQuery[] returnValue = this.GetDeptQueryListByStr(rangList, viewType, strKey, includeDummyDept, inCludePost);
        return returnValue;

        }

        [Generated()]
        QueryUser[] IOrgAPIService.GetUserQueryListByStr(string[] rangList, string strKey, bool includePartTimeUser, bool inCludePost)
        {
        QueryUser[] returnValue = this.GetUserQueryListByStr(rangList, strKey, includePartTimeUser, inCludePost);
        return returnValue;

        }

        /// <summary>
        /// This takes two user ids of one type followed by a bool. Swapping leaderUserId and
        /// comUserId in the call would compile, so the order must keep matching the abstract
        /// declaration.
        /// </summary>
        [Generated()]
        bool IOrgAPIService.CheckLeaderMemberRelation(long leaderUserId, long comUserId, bool includeParent)
        {
        bool returnValue = this.CheckLeaderMemberRelation(leaderUserId, comUserId, includeParent);
        return returnValue;

        }


        #endregion

        #endregion

        #region IOrgAPIService 接口
        /// <summary>
        /// Each protected abstract member below is the override point for the matching explicit
        /// interface member above. Being protected, it can be called from subclasses but not from
        /// outside code, which must go through IOrgAPIService.
        /// </summary>
        [Generated()]
        protected abstract ViewType[] GetAllOrgViewTypeList();

        [Generated()]
        protected abstract DeptBizType[] GetAllDeptBizTypeList();

        [Generated()]
        protected abstract PostType[] GetAllPostTypeList();

        [Generated()]
        protected abstract DeptLevelType[] GetAllDeptLevelTypeList();

        [Generated()]
        protected abstract FunctionType[] GetAllFunctionTypeList();

        [Generated()]
        protected abstract InChargeType[] GetAllUserInChargeTypeList();

        [Generated()]
        protected abstract InChargeType[] GetInChargeTypes();

        /// <summary>
        /// Overrides receive strkey exactly as the caller passed it, including null, since the
        /// forwarding member checks nothing.
        /// </summary>
        [Generated()]
        protected abstract DeptQuery[] GetAllRootDeptList(long bizTypeId, string strkey, bool includeMapDept);

        [Generated()]
        protected abstract Dept[] GetRootDepts(long orgTypeId, string strkey, bool includeMapDept);

        [Generated()]
        protected abstract Dept[] GetChildDeptsByDeptId(long deptId, bool includeDummyDept, bool includePost, bool includeChildDepts);

        [Generated()]
        protected abstract Dept[] GetChildDeptsByDeptCode(string deptCode, bool includeDummyDept, bool includePost, bool includeChildDepts);

        [Generated()]
        protected abstract DeptQuery[] GetChildDeptListByDeptId(long parentId, long levelTypeId, bool includeDummyDept, bool includePost, bool includeAllLevelDepts);

        [Generated()]
        protected abstract Dept[] GetAllChildDeptList(long parentId, bool includeDummyDept, bool includePost);

        [Generated()]
        protected abstract DeptQuery[] GetChildDeptByParentId(long parentId, bool includeDummyDept, bool includePost, long bizTypeId);

        [Generated()]
        protected abstract DeptQuery[] GetChildDeptListByBizTypeId(long parentId, long bizTypeId);

        [Generated()]
        protected abstract DeptQuery[] GetChildPostByPostTypeId(long parentId, long postTypeId);

        [Generated()]
        protected abstract Dept GetParentDeptListByDeptId(long deptId, bool includeDummyDept);

        [Generated()]
        protected abstract DeptQuery[] GetAllParentDeptListByDeptId(long deptId, bool includeDummyDept);

        [Generated()]
        protected abstract Dept[] GetDeptListByKeyWord(string strKey);

        [Generated()]
        protected abstract Dept GetDeptByDeptId(long deptId);

        [Generated()]
        protected abstract Dept GetDeptByDeptCode(string code);

        [Generated()]
        protected abstract User GetUserByUserId(long userId);

        [Generated()]
        protected abstract UserRel GetUserRelByUserRelId(long userRelId);

        [Generated()]
        protected abstract User GetUserByUserCode(string code);

        [Generated()]
        protected abstract QueryUser[] GetQueryUserListByKeyWord(string strKey);

        /// <summary>
        /// This must return an IPagedList. The wrapper imposes nothing on paging bounds, so
        /// behaviour for a zero pageSize or an out-of-range pageIndex is defined only by the
        /// override.
        /// </summary>
        [Generated()]
        protected abstract IPagedList GetQueryUserListPageByKeyWord(string strKey, int pageSize , int pageIndex, bool isCount);

        [Generated()]
        protected abstract IPagedList GetQueryUserByDeptIdPage(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, int pageSize , int pageIndex, bool isCount);

        /// <summary>
        /// filter is the last parameter and arrives as the caller's reference. Any mutation of it
        /// by the override is visible to the caller.
        /// </summary>
        [Generated()]
        protected abstract IPagedList GetQueryUserByDeptIdAndFilter(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, int pageSize , int pageIndex, bool isCount, Filter filter);

        [Generated()]
        protected abstract IPagedList GetQueryUserByDeptCodePage(string deptCode, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, int pageSize , int pageIndex, bool isCount);

        [Generated()]
        protected abstract QueryUser[] GetQuerUsersBydeptId(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser);

        [Generated()]
        protected abstract QueryUser[] GetQuerUsersBydeptCode(string deptCode, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser);

        [Generated()]
        protected abstract QueryUser[] GetQueryUserListLeaderByDeptId(long deptId);

        [Generated()]
        protected abstract Dept[] GetLeaderDeptListByUserId(long userId);

        [Generated()]
        protected abstract DeptQuery[] GetPostsByDeptId(long deptId, long postTypeId);

        [Generated()]
        protected abstract DeptQuery[] GetPostsByDeptCode(string deptCode, string postTypeCode);

        [Generated()]
        protected abstract InChargeType[] GetInChargeTypesByDeptId(long deptId);

        [Generated()]
        protected abstract InChargeType[] GetInChargeTypesByDeptCode(string deptCode);

        [Generated()]
        protected abstract UserInChargeQuery[] GetUserChargeListByDeptId(long deptid, long chargeTypeId);

        [Generated()]
        protected abstract UserInChargeQuery[] GetUserChargeListByDeptCode(string deptCode, string chargeTypeCode);

        [Generated()]
        protected abstract QueryUser[] GetUserDeptListByUserId(long userId, bool includeParttimeDept);

        [Generated()]
        protected abstract QueryUser[] GetPostUserListByUserId(long userId, bool includeParttimeDept);

        [Generated()]
        protected abstract UserBelonesDepgQuery[] GetUserBelonesDeptList(long userId, bool includeParttimeDept, bool includeDummyDept, bool includePostUser, bool includeAllparent);

        /// <summary>
        /// Like GetCurrentUserPrimaryDept below, this has no parameters and returns OrgUnit[]
        /// rather than Dept[], unlike the Dept-returning department lookups above.
        /// </summary>
        [Generated()]
        protected abstract OrgUnit[] GetCurrentUserBelonesDept();

        [Generated()]
        protected abstract OrgUnit[] GetCurrentUserPrimaryDept();

        [Generated()]
        protected abstract UserBelonesDepgQuery[] GetQueryUserListByLevelTypeId(long userId, long levelTypeId);

        [Generated()]
        protected abstract Role[] GetUserRoleList(long userId);

        [Generated()]
        protected abstract RoleGroup[] GetUserRoleGroupList(long userId);

        [Generated()]
        protected abstract RoleGroup[] GetRootRoleGroupList();

        [Generated()]
        protected abstract RoleGroup[] GetChildRoleGroupList(long parentGroupId);

        [Generated()]
        protected abstract RoleGroup[] GetAllChildRoleGroupList(long parentId);

        [Generated()]
        protected abstract RoleQuery[] GetRoleListByRoleGroupId(long roleGroupId, bool includeChild);

        [Generated()]
        protected abstract RoleCacheUserQuery[] GetRoleCacheUserByRoleGroupId(long roleGroupId);

        [Generated()]
        protected abstract RoleCacheUserQuery[] GetRoleCacheUserByRoleId(long roleId);

        [Generated()]
        protected abstract RoleGroup GetParentRoleGroup(long roleGroupId);

        [Generated()]
        protected abstract RoleGroupQuery[] GetAllParentRoleGroupList(long roleGroupId);

        [Generated()]
        protected abstract RoleGroup GetParentRoleGroupByRoleId(long roleId);

        [Generated()]
        protected abstract RoleGroupQuery[] GetAllParentRoleGroupListByRoleId(long roleId);

        [Generated()]
        protected abstract Role GetRoleByRoleId(long roleId);

        [Generated()]
        protected abstract Role GetRoleByRoleCode(string code);

        [Generated()]
        protected abstract RoleGroup GetRoleGroupByGroupId(long roleGroupId);

        [Generated()]
        protected abstract RoleGroup GetRoleGroupByGroupCode(string roleGroupCode);

        /// <summary>
        /// This shares its single DateTime parameter with the two user change lookups below. Each
        /// forwards to its own override, so whether the cut-off is inclusive or exclusive can
        /// differ between them unless the implementations agree.
        /// </summary>
        [Generated()]
        protected abstract Dept[] GetChangeDeptListForUpdate(DateTime dateTime);

        [Generated()]
        protected abstract User[] GetChangeUserListForUpdate(DateTime dateTime);

        [Generated()]
        protected abstract QueryUser[] GetChangeQueryUserListForUpdate(DateTime dateTime);

        [Generated()]
        protected abstract CommonAuthUintItem GetCommonAuthItem(string authItem);

        [Generated()]
        protected abstract CommonAuthUintItem GetCommonAuthItemByUserID(string authItem, long userId);

        [Generated()]
        protected abstract bool CheckDeptInRangeByAuthCode(long deptId, string authCode);

        /// <summary>
        /// The ByStr overrides take a string array of ranges followed by a key string, both passed
        /// unchanged from the wrapper, so handling of a null or empty array belongs to each
        /// override.
        /// </summary>
        [Generated()]
        protected abstract RoleGroupQuery[] GetRoleGroupQueryListByStr(string[] rangList, string strKey);

        [Generated()]
        protected abstract RoleQuery[] GetRoleQueryListByStr(string[] rangList, string strKey);

        [Generated()]
        protected abstract DeptQuery[] GetDeptQueryListByStr(string[] rangList, string viewType, string strKey, bool includeDummyDept, bool inCludePost);

        [Generated()]
        protected abstract QueryUser[] GetUserQueryListByStr(string[] rangList, string strKey, bool includePartTimeUser, bool inCludePost);

        /// <summary>
        /// Adding a member to IOrgAPIService requires both a new explicit forwarding member and a
        /// new abstract declaration here, or this class no longer compiles against the interface.
        /// </summary>
        [Generated()]
        protected abstract bool CheckLeaderMemberRelation(long leaderUserId, long comUserId, bool includeParent);

        #endregion
    }
}
