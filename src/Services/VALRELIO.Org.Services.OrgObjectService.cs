/*
 * Looks up organization data (departments, posts, users on posts, post types, responsibility
 * holders, roles and role groups) and turns it into arrays for callers of the base service. Most
 * lookups build a Filter step by step from optional arguments, wrap it in a Criteria and run it
 * through a query service resolved from ServiceFactory. The batch methods sort the incoming
 * objects into id lists by objtype. A private static helper then runs one query per non-empty list
 * and appends departments, users, roles and role groups, in that order, to a list the caller owns.
 * The child-node methods branch on objtype and build one level of a tree: child items first, then
 * child departments or groups. The shown methods keep no instance state, so each call builds its
 * own lists.
 */
using System;
using System.Collections.Generic;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Service;
using System.Linq;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Auth.Service;
using VALRELIO.Auth.Permission;
using VALRELIO.Auth.Permission.Caching;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// OrgObject，增加自定义服务代码
    /// </summary>
    [BusinessAttribute("VALRELIO.Org.OrgObject", MetadataRuntimeType.Service)]
    public class OrgObjectService : AbstractOrgObjectService
    {
        /// <summary>
        /// 获取部门用户列表
        /// </summary>
        /// <param name="deptId"></param>
        /// <returns></returns>
        [GeneratedAttribute]
        protected override QueryUser[] GetUserListByDeptId(long deptId)
        {
            // Hands the work to IUserRelService, with false as the second argument; this method
            // adds no filtering or sorting of its own.
            return ServiceFactory.GetService<IUserRelService>().GetUsersByDeptIdOrPostId(deptId, false);    
        }

        /// <summary>
        /// 获取角色用户列表
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        [GeneratedAttribute]
        protected override User[] GetUserListByRoleId(long roleId) 
        {
            // Reads role members through IRoleCacheUserService rather than querying user relations
            // directly, so the result is whatever that service holds for the role.
            return ServiceFactory.GetService<IRoleCacheUserService>().GetUsersByRoleId(roleId);
        }

        /// <summary>
        /// 按部门和岗位类型获取岗位列表
        /// </summary>
        /// <param name="DeptCode"></param>
        /// <param name="postTypeCode"></param>
        /// <returns></returns>
        [GeneratedAttribute]
        protected override DeptQuery[] GetPostsByDeptCodeAndPostTypeCode(string DeptCode, string postTypeCode, bool includeChildPost)
        {
            // Posts are department-tree nodes whose NodeType is Position, so this base filter
            // keeps only normal-state post nodes; every optional condition below is ANDed onto it.
            Filter filter = Filter.Equal("State", DeptState.Normal) & Filter.Equal("NodeType", DeptNodeType.Position);
            // An empty or null DeptCode adds no department condition, so posts from the whole tree
            // are returned, still narrowed by postTypeCode if given.
            if (!string.IsNullOrEmpty(DeptCode))
            {
                // The code is resolved to the department entity because the filters below need its
                // FullDeptId path and its DeptId, not the code.
                var dept = ServiceFactory.GetService<IDeptService>().GetDeptByDeptCode(DeptCode);
                // With includeChildPost, `filter &= A | B` evaluates the whole right side first,
                // giving filter & (A | B). A matches every descendant at any depth by path prefix:
                // for FullDeptId "1/5" the pattern "1/5/%" matches "1/5/9" and "1/5/9/12" but not
                // "1/50". B matches the node itself, which still has to be a Position node to
                // pass. Without the flag, only nodes whose ParentNodeId is the department are
                // kept, so only direct children.
                if (includeChildPost)
                    filter &= Filter.Like("FullDeptId", dept.FullDeptId + "/%") | Filter.Equal("DeptId", dept.DeptId);
                else
                    filter &= Filter.Equal("ParentNodeId", dept.DeptId);
            }

            // An empty post type code leaves post types unrestricted.
            if (!string.IsNullOrEmpty(postTypeCode))
            {
                filter &= Filter.Equal("PostTypeCode", postTypeCode);
            }
            // Results come back in ascending OrderNum, the display order of the nodes.
            var criteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            // The DeptQuery query service is resolved by its metadata name and cast to
            // IQueryEntityService; its untyped result is then cast to IList<DeptQuery> before
            // being copied into an array.
            var service = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.DeptQuery");
            return ((IList<DeptQuery>)service.GetEntityList(criteria)).ToArray();
        }

        /// <summary>
        /// 获取部门下岗位列表
        /// </summary>
        /// <param name="deptId"></param>
        /// <param name="postTypeId"></param>
        /// <param name="includeChildPost">是否需要获取子部门岗位</param>
        /// <returns></returns>
        [GeneratedAttribute]
        protected override DeptQuery[] GetPostsByDeptIdAndPostTypeId(long deptId, long postTypeId, bool includeChildPost)
        {
            // Same search as the code-based variant, but the optional arguments are ids: a value
            // of zero or below means "no restriction" instead of an empty string.
            Filter filter = Filter.Equal("State", DeptState.Normal) & Filter.Equal("NodeType", DeptNodeType.Position);
            // A deptId of 0 or negative skips the department condition entirely.
            if (deptId > 0)
            {
                if (includeChildPost)
                {
                    // The entity is loaded only in the descendant branch, because only the
                    // path-prefix match needs FullDeptId; the direct-children branch uses deptId
                    // as given.
                    var dept = ServiceFactory.GetService<IDeptService>().GetEntity(deptId);
                    // Descendants by path prefix, or the node itself by DeptId, grouped as one OR
                    // term and ANDed onto the base filter.
                    filter &= Filter.Like("FullDeptId", dept.FullDeptId + "/%") | Filter.Equal("DeptId", dept.DeptId);
                }
                else
                {
                    // Direct children only, compared by ParentNodeId.
                    filter &= Filter.Equal("ParentNodeId", deptId);
                }

            }
            // A postTypeId of 0 or less leaves post types unrestricted.
            if (postTypeId > 0)
            {
                filter &= Filter.Equal("PostTypeId", postTypeId);
            }
            // Sorted by OrderNum ascending, as in the code-based variant.
            var criteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            var service = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.DeptQuery");
            return ((IList<DeptQuery>)service.GetEntityList(criteria)).ToArray();
        }

        /// <summary>
        /// 获取岗位类型列表
        /// </summary>
        /// <param name="StrKey"></param>
        /// <returns></returns>
        [GeneratedAttribute]
        protected override PostType[] GetPostTypelist(string StrKey)
        {
            // With no key, the criteria carries no filter, so every post type is returned.
            var svc = ServiceFactory.GetService<IPostTypeService>();
            // The filter stays null when StrKey is empty; SetFilter is then never called on the
            // criteria.
            Filter filter = null;
            Criteria criteria = new Criteria();
            if (!string.IsNullOrEmpty(StrKey))
            {
                // Either test is enough: Code is matched with MatchMode.Right, Value with
                // MatchMode.Anywhere (the key may appear at any position), and the two are ORed.
                filter = Filter.Like("Code", StrKey, MatchMode.Right) | Filter.Like("Value", StrKey, MatchMode.Anywhere);
                criteria.SetFilter(filter);
            }
            // No sort is set here, so the order is whatever IPostTypeService returns.
            return svc.GetEntityList(criteria).ToArray();
        }

        /// <summary>
        /// 按岗位ID获取岗位
        /// </summary>
        /// <param name="postTypeId"></param>
        /// <returns></returns>
        [GeneratedAttribute]
        protected override PostType GetPostById(long postTypeId)
        {
            // Single post type by id, delegated to IPostTypeService.
            return ServiceFactory.GetService<IPostTypeService>().GetPostTypeById(postTypeId);
        }

        /// <summary>
        /// 按编码获取岗位
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        [GeneratedAttribute]
        protected override PostType GetPostByCode(string code)
        {
            // Single post type by code, delegated to IPostTypeService.
            return ServiceFactory.GetService<IPostTypeService>().GetPostTypeByCode(code);
        }

        /// <summary>
        /// 按部门和岗位类型获取该岗位的所有人
        /// </summary>
        /// <param name="deptCode"></param>
        /// <param name="postTypeCode"></param>
        /// <returns></returns>
        [GeneratedAttribute]
        protected override PostUserQuery[] GetPostUserByDeptCodeAndPostCode(string deptCode, string postTypeCode)
        {
            // Keeps user-post rows where both State and UserState equal UserState.Normal, and
            // where the department node the user sits on is a Position, so only people holding
            // posts are returned.
            Filter filter = Filter.Equal("State", UserState.Normal) & Filter.Equal("UserState", UserState.Normal) & Filter.Equal("DeptNodeType", DeptNodeType.Position);
            // An empty deptCode searches posts across the whole tree.
            if (!string.IsNullOrEmpty(deptCode))
            {
                var dept = ServiceFactory.GetService<IDeptService>().GetDeptByDeptCode(deptCode);
                // Only the path-prefix test is used here, with no DeptId alternative: for
                // department path "1/5" it matches holders of posts at "1/5/9" or deeper, at any
                // level.
                filter &= Filter.Like("FullDeptId", dept.FullDeptId + "/%");
            }

            // Restricts to one post type only when a code is given.
            if (!string.IsNullOrEmpty(postTypeCode))
            {
                filter &= Filter.Equal("PostTypeCode", postTypeCode);
            }
            // No sort is added, so the order comes from the PostUserQuery service.
            var criteria = new Criteria().SetFilter(filter);
            // PostUserQuery is resolved by metadata name, the same way the post lookups resolve
            // DeptQuery.
            var service = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.PostUserQuery");
            return ((IList<PostUserQuery>)service.GetEntityList(criteria)).ToArray();
        }

        /// <summary>
        /// 按部门和岗位类型获取该岗位的所有人
        /// </summary>
        /// <param name="deptId"></param>
        /// <param name="PostTypeId"></param>
        /// <returns></returns>
        [GeneratedAttribute]
        protected override PostUserQuery[] GetPostUserByDeptAndPostId(long deptId, long PostTypeId)
        {
            // Id-based twin of the code-based holder lookup, with the same three base conditions.
            Filter filter = Filter.Equal("State", UserState.Normal) & Filter.Equal("UserState", UserState.Normal) & Filter.Equal("DeptNodeType", DeptNodeType.Position);
            // A deptId above zero narrows the search to the department's descendants; zero or
            // below leaves it tree-wide.
            if (deptId > 0)
            {

                // The department is loaded to read its FullDeptId for the prefix match below.
                var dept = ServiceFactory.GetService<IDeptService>().GetEntity(deptId);
                filter = filter & Filter.Like("FullDeptId", dept.FullDeptId + "/%");

            }
            // A PostTypeId above zero narrows the search to that post type.
            if (PostTypeId > 0)
            {
                filter &= Filter.Equal("PostTypeId", PostTypeId);
            }
            // Unsorted, like the code-based variant.
            var criteria = new Criteria().SetFilter(filter);
            var service = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.PostUserQuery");
            return ((IList<PostUserQuery>)service.GetEntityList(criteria)).ToArray();
        }

        /// <summary>
        /// 获取所有负责类型
        /// </summary>
        /// <returns></returns>
        protected override InChargeType[] GetInChargeTypeList()
        {
            // An empty Criteria means no filter, so every responsibility type is returned.
            var svc = ServiceFactory.GetService<IInChargeTypeService>();
            return svc.GetEntityList(new Criteria()).ToArray();
        }
        /// <summary>
        /// 根绝负责类型,部门获取负责人
        /// </summary>
        /// <param name="inChargeTypeId"></param>
        /// <param name="deptId"></param>
        /// <returns></returns>
        protected override UserInChargeQuery[] GetUserByInChargeTypeIdAndDeptId(long inChargeTypeId, long deptId)
        {
            // The arguments are reordered for the callee: deptId goes first, inChargeTypeId third,
            // and -1 is passed in the middle slot.
            return ServiceFactory.GetService<IUserInChargeService>().GetUserChargeList(deptId, -1, inChargeTypeId);
        }

        /// <summary>
        /// 根绝负责类型Code,部门Code获取负责人
        /// </summary>
        /// <param name="inChargeCode"></param>
        /// <param name="deptCode"></param>
        /// <returns></returns>
        protected override UserInChargeQuery[] GetUserByInChargeTypeCodeAndDeptCode(string inChargeCode, string deptCode)
        {
            // The code-based call mirrors the id-based one: deptCode first, an empty string in the
            // middle slot, inChargeCode last.
            return ServiceFactory.GetService<IUserInChargeService>().GetUserChargeListByCode(deptCode, string.Empty, inChargeCode);
        }

        /// <summary>
        /// Returns the key set of the dictionary from OrgUtils.GetCurrentUserLevelXDept as numeric
        /// ids; the dictionary values are discarded.
        /// </summary>
        protected override long[] GetCurrentDept(long deptId)
        {
            // The keys are strings, so they are copied out before parsing; their order follows the
            // dictionary's key enumeration.
            string[] keyArray = OrgUtils.GetCurrentUserLevelXDept(deptId).Keys.ToArray();
            List<long> deptIds = new List<long>();
            foreach (var item in keyArray)
            {
                // Each key must be a decimal integer string: long.Parse throws FormatException on
                // anything else and OverflowException outside the long range.
                deptIds.Add(long.Parse(item));
            }
            return deptIds.ToArray();
        }

        /// <summary>
        /// 获取通用组织人员
        /// </summary>
        /// <param name="commonOrg"></param>
        /// <returns></returns>
        protected override CommonOrgObject[] GetCommonOrgObjByComArr(CommonOrgObject[] commonOrg)
        {
            // Sorts the requested objects into one id list per kind, so that each kind needs only
            // one query no matter how many objects were passed in.
            List<CommonOrgObject> orgList = new List<CommonOrgObject>();
            List<long> deptIds = new List<long>();
            List<long> userRelIdList = new List<long>();
            List<long> roleIdList = new List<long>();
            List<long> roleGroupIdList = new List<long>();
            List<long> userIdList = new List<long>();
            foreach (var item in commonOrg)
            {
                // Objects whose objtype is not Dept, User, Role or RoleGroup fall through every
                // branch and are dropped without a trace.
                if (item.objtype == (int)TreeObjType.Dept)
                {
                    deptIds.Add(item.id);
                }
                else if (item.objtype == (int)TreeObjType.User)
                {
                    // For users the relation id wins: when rid is positive, only that one relation
                    // is looked up. Otherwise a positive id is used as a user id. A user object
                    // with neither is dropped.
                    if (item.rid > 0)
                    {
                        userRelIdList.Add(item.rid);
                    }
                    else if (item.id > 0)
                    {
                        userIdList.Add(item.id);
                    }
                }
                else if (item.objtype == (int)TreeObjType.Role)
                {
                    roleIdList.Add(item.id);
                }
                else if (item.objtype == (int)TreeObjType.RoleGroup)
                {
                    roleGroupIdList.Add(item.id);
                }
            }
            // The result order is fixed by the helper (departments, users, roles, role groups),
            // not by the order of the input array.
            getCommonObjOrgs(orgList, deptIds, userRelIdList,userIdList, roleIdList, roleGroupIdList);
            return orgList.ToArray();
        }

        /// <summary>
        /// 获取通用的组织数据
        /// </summary>
        /// <param name="orgList"></param>
        /// <param name="deptIds"></param>
        /// <param name="userRelIdList"></param>
        /// <param name="roleIdList"></param>
        /// <param name="roleGroupIdList"></param>
        private static void getCommonObjOrgs(
            List<CommonOrgObject> orgList,
            List<long> deptIds,
            List<long> userRelIdList,
            List<long> userIdList,
            List<long> roleIdList,
            List<long> roleGroupIdList)
        {
            // Each block runs only when its id list has entries, so an empty input runs no queries
            // and leaves orgList unchanged.
            if (deptIds.Count > 0)
            {
                var deptSvc = ServiceFactory.GetService<IDeptService>();
                // Only departments in Normal state are returned; a requested id that is missing or
                // not normal is absent from the output, and no error is raised.
                Filter deptfilter = Filter.Equal("State", DeptState.Normal) & Filter.In("DeptId", deptIds);
                var deptList = deptSvc.GetEntityList(new Criteria().SetFilter(deptfilter).AddSortsAsc("OrderNum"));
                // A null or empty query result adds nothing.
                if (deptList != null && deptList.Count > 0)
                {
                    foreach (var item in deptList)
                    {
                        CommonOrgObject org = new CommonOrgObject();
                        org.id = item.DeptId;
                        org.fullid = item.FullDeptId;
                        org.fullname = item.FullDeptName;
                        org.name = item.Name;
                        org.code = item.Code;
                        org.objtype = (int)TreeObjType.Dept;
                        // subtype carries the node type value, which lets a caller tell posts
                        // apart from ordinary department nodes.
                        org.subtype = item.NodeType.Value;
                        org.leaf = item.IsLeaf;
                        orgList.Add(org);
                    }
                }
            }
            // Users requested by relation id and by user id are fetched together in a single
            // query.
            if (userRelIdList.Count > 0 || userIdList.Count > 0)
            {
                // Both the relation State and the user's UserState have to be Normal.
                Filter userfilter = Filter.Equal("State", UserState.Normal) & Filter.Equal("UserState", UserState.Normal);
                Filter idfilter = null;
                if (userRelIdList.Count>0)
                {
                    // Relation ids select exact user-department relations.
                    idfilter = Filter.In("UserRelId", userRelIdList);
                }
                if (userIdList.Count > 0)
                {
                    // A bare user id is narrowed to relations flagged IsMainRel = 1 with RelType
                    // Position, so it returns the user's main post relation instead of every
                    // relation the user has.
                    Filter userIdFilter = Filter.In("UserId", userIdList) & Filter.Equal("IsMainRel", 1) & Filter.Equal("RelType", (int)UserRelType.Position);
                    // When both lists are present the two id conditions are ORed: rids [10] and
                    // ids [7] give (UserRelId in 10) | (UserId in 7 & IsMainRel = 1 & RelType =
                    // Position).
                    idfilter = idfilter == null ? userIdFilter : idfilter | userIdFilter;
                }
                // The block is entered only when at least one list is non-empty, so idfilter is
                // always set by this point.
                userfilter = userfilter & idfilter;
                
                // Leaders come first (IsLeader descending), then rows by RelType descending, then
                // UserOrder ascending.
                var criteria = new Criteria().SetFilter(userfilter).AddSortsDesc("IsLeader").AddSortsDesc("RelType").AddSortsAsc("UserOrder");
                var service = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.QueryUser");
                IList<QueryUser> userlist = (IList<QueryUser>)service.GetEntityList(criteria);
                if (userlist != null && userlist.Count > 0)
                {
                    foreach (var item in userlist)
                    {
                        // The sex value goes into subtype for user nodes.
                        string sex = item.UserSex.Value;
                        CommonOrgObject org = new CommonOrgObject();
                        // id is the user id while rid is the relation id, so one person can appear
                        // more than once if several of their relations were requested.
                        org.id = item.UserId;
                        org.fullid = item.FullDeptId;
                        org.fullname = item.FullDeptName;
                        org.rid = item.UserRelId;
                        org.name = item.UserName;
                        org.code = item.UserCode;
                        org.objtype = (int)TreeObjType.User;
                        org.subtype = sex;
                        org.leaf = true;
                        orgList.Add(org);
                    }
                }
            }

            // Roles must be in Normal state and are sorted by OrderNum.
            if (roleIdList.Count > 0)
            {
                var roleSvc = ServiceFactory.GetService<IRoleService>();
                Filter rolefilter = Filter.Equal("State", RoleState.Normal) & Filter.In("RoleId", roleIdList);
                var roleList = roleSvc.GetEntityList(new Criteria().SetFilter(rolefilter).AddSortsAsc("OrderNum"));
                if (roleList != null && roleList.Count > 0)
                {
                    foreach (var item in roleList)
                    {
                        CommonOrgObject org = new CommonOrgObject();
                        org.id = item.RoleId;
                        org.name = item.Name;
                        org.code = item.Code;
                        org.fullid = item.FullGroupId;
                        // A role has no full-name path, so fullname repeats the role name, while
                        // fullid takes the group path from FullGroupId.
                        org.fullname = item.Name;
                        org.objtype = (int)TreeObjType.Role;
                        // Roles are tagged subtype "2" and marked as leaves.
                        org.subtype = "2";
                        org.leaf = true;
                        orgList.Add(org);
                    }
                }
            }
            // Role groups are also filtered on RoleState.Normal.
            if (roleGroupIdList.Count > 0)
            {
                var roleGroupSvc = ServiceFactory.GetService<IRoleGroupService>();
                Filter roleGroupfilter = Filter.Equal("State", RoleState.Normal) & Filter.In("RoleGroupId", roleGroupIdList);
                // Unlike departments and roles, groups are sorted by their id, not by an order
                // number.
                var roleGroupList = roleGroupSvc.GetEntityList(new Criteria().SetFilter(roleGroupfilter).AddSortsAsc("RoleGroupId"));
                if (roleGroupList != null && roleGroupList.Count > 0)
                {
                    foreach (var item in roleGroupList)
                    {
                        CommonOrgObject org = new CommonOrgObject();
                        org.id = item.RoleGroupId;
                        org.name = item.Name;
                        org.fullname = item.Name;
                        org.fullid = item.FullRoleGroupId;
                        org.code = item.Code;
                        org.objtype = (int)TreeObjType.RoleGroup;
                        // Groups are tagged subtype "3" and are never leaves, because they can
                        // hold roles and child groups.
                        org.subtype = "3";
                        org.leaf = false;
                        orgList.Add(org);
                    }
                }
            }
        }

        /// <summary>
        /// Same classification and helper as GetCommonOrgObjByComArr.
        /// </summary>
        protected override CommonOrgObject[] GetCommonOrgById(CommonOrgObject[] commonOrg)
        {
            List<CommonOrgObject> orgList = new List<CommonOrgObject>();
            List<long> deptIds = new List<long>();
            List<long> userRelIdList = new List<long>();
            List<long> roleIdList = new List<long>();
            List<long> roleGroupIdList = new List<long>();
            List<long> userIdList = new List<long>();
            // A null input returns null rather than an empty array, so callers have to handle both
            // outcomes.
            if (commonOrg == null)
            {
                return null;
            }
            foreach (var item in commonOrg)
            {
                if (item.objtype == (int)TreeObjType.Dept)
                {
                    deptIds.Add(item.id);
                }
                else if (item.objtype == (int)TreeObjType.User)
                {
                    if (item.rid > 0)
                    {
                        userRelIdList.Add(item.rid);
                    }
                    else if (item.id > 0)
                    {
                        userIdList.Add(item.id);
                    }
                }
                else if (item.objtype == (int)TreeObjType.Role)
                {
                    roleIdList.Add(item.id);
                }
                else if (item.objtype == (int)TreeObjType.RoleGroup)
                {
                    roleGroupIdList.Add(item.id);
                }
            }
            // Output order is departments, users, roles, then role groups, whatever the input
            // order was.
            getCommonObjOrgs(orgList, deptIds, userRelIdList, userIdList,roleIdList, roleGroupIdList);
            return orgList.ToArray();
        }

        /// <summary>
        /// 获取OrgUnit数据
        /// </summary>
        /// <param name="commonOrg"></param>
        /// <returns></returns>
        [GeneratedAttribute]
        protected override OrgUnit[] GetOrgUnitListByOrgUnit(OrgUnit[] commonOrg)
        {
            // Same classification as the CommonOrgObject methods, reading the OrgUnit property
            // names instead (ObjType, Id, RId).
            List<OrgUnit> orgList = new List<OrgUnit>();
            List<long> deptIds = new List<long>();
            List<long> userRelIdList = new List<long>();
            List<long> roleIdList = new List<long>();
            List<long> roleGroupIdList = new List<long>();
            List<long> userIdList = new List<long>();
            foreach (var item in commonOrg)
            {
                if (item.ObjType == (int)TreeObjType.Dept)
                {
                    deptIds.Add(item.Id);
                }
                else if (item.ObjType == (int)TreeObjType.User)
                {
                    // A positive RId selects that single relation; failing that, a positive Id is
                    // treated as a user id; a user with neither is dropped.
                    if (item.RId > 0)
                    {
                        userRelIdList.Add(item.RId);
                    }
                    else if (item.Id > 0)
                        userIdList.Add(item.Id);
                }
                else if (item.ObjType == (int)TreeObjType.Role)
                {
                    roleIdList.Add(item.Id);
                }
                else if (item.ObjType == (int)TreeObjType.RoleGroup)
                {
                    roleGroupIdList.Add(item.Id);
                }
            }
            // Fills orgList in the fixed kind order used by getOrgUnitList.
            getOrgUnitList(orgList, deptIds, userRelIdList, userIdList,roleIdList, roleGroupIdList);
            return orgList.ToArray();

        }

        /// <summary>
        /// 获取组织
        /// </summary>
        /// <param name="orgList"></param>
        /// <param name="deptIds"></param>
        /// <param name="userRelIdList"></param>
        /// <param name="roleIdList"></param>
        /// <param name="roleGroupIdList"></param>
        private static void getOrgUnitList(List<OrgUnit> orgList, List<long> deptIds, List<long> userRelIdList,List<long> userIdList, List<long> roleIdList, List<long> roleGroupIdList)
        {
            // Runs the same queries as getCommonObjOrgs but builds OrgUnit objects, adding pinyin
            // fields, the map flag and, for users, a list of key/value properties.
            if (deptIds.Count > 0)
            {
                var deptSvc = ServiceFactory.GetService<IDeptService>();
                // Only normal departments among the requested ids, ordered by OrderNum.
                Filter deptfilter = Filter.Equal("State", DeptState.Normal) & Filter.In("DeptId", deptIds);
                var deptList = deptSvc.GetEntityList(new Criteria().SetFilter(deptfilter).AddSortsAsc("OrderNum"));
                if (deptList != null && deptList.Count > 0)
                {
                    foreach (var item in deptList)
                    {
                        OrgUnit org = new OrgUnit();
                        org.Id = item.DeptId;
                        org.FullId = item.FullDeptId;
                        org.FullName = item.FullDeptName;
                        org.Name = item.Name;
                        org.Code = item.Code;
                        org.ObjType = (int)TreeObjType.Dept;
                        org.SubType = item.NodeType.Value;
                        org.Leaf = item.IsLeaf;
                        org.PinYin = item.PinYin;
                        org.JianPin = item.JianPin;
                        // For departments the map flag is read from the department's DeptGroup,
                        // not from the department record itself.
                        org.IsMapOrg = item.DeptGroup.IsMapOrg;
                        orgList.Add(org);
                    }
                }
            }
            // One combined query serves both relation ids and user ids.
            if (userRelIdList.Count > 0||userIdList.Count>0)
            {
                Filter userfilter = Filter.Equal("State", UserState.Normal) & Filter.Equal("UserState", UserState.Normal);
                Filter idfilter = null;
                if (userRelIdList.Count>0)
                {
                    idfilter = Filter.In("UserRelId", userRelIdList);
                }
                if (userIdList.Count>0)
                {
                    // The same three conditions as in getCommonObjOrgs, written in a different
                    // order; a bare user id still resolves only to its main position relation.
                    Filter userIdFilter = Filter.In("UserId", userIdList) &  Filter.Equal("RelType", (int)UserRelType.Position)
                        & Filter.Equal("IsMainRel", 1);
                    // ORs the user-id condition onto the relation-id condition when both exist.
                    idfilter = idfilter == null ? userIdFilter : idfilter | userIdFilter;
                }
                // idfilter is non-null here because at least one list was non-empty.
                userfilter &= idfilter;
                
                // Leaders first, then RelType descending, then UserOrder ascending.
                var criteria = new Criteria().SetFilter(userfilter).AddSortsDesc("IsLeader").AddSortsDesc("RelType").AddSortsAsc("UserOrder");
                var service = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.QueryUser");
                IList<QueryUser> userlist = (IList<QueryUser>)service.GetEntityList(criteria);
                if (userlist != null && userlist.Count > 0)
                {
                    foreach (var item in userlist)
                    {
                        string sex = item.UserSex.Value;
                        OrgUnit org = new OrgUnit();
                        org.Id = item.UserId;
                        org.FullId = item.FullDeptId;
                        org.FullName = item.FullDeptName;
                        org.RId = item.UserRelId;
                        org.Name = item.UserName;
                        org.Code = item.UserCode;
                        org.ObjType = (int)TreeObjType.User;
                        org.SubType = sex;
                        org.PinYin = item.PinYin;
                        org.JianPin = item.JianPin;
                        // For users the map flag comes from IsMapUser on the query row.
                        org.IsMapOrg = item.IsMapUser;
                        org.Leaf = true;
                        // Extra user details travel as string key/value pairs; the numeric and
                        // flag fields are turned into text with ToString, and string fields are
                        // passed through as they are.
                        org.Propertys.Add(new OrgProperty { Key = "FullDeptName", Value = item.FullDeptName });
                        org.Propertys.Add(new OrgProperty { Key = "Email", Value = item.Email });
                        org.Propertys.Add(new OrgProperty { Key = "DeptName", Value = item.DeptName });
                        org.Propertys.Add(new OrgProperty { Key = "IsLeader", Value = item.IsLeader.ToString() });
                        org.Propertys.Add(new OrgProperty { Key = "IsMainRel", Value = item.IsMainRel.ToString() });
                        org.Propertys.Add(new OrgProperty { Key = "DeptId", Value = item.DeptId.ToString() });
                        org.Propertys.Add(new OrgProperty { Key = "DeptNodeType", Value = item.DeptNodeType.ToString()});
                        org.Propertys.Add(new OrgProperty { Key = "PinYin", Value = item.PinYin});
                        org.Propertys.Add(new OrgProperty { Key = "JianPin", Value = item.JianPin});
                        org.Propertys.Add(new OrgProperty { Key = "MobilePhone", Value = item.MobilePhone});
                        orgList.Add(org);
                    }
                }
            }

            if (roleIdList.Count > 0)
            {
                var roleSvc = ServiceFactory.GetService<IRoleService>();
                // Normal roles only, ordered by OrderNum, marked as leaves with subtype "2".
                Filter rolefilter = Filter.Equal("State", RoleState.Normal) & Filter.In("RoleId", roleIdList);
                var roleList = roleSvc.GetEntityList(new Criteria().SetFilter(rolefilter).AddSortsAsc("OrderNum"));
                if (roleList != null && roleList.Count > 0)
                {
                    foreach (var item in roleList)
                    {
                        OrgUnit org = new OrgUnit();
                        org.Id = item.RoleId;
                        org.Name = item.Name;
                        org.Code = item.Code;
                        org.FullId = item.FullGroupId;
                        org.FullName = item.Name;
                        org.ObjType = (int)TreeObjType.Role;
                        org.SubType = "2";
                        org.Leaf = true;
                        org.PinYin = item.PinYin;
                        org.JianPin = item.JianPin;
                        orgList.Add(org);
                    }
                }
            }
            if (roleGroupIdList.Count > 0)
            {
                var roleGroupSvc = ServiceFactory.GetService<IRoleGroupService>();
                // Normal role groups only, ordered by id, marked as non-leaves with subtype "3".
                Filter roleGroupfilter = Filter.Equal("State", RoleState.Normal) & Filter.In("RoleGroupId", roleGroupIdList);
                var roleGroupList = roleGroupSvc.GetEntityList(new Criteria().SetFilter(roleGroupfilter).AddSortsAsc("RoleGroupId"));
                if (roleGroupList != null && roleGroupList.Count > 0)
                {
                    foreach (var item in roleGroupList)
                    {
                        OrgUnit org = new OrgUnit();
                        org.Id = item.RoleGroupId;
                        org.Name = item.Name;
                        org.FullName = item.Name;
                        org.FullId = item.FullRoleGroupId;
                        org.Code = item.Code;
                        org.ObjType = (int)TreeObjType.RoleGroup;
                        org.SubType = "3";
                        org.PinYin = item.PinYin;
                        org.JianPin = item.JianPin;
                        org.Leaf = false;
                        orgList.Add(org);
                    }
                }
            }
        }

        /// <summary>
        /// Calls the shared child-node builder with includeMapOrg fixed to true.
        /// </summary>
        protected override OrgUnit[] GetOrgUnitChildNodes(string objId, int objtype, bool IfLoadUser, bool includeDummyDept, bool includePost,bool onlyDeptUser)
        {
           // The final true is passed as includeMapOrg.
           return getChildOrgUnitlist(objId, objtype, IfLoadUser, includeDummyDept, includePost, onlyDeptUser, true);
        }

        /// <summary>
        /// Same as GetOrgUnitChildNodes, except that the caller decides includeMapOrg.
        /// </summary>
        protected override OrgUnit[] GetChildOrgUnitNodes(string objId, int objtype, bool IfLoadUser,
            bool includeDummyDept, bool includePost, bool onlyDeptUser, bool includeMapOrg)
        {
            return getChildOrgUnitlist(objId, objtype, IfLoadUser, includeDummyDept, includePost, onlyDeptUser, includeMapOrg);
        }

        /// <summary>
        /// Builds one level of children for a tree node. For a role group: its roles when an id is
        /// given, then its child groups, or the root groups when the id is empty. For a department:
        /// its users when requested, then its child departments, or the root departments when the
        /// id is empty. For DeptLevelType it returns every valid level type. Any other objtype
        /// yields an empty array.
        /// </summary>
        private OrgUnit[] getChildOrgUnitlist(string objId, int objtype, bool IfLoadUser, bool includeDummyDept, bool includePost, bool onlyDeptUser,bool includeMapOrg)
        {
            List<OrgUnit> orgList = new List<OrgUnit>();

            RoleGroup[] roleGroups = null;

            // The id is only read inside this branch; any non-empty objId has to parse as a long,
            // or long.Parse throws FormatException.
            if (objtype == (int)TreeObjType.RoleGroup)
            {

                if (!string.IsNullOrEmpty(objId))
                {
                    // Roles come before groups in the result, so a tree shows the group's own
                    // roles ahead of its subgroups.
                    var roles = ServiceFactory.GetService<IRoleService>().GetChildRoles(long.Parse(objId));
                    foreach (var obj in roles)
                        {
                            OrgUnit org = new OrgUnit();
                            org.Id = obj.RoleId;
                            org.Name = obj.Name;
                            org.Code = obj.Code;
                            org.ObjType = (int)TreeObjType.Role;
                            org.SubType = "2";
                            org.Leaf = true;
                            org.FullId = obj.FullGroupId;
                            orgList.Add(org);
                        }
                }

                if (string.IsNullOrEmpty(objId))
                {
                    // An empty objId means the tree root, so top-level role groups are listed
                    // instead.
                    roleGroups = ServiceFactory.GetService<IRoleGroupService>().GetRoleRootGroups("");
                }
                else
                {
                    roleGroups = ServiceFactory.GetService<IRoleGroupService>().GetChildGroups("", long.Parse(objId));
                }

                foreach (var obj in roleGroups)
                {
                    OrgUnit org = new OrgUnit();
                    org.Id = obj.RoleGroupId;
                    org.Name = obj.Name;
                    org.Code = obj.Code;
                    org.ObjType = (int)TreeObjType.RoleGroup;
                    org.SubType = "3";
                    org.Leaf = false;
                    org.FullId = obj.FullRoleGroupId;
                    orgList.Add(org);
                }
            
    }
            else if (objtype == (int)TreeObjType.Dept)
                {

                    if (!string.IsNullOrEmpty(objId))
                    {
                        // Users are listed only for a concrete department and only when IfLoadUser
                        // is set; at the root level no users appear.
                        if (IfLoadUser)
                        {
                            QueryUser[] users = null;
                            if (includePost)
                            {
                                // With includePost, the overload that also takes onlyDeptUser is
                                // used; without it, that argument is not passed at all.
                                users = ServiceFactory.GetService<IOrgAPIService>().GetQuerUsersBydeptId(long.Parse(objId), false, true, includeMapOrg, onlyDeptUser);
                            }
                            else
                            users = ServiceFactory.GetService<IOrgAPIService>().GetQuerUsersBydeptId(long.Parse(objId), false, true, includeMapOrg);
                            // The fixed false and true arguments are passed the same way in both
                            // calls; only includeMapOrg and onlyDeptUser vary.
                            foreach (var u in users)
                            {
                                string sex = u.UserSex.Value;
                                OrgUnit org = new OrgUnit();
                                org.Id = u.UserId;
                                org.Name = u.UserName;
                                org.Code = u.UserCode;
                                org.ObjType = (int)TreeObjType.User;
                                org.SubType = sex;
                                org.Leaf = true;
                                org.RId = u.UserRelId;
                                org.IsMapOrg = u.IsMapUser;
                                org.FullId = u.FullDeptId;
                                orgList.Add(org);
                            }
                        }
                    }

                    // Child departments come after any users, so a tree shows a department's
                    // people before its subdepartments.
                    DeptQuery[] depts = null;
                    if (string.IsNullOrEmpty(objId))
                    {
                        // The root list is asked for with -1 and an empty string as the first two
                        // arguments, and includeMapOrg is forwarded.
                        depts = ServiceFactory.GetService<IDeptService>().GetRootDeptList(-1, "", includeMapOrg);
                    }
                    else
                    {
                        // For child departments, includeDummyDept and includePost are forwarded,
                        // the last argument is fixed at false, and includeMapOrg is not passed.
                        depts = ServiceFactory.GetService<IDeptService>().GetChildDeptList(long.Parse(objId), includeDummyDept, includePost,false);
                    }

                    foreach (var d in depts)
                    {
                        OrgUnit org = new OrgUnit();
                        org.Id = d.DeptId;
                        org.Name = d.Name;
                        org.Code = d.Code;
                        org.ObjType = (int)TreeObjType.Dept;
                        org.SubType = d.NodeType.Value;
                        org.IsMapOrg = d.IsMapOrg;
                        org.Leaf = d.IsLeaf;
                        org.FullId = d.FullDeptId;
                        orgList.Add(org);
                    }

                }
                else if (objtype == (int)TreeObjType.DeptLevelType)//部门职务
                {
                    // Ignores objId and returns every valid department level type as a flat list
                    // of leaves.
                    DeptLevelType[] levelTypes = ServiceFactory.GetService<IDeptService>().GetValidDeptLevelTypes();
                    foreach (var d in levelTypes)
                    {
                        OrgUnit org = new OrgUnit();
                        org.Id = d.Id;
                        org.Name = d.Value;
                        org.Code = d.Code;
                        org.ObjType = (int)TreeObjType.DeptLevelType;
                        org.Leaf = true;
                        // FullId is taken from the level type's OrId field.
                        org.FullId = d.OrId;
                        orgList.Add(org);
                    }
                }

            // An objtype that none of the three branches handles returns an empty array, not null.
            return orgList.ToArray();
        }

        /// <summary>
        /// 获取节点子项
        /// </summary>
        /// <param name="objId"></param>
        /// <param name="objtype"></param>
        /// <param name="viewModel"></param>
        /// <param name="includeDummyDept"></param>
        /// <param name="includePost"></param>
        /// <param name="onlyDeptUser"> </param>
        /// <param name="authValidOnly">人员表示屏蔽权限，其他暂不实现</param>
        /// <param name="authCode">人员表示权限编码，其他暂不实现--参数格式构件编码@权限项编码或者nameSpace.权限项编码</param>
        /// <returns></returns>
        [GeneratedAttribute]
        protected override OrgUnit[] GetChildOrgUnitList(string objId, int objtype, string viewModel, bool includeDummyDept, bool includePost, bool onlyDeptUser, bool authValidOnly
            , string authCode )
        {
            // Fixes includeMapOrg at true before delegating.
            return getOrgUnitChildList(objId, objtype, viewModel, includeDummyDept, includePost, onlyDeptUser, authValidOnly, true, authCode);
        }

        /// <summary>
        /// 获取节点子项
        /// </summary>
        /// <param name="objId"></param>
        /// <param name="objtype"></param>
        /// <param name="viewModel"></param>
        /// <param name="includeDummyDept"></param>
        /// <param name="includePost"></param>
        /// <param name="onlyDeptUser"> </param>
        /// <param name="authValidOnly">人员表示屏蔽权限，其他暂不实现</param>
        /// <param name="includeMapOrg"></param>
        /// <param name="authCode">人员表示权限编码，其他暂不实现--参数格式构件编码@权限项编码或者nameSpace.权限项编码</param>
        /// <returns></returns>
        protected override OrgUnit[] GetOrgUnitChildList(string objId, int objtype, string viewModel, bool includeDummyDept, bool includePost, bool onlyDeptUser, bool authValidOnly,
            bool includeMapOrg, string authCode)
        {
            // Same as GetChildOrgUnitList, but includeMapOrg is chosen by the caller.
            return getOrgUnitChildList(objId, objtype, viewModel, includeDummyDept, includePost, onlyDeptUser, authValidOnly, includeMapOrg, authCode);
        }

        /// <summary>
        /// 获取节点子项
        /// </summary>
        /// <param name="objId"></param>
        /// <param name="objtype"></param>
        /// <param name="viewModel"></param>
        /// <param name="includeDummyDept"></param>
        /// <param name="includePost"></param>
        /// <param name="onlyDeptUser"> </param>
        /// <param name="authValidOnly">人员表示屏蔽权限，其他暂不实现</param>
        /// <param name="authCode">人员表示权限编码，其他暂不实现--参数格式构件编码@权限项编码或者nameSpace.权限项编码</param>
        /// <returns></returns>
        private OrgUnit[] getOrgUnitChildList(string objId, int objtype, string viewModel, bool includeDummyDept, bool includePost, bool onlyDeptUser, bool authValidOnly, bool includeMapOrg
            , string authCode )
        {
            // Builds one level of tree children like getChildOrgUnitlist, with these differences:
            // a viewModel string decides whether users are loaded, roles are filtered by
            // authValidOnly, a permission-scoped user query is used when an authCode is given, and
            // more key/value properties are attached. There is no DeptLevelType branch here.
            List<OrgUnit> orgList = new List<OrgUnit>();

            RoleGroup[] roleGroups = null;

            if (objtype == (int)TreeObjType.RoleGroup)
            {
                if (!string.IsNullOrEmpty(objId))
                {
                    // authValidOnly is forwarded to the role lookup. These role nodes carry no
                    // FullId, only pinyin properties.
                    var roles = ServiceFactory.GetService<IRoleService>().GetChildRoleListByRoleGroupId(long.Parse(objId), authValidOnly);
                    foreach (var obj in roles)
                    {
                        OrgUnit org = new OrgUnit();
                        org.Id = obj.RoleId;
                        org.Name = obj.Name;
                        org.Code = obj.Code;
                        org.ObjType = (int)TreeObjType.Role;
                        org.SubType = "2";
                        org.Leaf = true;
                        org.Propertys.Add(new OrgProperty { Key = "PinYin", Value = obj.PinYin});
                        org.Propertys.Add(new OrgProperty { Key = "JianPin", Value = obj.JianPin});
                        orgList.Add(org);
                    }
                }

                // An empty objId lists the root role groups, exactly as in the other child
                // builder.
                if (string.IsNullOrEmpty(objId))
                {
                    roleGroups = ServiceFactory.GetService<IRoleGroupService>().GetRoleRootGroups("");
                }
                else
                {
                    roleGroups = ServiceFactory.GetService<IRoleGroupService>().GetChildGroups("", long.Parse(objId));
                }

                foreach (var obj in roleGroups)
                {
                    OrgUnit org = new OrgUnit();
                    org.Id = obj.RoleGroupId;
                    org.Name = obj.Name;
                    org.Code = obj.Code;
                    org.ObjType = (int)TreeObjType.RoleGroup;
                    org.SubType = "3";
                    org.Leaf = false;
                    org.FullId = obj.FullRoleGroupId;
                    org.Propertys.Add(new OrgProperty { Key = "PinYin", Value = obj.PinYin });
                    org.Propertys.Add(new OrgProperty { Key = "JianPin", Value = obj.JianPin });
                    orgList.Add(org);
                }

            }
            else if (objtype == (int)TreeObjType.Dept)
            {

                // Users load only for a concrete department and when viewModel contains the
                // substring "User", so "User" or "DeptUser" both qualify; the match is
                // case-sensitive.
                if (!string.IsNullOrEmpty(objId) && viewModel.IndexOf("User") >= 0)
                {
                    QueryUser[] users = null;
                    // The permission path needs viewModel to equal exactly "User" and a non-empty
                    // authCode; "DeptUser", or an empty authCode, falls through to the plain
                    // lookups below.
                    if (viewModel.Equals("User")&& !string.IsNullOrEmpty(authCode))
                    {
                        //主要是查询人员，实现权限，其他组件没有实现权限。
                        string authItemCode = string.Empty;
                        string bizComponentName = string.Empty;
                        // "Comp@Item" splits at '@' into component "Comp" and item "Item"; when
                        // there is more than one '@', only the first two parts are used.
                        int index = authCode.IndexOf("@");
                        if (index > -1)
                        {
                            string[] parts = authCode.Split('@');
                            bizComponentName = parts[0];
                            authItemCode = parts[1];
                        }
                        else
                        {
                            // Without '@', the split is at the last dot: "A.B.Item" gives
                            // component "A.B" and item "Item". authCode therefore has to contain
                            // '@' or '.', since LastIndexOf returns -1 otherwise and Substring(0,
                            // -1) throws ArgumentOutOfRangeException.
                            bizComponentName = authCode.Substring(0, authCode.LastIndexOf('.'));
                            authItemCode = authCode.Substring(authCode.LastIndexOf('.')+1);
                        }
                        var authKey = new BizCompAuthKey();
                        authKey.BizComponentName = bizComponentName; 
                        authKey.AuthItemName = authItemCode;
                        // The key looks up the auth item in PermissionCache for the scope below,
                        // and the same key is passed to the user query.
                        var authItemInfo = PermissionCache.GetAuthItem(authKey);
                        // The scope is opened with the auth item before the query and is disposed
                        // in the finally block, so it closes even when the query throws.
                        AuthCodeScope scope = new AuthCodeScope(authItemInfo, true, null);
                        try
                        {
                            // The department id is applied as a plain DeptId equality criteria,
                            // and the user service adds its own conditions.
                            var criteria = new Criteria().SetFilter(Filter.Equal("DeptId", long.Parse(objId)));
                            if (includePost)
                            {
                                // With includePost, onlyDeptUser is forwarded; without it, true is
                                // passed in that position.
                                users = ServiceFactory.GetService<IUserRelService>().GetQuerUserListBydeptId(criteria, true, true, onlyDeptUser, authKey);
                            }
                            else
                            users = ServiceFactory.GetService<IUserRelService>().GetQuerUserListBydeptId(criteria, true, true,true, authKey);    
                        }
                        finally 
                        {
                            if (scope != null)
                             scope.Dispose();
                        }
                    }
                    else if (includePost)
                    {
                        // The plain paths pass true where getChildOrgUnitlist passes
                        // includeMapOrg, so the includeMapOrg parameter does not affect which
                        // users are loaded here.
                        users = ServiceFactory.GetService<IOrgAPIService>().GetQuerUsersBydeptId(long.Parse(objId), false, true, true, onlyDeptUser);
                    }
                    else
                        users = ServiceFactory.GetService<IOrgAPIService>().GetQuerUsersBydeptId(long.Parse(objId), false, true, true);
                    // Each user relation becomes its own node: Id is the user id, RId the relation
                    // id, and the details go into Propertys as strings.
                    foreach (var u in users)
                    {
                        string sex = u.UserSex.Value;
                        OrgUnit org = new OrgUnit();
                        org.Id = u.UserId;
                        org.Name = u.UserName;
                        org.Code = u.UserCode;
                        org.ObjType = (int)TreeObjType.User;
                        org.SubType = sex;
                        org.Leaf = true;
                        org.IsMapOrg = u.IsMapUser;
                        org.RId = u.UserRelId;
                        org.FullId = u.FullDeptId;
                        org.Propertys.Add(new OrgProperty { Key = "FullDeptName", Value = u.FullDeptName });
                        org.Propertys.Add(new OrgProperty { Key = "Email", Value = u.Email });
                        org.Propertys.Add(new OrgProperty { Key = "DeptName", Value = u.DeptName });
                        org.Propertys.Add(new OrgProperty { Key = "IsLeader", Value = u.IsLeader.ToString() });
                        org.Propertys.Add(new OrgProperty { Key = "IsMainRel", Value = u.IsMainRel.ToString() });
                        org.Propertys.Add(new OrgProperty { Key = "DeptId", Value = u.DeptId.ToString() });
                        org.Propertys.Add(new OrgProperty { Key = "DeptNodeType", Value = u.DeptNodeType.ToString() });
                        org.Propertys.Add(new OrgProperty { Key = "PinYin", Value = u.PinYin });
                        org.Propertys.Add(new OrgProperty { Key = "JianPin", Value = u.JianPin });
                        org.Propertys.Add(new OrgProperty { Key = "MobilePhone", Value = u.MobilePhone });
                        orgList.Add(org);
                    }
                }

                // Child departments come after users; an empty objId lists the root departments,
                // and includeMapOrg is forwarded there.
                DeptQuery[] depts = null;
                if (string.IsNullOrEmpty(objId))
                {
                    depts = ServiceFactory.GetService<IDeptService>().GetRootDeptList(-1, "", includeMapOrg);
                }
                else
                {
                    // includeDummyDept and includePost are forwarded to GetChildDeptList, and the
                    // last argument is fixed at false.
                    depts = ServiceFactory.GetService<IDeptService>().GetChildDeptList(long.Parse(objId), includeDummyDept, includePost,false);
                }

                foreach (var d in depts)
                {
                    OrgUnit org = new OrgUnit();
                    org.Id = d.DeptId;
                    org.Name = d.Name;
                    org.Code = d.Code;
                    org.ObjType = (int)TreeObjType.Dept;
                    org.SubType = d.NodeType.Value;
                    org.Leaf = d.IsLeaf;
                    org.IsMapOrg = d.IsMapOrg;
                    org.FullId = d.FullDeptId;
                    // Unlike getChildOrgUnitlist, department nodes here also get FullName and an
                    // IndexCode property.
                    org.FullName = d.FullDeptName;
                    org.Propertys.Add(new OrgProperty { Key = "IndexCode", Value = d.IndexCode });
                    org.Propertys.Add(new OrgProperty { Key = "PinYin", Value = d.PinYin });
                    org.Propertys.Add(new OrgProperty { Key = "JianPin", Value = d.JianPin });
                    orgList.Add(org);
                }
            }

            // An objtype other than RoleGroup or Dept returns an empty array.
            return orgList.ToArray();
        }
    }
}
