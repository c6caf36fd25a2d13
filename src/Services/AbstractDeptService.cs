/*
 * Maps the IDeptService department contract onto a BaseEntityService keyed by long for Dept
 * entities, and leaves all department behavior to subclasses. Each IDeptService member is
 * implemented explicitly and only calls a protected abstract method with the same name and
 * parameters, then returns that method's result unchanged. Callers reach these operations only
 * through an IDeptService reference, while a concrete subclass supplies the logic by overriding
 * the abstract members. The class declares no field beyond one constant, so it keeps no data of
 * its own between calls and imposes no call order.
 */
using System;

using VALRELIO.Org.Services;

using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Messaging;
using VALRELIO.Runtime.Core.Exceptions;

using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Metadata.Entity;
using VALRELIO.Org.Entities;

using VALRELIO.Org.Messaging;

namespace VALRELIO.Org.Services {
    /// <summary>
    /// Because the class is abstract and every department operation on it is abstract, a subclass
    /// must override all of them before it can be instantiated. The type arguments long and Dept
    /// match the long department ids that the operations below take.
    /// </summary>
    [Version("1.0.0.0")]
    [Generated]
    public abstract class AbstractDeptService : BaseEntityService<long, Dept>, IDeptService {
        /// <summary>
        /// A const value is copied into any assembly that reads it when that assembly is compiled.
        /// If this string changes, derived classes in other assemblies keep the old value until
        /// they are rebuilt.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.Dept";

        /// <summary>
        /// Only subclasses can call this protected constructor. entityName goes to the
        /// BaseEntityService constructor exactly as given, and nothing here checks it for null or
        /// empty.
        /// </summary>
        protected AbstractDeptService(string entityName) : base(entityName) { }

        /// <summary>
        /// Find entity by ID
        /// </summary>
        [Generated]
        protected abstract Dept GetDeptByDeptId(long deptId);

        /// <summary>
        /// Find entity by code
        /// </summary>
        [Generated]
        protected abstract Dept GetDeptByDeptCode(string deptCode);

        /// <summary>
        /// add child dept
        /// </summary>
        [Generated]
        protected abstract Dept AddChildDept(Dept dept);

        /// <summary>
        /// add imported child dept
        /// </summary>
        [Generated]
        protected abstract Dept AddImportChildDept(Dept dept, bool isUpdateRole);

        /// <summary>
        /// update child dept
        /// </summary>
        [Generated]
        protected abstract Dept UpdateChildDept(Dept dept);

        /// <summary>
        /// update dept
        /// </summary>
        [Generated]
        protected abstract Dept UpdateDept(Dept dept);

        /// <summary>
        /// query child dept
        /// </summary>	
        [Generated]
        protected abstract Dept[] GetChildDepts(long deptId, bool includeDummyDept, bool includePost, bool includeAllChildDepts);

        /// <summary>
        /// query child dept
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetChildDeptList(long deptId, bool includeDummyDept, bool includePost, bool includeAllChildDepts);

        /// <summary>
        /// query child dept
        /// </summary>	
        [Generated]
        protected abstract Dept[] GetChildDeptsByCode(string deptCode, bool incDummyDept, bool includeAllChildDepts);

        /// <summary>
        /// change parent dept
        /// </summary>	
        [Generated]
        protected abstract int ChangeParentDept(long deptId, long newParentId);

        /// <summary>
        /// change parent dept
        /// </summary>	
        [Generated]
        protected abstract int UpdateParentDept(long deptId, long newParentId);

        /// <summary>
        /// remove child dept
        /// </summary>	
        [Generated]
        protected abstract int RemoveChildDept(long childDeptId, bool removeUsers);

        /// <summary>
        /// lock on
        /// </summary>	
        [Generated]
        protected abstract int LockOn(long deptId, long lockUser);

        /// <summary>
        /// lock off
        /// </summary>	
        [Generated]
        protected abstract int Unlock(long deptId, long lockUser);

        /// <summary>
        /// get dept by orgid
        /// </summary>	
        [Generated]
        protected abstract Dept GetdeptByOrgId(long orgUnitId);

        /// <summary>
        /// get depts by orgview type
        /// </summary>	
        [Generated]
        protected abstract Dept[] GetDeptsByOrgViewType(string viewType, bool includeDummyDept, string strKey);

