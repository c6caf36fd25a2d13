/*
 * Answers the org API's read queries for departments, posts, users, in-charge types, roles, role
 * groups and authorization ranges. Most methods build a Filter and Criteria and run them through a
 * service from ServiceFactory; others pass the call straight to a department, user or role
 * service. Hierarchy is held in slash-separated paths (FullDeptId, FullRoleGroupId), so
 * descendants are matched with a "path/%" LIKE and ancestors with a reversed LIKE built from raw
 * column expressions. Several code-based methods resolve the entity by code and then reuse the
 * id-based method, so both paths share one rule set. The class keeps no fields; the current-user
 * and authorization methods read the session through DataContextManager.SessionContext.
 */
using VALRELIO.Org.Services;

using VALRELIO.Runtime.Biz.Cache;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Validation;
using VALRELIO.Runtime.Common.Context;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Loaders.Aspect;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Data.Parameter;
using VALRELIO.Runtime.Data.Upgrade;
using VALRELIO.Runtime.Logging;

using VALRELIO.Runtime.Messaging;
using VALRELIO.Runtime.Messaging.Fault;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace VALRELIO.Org.Services
{

	using VALRELIO.Org.Services;
				
	/// <summary>
	/// OrgAPI服务端接口方法实现
	/// </summary>
	[Business("VALRELIO.Org.OrgAPI", MetadataRuntimeType.Business)]
	public class OrgAPIService :
		AbstractOrgAPIService
	{

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.Dept[] GetRootDepts(long orgType, string strkey, bool includeMapDept)
		{
            // The department service is fetched from the factory on every call, as in every method
            // here, because the class holds no service fields.
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();

            // Every later condition is ANDed onto this base, so the result can only ever hold
            // normal-state departments without a ParentNodeId, the roots of the tree.
            Filter filter = Filter.Equal("State", Entities.DeptState.Normal)&Filter.IsNull("ParentNodeId");
            // An orgType of zero or below adds no view-type condition; only a positive value
            // restricts roots to that DeptGroup.ViewType.Id.
            if (orgType > 0)
            {
                filter &= Filter.Equal("DeptGroup.ViewType.Id", orgType);
            }
            // A null or empty key adds no text condition, so all roots that pass the other
            // conditions are returned.
            if (!string.IsNullOrEmpty(strkey))
            {
                // The key is a code prefix, a substring of the name, or a prefix of PinYin or
                // JianPin, and one match is enough. Only the two pinyin fields get the upper-cased
                // key: for "zh", Code is tested with "zh%" but JianPin with "ZH%".
                filter &= (Filter.Like("Code", strkey, MatchMode.Start) | Filter.Like("Name", strkey, MatchMode.Anywhere) | Filter.Like("PinYin", strkey.ToUpper(), MatchMode.Start) | Filter.Like("JianPin", strkey.ToUpper(), MatchMode.Start));
            }
            // When includeMapDept is false, the filter compares DeptGroup.IsMapOrg.Id with that
            // false value. When it is true, no condition is added, so roots of both kinds come
            // back.
            if (!includeMapDept)
            {
                filter &= Filter.Equal("DeptGroup.IsMapOrg.Id",includeMapDept);
            }
            // Roots are returned in ascending OrderNum, the same display order the post and
            // child-department lists below use.
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            IList<Entities.Dept> list = deptService.GetEntityList(criteria);
            return  list.ToArray();
		}

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.Dept[] GetChildDeptsByDeptId(long deptId, bool includeDummyDept, bool includePost, bool includeAllLevelDepts)
		{
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            // All four flags go unchanged to IDeptService.GetChildDepts, which decides which node
            // types and levels to include.
            return deptService.GetChildDepts(deptId, includeDummyDept, includePost, includeAllLevelDepts);
		}

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.Dept[] GetChildDeptsByDeptCode(string deptCode, bool includeDummyDept, bool includePost, bool includeAllLevelDepts)
		{
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            // The department is resolved by code and then the id-based method runs, so both entry
            // points use the same child-loading rules.
            Entities.Dept dept = deptService.GetDeptByDeptCode(deptCode);
            return GetChildDeptsByDeptId(dept.DeptId, includeDummyDept, includePost, includeAllLevelDepts);
		}

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
        protected override IPagedList GetQueryUserByDeptIdPage(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, int pageSize, int pageIndex, bool isCount)
		{
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            // The whole Dept entity is loaded, not just the id, because the shared helper reads
            // NodeType, DeptId and FullDeptId from it.
            Entities.Dept dept = deptService.GetEntity(deptId);
            return GetQueryUsersByDeptPage(includeChildDepts, includeParttimeUsers, includeMappingUsers, includePostUser, pageSize, pageIndex, isCount, dept);

		}

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
        protected override IPagedList GetQueryUserByDeptIdAndFilter(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, int pageSize, int pageIndex, bool isCount, Filter filter)
		{
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            Entities.Dept dept = deptService.GetEntity(deptId);
            // The caller's filter goes to the helper, which ANDs it ahead of its own user and
            // department conditions.
            return GetQueryUsersByDeptPage(includeChildDepts, includeParttimeUsers, includeMappingUsers, includePostUser, pageSize, pageIndex, isCount, dept, filter);
		}


        /// <summary>
        /// 根据查询条件查询
        /// </summary>
        /// <param name="includeChildDepts"></param>
        /// <param name="includeParttimeUsers"></param>
        /// <param name="includeMappingUsers"></param>
        /// <param name="includePostUser"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="isCount"></param>
        /// <param name="dept"></param>
        /// <param name="orgfilter"></param>
        /// <returns></returns>
		private IPagedList GetQueryUsersByDeptPage(bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, int pageSize, int pageIndex, bool isCount, Entities.Dept dept, Filter orgfilter = null)
        {
            // The base keeps relations with a positive UserId whose State and UserState both equal
            // UserState.Normal. orgfilter stays null for the callers that pass no extra condition.
            var filter =orgfilter& Filter.GreatThan("UserId", 0) & Filter.Equal("State", Entities.UserState.Normal) & Filter.Equal("UserState", Entities.UserState.Normal);
            // Without part-time users, only relations whose IsMainRel is 1 remain.
            if (!includeParttimeUsers)
            {
                filter &= Filter.Equal("IsMainRel", 1);
            }
            // Without mapping users, relations flagged IsMapUser are dropped.
            if (!includeMappingUsers)
            {
                filter &= Filter.Equal("IsMapUser", false);
            }
            // Post users are removed only when the department itself is a Common node. For any
            // other node type, post relations stay in even when includePostUser is false. Example:
            // a Position department queried with includePostUser false gets no IsBelongsPost
            // condition here.
            if (!includePostUser && dept.NodeType.Equals(Entities.DeptNodeType.Common))
            {//部门关系类型为 人在组织结构下
                filter &= Filter.Equal("IsBelongsPost", false)&Filter.Equal("RelType",0);
            }

            Criteria criteria;
            if (includeChildDepts)
            {
                // The NodeType comparison goes through object.Equals, so it is true only when the
                // boxed value equals DeptNodeType.Position.
                if (((object)dept.NodeType).Equals(Entities.DeptNodeType.Position))
                {//部门为岗位只能取岗位下人员
                    filter &= Filter.Equal("DeptId", dept.DeptId);
                }
                else
                {
                    // Descendants are matched by path prefix. With FullDeptId "1/5", the pattern
                    // "1/5/%" takes "1/5/9" and "1/5/9/12" but not "1/50", because the slash is
                    // part of the pattern. The DeptId branch adds the department itself, whose own
                    // path has no trailing segment. RelType 0 is then ANDed over both branches.
                    filter = filter & (Filter.Like("FullDeptId", dept.FullDeptId + "/%", MatchMode.Exact) | Filter.Equal("DeptId", dept.DeptId)) & Filter.Equal("RelType",0);   //包括子部门则使用FullDeptId只包括 人在组织结构下
                }
            }
            else
            {
                // Without child departments, only relations attached directly to this DeptId
                // count.
                filter &= Filter.Equal("DeptId", dept.DeptId);
            }
            // Leaders come first (IsLeader descending), then RelType descending, then UserOrder
            // ascending. The non-paged helper uses the same ordering, so paged and full lists
            // agree.
            criteria = new Criteria().SetFilter(filter).AddSortsDesc("IsLeader").AddSortsDesc("RelType").AddSortsAsc("UserOrder");
            // The QueryUser entity service is looked up by its registered name and cast to
            // IQueryEntityService. A name that does not match the registration gives no usable
            // service.
            IQueryEntityService queryUserEntityService = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.QueryUser");
            // pageSize, pageIndex and isCount go unchanged to GetPagedEntityList, which builds the
            // IPagedList.
            IPagedList result = queryUserEntityService.GetPagedEntityList(criteria, pageSize, pageIndex, isCount);
            return result;
        }



		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
        protected override IPagedList GetQueryUserByDeptCodePage(string deptCode, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, int pageSize, int pageIndex, bool isCount)
		{
		    // The code variant resolves the department first, so it follows the same filtering
		    // rules as the id variant.
		    IDeptService deptService = ServiceFactory.GetService<IDeptService>();
		    Entities.Dept dept = deptService.GetDeptByDeptCode(deptCode);
		    return GetQueryUsersByDeptPage(includeChildDepts, includeParttimeUsers, includeMappingUsers, includePostUser, pageSize, pageIndex, isCount, dept);
		}

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.QueryUser[] GetQuerUsersBydeptId(long deptId, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser)
		{
		    // Loads the department by id and hands it to the non-paged helper, which returns every
		    // matching user at once.
		    IDeptService deptService = ServiceFactory.GetService<IDeptService>();
		    Entities.Dept dept = deptService.GetEntity(deptId);
		    return GetQueryUserByDept(includeChildDepts, includeParttimeUsers, includeMappingUsers, includePostUser, dept);
		}


        /// <summary>
        /// 根据查询条件
        /// </summary>
        /// <param name="includeChildDepts"></param>
        /// <param name="includeParttimeUsers"></param>
        /// <param name="includeMappingUsers"></param>
        /// <param name="includePostUser"></param>
        /// <param name="dept"></param>
        /// <returns></returns>
		private static Entities.QueryUser[] GetQueryUserByDept(bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, Entities.Dept dept)
        {
			// This starts from the same base conditions as the paged helper, but takes no caller
			// filter.
			var filter = Filter.GreatThan("UserId", 0) & Filter.Equal("State", Entities.UserState.Normal) & Filter.Equal("UserState", Entities.UserState.Normal);
            if (!includeParttimeUsers)
            {
                filter &= Filter.Equal("IsMainRel", 1);
            }
            if (!includeMappingUsers)
            {
                filter &= Filter.Equal("IsMapUser", false);
            }
			// Unlike the paged helper, post users are dropped here for every node type, not only
			// Common departments. Example: a Position department with includePostUser false gets
			// IsBelongsPost false and RelType 0 added.
			if (!includePostUser)
            {
                filter &= Filter.Equal("IsBelongsPost", false)&Filter.Equal("RelType",0);
            }

			Criteria criteria;
            if (includeChildDepts)
            {
                if (((object)dept.NodeType).Equals(Entities.DeptNodeType.Position))
                {//部门为岗位只能取岗位下人员
                    filter &= Filter.Equal("DeptId", dept.DeptId);
                }
                else
				{
					// Same path-prefix rule as the paged helper: "1/5" matches its subtree through
					// "1/5/%", or the department itself through DeptId.
					filter = filter & (Filter.Like("FullDeptId", dept.FullDeptId + "/%", MatchMode.Exact) | Filter.Equal("DeptId", dept.DeptId)) & Filter.Equal("RelType",0);   //包括子部门则使用FullDeptId只包括 人在组织结构下
                }
            }
            else
            {
                filter &= Filter.Equal("DeptId", dept.DeptId);
            }
			// Same three-key ordering as the paged helper, so both variants list users in the same
			// sequence.
			criteria = new Criteria().SetFilter(filter).AddSortsDesc("IsLeader").AddSortsDesc("RelType").AddSortsAsc("UserOrder");
            IQueryEntityService queryUserEntityService = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.QueryUser");
            // GetEntityList returns every matching row without paging, so a large subtree is
            // loaded in full.
            IList<Entities.QueryUser> list = queryUserEntityService.GetEntityList(criteria);
            return list.ToArray();
        }

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.QueryUser[] GetQuerUsersBydeptCode(string deptCode, bool includeChildDepts, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser)
		{
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            Entities.Dept dept = deptService.GetDeptByDeptCode(deptCode);
            return GetQueryUserByDept(includeChildDepts, includeParttimeUsers, includeMappingUsers, includePostUser, dept);
		}

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.DeptQuery[] GetPostsByDeptId(long deptId, long postTypeId)
        {
			// Only direct children count: ParentNodeId must equal deptId and NodeType must be
			// Position. A post under a sub-department of deptId is not returned.
			var filter = Filter.Equal("State", Entities.DeptState.Normal) & Filter.Equal("ParentNodeId", deptId) &   Filter.Equal("NodeType",VALRELIO.Org.Entities.DeptNodeType.Position);
            // A negative postTypeId adds no type condition. Zero is a real filter value, because
            // the test is ">= 0".
            if (postTypeId >= 0)
            {
                filter &= Filter.Equal("PostTypeId", postTypeId);
            }
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            IQueryEntityService deptQueryService =
                (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.DeptQuery");
            IList<Entities.DeptQuery> list = deptQueryService.GetEntityList(criteria);
            return list.ToArray();
        }

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.DeptQuery[] GetPostsByDeptCode(string deptCode, string postTypeCode)
        {
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            // The department is resolved by code only to supply its DeptId as the ParentNodeId to
            // match.
            Entities.Dept dept = deptService.GetDeptByDeptCode(deptCode);
			var filter = Filter.Equal("State", Entities.DeptState.Normal) & Filter.Equal("ParentNodeId", dept.DeptId) &  Filter.Equal("NodeType",VALRELIO.Org.Entities.DeptNodeType.Position);
            // This variant filters on PostTypeCode rather than an id. A null or empty code returns
            // posts of every type.
            if (!string.IsNullOrEmpty(postTypeCode))
            {
                filter &= Filter.Equal("PostTypeCode", postTypeCode);
            }
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            IQueryEntityService deptQueryService =
                (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.DeptQuery");
            IList<Entities.DeptQuery> list = deptQueryService.GetEntityList(criteria);
            return list.ToArray();
        }

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.InChargeType[] GetInChargeTypes()
        {
            // Every in-charge type, sorted by Id, in the same order GetAllUserInChargeTypeList
            // uses.
            IInChargeTypeService inChargeTypeService = ServiceFactory.GetService<IInChargeTypeService>();
            IList<Entities.InChargeType> list = inChargeTypeService
                .GetEntityList(new Criteria().AddSortsAsc("Id"));
            return list.ToArray();
        }

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.InChargeType[] GetInChargeTypesByDeptId(long deptid)
		{
            // Keyed by InChargeTypeId, so many user charges that share one type produce a single
            // entry.
            Dictionary<long, Entities.InChargeType> inchargetypes = new Dictionary<long, Entities.InChargeType>();
            IUserInChargeService userChargeService = ServiceFactory.GetService<IUserInChargeService>();
            // -1 fills the second and third arguments. GetUserChargeListByDeptId puts its
            // chargeTypeId in the third position.
            Entities.UserInChargeQuery[] charges = userChargeService.GetUserChargeList(deptid, -1, -1);

		    // A null or empty charge list leaves the dictionary empty, so the method returns an
		    // empty array, not null.
		    if (charges != null && charges.Length > 0)
		    {
		        foreach (Entities.UserInChargeQuery charge in charges)
                {
                    // The first charge of each type wins. The InChargeType is built only from that
                    // charge's type id, value and code, not loaded from the type service, so its
                    // other fields keep their defaults.
                    if (!inchargetypes.ContainsKey(charge.InChargeTypeId))
                    {
                        inchargetypes.Add(charge.InChargeTypeId, new Entities.InChargeType()
                        {
                            Id = charge.InChargeTypeId,
                            Value = charge.InChargeTypeValue,
                            Code = charge.InChargeTypeCode
                        });
                    }
                }
		    }
		    // The values are returned without any sort.
		    return inchargetypes.Values.ToArray();
        }

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.InChargeType[] GetInChargeTypesByDeptCode(string deptCode)
        {
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            Entities.Dept dept = deptService.GetDeptByDeptCode(deptCode);
            return GetInChargeTypesByDeptId(dept.DeptId);
        }

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.UserInChargeQuery[] GetUserChargeListByDeptId(long deptid, long chargeTypeId)
		{
            IUserInChargeService userChargeService = ServiceFactory.GetService<IUserInChargeService>();
            // -1 fills the middle argument, and the caller's chargeTypeId goes through as the
            // third.
            return userChargeService.GetUserChargeList(deptid, -1, chargeTypeId);
        }

		/// <summary>
		/// GUI界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.UserInChargeQuery[] GetUserChargeListByDeptCode(string deptCode, string chargeTypeCode)
        {
            IUserInChargeService userChargeService = ServiceFactory.GetService<IUserInChargeService>();
            // The code variant calls GetUserChargeListByCode with string.Empty in the middle slot,
            // where the id variant passes -1.
            return userChargeService.GetUserChargeListByCode(deptCode, string.Empty, chargeTypeCode);
        }

		/// <summary>
		/// OA_NI界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.ViewType[] GetAllOrgViewTypeList()
		{
			// Lookup lists such as this one and the next three pass an empty Criteria, so they
			// return every row with no filter and no explicit sort.
			return ServiceFactory.GetService<IViewTypeService>().GetEntityList(new Criteria()).ToArray();
		}

		/// <summary>
		/// OA_NI界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.DeptBizType[] GetAllDeptBizTypeList()
		{
			return ServiceFactory.GetService<IDeptBizTypeService>().GetEntityList(new Criteria()).ToArray();
		}

		/// <summary>
		/// OA_NI界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.PostType[] GetAllPostTypeList()
		{
			return ServiceFactory.GetService<IPostTypeService>().GetEntityList(new Criteria()).ToArray();
		}

		/// <summary>
		/// OA_NI界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.DeptLevelType[] GetAllDeptLevelTypeList()
		{
			return ServiceFactory.GetService<IDeptLevelTypeService>().GetEntityList(new Criteria()).ToArray();
		}

		/// <summary>
		/// OA_NI界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.FunctionType[] GetAllFunctionTypeList()
		{
			return ServiceFactory.GetService<IFunctionTypeService>().GetEntityList(new Criteria()).ToArray();
		}

		/// <summary>
		/// OA_NI界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.InChargeType[] GetAllUserInChargeTypeList()
		{
			// Unlike the other full lookup lists, in-charge types are sorted by Id, matching
			// GetInChargeTypes.
			return ServiceFactory.GetService<IInChargeTypeService>().GetEntityList(
				new Criteria().AddSortsAsc("Id")).ToArray();
		}

		/// <summary>
		/// OA_NI界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.DeptQuery[] GetAllRootDeptList(long bizTypeId, string strkey, bool includeMapDept)
		{
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            // Root lookup here goes entirely to IDeptService.GetRootDeptList, unlike GetRootDepts,
            // which builds its own filter.
            return deptService.GetRootDeptList(bizTypeId, strkey, includeMapDept);
		}

		/// <summary>
		/// OA_NI界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.DeptQuery[] GetChildDeptListByDeptId(long parentId, long levelTypeId, bool includeDummyDept, bool includePost, bool includeAllLevelDepts)
		{
			// Normal state is the base condition. The branches below add the parent, level, dummy
			// and post rules to it.
			var filter = Filter.Equal("State", Entities.DeptState.Normal);
            Entities.Dept dept;
		    // The all-levels branch needs the parent's FullDeptId, so a missing parent raises
		    // OrgOptException with ENTITYISDELETE. The direct-children branch never loads the
		    // parent.
		    if (includeAllLevelDepts)
		    {
		        dept = ServiceFactory.GetService<IDeptService>().GetEntity(parentId);
                if(dept==null)
					throw new OrgOptException(OrgOptException.ENTITYISDELETE);
		        // The right side is evaluated before the compound &=, so the OR as a whole is
		        // ANDed onto state. With parent path "1/5", rows under "1/5/" or with ParentNodeId
		        // equal to parentId match. The parent itself does not match, because "1/5" has no
		        // trailing slash.
		        filter &= Filter.Like("FullDeptId", dept.FullDeptId + "/%", MatchMode.Exact) | Filter.Equal("ParentNodeId", parentId);
            }
		    else
		    {
                filter &= Filter.Equal("ParentNodeId", parentId);
            }
            // A negative levelTypeId adds no level condition, and 0 is a real level filter.
            if (levelTypeId >= 0)
            {
                filter &= Filter.Equal("LevelTypeId", levelTypeId);
            }
            // Each flag removes one node type. With both false, Dummy and Position nodes are both
            // excluded.
            if (!includeDummyDept)
            {
                filter &= Filter.NotEqual("NodeType", Entities.DeptNodeType.Dummy);
            }
            if (!includePost)
            {
                filter &= Filter.NotEqual("NodeType", Entities.DeptNodeType.Position);
            }
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            IQueryEntityService deptQueryService = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.DeptQuery");
            IList<Entities.DeptQuery> list = deptQueryService.GetEntityList(criteria);
            return list.ToArray();
		}


        /// <summary>
        /// OA界面创建默认调用
        /// </summary>
        [Generated]
        protected override Entities.Dept[] GetAllChildDeptList(long parentId, bool includeDummyDept, bool includePost)
        {
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            // Always asks GetChildDepts for every level below parentId; only the dummy and post
            // flags vary.
            return deptService.GetChildDepts(parentId, includeDummyDept, includePost, true);
        }


		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.DeptQuery[] GetChildDeptByParentId(long parentId, bool includeDummyDept, bool includePost, long bizTypeId)
		{
			// Only direct children (ParentNodeId equal to parentId) are considered, with no path
			// matching.
			var filter = Filter.Equal("State", Entities.DeptState.Normal) & Filter.Equal("ParentNodeId", parentId);
            // A negative bizTypeId adds no biz-type condition.
            if (bizTypeId >= 0)
            {
                filter &= Filter.Equal("BizTypeId", bizTypeId);
            }
            if (!includeDummyDept)
            {
                filter &= Filter.NotEqual("NodeType", Entities.DeptNodeType.Dummy);
            }
            if (!includePost)
            {
                filter &= Filter.NotEqual("NodeType", Entities.DeptNodeType.Position);
            }
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            
            IQueryEntityService deptQueryService =
                (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.DeptQuery");
            IList<Entities.DeptQuery> list = deptQueryService.GetEntityList(criteria);
            return list.ToArray();
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.DeptQuery[] GetChildDeptListByBizTypeId(long parentId, long bizTypeId)
		{
		    // Dummy nodes and posts are always included, so only the biz type narrows the direct
		    // children. A negative bizTypeId returns all of them.
		    return GetChildDeptByParentId(parentId, true, true, bizTypeId);
		}

		/// <summary>
		/// OA界面创建默认调用1
		/// </summary>
		[Generated]
		protected override Entities.DeptQuery[] GetChildPostByPostTypeId(long parentId, long postTypeId)
		{
			return ServiceFactory.GetService<IDeptService>().GetChildPostByPostTypeId(parentId, postTypeId);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.Dept GetParentDeptListByDeptId(long deptId, bool includeDummyDept)
		{
			// A department that cannot be loaded raises OrgOptException with ENTITYISDELETE
			// instead of returning null.
			IDeptService deptService = ServiceFactory.GetService<IDeptService>();
			var dept=deptService.GetEntity(deptId);
			if(dept==null)
				throw new OrgOptException(OrgOptException.ENTITYISDELETE);
			// The flag picks the parent field: ParentNodeId when dummy departments are allowed,
			// ParentDeptId otherwise. Each lookup is one GetEntity call.
			if(includeDummyDept)
				return deptService.GetEntity(dept.ParentNodeId);
			return deptService.GetEntity(dept.ParentDeptId);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.DeptQuery[] GetAllParentDeptListByDeptId(long deptId, bool includeDummyDept)
        {
            // A department that cannot be loaded raises OrgOptException with ENTITYISDELETE.
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            Entities.Dept dept = deptService.GetEntity(deptId);
            if(dept==null)
					throw new OrgOptException(OrgOptException.ENTITYISDELETE);
            // A path without a slash belongs to a root, so there are no ancestors. This returns
            // null, not an empty array.
            if (dept.FullDeptId.IndexOf("/") < 0) return null;
            // The last segment is cut off, so the department itself is not one of its own
            // ancestors: "1/5/9" becomes "1/5". The change is made only on the loaded object and
            // is not saved here.
            dept.FullDeptId = dept.FullDeptId.Substring(0, dept.FullDeptId.LastIndexOf("/"));
            
            // The LIKE is reversed: the constant 'trimmed/' is tested against each row's
            // CONCAT(F_FULL_DEPT_ID,'/%'). For trimmed "1/5", the text '1/5/' matches row "1"
            // (pattern '1/%') and row "1/5" (pattern '1/5/%'). It does not match row "1/50". Only
            // normal-state rows qualify.
            VALRELIO.Runtime.EntityService.Conditions.Condition deptQueryCondition =
                VALRELIO.Runtime.EntityService.Conditions.Condition.LikeExpression(
                  VALRELIO.Runtime.EntityService.Projections.Projection.NewExpression("'" +dept.FullDeptId+ "/'"),
                    VALRELIO.Runtime.EntityService.Projections.Projection.NewExpression(
                       "CONCAT(F_FULL_DEPT_ID,'/%')"),
                       false) &
                VALRELIO.Runtime.EntityService.Conditions.Condition.Equal(
                    "State", Entities.DeptState.Normal);

            // When dummy departments are excluded, the condition keeps Common nodes only, so
            // Position nodes are dropped from the ancestors as well.
            if (!includeDummyDept)
            {
                deptQueryCondition &= VALRELIO.Runtime.EntityService.Conditions.Condition.Equal(
                    "NodeType", Entities.DeptNodeType.Common);
            }

            // A plain query on DeptQuery with the "default" definition is created, and the
            // condition above replaces its own.
            VALRELIO.Runtime.EntityService.Query.IPlainQuery query =(VALRELIO.Runtime.EntityService.Query.QueryFactory.Create("VALRELIO.Org.DeptQuery"
                                         , "default") as VALRELIO.Runtime.EntityService.Query.IPlainQuery);
            query.Condition = deptQueryCondition;
           // The query runs on the department service's data source and sets no sort order.
           var deptQueryList = VALRELIO.Runtime.EntityService.EntityServiceUtils.SelectEntityList<Entities.DeptQuery>(
              deptService.DataSourceName,
              query);
           return deptQueryList.ToArray();
        }

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.Dept[] GetDeptListByKeyWord(string strKey)
		{
            return ServiceFactory.GetService<IDeptService>().GetDeptsByStr(strKey, true, null);
		}


		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.Dept GetDeptByDeptId(long deptId)
		{
			return ServiceFactory.GetService<IDeptService>().GetEntity(deptId);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.Dept GetDeptByDeptCode(string code)
		{
			return ServiceFactory.GetService<IDeptService>().GetDeptByDeptCode(code);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.User GetUserByUserId(long userId)
		{
			return ServiceFactory.GetService<IUserService>().GetEntity(userId);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.UserRel GetUserRelByUserRelId(long userRelId)
		{
			return ServiceFactory.GetService<IUserRelService>().GetEntity(userRelId);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.User GetUserByUserCode(string code)
		{
			return ServiceFactory.GetService<IUserService>().GetUserByCode(code);
		}

		/// <summary>
		/// OA_NI界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.QueryUser[] GetQueryUserListByKeyWord(string strKey)
		{
            // The trailing false is also passed by the paged keyword search below, so both
            // searches apply the same rule to it.
            return ServiceFactory.GetService<IUserRelService>().GetQueryUsersByStr(strKey,false);
		}

        
		/// <summary>
		/// OA_NI界面创建默认调用
		/// </summary>
		[Generated]
        protected override IPagedList GetQueryUserListPageByKeyWord(string strKey, int pageSize, int pageIndex, bool isCount)
		{
            return ServiceFactory.GetService<IUserRelService>().GetQueryUsersPage(strKey, pageSize, pageIndex, isCount, false);
		}

		/// <summary>
		/// OA_NI界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.QueryUser[] GetQueryUserListLeaderByDeptId(long deptId)
		{
            return ServiceFactory.GetService<IUserRelService>().GetDeptLeadersByDeptId(deptId);
		}

        
		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.Dept[] GetLeaderDeptListByUserId(long userId)
		{
            return ServiceFactory.GetService<IUserRelService>().GetLeaderDetsByUserId(userId);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.QueryUser[] GetUserDeptListByUserId(long userId, bool includeParttimeDept)
		{
			// Lists this user's relations that sit in Common departments, so post relations are
			// left out. The UserId conditions make a userId of zero or less return nothing.
			var filter = Filter.Equal("State", Entities.UserState.Normal) & Filter.Equal("UserId", userId) & Filter.GreatThan("UserId", 0) & Filter.Equal("UserState", Entities.UserState.Normal) & Filter.Equal("DeptNodeType", Org.Entities.DeptNodeType.Common);
			// Without part-time departments, only the relation with IsMainRel 1 is kept.
			if (!includeParttimeDept)
			{
				filter &= Filter.Equal("IsMainRel", 1);
			}
			Criteria criteria = new Criteria().SetFilter(filter);
			IQueryEntityService queryUserEntityService =
				(IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.QueryUser");
			IList<Entities.QueryUser> list = queryUserEntityService.GetEntityList(criteria);
			return list.ToArray();
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.QueryUser[] GetPostUserListByUserId(long userId, bool includeParttimeDept)
		{
			// Mirrors GetUserDeptListByUserId but keeps only relations whose DeptNodeType is
			// Position.
			var filter = Filter.Equal("State", Entities.UserState.Normal) & Filter.Equal("UserId", userId) & Filter.GreatThan("UserId", 0) & Filter.Equal("UserState", Entities.UserState.Normal) & Filter.Equal("DeptNodeType", VALRELIO.Org.Entities.DeptNodeType.Position);
			if (!includeParttimeDept)
			{
				filter &= Filter.Equal("IsMainRel", 1);
			}
			Criteria criteria = new Criteria().SetFilter(filter);
			IQueryEntityService queryUserEntityService =
				(IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.QueryUser");
			IList<Entities.QueryUser> list = queryUserEntityService.GetEntityList(criteria);
			return list.ToArray();
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.UserBelonesDepgQuery[] GetUserBelonesDeptList(long userId, bool includeParttimeDept, bool includeDummyDept, bool includePostUser, bool includeAllParent)
		{
			// Keeps the user's relations in normal state, with optional exclusion of part-time,
			// dummy and post departments.
			var filter = Filter.Equal("State", Entities.UserState.Normal) &  Filter.Equal("UserState", Entities.UserState.Normal) &Filter.Equal("UserId", userId) & Filter.GreatThan("UserId", 0)  & Filter.Equal("UserState", Entities.UserState.Normal);
			if (!includeParttimeDept)
			{
				filter &= Filter.Equal("IsMainRel", 1);
			}
			if (!includeDummyDept)
			{
				filter &= Filter.NotEqual("NodeType", Entities.DeptNodeType.Dummy);
			}
			if (!includePostUser)
			{
				filter &= Filter.NotEqual("NodeType", Entities.DeptNodeType.Position);
			}
			Criteria criteria = new Criteria().SetFilter(filter);
			IQueryEntityService queryService =
				(IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.UserBelonesDepgQuery");
			IList<Entities.UserBelonesDepgQuery> list = queryService.GetEntityList(criteria);
			Dictionary<long, Entities.UserBelonesDepgQuery> dict = new Dictionary<long, Entities.UserBelonesDepgQuery>();
			// With ancestors requested, results are keyed by DeptId. This merge turns multiple
			// relations to the same department into one entry.
			if (includeAllParent) //获取父级
			{
				foreach (Entities.UserBelonesDepgQuery temp in list)
				{
					// A real relation row overwrites any entry already stored for its department,
					// including a synthetic ancestor added earlier. Example: for rows 9 (path
					// "1/5/9") and then 5, the synthetic 5 made while processing 9 is replaced by
					// the real row for 5.
					dict[temp.DeptId] = temp;
					// Ancestors are fetched with one GetAllParentDepts call per relation row.
					Entities.DeptQuery[] deptQueries = ServiceFactory.GetService<IDeptService>().GetAllParentDepts(temp.DeptId);
					if (deptQueries != null)
					{
						foreach (Entities.DeptQuery parentdept in deptQueries)
						{
							// An ancestor is added only if its department is not present yet, so
							// it never replaces a real relation row stored earlier.
							if (dict.ContainsKey(parentdept.DeptId) == false)
							{
								// A synthetic ancestor carries department fields only, so its user
								// fields keep their defaults.
								Entities.UserBelonesDepgQuery parentBelonesQuery = new Entities.UserBelonesDepgQuery
								{
									DeptId = parentdept.DeptId,
									DeptName = parentdept.Name,
									DeptCode = parentdept.Code,
									FullDeptName = parentdept.FullDeptName,
									FullDeptId = parentdept.FullDeptId,
									NodeType = parentdept.NodeType,
									ParentDeptId = parentdept.ParentDeptId,
									ParentNodeId = parentdept.ParentNodeId
								};
								dict.Add(parentdept.DeptId, parentBelonesQuery);
							}
						}
					}
				}
				// Dictionary values are returned, which merges duplicate departments. Without
				// includeAllParent, the raw list comes back and may repeat a DeptId.
				return dict.Values.ToArray();
			}
			return list.ToArray();
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.UserBelonesDepgQuery[] GetQueryUserListByLevelTypeId(long userId, long levelTypeId)
		{
			// Only UserState is checked here, not State, so relations in any relation state can
			// appear.
			var filter = Filter.Equal("UserId", userId) & Filter.GreatThan("UserId", 0) & Filter.Equal("UserState", Entities.UserState.Normal);
			// A negative levelTypeId returns the user's relations at every level.
			if (levelTypeId >= 0)
			{
				filter = filter & Filter.Equal("LevelTypeId", levelTypeId);
			}
			Criteria criteria = new Criteria().SetFilter(filter);
			IQueryEntityService queryService =
				(IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.UserBelonesDepgQuery");
			IList<Entities.UserBelonesDepgQuery> list = queryService.GetEntityList(criteria);
			return list.ToArray();
		}

        
		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
        protected override VALRELIO.Org.Entities.Role[] GetUserRoleList(long userId)
		{
            IRoleCacheUserService roleCacheUserService = ServiceFactory.GetService<IRoleCacheUserService>();
            // Roles come from the role cache service, not from a query on the role tables.
            return roleCacheUserService.GetRolesByUserId(userId);
		}


		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
        [Generated]
		protected override Entities.RoleGroup[] GetUserRoleGroupList(long userId)
		{
			return ServiceFactory.GetService<IRoleService>().GetRoleGropusByUserId(userId);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.RoleGroup[] GetRootRoleGroupList()
		{
			return ServiceFactory.GetService<IRoleGroupService>().GetRoleRootGroups(null);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.RoleGroup[] GetChildRoleGroupList(long parentId)
		{
            return ServiceFactory.GetService<IRoleGroupService>().GetChildGroups(null, parentId);
		}

        
		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.RoleGroup[] GetAllChildRoleGroupList(long parentId)
		{
            return ServiceFactory.GetService<IRoleGroupService>().GetAllChildGroupList(null, parentId);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.RoleQuery[] GetRoleListByRoleGroupId(long roleGroupId, bool includeChild)
		{
            // Only roles in normal state are listed.
            Filter filter = Filter.Equal("State", Entities.RoleState.Normal);
            if (includeChild)
            {
                // The include-children branch needs the group's FullRoleGroupId, so a missing
                // group raises OrgOptException with ENTITYISDELETE.
                VALRELIO.Org.Entities.RoleGroup roleGroup = ServiceFactory.GetService<IRoleGroupService>().GetEntity(roleGroupId);
                if(roleGroup==null)
					throw new OrgOptException(OrgOptException.ENTITYISDELETE);
                // The group and its whole subtree: for path "3/7", roles in groups under "3/7/" or
                // in group 7 itself match. The &= puts the OR inside the state condition.
                filter &= Filter.Like("FullRoleGroupId", roleGroup.FullRoleGroupId + "/%", MatchMode.Exact) | Filter.Equal("RoleGroupId", roleGroupId);

            }
            else
            {
                filter &= Filter.Equal("RoleGroupId", roleGroupId);
            }

            // Roles are sorted by Name ascending.
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("Name");
            IList<Entities.RoleQuery> list = null;
            IQueryEntityService roleQueryService =
                (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.RoleQuery");
            list = roleQueryService.GetEntityList(criteria);
            return list.ToArray();
		}


		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.RoleCacheUserQuery[] GetRoleCacheUserByRoleGroupId(long roleGroupId)
		{
            return ServiceFactory.GetService<IRoleCacheUserService>().GetCacheUserQueryByRoleGroupId(roleGroupId);
		}

        
		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
        protected override Entities.RoleCacheUserQuery[] GetRoleCacheUserByRoleId(long roleId)
		{
            return ServiceFactory.GetService<IRoleCacheUserService>().GetCacheUserQueryByRoleId(roleId);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.RoleGroup GetParentRoleGroup(long roleGroupId)
		{
		    // Loads the group and then its parent through the same service, using
		    // ParentRoleGroupId as the id.
		    IRoleGroupService roleGroupService = ServiceFactory.GetService<IRoleGroupService>();
		    Entities.RoleGroup roleGroup = roleGroupService.GetEntity(roleGroupId);
			return roleGroupService.GetEntity(roleGroup.ParentRoleGroupId);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.RoleGroupQuery[] GetAllParentRoleGroupList(long roleGroupId)
		{
			IRoleGroupService roleGroupService=ServiceFactory.GetService<IRoleGroupService>();

            Entities.RoleGroup roleGroup = ServiceFactory.GetService<IRoleGroupService>().GetEntity(roleGroupId);
			if(roleGroup==null)
					throw new OrgOptException(OrgOptException.ENTITYISDELETE);
            // A root group (no slash in its path) has no ancestors, so null is returned, as in the
            // department variant.
            if (roleGroup.FullRoleGroupId.IndexOf("/") < 0) return null;
            roleGroup.FullRoleGroupId = roleGroup.FullRoleGroupId.Substring(0, roleGroup.FullRoleGroupId.LastIndexOf("/"));
			// Same reversed LIKE as the department ancestors: with trimmed path "3/7", rows "3"
			// and "3/7" match, because their path plus "/%" matches '3/7/'. Only normal-state
			// groups qualify.
			VALRELIO.Runtime.EntityService.Conditions.Condition groupCondition =
				   VALRELIO.Runtime.EntityService.Conditions.Condition.LikeExpression(
						 VALRELIO.Runtime.EntityService.Projections.Projection.NewExpression("'" + roleGroup.FullRoleGroupId + "/'"),
						   VALRELIO.Runtime.EntityService.Projections.Projection.NewExpression(
							  "CONCAT(F_FULL_ROLE_GROUP_ID,'/%')"),
							  false) &
				   VALRELIO.Runtime.EntityService.Conditions.Condition.Equal(
					   "State", Entities.RoleState.Normal);

			VALRELIO.Runtime.EntityService.Query.IPlainQuery query = (VALRELIO.Runtime.EntityService.Query.QueryFactory.Create("VALRELIO.Org.RoleGroupQuery"
										 , "default") as VALRELIO.Runtime.EntityService.Query.IPlainQuery);
			query.Condition = groupCondition;
			// Runs on the role group service's data source with no sort order.
			var parentGroups = VALRELIO.Runtime.EntityService.EntityServiceUtils.SelectEntityList<Entities.RoleGroupQuery>(
						 roleGroupService.DataSourceName,
						 query);
			return parentGroups.ToArray();
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.RoleGroup GetParentRoleGroupByRoleId(long roleId)
		{
			return ServiceFactory.GetService<IRoleService>().GetEntity(roleId).RoleGroup;
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.RoleGroupQuery[] GetAllParentRoleGroupListByRoleId(long roleId)
		{

			IRoleGroupService roleGroupService = ServiceFactory.GetService<IRoleGroupService>();
			// Unlike GetAllParentRoleGroupList, the path is not trimmed, so the group that holds
			// the role is returned along with its ancestors.
			Entities.Role role = ServiceFactory.GetService<IRoleService>().GetEntity(roleId);
			// With role group path "3/7", the constant is '3/7/'. Rows "3" and "3/7" both match,
			// so two groups come back.
			VALRELIO.Runtime.EntityService.Conditions.Condition groupCondition =
				   VALRELIO.Runtime.EntityService.Conditions.Condition.LikeExpression(
						 VALRELIO.Runtime.EntityService.Projections.Projection.NewExpression("'" + role.RoleGroup.FullRoleGroupId + "/'"),
						   VALRELIO.Runtime.EntityService.Projections.Projection.NewExpression(
							  "CONCAT(F_FULL_ROLE_GROUP_ID,'/%')"),
							  false) &
				   VALRELIO.Runtime.EntityService.Conditions.Condition.Equal(
					   "State", Entities.RoleState.Normal);

			VALRELIO.Runtime.EntityService.Query.IPlainQuery query = (VALRELIO.Runtime.EntityService.Query.QueryFactory.Create("VALRELIO.Org.RoleGroupQuery"
										 , "default") as VALRELIO.Runtime.EntityService.Query.IPlainQuery);
			query.Condition = groupCondition;
			var parentGroups = VALRELIO.Runtime.EntityService.EntityServiceUtils.SelectEntityList<Entities.RoleGroupQuery>(
						 roleGroupService.DataSourceName,
						 query);
			return parentGroups.ToArray();
		}

		/// <summary>
		/// OA_NI界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.Role GetRoleByRoleId(long roleId)
		{
			return ServiceFactory.GetService<IRoleService>().GetEntity(roleId);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.Role GetRoleByRoleCode(string code)
		{
			return ServiceFactory.GetService<IRoleService>().GetRoleByCode(code);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.RoleGroup GetRoleGroupByGroupId(long roleGroupId)
		{
			return ServiceFactory.GetService<IRoleGroupService>().GetEntity(roleGroupId);
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.RoleGroup GetRoleGroupByGroupCode(string roleGroupCode)
		{
			return ServiceFactory.GetService<IRoleGroupService>().GetRoleGroupByCode(roleGroupCode);
		}

        /// <summary>
        /// OA_NI界面创建默认调用
        /// </summary>
        [Generated]
        protected override Entities.Dept[] GetChangeDeptListForUpdate(DateTime dateTime)
        {
            // The window is LastUpdateTime at or after dateTime and before one minute ago. With
            // dateTime 10:00 and now 10:30, rows updated from 10:00 up to just before 10:29 are
            // returned. A dateTime later than one minute ago returns nothing.
            var  oneMinuteAgo =DateTime.Now.AddMinutes(-1);
            var filter = Filter.LessThan("LastUpdateTime", oneMinuteAgo);
            Criteria criteria = new Criteria();
            // The lower bound is ANDed onto the upper bound, so both must hold.
            filter =filter &  Filter.GreatEqual("LastUpdateTime", dateTime) ;
            criteria.SetFilter(filter).AddSort("LastUpdateTime", false);
            return ServiceFactory.GetService<IDeptService>().GetEntityList(criteria).ToArray();
        }

        /// <summary>
		/// OA_NI界面创建默认调用
        /// </summary>
		[Generated]
        protected override Entities.User[] GetChangeUserListForUpdate(DateTime dateTime)
        {
          // Same one-minute window as the department variant, applied to users.
          var  oneMinuteAgo =DateTime.Now.AddMinutes(-1);
            var filter = Filter.LessThan("LastUpdateTime", oneMinuteAgo) ;
            Criteria criteria = new Criteria();
            filter =filter & Filter.GreatEqual("LastUpdateTime", dateTime) ;
            criteria.SetFilter(filter).AddSort("LastUpdateTime", false);
            return ServiceFactory.GetService<IUserService>().GetEntityList(criteria).ToArray();
        }

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.QueryUser[] GetChangeQueryUserListForUpdate(DateTime dateTime)
		{
            // Same window again, run through the QueryUser query service.
            var oneMinuteAgo = DateTime.Now.AddMinutes(-1);
            var filter = Filter.LessThan("LastUpdateTime", oneMinuteAgo);
            filter = filter & Filter.GreatEqual("LastUpdateTime", dateTime);
            Criteria criteria = new Criteria().SetFilter(filter).AddSort("LastUpdateTime", false);
            IQueryEntityService queryUserEntityService =
                (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.QueryUser");
            IList<Entities.QueryUser> list = queryUserEntityService.GetEntityList(criteria);
            return list.ToArray();
		}

        [Generated]
        protected override Entities.CommonAuthUintItem GetCommonAuthItemByUserID(string authItem, long userId)
        {
            // The numeric userId is turned into a string because the shared helper and the auth
            // service take string ids.
            return getCommonAythItemByAuthCodeAndUserId(authItem,userId.ToString());
        }

        [Generated]
        protected override Entities.CommonAuthUintItem GetCommonAuthItem(string AuthItemCode)
        {
            // The current session's UserID stands in for the user, so the result follows whoever
            // is logged in.
            return getCommonAythItemByAuthCodeAndUserId(AuthItemCode, DataContextManager.SessionContext.UserID.ToString());
        }

	    private  Entities.CommonAuthUintItem getCommonAythItemByAuthCodeAndUserId(string AuthItemCode, string userId)
	    {
            // The item starts limited. The later steps add ids to its lists, and only the All
            // state clears IsLimited.
            Entities.CommonAuthUintItem item = new Entities.CommonAuthUintItem() { IsLimited = true };
            List<string> deptIds = new List<string>();
            VALRELIO.Auth.Service.AuthorizeInfo authInfo = new VALRELIO.Auth.Service.AuthOptService("valrelio_org").GetAuthItems(userId, AuthItemCode);
            // With no auth info, the limited item is returned at once and no path lookup runs.
            if (authInfo == null) return item;
            // Without permission the switch is skipped, but the department and role path steps
            // below still run on whatever the lists hold.
            if (authInfo.Permission)
            {
                switch (authInfo.DataState)
                {
                    // An All data state lifts the limit. No ids are collected, so the path steps
                    // below find empty lists and run no SQL.
                    case VALRELIO.Auth.Service.AuthorizeDataState.All:
                        item.IsLimited = false;
                        break;
                    // A Custom state walks every instance condition and sorts its values into the
                    // item's id lists.
                    case VALRELIO.Auth.Service.AuthorizeDataState.Custom:
                          foreach (VALRELIO.Auth.Service.AuthorizeInstanceCondition condition in authInfo.InstanceConditions)
                        {
                            // Variable conditions go to the item's own GetCommonVariableItems.
                            // Only fixed-value conditions are sorted here.
                            if (condition.IsVariableCondition)
                            {
                                item.GetCommonVariableItems(condition);
                            }
                            else
                            {
                                string[] values = condition.Values;
                                // Conditions are classed by substring of Operater. The RoleGroup
                                // test must come before the Role test, because "VALRELIO.Org.Role"
                                // is also contained in "VALRELIO.Org.RoleGroup"; swapped, group
                                // ids would land in RoleIds.
                                if (condition.Operater.IndexOf("VALRELIO.Org.Dept") >= 0 || condition.Operater.Equals("DeptId"))
                                {
                                    // IncludeChild puts each id into both lists, OnlyChild only
                                    // into DeptIdOnlyInCludeChilds, and neither only into DeptIds.
                                    // Example: values ["5"] with IncludeChild leaves "5" in both
                                    // lists.
                                    if (condition.IncludeChild)
                                    {
                                        foreach (string deptId in values)
                                        {
                                            item.DeptIdOnlyInCludeChilds.Add(deptId);
                                            item.DeptIds.Add(deptId);
                                        }
                                    }
                                    else if (condition.OnlyChild)
                                    {
                                        foreach (string deptId in values)
                                        {
                                            item.DeptIdOnlyInCludeChilds.Add(deptId);
                                        }
                                    }
                                    else
                                    {
                                        foreach (string deptId in values)
                                        {
                                            item.DeptIds.Add(deptId);
                                        }
                                    }
                                }
                                else if (condition.Operater.IndexOf("VALRELIO.Org.QueryUser") >= 0)
                                {
                                    foreach (string conditionUserId in values)
                                    {
                                        item.UserIds.Add(conditionUserId);
                                    }
                                }
                                else if (condition.Operater.IndexOf("VALRELIO.Org.RoleGroup") >= 0)
                                {
                                    foreach (string roleGroupId in values)
                                    {
                                        item.RoleGroupIds.Add(roleGroupId);
                                    }
                                }
                                else if (condition.Operater.IndexOf("VALRELIO.Org.Role") >= 0)
                                {
                                    foreach (string roleId in values)
                                    {
                                        item.RoleIds.Add(roleId);
                                    }
                                }
                            }
                        }
                        break;

                    // Self and any other state add nothing, so the item stays limited with
                    // whatever the lists already hold.
                    case VALRELIO.Auth.Service.AuthorizeDataState.Self:
                        break;

                    default:
                        break;
                }
            }
	        // deptIds merges both department lists without duplicates, so an IncludeChild id
	        // present in both appears once.
	        deptIds = deptIds.Concat(item.DeptIds).Distinct().ToList();
            deptIds = deptIds.Concat(item.DeptIdOnlyInCludeChilds).Distinct().ToList();
            {//  部门
                // The three ifs overwrite in order. Departments alone give the first SQL, users
                // alone the second, and both give the third, which ORs the two sources. Moving the
                // combined case earlier would let a later if replace it.
                string parentDeptsSql = string.Empty;
                if (deptIds.Count > 0)
                {
                    parentDeptsSql = "select distinct F_PARENT_ID from T_ORG_DEPT_REL where F_DEPT_ID in(" + JoinIds(deptIds) + ") ";
                }
                if (item.UserIds.Count > 0)
                {
                    parentDeptsSql = "select distinct F_PARENT_ID from T_ORG_DEPT_REL where F_DEPT_ID in(select distinct F_DEPT_ID from T_ORG_USER where F_USER_ID in(" + JoinIds(item.UserIds) + "))";
                }
                if (deptIds.Count > 0 && item.UserIds.Count > 0)
                {
                    parentDeptsSql = "select distinct F_PARENT_ID from T_ORG_DEPT_REL where F_DEPT_ID in(" + JoinIds(deptIds) + ") or  F_DEPT_ID in(select distinct F_DEPT_ID from T_ORG_USER where F_USER_ID in(" + JoinIds(item.UserIds) + "))";
                }
                // The query runs only when at least one department or user id was collected.
                if (!String.IsNullOrEmpty(parentDeptsSql))
                {
                     // Each F_PARENT_ID in the first result table is added to DeptVisableParentlds
                     // as a string.
                     System.Data.DataTable dt = VALRELIO.Runtime.DataService.GSqlDataAccess.SelectDataSet(ServiceFactory.GetService<IDeptService>().DataSourceName, parentDeptsSql).Tables[0];
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                          if (dr["F_PARENT_ID"] != null)
                              item.DeptVisableParentlds.Add(dr["F_PARENT_ID"].ToString());
                        }
                    }
                }
            }

            {//  角色
                // Same overwrite pattern for roles: groups alone, roles alone, or both combined by
                // the last if.
                string groupPathsSql = string.Empty;
                if (item.RoleGroupIds.Count > 0)
                    groupPathsSql = "select distinct F_FULL_ROLE_GROUP_ID from T_ORG_ROLE_GROUP where F_ROLE_GROUP_ID in(" + JoinIds(item.RoleGroupIds) + ")";

                if (item.RoleIds.Count > 0)
                    groupPathsSql = "select distinct F_FULL_ROLE_GROUP_ID from T_ORG_ROLE_GROUP a inner join T_ORG_ROLE b on a.F_ROLE_GROUP_ID=b.F_ROLE_GROUP_ID  where b.F_ROLE_GROUP_ID in(select F_ROLE_GROUP_ID from T_ORG_ROLE where F_ROLE_ID in(" + JoinIds(item.RoleIds) + "))";
                if (item.RoleGroupIds.Count > 0 && item.RoleIds.Count > 0)
                    groupPathsSql = "select distinct F_FULL_ROLE_GROUP_ID from T_ORG_ROLE_GROUP a inner join T_ORG_ROLE b on a.F_ROLE_GROUP_ID=b.F_ROLE_GROUP_ID  where b.F_ROLE_GROUP_ID in(select F_ROLE_GROUP_ID from T_ORG_ROLE where F_ROLE_ID in(" + JoinIds(item.RoleIds) + ")) or a.F_ROLE_GROUP_ID in(" + JoinIds(item.RoleGroupIds) + ")";

                if (!String.IsNullOrEmpty(groupPathsSql))
                {
                    System.Data.DataTable dt = VALRELIO.Runtime.DataService.GSqlDataAccess.SelectDataSet(ServiceFactory.GetService<IDeptService>().DataSourceName, groupPathsSql).Tables[0];
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                          if (dr["F_FULL_ROLE_GROUP_ID"] != null)
                            {
                                // Each group path is split on '/' and every segment is added once.
                                // Path "3/7/12" contributes "3", "7" and "12", so ancestors of an
                                // allowed group are known as well.
                                string[] fullIds = dr["F_FULL_ROLE_GROUP_ID"].ToString().Split('/');
                                foreach (string fullId in fullIds)
                                {
                                    if (!item.AllParentRoleGroupIds.Contains(fullId))
                                    {
                                        item.AllParentRoleGroupIds.Add(fullId);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return item;
	    }

        /// <summary>
        /// 拼接编号列表，只保留数字编号
        /// </summary>
        private static string JoinIds(IEnumerable<string> ids)
        {
            // Only entries that parse as long are kept, and the original strings are joined with
            // commas: ["5", "x", "7"] gives "5,7". The parsed value is discarded.
            long id;
            return string.Join(",", ids.Where(p => long.TryParse(p, out id)));
        }

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.OrgUnit[] GetCurrentUserPrimaryDept()
		{
            List<Entities.OrgUnit> deptList = new List<Entities.OrgUnit>();

            // Reads the org info cached in the session under "OrgContext"/"OrgInfo". Without it,
            // an exception is thrown instead of querying the database.
            VALRELIO.Services.Identification.Context.OrgUserRelInfo orgInfo = DataContextManager.SessionContext.GetValue("OrgContext", "OrgInfo") as VALRELIO.Services.Identification.Context.OrgUserRelInfo;
            if (orgInfo == null)
            {
                throw new Exception("没有当前用户主部门缓存信息1");
            }

            // A missing primary department in the cached info also throws.
            VALRELIO.Services.Identification.Context.DeptInfo primaryDept = orgInfo.PrimaryDept;

            if (primaryDept == null)
            {
                throw new Exception("没有当前用户主部门缓存信息2");
            }
            // The primary department comes first with SubType "0". Its posts follow with SubType
            // "1", and ObjType is 0 for both. DeptId strings are parsed with Int64.Parse.
            deptList.Add(new Entities.OrgUnit()
                {     
                    Id = Int64.Parse(primaryDept.DeptId),           
                    FullId = primaryDept.DeptFullId,       
                    Name = primaryDept.DeptName,            
                    FullName = primaryDept.DeptFullName,   
                    ObjType = 0,//部门加入所属岗位
                    SubType = "0"
                });
            
            // Posts are added only when DeptPost is not null, so a department without posts yields
            // a single entry.
            if (primaryDept.DeptPost != null)
            {
                foreach (VALRELIO.Services.Identification.Context.DeptInfo post in primaryDept.DeptPost)
                {
                    deptList.Add(new Entities.OrgUnit()
                    {
                        Id = Int64.Parse(post.DeptId),  //当前用户主部门Id
                        FullId = post.DeptFullId,  //当前用户主部门全路径编号
                        Name = post.DeptName,      //当前用户主部门名称
                        FullName = post.DeptFullName,  //当前用户主部门全路径名称
                        ObjType = 0,                  //所属岗位标记为别部门
                        SubType = "1"
                    });
                }
            }

            return deptList.ToArray();
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.OrgUnit[] GetCurrentUserBelonesDept()
		{
            List<Entities.OrgUnit> deptList = new List<Entities.OrgUnit>();

            // The same session cache as GetCurrentUserPrimaryDept is read. A missing entry throws.
            VALRELIO.Services.Identification.Context.OrgUserRelInfo orgInfo = DataContextManager.SessionContext.GetValue("OrgContext", "OrgInfo") as VALRELIO.Services.Identification.Context.OrgUserRelInfo;
            if (orgInfo == null)
            {
                throw new Exception("没有当前用户所属部门缓存信息1");
            }

            // Every department the user is related to, taken from the cached relation map.
            List<VALRELIO.Services.Identification.Context.DeptInfo> userdepts = orgInfo.UserRelDeptIdList.Values.ToList();

            if (userdepts == null)
            {
                throw new Exception("没有当前用户所属部门缓存信息2");
            }

            // Each department is followed at once by its own posts, so the order interleaves: dept
            // A, A's posts, dept B, B's posts.
            foreach (VALRELIO.Services.Identification.Context.DeptInfo dept in userdepts)
            {
                deptList.Add(new Entities.OrgUnit()
                {
                    Id =Int64.Parse(dept.DeptId),  //当前用户主部门Id
                    FullId = dept.DeptFullId,  //当前用户主部门全路径编号
                    Name = dept.DeptName,      //当前用户主部门名称
                    FullName = dept.DeptFullName,  //当前用户主部门全路径名称
                    ObjType = 0,               //部门加入所属岗位
                    SubType = "0"
                });
                if (dept.DeptPost != null)
                {
                    foreach (VALRELIO.Services.Identification.Context.DeptInfo post in dept.DeptPost)
                    {
                        deptList.Add(new Entities.OrgUnit()
                        {
                            Id = Int64.Parse(post.DeptId),  //当前用户主部门Id
                            FullId = post.DeptFullId,  //当前用户主部门全路径编号
                            Name = post.DeptName,      //当前用户主部门名称
                            FullName = post.DeptFullName,  //当前用户主部门全路径名称
                            ObjType = 0,                  //所属岗位标记为别部门
                            SubType = "1"
                        });
                    }
                }
            }

            return deptList.ToArray();
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override bool CheckDeptInRangeByAuthCode(long deptId, string authCode)
		{
            // The authorization for authCode is resolved for the current session user, not for a
            // user passed in.
            Entities.CommonAuthUintItem item = GetCommonAuthItem(authCode);
            if (!item.IsLimited)
            {     
                return true;
            }
            // An unlimited item allows every department. Otherwise the id as a string, plus copies
            // of both id lists, go to ObjectExtension.IsHavePremission for the decision.
            return  ObjectExtension.IsHavePremission(deptId.ToString(),
                item.DeptIds.ToList(), item.DeptIdOnlyInCludeChilds.ToList()
                );
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.RoleGroupQuery[] GetRoleGroupQueryListByStr(string[] rangList, string strKey)
		{
			// Only role groups in normal state are searched.
			var filter = Filter.Equal("State", Entities.RoleState.Normal);
			// A null rangList adds no range condition.
			if (rangList != null)
			{
				Filter childFilter = null;
				// When ObjectExtension.IsFullId accepts the list, entries are read as paths;
				// otherwise they are read as plain ids.
				if (ObjectExtension.IsFullId(rangList))
				{
					string id = string.Empty;
					foreach (string fullId in rangList)
					{
						// The id is the last path segment: "3/7" gives "7". An entry whose first
						// slash is at index zero or later is read the same way only if that index
						// is above zero; otherwise the whole entry is parsed.
						if (fullId.IndexOf('/') > 0)
							id = fullId.Substring(fullId.LastIndexOf('/') + 1);
						else
							id = fullId;
						// Each entry ORs in its subtree plus the group itself, so rangList ["3/7",
						// "9"] matches groups under "3/7/" or "9/", or groups 7 or 9.
						childFilter = childFilter | (Filter.Like("FullRoleGroupId", fullId + "/%", MatchMode.Exact) |
						   Filter.Equal("RoleGroupId", long.Parse(id)));
					}
					filter &= childFilter;
				}
				else
				{
					// Plain ids are looked up to get their stored paths. JoinIds drops non-numeric
					// entries before they reach the SQL.
					var groupsSql = "select F_ROLE_GROUP_ID,F_FULL_ROLE_GROUP_ID from T_ORG_ROLE_GROUP where F_ROLE_GROUP_ID in(" + JoinIds(rangList) + ")";
					System.Data.DataTable dt = VALRELIO.Runtime.DataService.GSqlDataAccess.SelectDataSet(ServiceFactory.GetService<Org.Services.IDeptService>().DataSourceName, groupsSql).Tables[0];
					if (dt != null && dt.Rows.Count > 0)
					{
						foreach (System.Data.DataRow dr in dt.Rows)
						{
							childFilter = childFilter | (Filter.Like("FullRoleGroupId", dr["F_FULL_ROLE_GROUP_ID"].ToString() + "/%", MatchMode.Exact) | Filter.Equal("RoleGroupId", long.Parse(dr["F_ROLE_GROUP_ID"].ToString())));
						}
						// The range condition is added only when the lookup returned rows. With no
						// rows, the search is left without a range restriction.
						filter &= childFilter;
					}
				}
			}
			if (!string.IsNullOrEmpty(strKey))
			{
				// The same four-field key match as the other searches, but here the key is not
				// upper-cased for PinYin and JianPin.
				filter &= (Filter.Like("Name", strKey, MatchMode.Anywhere) | Filter.Like("Code", strKey, MatchMode.Start) | Filter.Like("JianPin", strKey, MatchMode.Start) | Filter.Like("PinYin", strKey, MatchMode.Start));
			}
			// Results are ordered by RoleGroupId.
			Criteria criteria = new Criteria().SetFilter(filter).AddSort("RoleGroupId", true);
			IQueryEntityService roleGroupQueryService = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.RoleGroupQuery");
			IList<Entities.RoleGroupQuery> list = roleGroupQueryService.GetEntityList(criteria);

			return list.ToArray();
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.RoleQuery[] GetRoleQueryListByStr(string[] rangList, string strKey)
		{
			// Same range and key logic as the role group search, but matched against roles through
			// their group's path and id.
			var filter = Filter.Equal("State", Entities.RoleState.Normal);
			if (rangList != null)
			{
				Filter childFilter = null;
				//检测是否是FullId
				if (ObjectExtension.IsFullId(rangList))
				{
					string id = string.Empty;
					foreach (string fullId in rangList)
					{
						if (fullId.IndexOf('/') > 0)
							id = fullId.Substring(fullId.LastIndexOf('/') + 1);
						else
							id = fullId;
						childFilter = childFilter | (Filter.Like("FullRoleGroupId", fullId + "/%", MatchMode.Exact) | Filter.Equal("RoleGroupId", long.Parse(id)));
					}
					filter &= childFilter;
				}
				else
				{
					var groupsSql = "select F_ROLE_GROUP_ID,F_FULL_ROLE_GROUP_ID from T_ORG_ROLE_GROUP where F_ROLE_GROUP_ID in(" + JoinIds(rangList) + ")";
					System.Data.DataTable dt = VALRELIO.Runtime.DataService.GSqlDataAccess.SelectDataSet(ServiceFactory.GetService<Org.Services.IDeptService>().DataSourceName, groupsSql).Tables[0];
					if (dt != null && dt.Rows.Count > 0)
					{
						foreach (System.Data.DataRow dr in dt.Rows)
						{
							childFilter = childFilter | (Filter.Like("FullRoleGroupId", dr["F_FULL_ROLE_GROUP_ID"].ToString() + "/%", MatchMode.Exact) | Filter.Equal("RoleGroupId", long.Parse(dr["F_ROLE_GROUP_ID"].ToString())));
						}
						filter &= childFilter;
					}
				}
			}
			if (!string.IsNullOrEmpty(strKey))
			{
				filter &= (Filter.Like("Name", strKey, MatchMode.Anywhere) | Filter.Like("Code", strKey, MatchMode.Start) | Filter.Like("JianPin", strKey, MatchMode.Start) | Filter.Like("PinYin", strKey, MatchMode.Start));
			}
			Criteria criteria = new Criteria().SetFilter(filter).AddSort("RoleGroupId", true);
			IQueryEntityService roleQueryService = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.RoleQuery");
			IList<Entities.RoleQuery> list = roleQueryService.GetEntityList(criteria);
			return list.ToArray();
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.DeptQuery[] GetDeptQueryListByStr(string[] rangList, string viewType, string strKey, bool includeDummyDept, bool inCludePost)
		{
			// Same range and key logic applied to departments through FullDeptId and DeptId, with
			// dummy and post nodes optionally dropped.
			var filter = Filter.Equal("State", Entities.DeptState.Normal);
			if (rangList != null)
			{
				Filter childFilter = null;
				//检查是否是FullId
				if (ObjectExtension.IsFullId(rangList))
				{
					string id = string.Empty;
					foreach (string fullId in rangList)
					{
						if (fullId.IndexOf('/') > 0)
							id = fullId.Substring(fullId.LastIndexOf('/') + 1);
						else
							id = fullId;

						// Each entry matches its subtree or itself: "1/5" gives rows under "1/5/"
						// or DeptId 5.
						childFilter = childFilter | (Filter.Like("FullDeptId", fullId + "/%", MatchMode.Exact) | Filter.Equal("DeptId", long.Parse(id)));
					}
					filter &= childFilter;
				}
				else
				{
					// Plain department ids are looked up for their stored paths, and non-numeric
					// entries are dropped by JoinIds.
					var deptsSql = "select F_DEPT_ID,F_FULL_DEPT_ID from T_ORG_DEPT where F_DEPT_ID in(" + JoinIds(rangList) + ")";
                    System.Data.DataTable dt = VALRELIO.Runtime.DataService.GSqlDataAccess.SelectDataSet(ServiceFactory.GetService<Org.Services.IDeptService>().DataSourceName, deptsSql).Tables[0];
					if (dt != null && dt.Rows.Count > 0)
					{
						foreach (System.Data.DataRow dr in dt.Rows)
						{
							childFilter = childFilter | (Filter.Like("FullDeptId", dr["F_FULL_DEPT_ID"].ToString() + "/%", MatchMode.Exact) | Filter.Equal("DeptId", long.Parse(dr["F_DEPT_ID"].ToString())));
						}
						filter &= childFilter;
					}
				}

			}
			if (!string.IsNullOrEmpty(strKey))
			{
				// Key matching for departments: anywhere in Name, or a prefix of Code, JianPin or
				// PinYin.
				filter &= (Filter.Like("Name", strKey, MatchMode.Anywhere) | Filter.Like("Code", strKey, MatchMode.Start) | Filter.Like("JianPin", strKey, MatchMode.Start) | Filter.Like("PinYin", strKey, MatchMode.Start));
			}
			if (!includeDummyDept)
			{
				filter &= Filter.NotEqual("NodeType", Entities.DeptNodeType.Dummy);
			}
			if (!inCludePost)
			{
				filter &= Filter.NotEqual("NodeType", Entities.DeptNodeType.Position);
			}
			// Results are ordered by DeptId.
			Criteria criteria = new Criteria().SetFilter(filter).AddSort("DeptId", true);
			IQueryEntityService deptQueryService = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.DeptQuery");
			IList<Entities.DeptQuery> list = deptQueryService.GetEntityList(criteria);
			return list.ToArray();
		}

		/// <summary>
		/// OA界面创建默认调用
		/// </summary>
		[Generated]
		protected override Entities.QueryUser[] GetUserQueryListByStr(string[] rangList, string strKey, bool includePartTimeUser, bool inCludePost)
		{
            // Keeps user relations whose State and UserState are both normal. The department range
            // is matched on each relation's department.
            var filter = Filter.Equal("State", Entities.UserState.Normal) & Filter.Equal("UserState", Entities.UserState.Normal);
			if (rangList != null)
			{
				Filter childFilter = null;
				//检测是否是FullId
				if (ObjectExtension.IsFullId(rangList))
				{
					string id = string.Empty;
					foreach (string fullId in rangList)
					{
						if (fullId.IndexOf('/') > 0)
							id = fullId.Substring(fullId.LastIndexOf('/') + 1);
						else
							id = fullId;
						// Same rule as the department search: "1/5" takes users in departments
						// under "1/5/" or in department 5 itself.
						childFilter = childFilter | (Filter.Like("FullDeptId", fullId + "/%", MatchMode.Exact) | Filter.Equal("DeptId", long.Parse(id)));
					}
					filter &= childFilter;
				}
				else
				{
					var deptsSql = "select F_DEPT_ID,F_FULL_DEPT_ID from T_ORG_DEPT where F_DEPT_ID in(" + JoinIds(rangList) + ")";
                    System.Data.DataTable dt = VALRELIO.Runtime.DataService.GSqlDataAccess.SelectDataSet(ServiceFactory.GetService<Org.Services.IDeptService>().DataSourceName, deptsSql).Tables[0];
					if (dt != null && dt.Rows.Count > 0)
					{
						foreach (System.Data.DataRow dr in dt.Rows)
						{
							childFilter = childFilter | (Filter.Like("FullDeptId", dr["F_FULL_DEPT_ID"].ToString() + "/%", MatchMode.Exact) | Filter.Equal("DeptId", long.Parse(dr["F_DEPT_ID"].ToString())));
						}
						filter &= childFilter;
					}
				}
			}
			if (!string.IsNullOrEmpty(strKey))
			{
                    // For users, the key is matched on UserName anywhere and as a prefix of
                    // UserCode, JianPin or PinYin.
                    filter &= (Filter.Like("UserName", strKey, MatchMode.Anywhere) | Filter.Like("UserCode", strKey, MatchMode.Start) | Filter.Like("JianPin", strKey, MatchMode.Start) | Filter.Like("PinYin", strKey, MatchMode.Start));
			}
			// Without part-time users, only the relation with IsMainRel 1 is kept.
			if (!includePartTimeUser)
			{
				filter &= Filter.Equal("IsMainRel", 1);
			}
			// Without posts, both IsBelongsPost false and RelType 0 are required, the same pair
			// the user-by-department queries use.
			if (!inCludePost)
			{
				filter &= Filter.Equal("IsBelongsPost", false)&Filter.Equal("RelType",0);
			}
			Criteria criteria = new Criteria().SetFilter(filter).AddSort("DeptId", true);
			IQueryEntityService userQueryService = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.QueryUser");
			IList<Entities.QueryUser> list = userQueryService.GetEntityList(criteria);

			return list.ToArray();
		}
		/// <summary>
		/// OA_NI界面创建默认调用
		/// </summary>
		[Generated]
		protected override bool CheckLeaderMemberRelation(long leaderUserId, long comUserId, bool includeParent)
		{
            // Counts relations of leaderUserId with F_STATE 0 and F_IS_LEADER rendered as '1' in
            // any department where comUserId has a relation with F_STATE 0. The ids are numbers
            // concatenated into the SQL text.
            string sql = "select count(0) from T_ORG_USER_REL where F_USER_ID=" + leaderUserId + " and F_STATE=0 and TO_CHAR(F_IS_LEADER)='1' and F_DEPT_ID in(select F_DEPT_ID from T_ORG_USER_REL where F_USER_ID=" + comUserId + " and F_STATE=0)";
            if (includeParent) {
                // With includeParent, the department set becomes the F_PARENT_ID values listed in
                // T_ORG_DEPT_REL for the member's departments. Leadership is then checked against
                // those departments instead.
                sql = "select count(0) from T_ORG_USER_REL where F_USER_ID=" + leaderUserId + " and F_STATE=0 and TO_CHAR(F_IS_LEADER)='1' and F_DEPT_ID in(select distinct F_PARENT_ID from T_ORG_DEPT_REL where F_DEPT_ID in(select F_DEPT_ID from T_ORG_USER_REL where F_USER_ID=" + comUserId + " and F_STATE=0))"; 
            }
            // A scalar that cannot be turned into an integer counts as 0. Any count above zero
            // means the relation holds.
            int count = ObjectExtension.ToInteger(GSqlDataAccess.SelectScalar(ServiceFactory.GetService<IDeptService>().DataSourceName, sql), 0);
            return count > 0;
		}
	}
}
