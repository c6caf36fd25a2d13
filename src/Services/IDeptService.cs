/*
 * Declares the main department service contract, registered as VALRELIO.Org.Dept over the generic
 * entity service for Dept with a long type argument. It gathers lookups by id, code, name or org
 * unit, along with tree edits: adding, reparenting, ordering, copying, merging and splitting
 * departments. It also covers lock and unlock by user, department mappings, and paged or filtered
 * searches. Results come back as Dept, DeptQuery, CommonOrgObject or IPagedList. Each method
 * carries a Transaction attribute. Reads use Requires except GetChildPostByPostTypeId, and two
 * methods use the separate Required member.
 */
#region

using System;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz.Core;
using VALRELIO.Runtime.Biz.DataAccess;
using VALRELIO.Runtime.Biz.Event;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Validation;
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Common.IoC;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Messaging;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Auth.Permission.Caching;

#endregion

namespace VALRELIO.Org.Services
{
    [Business("VALRELIO.Org.Dept", MetadataRuntimeType.System)]
    [Version("1.0.0.0")] 
    
    [Generated]
    public interface IDeptService : IBaseEntityService<long, Dept>
    {

      
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept GetDeptByDeptId ( long deptId);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept GetDeptByDeptCode ( string deptCode);        
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      Dept AddChildDept ( Dept dept);        
    	/// <summary>
    	/// Same input as AddChildDept plus the isUpdateRole switch, under the same RequiresNew
    	/// transaction.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      Dept AddImportChildDept ( Dept dept,  bool isUpdateRole);        
    	/// <summary>
    	/// Marked TransactionType.Required, an enum member distinct from the Requires used by most
    	/// reads. UpdateDept below is RequiresNew.
    	/// </summary>
    	[Transaction(TransactionType.Required)]

    	[Generated]
      Dept UpdateChildDept ( Dept dept);        
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      Dept UpdateDept ( Dept dept);        
    	/// <summary>
    	/// Three independent bool switches choose whether dummy departments, posts and all child
    	/// departments are included in the Dept array.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept[] GetChildDepts ( long deptId,  bool includeDummyDept,  bool includePost,  bool includeAllChildDepts);        
    	/// <summary>
    	/// Same parameters as GetChildDepts, but returns DeptQuery rows instead of Dept entities.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery[] GetChildDeptList ( long deptId,  bool includeDummyDept,  bool includePost,  bool includeAllChildDepts);        
    	/// <summary>
    	/// Selects by code instead of id and has no includePost switch.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept[] GetChildDeptsByCode ( string deptCode,  bool incDummyDept,  bool includeAllChildDepts);        
    	/// <summary>
    	/// Same signature as UpdateParentDept below. The two differ only in transaction type,
    	/// Required here and RequiresNew there.
    	/// </summary>
    	[Transaction(TransactionType.Required)]

    	[Generated]
      int ChangeParentDept ( long deptId,  long newParentId);        
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      int UpdateParentDept ( long deptId,  long newParentId);        
    	/// <summary>
    	/// removeUsers decides whether users are removed along with the child department.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      int RemoveChildDept ( long childDeptId,  bool removeUsers);        
    	/// <summary>
    	/// LockOn and Unlock take the same pair, a department id and a lockUser id, and each
    	/// returns an int.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      int LockOn ( long deptId,  long lockUser);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      int Unlock ( long deptId,  long lockUser);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept GetdeptByOrgId ( long orgUnitId);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept[] GetDeptsByOrgViewType ( string viewType,  bool includeDummyDept,  string strKey);        
    	/// <summary>
    	/// Takes only the source and target entity ids and returns an int under its own RequiresNew
    	/// transaction.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      int MovePriorTo ( long sourceEntityId,  long TargetEntityId);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept[] GetAllDepts ();        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept[] GetDeptsByNodeLevel ( int nodeLevel,  bool includeDummyDept,  string strkey);        
    	/// <summary>
    	/// Unlike AddChildDept, creating a root is marked Requires rather than RequiresNew.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept CreateDeptRoot ( Dept rootDept);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept[] GetDeptsByStr ( string strKey,  bool includeDummyDept,  string viewType);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept[] GetUserRelatedLevelDepts ( long userid,  long deptLevelType,  bool includeParttimeRelation);        
    	/// <summary>
    	/// objId is a string while objtype is an int. Which objtype values are valid is left to the
    	/// implementing class.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      CommonOrgObject[] GetOrgUnitChildNodes ( string objId,  int objtype,  bool IfLoadUser,  bool includeDummyDept,  bool includePost,  bool onlyDeptUser);        
    	/// <summary>
    	/// pageIndex and pageSize pick the page, and isCount is passed alongside them. The result
    	/// comes back as IPagedList rather than an array.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      IPagedList GetAllDeptsPage ( string viewType,  string strKey,  int pageIndex,  int pageSize,  bool isCount,  bool includeDummyDept,  bool includePost);        
    	/// <summary>
    	/// The only paged query here that takes a Criteria object and an AuthKey from the
    	/// permission caching namespace, in addition to the usual key, paging and include flags.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      IPagedList GetDeptListByStrPage(Criteria criteria, string viewType, string strKey, bool includeDummyDept,
                                      bool inculdePost, bool includeMapOrg, int pageIndex, int pageSize, bool isCount, AuthKey authKey);
    	/// <summary>
    	/// Repeats the GetOrgUnitChildNodes parameters and appends includeMapOrg.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      CommonOrgObject[] GetChildOrgUnitNodes ( string objId,  int objtype,  bool IfLoadUser,  bool includeDummyDept,  bool includePost,  bool onlyDeptUser, bool includeMapOrg);        
    	/// <summary>
    	/// Takes the org type as a string. GetRootDeptList below takes it as a long id and adds
    	/// includeMapOrg.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept[] GetRootDepts ( string orgType,  string strKey);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery[] GetRootDeptList ( long orgTypeId,  string strKey, bool includeMapOrg);        
    	/// <summary>
    	/// Adds a PlantformId to the GetRootDepts parameters.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept[] GetTexRootDepts ( string orgType,  string strKey,  long PlantformId);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      int DelDeptsAndUser ( long deptId);        
    	/// <summary>
    	/// Has the same signature and return type as GetAllParentDeptsByDeptId below. Both take one
    	/// deptId.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery[] GetAllParentDepts ( long deptId);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery[] GetAllParentDeptsByDeptId ( long deptId);        