        /// <summary>
        /// move priorto
        /// </summary>	
        [Generated]
        protected abstract int MovePriorTo(long sourceEntityId, long TargetEntityId);

        /// <summary>
        /// get all depts
        /// </summary>	
        [Generated]
        protected abstract Dept[] GetAllDepts();

        /// <summary>
        /// get depts by node level
        /// </summary>	
        [Generated]
        protected abstract Dept[] GetDeptsByNodeLevel(int nodeLevel, bool includeDummyDept, string strkey);

        /// <summary>
        /// create dept root
        /// </summary>	
        [Generated]
        protected abstract Dept CreateDeptRoot(Dept rootDept);

        /// <summary>
        /// get depts by str
        /// </summary>	
        [Generated]
        protected abstract Dept[] GetDeptsByStr(string strKey, bool includeDummyDept, string viewType);

        /// <summary>
        /// get user related level depts
        /// </summary>	
        [Generated]
        protected abstract Dept[] GetUserRelatedLevelDepts(long userid, long deptLevelType, bool includeParttimeRelation);

        /// <summary>
        /// 获取组织树
        /// </summary>	
        [Generated]
        protected abstract CommonOrgObject[] GetOrgUnitChildNodes(string objId, int objtype, bool IfLoadUser, bool includeDummyDept, bool includePost, bool onlyDeptUser);

        /// <summary>
        /// get depts by viewtype page
        /// </summary>	
        [Generated]
        protected abstract IPagedList GetAllDeptsPage(string viewType, string strKey, int pageIndex, int pageSize, bool isCount, bool includeDummyDept, bool includePost);

        /// <summary>
        /// get depts by str page
        /// </summary>	
        [Generated]
        protected abstract IPagedList GetDeptListByStrPage(Criteria criteria, string viewType, string strKey, bool includeDummyDept, bool inculdePost, bool includeMapOrg, int pageIndex, int pageSize, bool isCount, VALRELIO.Auth.Permission.Caching.AuthKey authKey);

        /// <summary>
        /// 同步树
        /// </summary>	
        [Generated]
        protected abstract CommonOrgObject[] GetChildOrgUnitNodes(string objId, int objtype, bool IfLoadUser, bool includeDummyDept, bool includePost, bool onlyDeptUser, bool includeMapOrg);

        /// <summary>
        /// get root depts
        /// </summary>	
        [Generated]
        protected abstract Dept[] GetRootDepts(string orgType, string strKey);

        /// <summary>
        /// get root depts
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetRootDeptList(long orgTypeId, string strKey, bool includeMapOrg);

        /// <summary>
        /// get tex root depts
        /// </summary>	
        [Generated]
        protected abstract Dept[] GetTexRootDepts(string orgType, string strKey, long PlantformId);

        /// <summary>
        /// delete depts and users
        /// </summary>	
        [Generated]
        protected abstract int DelDeptsAndUser(long deptId);

        /// <summary>
        /// get parents of target dept
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetAllParentDepts(long deptId);

        /// <summary>
        /// get parents of target dept
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetAllParentDeptsByDeptId(long deptId);

        /// <summary>
        /// 获取一个部门的所有子节点
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetAllChildDepts(long deptId, string bizType, string levelType);

        /// <summary>
        /// query depts page
        /// </summary>	
        [Generated]
        protected abstract IPagedList QueryOrgObjectPage(string strKey, string stype, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost);

        /// <summary>
        /// query depts list
        /// </summary>	
        [Generated]
        protected abstract IPagedList QueryOrgObjectListPage(string strKey, string stype, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost, bool includeMapOrg);

        /// <summary>
        /// 查询授权组织
        /// </summary>	
        [Generated]
        protected abstract IPagedList GetQueryOrgUnitPage(string strKey, string orgType, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost, bool onlyMainDeptUser, bool authValidOnly, string authCode);

        /// <summary>
        /// 查询授权组织
        /// </summary>	
        [Generated]
        protected abstract IPagedList GetQueryOrgUnitListPage(string strKey, string orgType, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost, bool includeMapOrg, bool onlyMainDeptUser, bool authValidOnly, string authCode);

        /// <summary>
        /// get parents by level
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetAllParentDeptsByLevel(long deptId, string strLevel);

