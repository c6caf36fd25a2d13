/*
 * Static helpers that turn the current user's organization data into org units, department maps,
 * permission lists and SQL fragments. GetCurrentUserPrimaryDept, GetCurrentUserBelonesDept and
 * GetCurrentUserBelonesDeptAndRoles read the UserRelationInfo held in the session under
 * OrgContext/OrgInfo and flatten departments, their posts and roles into OrgUnit arrays.
 * GetCurrentUserLevelXDeptForIM finds the departments a user holds relative to a department, user,
 * role or role group, optionally lifted to a level, and caches the map in the session when one
 * exists. GetAuthItemsByAuthCode collects the user's authorization item into id lists that
 * GetSelSegmentByAuthItemCode turns into a user-id subquery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.DataService.Entities;
using VALRELIO.Runtime.Common.Context;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Common;
using VALRELIO.Org.Services;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 组织相关Utils
    /// </summary>
    public static class OrgUtils
    {

        /// <summary>
        /// Shared trace logger; only GetCurrentUserLevelXDeptForIM uses it, passing the value from
        /// BeginWriteTraceLog to EndWriteTraceLog on both the cache-hit and the computed path.
        /// </summary>
        private static VALRELIO.Runtime.Common.Logging.IGTPLog logger = VALRELIO.Runtime.Common.Logging.VALRELIOLogManager.GetLogger<DeptService>();
        /// <summary>
        /// Returns the primary department first, with SubType "0", followed by that department's
        /// posts with SubType "1"; both carry ObjType 0. Throws when the session has no relation
        /// info or no primary department, and long.Parse throws if an ObjectId is not a whole
        /// number.
        /// </summary>
        public static OrgUnit[] GetCurrentUserPrimaryDept()
        {
            List<OrgUnit> orgUnits = new List<OrgUnit>();

            UserRelationInfo userRelationInfo = UserRelationInfo.Of(DataContextManager.SessionContext.GetValue("OrgContext", "OrgInfo"));
            if (userRelationInfo == null)
            {
                throw new Exception("没有当前用户主部门缓存信息1");
            }
            RelationItem dept = userRelationInfo.PrimaryDept;
            if (dept == null)
            {
                throw new Exception("没有当前用户主部门缓存信息2");
            }

            // Id is the parsed string ObjectId; the same string is used below to look up this
            // department's posts.
            orgUnits.Add(new OrgUnit()
            {
                Id = long.Parse(dept.ObjectId),
                FullId = dept.ObjectFullId,
                Name = dept.ObjectName,
                FullName= dept.ObjectFullName,
                ObjType = 0,
                SubType="0"
            });

            RelationItem[] postitems = userRelationInfo.GetPostByDept(dept.ObjectId);
            foreach (RelationItem post in postitems)
            {
                orgUnits.Add(new OrgUnit()
                {
                    Id = long.Parse(post.ObjectId),
                    FullId = post.ObjectFullId,
                    Name = post.ObjectName,
                    FullName= post.ObjectFullName,
                    ObjType = 0,
                    SubType="1"
                });
            }
            return orgUnits.ToArray();
        }

        /// <summary>
        /// Like GetCurrentUserPrimaryDept but over every related department, emitting each
        /// department immediately followed by its own posts, e.g. depts A and B give A, A's posts,
        /// B, B's posts. Nothing is deduplicated.
        /// </summary>
        public static OrgUnit[] GetCurrentUserBelonesDept()
        {
            List<OrgUnit> orgUnits = new List<OrgUnit>();

            UserRelationInfo userRelationInfo = UserRelationInfo.Of(DataContextManager.SessionContext.GetValue("OrgContext", "OrgInfo"));
            if (userRelationInfo == null)
            {
                throw new Exception("没有当前用户所属部门缓存信息1");
            }
            RelationItem[] depts = userRelationInfo.UserRelDeptItems;
            if (depts == null)
            {
                throw new Exception("没有当前用户所属部门缓存信息2");
            }
            foreach (RelationItem dept in depts)
            {
                orgUnits.Add(new OrgUnit()
                {
                    Id = long.Parse(dept.ObjectId),
                    FullId = dept.ObjectFullId,
                    Name = dept.ObjectName,
                    FullName = dept.ObjectFullName,
                    ObjType = 0,
                    SubType = "0"
                });

                RelationItem[] postitems = userRelationInfo.GetPostByDept(dept.ObjectId);
                foreach (RelationItem post in postitems)
                {
                    orgUnits.Add(new OrgUnit()
                    {
                        Id = long.Parse(post.ObjectId),
                        FullId = post.ObjectFullId,
                        Name = post.ObjectName,
                        FullName = post.ObjectFullName,
                        ObjType = 0,
                        SubType = "1"
                    });
                }
            }
            return orgUnits.ToArray();
        }

        /// <summary>
        /// Same dept-and-post sequence as GetCurrentUserBelonesDept, then appends the user's roles;
        /// missing departments throw, while missing roles are tolerated.
        /// </summary>
        public static OrgUnit[] GetCurrentUserBelonesDeptAndRoles()
        {
            List<OrgUnit> orgUnits = new List<OrgUnit>();

            UserRelationInfo userRelationInfo = UserRelationInfo.Of(DataContextManager.SessionContext.GetValue("OrgContext", "OrgInfo"));
            if (userRelationInfo == null)
            {
                throw new Exception("没有当前用户所属部门缓存信息1");
            }
            RelationItem[] depts = userRelationInfo.UserRelDeptItems;
            if (depts == null)
            {
                throw new Exception("没有当前用户所属部门缓存信息2");
            }
            foreach (RelationItem dept in depts)
            {
                orgUnits.Add(new OrgUnit()
                {
                    Id = long.Parse(dept.ObjectId),
                    FullId = dept.ObjectFullId,
                    Name = dept.ObjectName,
                    FullName= dept.ObjectFullName,
                    ObjType = 0,
                    SubType = "0"
                });

                RelationItem[] postitems = userRelationInfo.GetPostByDept(dept.ObjectId);
                foreach (RelationItem post in postitems)
                {
                    orgUnits.Add(new OrgUnit()
                    {
                        Id = long.Parse(post.ObjectId),
                        FullId = post.ObjectFullId,
                        Name = post.ObjectName,
                        FullName=post.ObjectFullName,
                        ObjType = 0,
                        SubType = "1"
                    });
                }
            }

            // A null role array is skipped, so a user without roles still gets the department and
            // post units.
            RelationItem[] roles = userRelationInfo.RoleItems;
            if (roles != null)
            {
                foreach (RelationItem role in roles)
                {
                    // Role units carry only Id, Name and ObjType 2, the same type code
                    // GetCommonAuthItemByAuthCode gives roles.
                    orgUnits.Add(new OrgUnit()
                    {
                        Id = long.Parse(role.ObjectId),
                        Name = role.ObjectName,
                        ObjType = 2
                    });
                }
            }

            return orgUnits.ToArray();
        }

        /// <summary>
        /// Overload for the logged-in user; the defaults typeId 0 and levelTypeId -1 mean objId is
        /// a department and no level lifting is applied.
        /// </summary>
        public static Dictionary<string, string> GetCurrentUserLevelXDept(long objId, int typeId = 0, long levelTypeId = -1)
        {
            return GetCurrentUserLevelXDeptForIM(ObjectExtension.CurrentUserId, objId, typeId, levelTypeId);
        }
        /// <summary>
        /// Maps department id (as string) to full department id. objtypeId says how objId is read:
        /// 0 department, 1 user (then userid only feeds the cache key), 2 role, 3 role group. A
        /// negative levelTypeId keeps the departments found; otherwise each is replaced by its
        /// first ancestor returned for that level. Any other objtypeId yields an empty map, which
        /// is still cached.
        /// </summary>
        public static Dictionary<string, string> GetCurrentUserLevelXDeptForIM(long userid, long objId, int objtypeId, long levelTypeId)
        {
            // The cache key joins all four arguments, e.g. userid 10, objId 20, type 0, level -1
            // give "10@20@0@-1", so each combination is cached separately.
            string key = userid + "@" + objId + "@" + objtypeId + "@" + levelTypeId;
            Dictionary<string, string> deptFullIds = new Dictionary<string, string>();

            long begin = logger.BeginWriteTraceLog(Runtime.Common.Logging.LogLevel.Debug, "开始获取用户常用属性信息");
            if (DataContextManager.SessionContext != null)
            {
                if (DataContextManager.SessionContext.Contains(key))
                {
                    logger.EndWriteTraceLog(begin, Runtime.Common.Logging.LogLevel.Debug, "从缓存中加载用户常用属性信息结束");
                    // The stored value is cast with as, so a non-dictionary value under this key
                    // comes back as null.
                    return DataContextManager.SessionContext.GetValue(key) as Dictionary<string, string>;
                }
            }

            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            if (objtypeId == 0)//由部门id
            {
                Dept dept = deptService.GetEntity(objId);
                long deptId = dept.DeptId;
                string scopeFullId = dept.FullDeptId;
                // A position node is not searched itself; the scope moves to its parent, e.g. full
                // id "/1/4/12" becomes "/1/4". The Substring call needs at least one '/' in
                // FullDeptId, because LastIndexOf returning -1 makes it throw.
                if(dept.NodeType.Equals(DeptNodeType.Position))
                {
                    deptId = dept.ParentNodeId;
                    scopeFullId = dept.FullDeptId.Substring(0, dept.FullDeptId.LastIndexOf('/'));
                }
                // Selects userid's RelType 0 relations in normal state that sit directly in the
                // scope department or below its full-id path; the "/" before the wildcard keeps a
                // sibling such as "/1/40" from matching scope "/1/4".
                Filter filter = (Filter.Equal("UserId", userid) & Filter.Equal("RelType", 0)
                    & Filter.Equal("State", UserState.Normal) & Filter.Equal("UserState", UserState.Normal)

              & (Filter.Like("FullDeptId", scopeFullId + "/%",null, MatchMode.Start) | Filter.Equal("DeptId", deptId)));
                QueryUser[] deptUsers = ObjectExtension.getQueryUserByFilter(filter);
                if (deptUsers != null && deptUsers.Length > 0)
                {
                    // Without a level, each relation contributes its own department; the
                    // ContainsKey check keeps the first full id when several relations share one.
                    if (levelTypeId < 0)
                    {
                        foreach (QueryUser user in deptUsers)
                        {
                            if (!deptFullIds.ContainsKey(user.DeptId.ToString()))
                            {
                                deptFullIds.Add(user.DeptId.ToString(), user.FullDeptId);
                            }
                        }
                    }
                    else
                    {
                        foreach (QueryUser user in deptUsers)
                        {
                            // With a level, only the first department the lookup returns is kept,
                            // and a relation with no result adds nothing.
                            DeptQuery[] parentDepts = ObjectExtension.getParentDeptByLevelCodeAndFudeptId(System.String.Empty, levelTypeId, user.FullDeptId);
                            if (parentDepts != null && parentDepts.Length > 0)
                            {
                                if (!deptFullIds.ContainsKey(parentDepts[0].DeptId.ToString()))
                                {
                                    deptFullIds.Add(parentDepts[0].DeptId.ToString(), parentDepts[0].FullDeptId);
                                }
                            }
                        }
                    }
                }
            }
            else if (objtypeId == 1)//对用户
            {
                Filter filter = Filter.Equal("UserId", objId) & Filter.Equal("RelType", 0) & Filter.Equal("State", UserState.Normal) & Filter.Equal("UserState", UserState.Normal);
                QueryUser[] users = ObjectExtension.getQueryUserByFilter(filter);
                if (levelTypeId < 0)
                {
                    foreach (QueryUser user in users)
                    {
                        if (!deptFullIds.ContainsKey(user.DeptId.ToString()))
                        {
                            deptFullIds.Add(user.DeptId.ToString(), user.FullDeptId);
                        }
                    }
                }
                else
                {
                    foreach (QueryUser user in users)
                    {
                        // Here the ancestor is looked up from each relation's UserRelId rather
                        // than its full dept id, again keeping only the first result.
                        DeptQuery[] parentDepts = ObjectExtension.GetAllParentDeptsByLevelIdAndUserRelId(user.UserRelId, levelTypeId);
                        if (parentDepts != null && parentDepts.Length > 0)
                        {
                            if (!deptFullIds.ContainsKey(parentDepts[0].DeptId.ToString()))
                            {
                                deptFullIds.Add(parentDepts[0].DeptId.ToString(), parentDepts[0].FullDeptId);
                            }
                        }
                    }
                }
            }
            else if (objtypeId == 2)//corp_role_class
            {
                IRoleCacheUserService roleCacheUserService = ServiceFactory.GetService<IRoleCacheUserService>();
                // Role cache entries for userid in role objId; each entry supplies the department
                // of that relation.
                RoleCacheUserQuery[] cacheUsers = roleCacheUserService.GetCacherUserByRoleIdAndUserId(objId, userid);
                if (cacheUsers != null && cacheUsers.Length > 0)
                {
                    foreach (RoleCacheUserQuery user in cacheUsers)
                    {
                        if (levelTypeId < 0)
                        {
                            // A position node is reported as its parent department, keyed by
                            // DeptParentNodeId with the last '/' segment cut from the full id, as
                            // in the type 0 branch.
                            if (user.DeptNodeType.Equals(DeptNodeType.Position))
                            {
                                if (!deptFullIds.ContainsKey(user.DeptParentNodeId.ToString()))
                                {
                                    deptFullIds.Add(user.DeptParentNodeId.ToString(), user.FullDeptId.Substring(0, user.FullDeptId.LastIndexOf('/')));
                                }
                            }
                            else
                            {
                                if (!deptFullIds.ContainsKey(user.DeptId.ToString()))
                                {
                                    deptFullIds.Add(user.DeptId.ToString(), user.FullDeptId);
                                }
                            }
                        }
                        else
                        {
                            DeptQuery[] parentDepts = ObjectExtension.getParentDeptByLevelCodeAndFudeptId(System.String.Empty, levelTypeId, user.FullDeptId);
                            if (parentDepts != null && parentDepts.Length > 0)
                            {
                                if (!deptFullIds.ContainsKey(parentDepts[0].DeptId.ToString()))
                                {
                                    deptFullIds.Add(parentDepts[0].DeptId.ToString(), parentDepts[0].FullDeptId);
                                }
                            }
                        }
                    }
                }
            }
            else if (objtypeId == 3)//corp_role_class_parent
            {
                IRoleCacheUserService roleCacheUserService = ServiceFactory.GetService<IRoleCacheUserService>();

                // Same processing as type 2, but entries are fetched by role group objId instead
                // of a single role.
                RoleCacheUserQuery[] cacheUsers = roleCacheUserService.GetCacherUserByRoleGroupIdAndUserId(objId,userid);
                if (cacheUsers != null && cacheUsers.Length > 0)
                {
                    foreach (RoleCacheUserQuery user in cacheUsers)
                    {
                        if (levelTypeId < 0)
                        {
                            if (user.DeptNodeType.Equals(DeptNodeType.Position))
                            {
                                if (!deptFullIds.ContainsKey(user.DeptParentNodeId.ToString()))
                                {
                                    deptFullIds.Add(user.DeptParentNodeId.ToString(), user.FullDeptId.Substring(0, user.FullDeptId.LastIndexOf('/')));
                                }
                            }
                            else
                            {
                                if (!deptFullIds.ContainsKey(user.DeptId.ToString()))
                                {
                                    deptFullIds.Add(user.DeptId.ToString(), user.FullDeptId);
                                }
                            }
                        }
                        else
                        {
                            DeptQuery[] parentDepts = ObjectExtension.getParentDeptByLevelCodeAndFudeptId(System.String.Empty, levelTypeId, user.FullDeptId);
                            if (parentDepts != null && parentDepts.Length > 0)
                            {
                                if (!deptFullIds.ContainsKey(parentDepts[0].DeptId.ToString()))
                                {
                                    deptFullIds.Add(parentDepts[0].DeptId.ToString(), parentDepts[0].FullDeptId);
                                }
                            }
                        }
                    }
                }
            }
            // The map is stored even when empty, so repeat calls with the same key in this session
            // skip the queries.
            if (DataContextManager.SessionContext != null)
            {
                DataContextManager.SessionContext.SetValue(key, deptFullIds);
            }
            logger.EndWriteTraceLog(begin, Runtime.Common.Logging.LogLevel.Debug, "加载用户常用属性信息结束");
            return deptFullIds;
        }
        /// <summary>
        /// Resolves the current user's authorization item into org units. With full data access
        /// each non-variable condition's values become units typed by operator (0 dept, 1 user, 2
        /// role, 3 role group), which are then loaded through IOrgObjectService. Returns null when
        /// there is no auth info, no permission or no units, and a single marker unit when access
        /// is limited.
        /// </summary>
        public static OrgUnit[] GetCommonAuthItemByAuthCode(string AuthItemCode)
        {
            List<OrgUnit> units = new List<OrgUnit>();
          
            // The authorization item is looked up in the valrelio_org context for the session's
            // UserID and the given item code.
            Auth.Service.AuthOptService service = new Auth.Service.AuthOptService("valrelio_org");
            Auth.Service.AuthorizeInfo authInfo = service.GetAuthItems(DataContextManager.SessionContext.UserID.ToString(), AuthItemCode);
            if (authInfo == null)
            {
                return null;
            }

            if (authInfo.Permission)
            {
                switch (authInfo.DataState)
                {
                    case Auth.Service.AuthorizeDataState.All:
                        {
                            foreach (Auth.Service.AuthorizeInstanceCondition condition in authInfo.InstanceConditions)
                            {
                                if (condition.IsVariableCondition)
                                {
                                    ObjectExtension.GetCommonVariableItems(units, condition);
                                }
                                else
                                {
                                    string[] values = condition.Values;
                                    // Operators are matched by substring, so the RoleGroup test
                                    // comes before the Role test: "VALRELIO.Org.RoleGroup" also
                                    // contains "VALRELIO.Org.Role", and swapping the tests would
                                    // type role groups as roles. Values must parse as long, or
                                    // long.Parse throws.
                                    if (condition.Operater.IndexOf("VALRELIO.Org.Dept") >= 0 || condition.Operater.Equals("DeptId"))
                                    {
                                        foreach (string value in values)
                                        {
                                            units.Add(new OrgUnit()
                                            {
                                                Id = long.Parse(value),
                                                ObjType = 0
                                            });
                                        }
                                    }
                                    else if (condition.Operater.IndexOf("VALRELIO.Org.QueryUser") >= 0)
                                    {
                                        foreach (string value in values)
                                        {
                                            units.Add(new OrgUnit()
                                            {
                                                Id = long.Parse(value),
                                                ObjType = 1
                                            });
                                        }
                                    }
                                    else if (condition.Operater.IndexOf("VALRELIO.Org.RoleGroup") >= 0)
                                    {
                                        foreach (string value in values)
                                        {
                                            units.Add(new OrgUnit()
                                            {
                                                Id = long.Parse(value),
                                                ObjType = 3
                                            });
                                        }
                                    }
                                    else if (condition.Operater.IndexOf("VALRELIO.Org.Role") >= 0)
                                    {
                                        foreach (string value in values)
                                        {
                                            units.Add(new OrgUnit()
                                            {
                                                Id = long.Parse(value),
                                                ObjType = 2
                                            });
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    // Limited access returns at once with one unit of Id -1 and ObjType 1,
                    // skipping the org-object load below.
                    case Auth.Service.AuthorizeDataState.Limited:
                        {
                            units.Add(new OrgUnit()
                            {
                                Id = -1,
                                ObjType = 1
                            });
                            return units.ToArray();
                        }
                    // None and any other state add nothing, so the count check below returns null.
                    case Auth.Service.AuthorizeDataState.None:
                    default:
                        break;
                }
            }
            // Reached with no units when there is no permission, the state is None, or All
            // conditions added nothing.
            if (units.Count == 0)
            {
                return null;
            }
            // The method returns whatever GetOrgUnitListByOrgUnit gives for the collected id/type
            // pairs.
            IOrgObjectService orgObjectService = ServiceFactory.GetService<IOrgObjectService>();
            OrgUnit[] loadedUnits = orgObjectService.GetOrgUnitListByOrgUnit(units.ToArray());
            return loadedUnits;
        }
        /// <summary>
        /// Sorts the current user's authorization values into id lists by kind for
        /// GetSelSegmentByAuthItemCode. Returns null without auth info; without permission, or on
        /// None, the item comes back with IsLimited true and nothing added here.
        /// </summary>
        public static CommonAuthUintItem GetAuthItemsByAuthCode(string AuthItemCode)
        {
            CommonAuthUintItem authItem = new CommonAuthUintItem();
            // IsLimited starts true and is cleared only for the Limited data state, which
            // GetSelSegmentByAuthItemCode then treats as the whole dept subtree or everything.
            authItem.IsLimited = true;


            Auth.Service.AuthOptService service = new Auth.Service.AuthOptService("valrelio_org");
            Auth.Service.AuthorizeInfo authInfo = service.GetAuthItems(DataContextManager.SessionContext.UserID.ToString(), AuthItemCode);
            if (authInfo == null)
            {
                return null;
            }

            if (authInfo.Permission)
            {
                switch (authInfo.DataState)
                {
                    case Auth.Service.AuthorizeDataState.All:
                        {
                            foreach (Auth.Service.AuthorizeInstanceCondition condition in authInfo.InstanceConditions)
                            {
                                if (condition.IsVariableCondition)
                                {
                                    ObjectExtension.GetCommonVariableItems(authItem, condition);
                                }
                                else
                                {
                                    string[] values = condition.Values;
                                    if (condition.Operater.IndexOf("VALRELIO.Org.Dept") >= 0 || condition.Operater.Equals("DeptId"))
                                    {
                                        // IncludeChild puts each dept in both lists, so the SQL
                                        // covers the dept itself through DeptIds and the depts
                                        // listed under it through DeptIdOnlyInCludeChilds;
                                        // OnlyChild adds only the latter, and neither flag means
                                        // the dept alone.
                                        if (condition.IncludeChild)
                                        {
                                            foreach (string value in values)
                                            {
                                                authItem.DeptIdOnlyInCludeChilds.Add(value);
                                                authItem.DeptIds.Add(value);
                                            }
                                        }
                                        else if (condition.OnlyChild)
                                        {
                                            foreach (string value in values)
                                            {
                                                authItem.DeptIdOnlyInCludeChilds.Add(value);
                                            }
                                        }
                                        else
                                        {
                                            foreach (string value in values)
                                            {
                                                authItem.DeptIds.Add(value);
                                            }
                                        }
                                    }
                                    else if (condition.Operater.IndexOf("VALRELIO.Org.QueryUser") >= 0)
                                    {
                                        foreach (string value in values)
                                        {
                                            authItem.UserIds.Add(value);
                                        }
                                    }
                                    else if (condition.Operater.IndexOf("VALRELIO.Org.RoleGroup") >= 0)
                                    {
                                        // As in GetCommonAuthItemByAuthCode, this branch precedes
                                        // the Role branch because the role-group operator text
                                        // contains the role operator text.
                                        foreach (string value in values)
                                        {
                                            authItem.RoleGroupIds.Add(value);
                                        }
                                    }
                                    else if (condition.Operater.IndexOf("VALRELIO.Org.Role") >= 0)
                                    {
                                        foreach (string value in values)
                                        {
                                            authItem.RoleIds.Add(value);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    case Auth.Service.AuthorizeDataState.Limited:
                        {
                            authItem.IsLimited = false;
                            break;
                        }
                    case Auth.Service.AuthorizeDataState.None:
                        {
                            break;
                        }
                    default:
                        break;
                }
            }
            return authItem;
        }

        /// <summary>
        /// Keeps only entries that parse as long and writes each one back from the parsed value,
        /// e.g. {"5", "abc", "007"} gives "5,7"; if nothing parses the result is an empty string.
        /// </summary>
        private static string JoinIds(IEnumerable<string> ids)
        {
            List<string> numericIds = new List<string>();
            foreach (string id in ids)
            {
                long value;
                if (long.TryParse(id, out value))
                {
                    numericIds.Add(value.ToString());
                }
            }
            return string.Join(",", numericIds);
        }

        /// <summary>
        /// 获取数据权限sql按照部门来过滤
        /// </summary>
        /// <param name="AuthItemCode"></param>
        /// <param name="deptId"></param>
        /// <returns></returns>
        public static String GetSelSegmentByAuthItemCode(string AuthItemCode,long deptId)
        {
            // Builds SQL that selects the user ids the current user may see for AuthItemCode.
            // Returns an empty string when there is no auth info or no ids apply; when IsLimited
            // is false it returns the users under deptId if deptId is positive, else " * ".
            string sql = string.Empty;
            CommonAuthUintItem item = GetAuthItemsByAuthCode(AuthItemCode);
            if (item == null)
            {
                return sql;
            }
            if (item.IsLimited == false)
            {
                // Users with an active relation (F_STATE=0) in any dept that T_ORG_DEPT_REL lists
                // under deptId.
                if (deptId > 0)
                {
                    sql = "select distinct F_USER_ID from T_ORG_USER_REL where F_STATE=0 and F_DEPT_ID in(select distinct F_DEPT_ID from T_ORG_DEPT_REL where F_PARENT_ID=" + deptId + ")";
                }
                else
                {
                    sql = " * ";
                }
            }
            else
            {
                // Each kind of id adds one range: the first kind present starts the select, and
                // later kinds are appended with or, so the where clause ends as F_STATE=0 and a
                // disjunction of ranges.
                if (item.DeptIds.Count > 0)
                {
                    sql = "select distinct F_USER_ID from T_ORG_USER_REL where F_STATE=0 and F_DEPT_ID in(" + JoinIds(item.DeptIds) + ")";
                }
                if (item.DeptIdOnlyInCludeChilds.Count > 0)
                {
                    string subSql = "F_DEPT_ID in(select distinct F_DEPT_ID from T_ORG_DEPT_REL where F_PARENT_ID in(" + JoinIds(item.DeptIdOnlyInCludeChilds) + ")and F_DEPT_ID !=F_PARENT_ID) ";
                    if (!string.IsNullOrEmpty(sql))
                    {
                        sql = sql + " or " + subSql;
                    }
                    else
                    {
                        sql = "select distinct F_USER_ID from T_ORG_USER_REL where F_STATE=0 and " + subSql;
                    }
                }
                if (item.UserIds.Count > 0)
                {
                    if (!string.IsNullOrEmpty(sql))
                    {
                        sql = sql + " or F_USER_ID in(" + JoinIds(item.UserIds) + ") ";
                    }
                    else
                    {
                        sql = "select distinct F_USER_ID from T_ORG_USER_REL where F_STATE=0 and F_USER_ID in(" + JoinIds(item.UserIds) + ") ";
                    }
                }
                if (item.RoleGroupIds.Count > 0)
                {
                    // Users cached in any role whose group is listed under the given role-group
                    // parents in T_ORG_ROLE_GROUP_REL.
                    string subSql = "F_USER_ID in(select F_USER_ID from T_ORG_ROLE_CACHE_USER where F_ROLE_ID in(select F_ROLE_ID from T_ORG_ROLE where F_ROLE_GROUP_ID in(select F_ROLE_GROUP_ID from T_ORG_ROLE_GROUP_REL where F_PARENT_ID in(" + JoinIds(item.RoleGroupIds) + "))))";
                    if (!string.IsNullOrEmpty(sql))
                    {
                        sql = sql + " or " + subSql;
                    }
                    else
                    {
                        sql = "select distinct F_USER_ID from T_ORG_USER_REL where F_STATE=0 and " + subSql;
                    }
                }
                if (item.RoleIds.Count > 0)
                {
                    string subSql = " F_USER_ID in(select F_USER_ID from T_ORG_ROLE_CACHE_USER where F_ROLE_ID in(" + JoinIds(item.RoleIds) + ")) ";
                    if (!string.IsNullOrEmpty(sql))
                    {
                        sql = sql + " or " + subSql;
                    }
                    else
                    {
                        sql = " select distinct F_USER_ID from T_ORG_USER_REL where F_STATE=0 and " + subSql;
                    }
                }
                // Only one "F_STATE=0 and " exists here, since only the first range starts a
                // select; e.g. DeptIds {5,7} and UserIds {9} give "...where F_STATE=0 and
                // (F_DEPT_ID in(5,7) or F_USER_ID in(9) )".
                if (sql.Length > 0) sql = sql.Replace("F_STATE=0 and ", "F_STATE=0 and (") + ")";   // the or-ed ranges together, under F_STATE and the dept subtree
                // The subtree limit follows the closing parenthesis, so it applies to every range;
                // with no ranges the empty string is returned unchanged.
                if (deptId > 0 && sql.Length > 0)
                {
                    sql = sql + " and F_DEPT_ID in(select distinct F_DEPT_ID from T_ORG_DEPT_REL where F_PARENT_ID=" + deptId + ")";
                }
            }
            return sql;
        }

        /// <summary>
        /// 获取用户 部门 角色 角色组
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="deptIds"></param>
        /// <param name="roleIds"></param>
        /// <param name="roleGroupIds"></param>
        /// <returns></returns>
        public static int GetUserDeptsAndRoles(long userId, System.Collections.Generic.ICollection<long> deptIds, System.Collections.Generic.ICollection<long> roleIds, System.Collections.Generic.ICollection<long> roleGroupIds)
        {
            // Adds to the caller's three collections, without clearing them, in one union query:
            // the T_ORG_DEPT_REL parent ids of each dept the user holds with F_STATE=0, the
            // state-0 roles cached for the user, and the role-group parents of those roles'
            // groups. The return value is always 0.
            System.Data.DataSet ds;
            // ORGTYPE tags each row's source (0 dept parent, 1 role, 2 role-group parent); union
            // drops duplicate rows, userId is formatted in as a long, and the order by groups rows
            // by kind.
            string sqlText = string.Format("select t1.F_PARENT_ID as ORGID, 0 as ORGTYPE from T_ORG_DEPT_REL t1 "
                + "inner join T_ORG_DEPT t2 on t1.F_DEPT_ID = t2.F_DEPT_ID "
                + "inner join T_ORG_USER_REL t3 on t3.F_DEPT_ID = t1.F_DEPT_ID and t3.F_STATE=0 and t3.F_USER_ID={0} "
                
                + "union "
                
                + "select t4.F_ROLE_ID as ORGID,1 as ORGTYPE from T_ORG_ROLE_CACHE_USER t4 "
                + "inner join T_ORG_ROLE t5 on t4.F_ROLE_ID = T5.F_ROLE_ID and t5.F_STATE=0 where t4.F_USER_ID={0} "
                
                + "union "
                
                + "select t6.F_PARENT_ID as ORGID, 2 as ORGTYPE from T_ORG_ROLE_GROUP_REL t6 "
                + "inner join T_ORG_ROLE t7 on T6.F_ROLE_GROUP_ID=T7.F_ROLE_GROUP_ID and T7.F_STATE=0 "
                + "inner join T_ORG_ROLE_CACHE_USER t8 on t8.F_Role_ID = t7.F_Role_ID and t8.F_USER_ID={0} "
                
                + "order by ORGTYPE", userId);


            // The data access for valrelio_org is disposed by using; the connection is opened only
            // when it reports Closed.
            using (VALRELIO.Runtime.DataService.GSqlDataAccess dataAccess = VALRELIO.Runtime.DataService.GSqlDataAccessFactory.GetDataAccess("valrelio_org"))
            {
                if (dataAccess.ConnState == VALRELIO.Runtime.DataService.ConnectionState.Closed)
                    dataAccess.OpenDatabase();
                ds = dataAccess.SelectDataSet(sqlText);
            }

            // Only the first table is read; a null or empty data set leaves the collections
            // untouched.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null)
            {
                foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                {
                    // Each row goes to the collection matching its ORGTYPE text; any other value
                    // is ignored.
                    if (row["ORGTYPE"].ToString().Equals("0"))
                        deptIds.Add(ObjectExtension.ToLong(row["ORGID"], 0));
                    else if (row["ORGTYPE"].ToString().Equals("1"))
                        roleIds.Add(ObjectExtension.ToLong(row["ORGID"], 0));
                    else if (row["ORGTYPE"].ToString().Equals("2"))
                        roleGroupIds.Add(ObjectExtension.ToLong(row["ORGID"], 0));
                }
            }

            return 0;
        }
    }
}