    	/// <summary>
    	/// Filters descendants of deptId by bizType and levelType, both passed as strings.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]
    	[Generated]
      DeptQuery[] GetAllChildDepts(long deptId, string bizType, string levelType);

    	[Transaction(TransactionType.Requires)]

    	[Generated]
      IPagedList QueryOrgObjectPage ( string strKey,  string stype,  int pageIndex,  int pageSize,  bool isCount,  bool includeDummy,  bool includePost);        
    	/// <summary>
    	/// The ListPage variant of QueryOrgObjectPage. It has the same parameters followed by
    	/// includeMapOrg.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      IPagedList QueryOrgObjectListPage ( string strKey,  string stype,  int pageIndex,  int pageSize,  bool isCount,  bool includeDummy,  bool includePost, bool includeMapOrg);        
    	/// <summary>
    	/// Extends the key and org-type search with onlyMainDeptUser, authValidOnly and authCode.
    	/// GetQueryOrgUnitListPage below adds includeMapOrg.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      IPagedList GetQueryOrgUnitPage ( string strKey,  string orgType,  int pageIndex,  int pageSize,  bool isCount,  bool includeDummy,
                                           bool includePost,bool onlyMainDeptUser,bool authValidOnly,string authCode);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      IPagedList GetQueryOrgUnitListPage(string strKey, string orgType, int pageIndex, int pageSize, bool isCount, bool includeDummy,
                                           bool includePost, bool includeMapOrg, bool onlyMainDeptUser, bool authValidOnly, string authCode);        
    	/// <summary>
    	/// Parent lookups by level string here and by bizType string next. Both start from one
    	/// deptId.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery[] GetAllParentDeptsByLevel ( long deptId,  string strLevel);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery[] GetAllParentDeptsByBizType ( long deptId,  string bizType);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptLevelType[] GetValidDeptLevelTypes ();        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptLevelType[] GetCurrentUserConstants ();        
    	/// <summary>
    	/// Starts from a userId. The next method starts from a userRelId and names its level
    	/// argument levelId.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery[] GetAllParentDeptsByLevelAndUserId ( long userId,  string strLevel);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery[] GetAllParentDeptsByLevelAndUserRelId ( long userRelId,  string levelId);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery[] GetAllDeptsByStr ( string viewType,  string strKey,  bool includeDummyDept);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery[] GetUnitDeptsByDeptId ( long deptId);        
    	/// <summary>
    	/// mapingFlag is an int whose accepted values are defined by the implementing class.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      int CreateDeptMaping ( long sourceDeptId,  long targetDeptId,  int mapingFlag);        
    	/// <summary>
    	/// Copies sourceDeptId under newParentNodeId using newDept for the new node. Three flags
    	/// choose children, users and map creation. The new id returns as a long.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      long CopyDepts ( long sourceDeptId,  long newParentNodeId,  Dept newDept,  bool includeChild,  bool isCopyUsers,  bool isCreateMap);        
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      int DeleteDeptMapingsByDeptIds ( long[] deptIds);        
    	/// <summary>
    	/// Takes the same long[] of department ids that DeptsMerger receives together with the
    	/// merged Dept.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept GetDeptBeforeMerger ( long[] deptIds);        
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      Dept DeptsMerger ( Dept dept,  long[] deptIds);        
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      int DeptSplit ( ObjectDept[] objDepts);        
    	/// <summary>
    	/// Checks deptId against two id arrays, deptList and listIncludeChild, returning a bool.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      bool IsHavePremission ( long deptId,  long[] deptList,  long[] listIncludeChild);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery[] GetQueryDeptsByLevelOrBizType ( string bizCode,  string levelCode,  string postCode,  string strKey);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery[] GetCurrentDeptByUserIdAndLevelId ( long userId,  long levelId);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery[] GetDeptByDeptName ( string strName);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      Dept GetDeptByDeptFullName (string strName);        
    	/// <summary>
    	/// Marked RequiresNew although it only returns DeptQuery rows.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      DeptQuery[] GetChildPostByPostTypeId ( long parentId,  long postTypeId);        
    	/// <summary>
    	/// Returns one DeptQuery for a sourceDeptId on the given platformId.
    	/// </summary>
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptQuery GetOrgMapDept ( long sourceDeptId,  long platformId);        
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      int ChangeDeptTexClassify(long deptGroupId, long texClassifyId);
    }
}