        /// <summary>
        /// get parents by bizType
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetAllParentDeptsByBizType(long deptId, string bizType);

        /// <summary>
        /// get dept levelType
        /// </summary>	
        [Generated]
        protected abstract DeptLevelType[] GetValidDeptLevelTypes();

        /// <summary>
        /// get dept leveltypes of current user
        /// </summary>	
        [Generated]
        protected abstract DeptLevelType[] GetCurrentUserConstants();

        /// <summary>
        /// get parents by level and userid
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetAllParentDeptsByLevelAndUserId(long userId, string strLevel);

        /// <summary>
        /// get parents by level and userRelId
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetAllParentDeptsByLevelAndUserRelId(long userRelId, string levelId);

        /// <summary>
        /// get depts by viewType
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetAllDeptsByStr(string viewType, string strKey, bool includeDummyDept);

        /// <summary>
        /// unit dept for first level
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetUnitDeptsByDeptId(long deptId);

        /// <summary>
        /// create dept mappings
        /// </summary>	
        [Generated]
        protected abstract int CreateDeptMaping(long sourceDeptId, long targetDeptId, int mapingFlag);

        /// <summary>
        /// copy depts
        /// </summary>	
        [Generated]
        protected abstract long CopyDepts(long sourceDeptId, long newParentNodeId, Dept newDept, bool includeChild, bool isCopyUsers, bool isCreateMap);

        /// <summary>
        /// delete dept mappings
        /// </summary>	
        [Generated]
        protected abstract int DeleteDeptMapingsByDeptIds(long[] deptIds);

        /// <summary>
        /// get dept before merge
        /// </summary>	
        [Generated]
        protected abstract Dept GetDeptBeforeMerger(long[] deptIds);

        /// <summary>
        /// 部门合并
        /// </summary>	
        [Generated]
        protected abstract Dept DeptsMerger(Dept dept, long[] deptIds);

        /// <summary>
        /// 部门拆分
        /// </summary>	
        [Generated]
        protected abstract int DeptSplit(ObjectDept[] objDepts);

        /// <summary>
        /// 判断是否有权限操作该部门
        /// </summary>	
        [Generated]
        protected abstract bool IsHavePremission(long deptId, long[] deptList, long[] listIncludeChild);

        /// <summary>
        /// 根据业务类型层级等查询部门
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetQueryDeptsByLevelOrBizType(string bizCode, string levelCode, string postCode, string strKey);

        /// <summary>
        /// 根据用户Id和层级Id查询部门信息
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetCurrentDeptByUserIdAndLevelId(long userId, long levelId);

        /// <summary>
        /// 根据部门名称精确查找部门集合
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetDeptByDeptName(string strName);

        /// <summary>
        /// 根据部门全称查找部门
        /// </summary>	
        [Generated]
        protected abstract Dept GetDeptByDeptFullName(string strName);

        /// <summary>
        /// get child posts by posttype
        /// </summary>	
        [Generated]
        protected abstract DeptQuery[] GetChildPostByPostTypeId(long parentId, long postTypeId);

        /// <summary>
        /// 根据部门限界上下文与总线部门id获取映射组织。
        /// </summary>	
        [Generated]
        protected abstract DeptQuery GetOrgMapDept(long sourceDeptId, long platformId);

        /// <summary>
        /// modify dept's texclassify
        /// </summary>	
        [Generated]
        protected abstract int ChangeDeptTexClassify(long deptGroupId, long texClassifyId);

        /// <summary>
        /// This method is an explicit interface implementation, so it cannot be called by its
        /// simple name inside the class. The unqualified call below therefore binds to the
        /// protected abstract GetDeptByDeptId and does not recurse. If that abstract member is
        /// removed, the call fails to compile instead of looping.
        /// </summary>
        [Generated]
        Dept IDeptService.GetDeptByDeptId(long deptId) {
            // Whatever the override returns, including null for an unknown id, reaches the caller
            // with no check or change.
            Dept entity = GetDeptByDeptId(deptId);
            return entity;
        }

        /// <summary>
        /// deptCode is passed on unchecked, so a null or empty code reaches the override. Any
        /// validation has to happen there.
        /// </summary>
        [Generated]
        Dept IDeptService.GetDeptByDeptCode(string deptCode) {
            Dept entity = GetDeptByDeptCode(deptCode);
            return entity;
        }

        /// <summary>
        /// The caller's Dept instance goes to the override as the same reference. The returned Dept
        /// may or may not be that same object, and this method makes no assumption either way.
        /// </summary>
        [Generated]
        Dept IDeptService.AddChildDept(Dept dept) {
            Dept entity = AddChildDept(dept);
            return entity;
        }

        /// <summary>
        /// The boolean isUpdateRole is passed by position. Its meaning is decided entirely by the
        /// override.
        /// </summary>
        [Generated]
        Dept IDeptService.AddImportChildDept(Dept dept, bool isUpdateRole) {
            Dept entity = AddImportChildDept(dept, isUpdateRole);
            return entity;
        }

        /// <summary>
        /// UpdateChildDept and UpdateDept below are separate abstract members. Neither forwarder
        /// routes to the other, so each override must be correct on its own.
        /// </summary>
        [Generated]
        Dept IDeptService.UpdateChildDept(Dept dept) {
            Dept entity = UpdateChildDept(dept);
            return entity;
        }

        [Generated]
        Dept IDeptService.UpdateDept(Dept dept) {
            Dept entity = UpdateDept(dept);
            return entity;
        }

        /// <summary>
        /// All three flags are bool and are passed by position. If any two are swapped here or in
        /// the override's parameter list, the code still compiles but changes behavior silently.
        /// </summary>
        [Generated]
        Dept[] IDeptService.GetChildDepts(long deptId, bool includeDummyDept, bool includePost, bool includeAllChildDepts) {
            Dept[] entitys = GetChildDepts(deptId, includeDummyDept, includePost, includeAllChildDepts);
            return entitys;
        }

        /// <summary>
        /// This method takes the same arguments as GetChildDepts but returns DeptQuery[] instead of
        /// Dept[], and it goes to its own override.
        /// </summary>
        [Generated]
        DeptQuery[] IDeptService.GetChildDeptList(long deptId, bool includeDummyDept, bool includePost, bool includeAllChildDepts) {
            DeptQuery[] entitys = GetChildDeptList(deptId, includeDummyDept, includePost, includeAllChildDepts);
            return entitys;
        }

        /// <summary>
        /// The flag is named incDummyDept here, while most other members call it includeDummyDept.
        /// The call is positional, so only the order has to match, not the names.
        /// </summary>
        [Generated]
        Dept[] IDeptService.GetChildDeptsByCode(string deptCode, bool incDummyDept, bool includeAllChildDepts) {
            Dept[] entitys = GetChildDeptsByCode(deptCode, incDummyDept, includeAllChildDepts);
            return entitys;
        }

        /// <summary>
        /// ChangeParentDept and UpdateParentDept have identical signatures but are distinct
        /// abstract members. The int result is passed through, and its meaning is defined by each
        /// override.
        /// </summary>
        [Generated]
        int IDeptService.ChangeParentDept(long deptId, long newParentId) {
            int result = ChangeParentDept(deptId, newParentId);
            return result;
        }

        [Generated]
        int IDeptService.UpdateParentDept(long deptId, long newParentId) {
            int result = UpdateParentDept(deptId, newParentId);
            return result;
        }

        /// <summary>
        /// The int returned by the override reaches the caller unchanged. Any convention such as a
        /// count or status code is set there, not here.
        /// </summary>
        [Generated]
        int IDeptService.RemoveChildDept(long childDeptId, bool removeUsers) {
            int result = RemoveChildDept(childDeptId, removeUsers);
            return result;
        }

        /// <summary>
        /// LockOn and Unlock are independent forwarders. This class holds no lock state, so nothing
        /// here enforces that they are paired or that the same lockUser is used for both.
        /// </summary>
        [Generated]
        int IDeptService.LockOn(long deptId, long lockUser) {
            int result = LockOn(deptId, lockUser);
            return result;
        }

        [Generated]
        int IDeptService.Unlock(long deptId, long lockUser) {
            int result = Unlock(deptId, lockUser);
            return result;
        }

        /// <summary>
        /// The lowercase d in GetdeptByOrgId must match the interface member exactly. Renaming it
        /// means changing IDeptService, this explicit member and the abstract declaration together.
        /// </summary>
        [Generated]
        Dept IDeptService.GetdeptByOrgId(long orgUnitId) {
            Dept entity = GetdeptByOrgId(orgUnitId);
            return entity;
        }

        /// <summary>
        /// The argument order here is viewType, flag, strKey, while GetDeptsByStr takes strKey,
        /// flag, viewType. Both are strings, so passing them in the wrong order still compiles.
        /// </summary>
        [Generated]
        Dept[] IDeptService.GetDeptsByOrgViewType(string viewType, bool includeDummyDept, string strKey) {
            Dept[] entitys = GetDeptsByOrgViewType(viewType, includeDummyDept, strKey);
            return entitys;
        }

        /// <summary>
        /// sourceEntityId and TargetEntityId are both long and are passed in order. Swapping them
        /// compiles and reverses the move.
        /// </summary>
        [Generated]
        int IDeptService.MovePriorTo(long sourceEntityId, long TargetEntityId) {
            int result = MovePriorTo(sourceEntityId, TargetEntityId);
            return result;
        }

        /// <summary>
        /// There are no parameters, so the size and content of the returned array depend only on
        /// the override.
        /// </summary>
        [Generated]
        Dept[] IDeptService.GetAllDepts() {
            Dept[] entitys = GetAllDepts();
            return entitys;
        }

        /// <summary>
        /// nodeLevel is passed through with no range check, so zero or negative levels reach the
        /// override.
        /// </summary>
        [Generated]
        Dept[] IDeptService.GetDeptsByNodeLevel(int nodeLevel, bool includeDummyDept, string strkey) {
            Dept[] entitys = GetDeptsByNodeLevel(nodeLevel, includeDummyDept, strkey);
            return entitys;
        }

        /// <summary>
        /// The root Dept supplied by the caller is passed as the same reference, and the override's
        /// result is returned as is.
        /// </summary>
        [Generated]
        Dept IDeptService.CreateDeptRoot(Dept rootDept) {
            Dept entity = CreateDeptRoot(rootDept);
            return entity;
        }

        [Generated]
        Dept[] IDeptService.GetDeptsByStr(string strKey, bool includeDummyDept, string viewType) {
            Dept[] entitys = GetDeptsByStr(strKey, includeDummyDept, viewType);
            return entitys;
        }

        /// <summary>
        /// userid, deptLevelType and includeParttimeRelation are passed in order. The first two are
        /// both long, so swapping them compiles without error.
        /// </summary>
        [Generated]
        Dept[] IDeptService.GetUserRelatedLevelDepts(long userid, long deptLevelType, bool includeParttimeRelation) {
            Dept[] entitys = GetUserRelatedLevelDepts(userid, deptLevelType, includeParttimeRelation);
            return entitys;
        }

        /// <summary>
        /// objId is a string and objtype an int. This six-argument form is separate from
        /// GetChildOrgUnitNodes below, which adds includeMapOrg as a seventh argument.
        /// </summary>
        [Generated]
        CommonOrgObject[] IDeptService.GetOrgUnitChildNodes(string objId, int objtype, bool IfLoadUser, bool includeDummyDept, bool includePost, bool onlyDeptUser) {
            CommonOrgObject[] entitys = GetOrgUnitChildNodes(objId, objtype, IfLoadUser, includeDummyDept, includePost, onlyDeptUser);
            return entitys;
        }

        /// <summary>
        /// pageIndex and pageSize are passed unchecked, so zero or negative values reach the
        /// override, and whether pages start at 0 or 1 is decided there. The IPagedList is returned
        /// without being inspected.
        /// </summary>
        [Generated]
        IPagedList IDeptService.GetAllDeptsPage(string viewType, string strKey, int pageIndex, int pageSize, bool isCount, bool includeDummyDept, bool includePost) {
            IPagedList entitys = GetAllDeptsPage(viewType, strKey, pageIndex, pageSize, isCount, includeDummyDept, includePost);
            return entitys;
        }

        /// <summary>
        /// This is the widest forwarder, with ten positional arguments. Here pageIndex, pageSize
        /// and isCount come after the three flags, unlike GetAllDeptsPage. The criteria and authKey
        /// objects go through as the same references.
        /// </summary>
        [Generated]
        IPagedList IDeptService.GetDeptListByStrPage(Criteria criteria, string viewType, string strKey, bool includeDummyDept, bool inculdePost, bool includeMapOrg, int pageIndex, int pageSize, bool isCount, VALRELIO.Auth.Permission.Caching.AuthKey authKey) {
            IPagedList entitys = GetDeptListByStrPage(criteria, viewType, strKey, includeDummyDept, inculdePost, includeMapOrg, pageIndex, pageSize, isCount, authKey);
            return entitys;
        }

        /// <summary>
        /// The argument order matches GetOrgUnitChildNodes, with includeMapOrg appended last, and
        /// the call goes to a separate abstract member.
        /// </summary>
        [Generated]
        CommonOrgObject[] IDeptService.GetChildOrgUnitNodes(string objId, int objtype, bool IfLoadUser, bool includeDummyDept, bool includePost, bool onlyDeptUser, bool includeMapOrg) {
            CommonOrgObject[] entitys = GetChildOrgUnitNodes(objId, objtype, IfLoadUser, includeDummyDept, includePost, onlyDeptUser, includeMapOrg);
            return entitys;
        }

        /// <summary>
        /// GetRootDepts takes orgType as a string, while GetRootDeptList below takes a long
        /// orgTypeId and returns DeptQuery[]. The two are not interchangeable.
        /// </summary>
        [Generated]
        Dept[] IDeptService.GetRootDepts(string orgType, string strKey) {
            Dept[] entitys = GetRootDepts(orgType, strKey);
            return entitys;
        }

        [Generated]
        DeptQuery[] IDeptService.GetRootDeptList(long orgTypeId, string strKey, bool includeMapOrg) {
            DeptQuery[] entitys = GetRootDeptList(orgTypeId, strKey, includeMapOrg);
            return entitys;
        }

        /// <summary>
        /// The PlantformId parameter keeps its spelling from the interface. Because the argument is
        /// positional, the override's parameter name does not matter.
        /// </summary>
        [Generated]
        Dept[] IDeptService.GetTexRootDepts(string orgType, string strKey, long PlantformId) {
            Dept[] entitys = GetTexRootDepts(orgType, strKey, PlantformId);
            return entitys;
        }

        /// <summary>
        /// The single long id is passed as given, and the int result of the override comes back
        /// unchanged.
        /// </summary>
        [Generated]
        int IDeptService.DelDeptsAndUser(long deptId) {
            int result = DelDeptsAndUser(deptId);
            return result;
        }

        /// <summary>
        /// GetAllParentDepts and GetAllParentDeptsByDeptId have the same signature and return type,
        /// but each forwards to its own abstract member.
        /// </summary>
        [Generated]
        DeptQuery[] IDeptService.GetAllParentDepts(long deptId) {
            DeptQuery[] entitys = GetAllParentDepts(deptId);
            return entitys;
        }

        [Generated]
        DeptQuery[] IDeptService.GetAllParentDeptsByDeptId(long deptId) {
            DeptQuery[] entitys = GetAllParentDeptsByDeptId(deptId);
            return entitys;
        }

        /// <summary>
        /// bizType and levelType are both strings passed by position, so swapping them compiles but
        /// changes the query.
        /// </summary>
        [Generated]
        DeptQuery[] IDeptService.GetAllChildDepts(long deptId, string bizType, string levelType) {
            DeptQuery[] entitys = GetAllChildDepts(deptId, bizType, levelType);
            return entitys;
        }

        /// <summary>
        /// The List variant below inserts includeMapOrg right after includePost and otherwise keeps
        /// this order.
        /// </summary>
        [Generated]
        IPagedList IDeptService.QueryOrgObjectPage(string strKey, string stype, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost) {
            IPagedList entitys = QueryOrgObjectPage(strKey, stype, pageIndex, pageSize, isCount, includeDummy, includePost);
            return entitys;
        }

        [Generated]
        IPagedList IDeptService.QueryOrgObjectListPage(string strKey, string stype, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost, bool includeMapOrg) {
            IPagedList entitys = QueryOrgObjectListPage(strKey, stype, pageIndex, pageSize, isCount, includeDummy, includePost, includeMapOrg);
            return entitys;
        }

        /// <summary>
        /// The List variant below inserts includeMapOrg before onlyMainDeptUser, which shifts the
        /// later bools one place. Every bool has to stay aligned with the override's parameter
        /// order.
        /// </summary>
        [Generated]
        IPagedList IDeptService.GetQueryOrgUnitPage(string strKey, string orgType, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost, bool onlyMainDeptUser, bool authValidOnly, string authCode) {
            IPagedList entitys = GetQueryOrgUnitPage(strKey, orgType, pageIndex, pageSize, isCount, includeDummy, includePost, onlyMainDeptUser, authValidOnly, authCode);
            return entitys;
        }

        /// <summary>
        /// This call has eleven positional arguments with six bools in a row. authCode is passed
        /// unchecked, including when it is null.
        /// </summary>
        [Generated]
        IPagedList IDeptService.GetQueryOrgUnitListPage(string strKey, string orgType, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost, bool includeMapOrg, bool onlyMainDeptUser, bool authValidOnly, string authCode) {
            IPagedList entitys = GetQueryOrgUnitListPage(strKey, orgType, pageIndex, pageSize, isCount, includeDummy, includePost, includeMapOrg, onlyMainDeptUser, authValidOnly, authCode);
            return entitys;
        }

        /// <summary>
        /// strLevel is passed as a string, and a null or unknown level is handled by the override.
        /// </summary>
        [Generated]
        DeptQuery[] IDeptService.GetAllParentDeptsByLevel(long deptId, string strLevel) {
            DeptQuery[] entitys = GetAllParentDeptsByLevel(deptId, strLevel);
            return entitys;
        }

        [Generated]
        DeptQuery[] IDeptService.GetAllParentDeptsByBizType(long deptId, string bizType) {
            DeptQuery[] entitys = GetAllParentDeptsByBizType(deptId, bizType);
            return entitys;
        }

        /// <summary>
        /// GetValidDeptLevelTypes and GetCurrentUserConstants both return DeptLevelType[] and take
        /// no arguments, yet each has its own override.
        /// </summary>
        [Generated]
        DeptLevelType[] IDeptService.GetValidDeptLevelTypes() {
            DeptLevelType[] entitys = GetValidDeptLevelTypes();
            return entitys;
        }

        [Generated]
        DeptLevelType[] IDeptService.GetCurrentUserConstants() {
            DeptLevelType[] entitys = GetCurrentUserConstants();
            return entitys;
        }

        /// <summary>
        /// The user id is a long and the level is passed as the string strLevel, unchanged.
        /// </summary>
        [Generated]
        DeptQuery[] IDeptService.GetAllParentDeptsByLevelAndUserId(long userId, string strLevel) {
            DeptQuery[] entitys = GetAllParentDeptsByLevelAndUserId(userId, strLevel);
            return entitys;
        }

        /// <summary>
        /// userRelId is a long and levelId is a string, and both reach the override in this order.
        /// </summary>
        [Generated]
        DeptQuery[] IDeptService.GetAllParentDeptsByLevelAndUserRelId(long userRelId, string levelId) {
            DeptQuery[] entitys = GetAllParentDeptsByLevelAndUserRelId(userRelId, levelId);
            return entitys;
        }

        /// <summary>
        /// viewType comes before strKey here, which is the reverse of GetDeptsByStr. Both are
        /// strings, so the order must be kept by hand.
        /// </summary>
        [Generated]
        DeptQuery[] IDeptService.GetAllDeptsByStr(string viewType, string strKey, bool includeDummyDept) {
            DeptQuery[] entitys = GetAllDeptsByStr(viewType, strKey, includeDummyDept);
            return entitys;
        }

        [Generated]
        DeptQuery[] IDeptService.GetUnitDeptsByDeptId(long deptId) {
            DeptQuery[] entitys = GetUnitDeptsByDeptId(deptId);
            return entitys;
        }

        /// <summary>
        /// mapingFlag is an int passed through with no range check, and any value reaches the
        /// override.
        /// </summary>
        [Generated]
        int IDeptService.CreateDeptMaping(long sourceDeptId, long targetDeptId, int mapingFlag) {
            int result = CreateDeptMaping(sourceDeptId, targetDeptId, mapingFlag);
            return result;
        }

        /// <summary>
        /// The override's long result is stored and returned unchanged. newDept is passed as the
        /// caller's reference together with three positional bools.
        /// </summary>
        [Generated]
        long IDeptService.CopyDepts(long sourceDeptId, long newParentNodeId, Dept newDept, bool includeChild, bool isCopyUsers, bool isCreateMap) {
            long id = CopyDepts(sourceDeptId, newParentNodeId, newDept, includeChild, isCopyUsers, isCreateMap);
            return id;
        }

        /// <summary>
        /// Arrays are reference types, so the override receives the caller's own deptIds array and
        /// any changes it makes are visible to the caller. A null or empty array is passed on
        /// unchecked.
        /// </summary>
        [Generated]
        int IDeptService.DeleteDeptMapingsByDeptIds(long[] deptIds) {
            int result = DeleteDeptMapingsByDeptIds(deptIds);
            return result;
        }

        /// <summary>
        /// GetDeptBeforeMerger and DeptsMerger both take a long[] of ids. This class does not
        /// require them to be called in any order or with the same array.
        /// </summary>
        [Generated]
        Dept IDeptService.GetDeptBeforeMerger(long[] deptIds) {
            Dept entity = GetDeptBeforeMerger(deptIds);
            return entity;
        }

        [Generated]
        Dept IDeptService.DeptsMerger(Dept dept, long[] deptIds) {
            Dept entity = DeptsMerger(dept, deptIds);
            return entity;
        }

        /// <summary>
        /// The ObjectDept[] reference is handed to the override as is, and its int result is
        /// returned.
        /// </summary>
        [Generated]
        int IDeptService.DeptSplit(ObjectDept[] objDepts) {
            int result = DeptSplit(objDepts);
            return result;
        }

        /// <summary>
        /// deptList and listIncludeChild are both long[] and are passed by position. Swapping them
        /// compiles without error.
        /// </summary>
        [Generated]
        bool IDeptService.IsHavePremission(long deptId, long[] deptList, long[] listIncludeChild) {
            bool result = IsHavePremission(deptId, deptList, listIncludeChild);
            return result;
        }

        /// <summary>
        /// There are four string arguments in a row, and their order must match the override
        /// exactly.
        /// </summary>
        [Generated]
        DeptQuery[] IDeptService.GetQueryDeptsByLevelOrBizType(string bizCode, string levelCode, string postCode, string strKey) {
            DeptQuery[] entitys = GetQueryDeptsByLevelOrBizType(bizCode, levelCode, postCode, strKey);
            return entitys;
        }

        [Generated]
        DeptQuery[] IDeptService.GetCurrentDeptByUserIdAndLevelId(long userId, long levelId) {
            DeptQuery[] entitys = GetCurrentDeptByUserIdAndLevelId(userId, levelId);
            return entitys;
        }

        /// <summary>
        /// This method returns DeptQuery[], so several departments can match one name.
        /// GetDeptByDeptFullName below returns a single Dept.
        /// </summary>
        [Generated]
        DeptQuery[] IDeptService.GetDeptByDeptName(string strName) {
            DeptQuery[] entitys = GetDeptByDeptName(strName);
            return entitys;
        }

        [Generated]
        Dept IDeptService.GetDeptByDeptFullName(string strName) {
            Dept entity = GetDeptByDeptFullName(strName);
            return entity;
        }

        /// <summary>
        /// parentId and postTypeId are both long and are passed in this order.
        /// </summary>
        [Generated]
        DeptQuery[] IDeptService.GetChildPostByPostTypeId(long parentId, long postTypeId) {
            DeptQuery[] entitys = GetChildPostByPostTypeId(parentId, postTypeId);
            return entitys;
        }

        /// <summary>
        /// A single DeptQuery is returned unchanged, including null if the override finds no
        /// mapping.
        /// </summary>
        [Generated]
        DeptQuery IDeptService.GetOrgMapDept(long sourceDeptId, long platformId) {
            DeptQuery entity = GetOrgMapDept(sourceDeptId, platformId);
            return entity;
        }

        /// <summary>
        /// This is the last forwarder. It passes both long ids to the override in order and returns
        /// its int result unchanged.
        /// </summary>
        [Generated]
        int IDeptService.ChangeDeptTexClassify(long deptGroupId, long texClassifyId) {
            int result = ChangeDeptTexClassify(deptGroupId, texClassifyId);
            return result;
        }
    }
}
