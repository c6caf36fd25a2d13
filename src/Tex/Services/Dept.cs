/*
 * Synchronizes one platform's departments, users and user-department relations from arrays of
 * OrgUnitUpdateInfo, taking most values from each unit's OrgDetails string dictionary and writing
 * one change-log row per processed unit. BatchUpdateOrgUnits first loads platform-wide
 * dictionaries of existing departments, users, relations and department groups, then matches each
 * unit in memory to decide between saving an existing entity and inserting a new one.
 * BatchAddOrgUnits inserts without any existence check. Both batch methods handle departments
 * before users, and both add newly created department groups to the shared dictionary so later
 * units in the same call reuse them. Two query methods return DeptQuery lists by id list or by
 * full-path prefix.
 */
using VALRELIO.Org.Tex.Entities;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Common.Logging;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Services.Identification.Core;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataTable = System.Data.DataTable;
using VALRELIO.Org.ObjectUpdateInterface;
using VALRELIO.Org.Tex.Entities;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
namespace VALRELIO.Org.Tex.Services
{
    /// <summary>
    /// Binds this customized service to the VALRELIO.Org.Tex.Dept metadata; the overridden members
    /// supply behaviour declared by AbstractDeptService.
    /// </summary>
    [Business("VALRELIO.Org.Tex.Dept", MetadataRuntimeType.Customized)]
    public class DeptService : AbstractDeptService
    {
        #region 覆写模块

        #region 接口实现

        
        /// <summary>
        /// 全量导入模块当中通过部门找人部门直属下级通过code查询对应对象
        /// </summary>
        /// <param name="code"></param>
        /// <param name="platformId"></param>
        /// <returns></returns>
        [Generated]
        protected override Dept GetTexDeptByCode(string code, long platformId)
        {
            // A department's platform is reached through its DeptGroup, so the code is matched
            // only within the given platform, the same path getDeptDic filters on.
            Condition condition = Condition.Equal("DeptCode", code)
               & Condition.Equal("DeptGroup.PlatformId", platformId);
            // The query is scoped to this service's EntityRepo and EntitySpaceId, and SelectEntity
            // reads it as a single Dept from DataSourceName.
            var query = QueryFactory.Create(EntityRepo, EntitySpaceId);
            query.AddCondition(condition);
            return EntityServiceUtils.SelectEntity<Dept>(DataSourceName, query);
        }

        
        /// <summary>
        /// 批量更新接口
        /// </summary>
        /// <param name="deptArr"></param>
        /// <param name="userArr"></param>
        /// <param name="platformId"></param>
        /// <returns></returns>
        [Generated]
        protected override bool BatchUpdateOrgUnits(OrgUnitUpdateInfo[] deptArr, OrgUnitUpdateInfo[] userArr, long platformId)
        {
            // Services are resolved once per call and reused for every unit.
            IUserService userService = ServiceFactory.GetService<IUserService>();
            IUserRelService userRelService = ServiceFactory.GetService<IUserRelService>();
            IDeptGroupService deptGroupService = ServiceFactory.GetService<IDeptGroupService>();
            // All four lookups are loaded before the loops, so each unit is matched in memory
            // instead of by its own query; they reflect the database at the start of the call,
            // plus any groups added below.
            Dictionary<long, Dept> deptsById = getDeptDic(platformId);
            Dictionary<long, User> usersById = getUserDic(platformId);
            // Relation keys are "UserId@DeptId", e.g. user 42 in department 7 gives "42@7"; the
            // user loop rebuilds the same shape from F_USER_ID and ParentId.
            Dictionary<string, UserRel> userRelsByKey = getUserRelDic(platformId);
            // Group keys are "platformId@ViewTypeCode", e.g. platform 3 with view type code "A"
            // gives "3@A".
            Dictionary<string, DeptGroup> deptGroupsByKey = GetDicDeptGroup(platformId);
            Dept dept = null;
            foreach (OrgUnitUpdateInfo deptUnit in deptArr)
            {
                // A unit whose OrgUnitId is already a department of the platform is modified and
                // logged with operation type 2; otherwise it is inserted and logged with 1.
                // Inserted departments are not added to deptsById, so a repeated OrgUnitId later
                // in the array also takes the insert branch.
                if (deptsById.ContainsKey(deptUnit.OrgUnitId))
                {
                    dept = deptsById[deptUnit.OrgUnitId];
                    // Old code, parent code and parent id are captured before being overwritten so
                    // the change log can record both old and new values.
                    string oldDeptCode = dept.DeptCode;
                    string oldDeptParentCode = dept.DeptParentCode;
                    long oldDeptParentId = dept.DeptParentId;
                    dept.DeptCode = deptUnit.OrgUnitCode;
                    dept.DeptName = deptUnit.OrgUnitName;
                    // The indexer throws KeyNotFoundException when a key is absent from
                    // OrgDetails, and the cast throws InvalidCastException if OrgDetails is not a
                    // Dictionary<string, string>.
                    dept.FullDeptId = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_FULL_DEPT_ID"];
                    dept.PinYin = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_PINYIN"];
                    dept.JianPin = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_JIANPIN"];
                    // ParentId 0 marks a root department; only roots get a null parent and may
                    // create a department group.
                    if (deptUnit.ParentId != 0)
                    {
                        dept.DeptParentId = deptUnit.ParentId;
                    }
                    else
                    {
                        // A root with a non-empty view type code and no group under its key gets a
                        // new group, which is inserted and cached so later units with the same
                        // code reuse it instead of inserting again.
                        if (!string.IsNullOrEmpty(((Dictionary<string, string>)deptUnit.OrgDetails)["F_VIEW_TYPE_CODE"]) && !deptGroupsByKey.ContainsKey(platformId + "@" + ((Dictionary<string, string>)deptUnit.OrgDetails)["F_VIEW_TYPE_CODE"]))
                        {
                            DeptGroup dg = new DeptGroup() { PlatformId = platformId, ViewTypeCode = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_VIEW_TYPE_CODE"] };
                            deptGroupService.InsertEntity(dg);
                            deptGroupsByKey.Add(platformId + "@" + dg.ViewTypeCode, dg);
                        }
                        // Root departments store a null DeptParentId rather than 0.
                        dept.SetNull("DeptParentId");
                    }
                    // Every department, root or not, is assigned a group, so its key must already
                    // exist (loaded, or created earlier in this call); otherwise the indexer
                    // throws. An empty view type code needs a stored group under "platformId@".
                    dept.DeptGroup = deptGroupsByKey[platformId + "@" + ((Dictionary<string, string>)deptUnit.OrgDetails)["F_VIEW_TYPE_CODE"]];
                    // int.Parse throws FormatException on a non-numeric node level.
                    dept.NodeLevel = int.Parse(((Dictionary<string, string>)deptUnit.OrgDetails)["F_NODE_LEVEL"]);
                    dept.DeptParentCode = deptUnit.ParentCode;
                    dept.State = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_STATE"];
                    // The department is saved before the log row is written; 0 marks the log entry
                    // as a department.
                    this.SaveChanges(dept);
                    AddTexOrgUnitChangeLog(dept.DeptId, dept.DeptCode, System.DateTime.Now, dept.DeptParentId, dept.DeptParentCode, oldDeptCode, oldDeptParentCode, oldDeptParentId, 0, 2, platformId);
                }
                else
                {
                    // NodeType is only set when inserting; the update branch leaves an existing
                    // department's NodeType unchanged.
                    dept = new Dept() { DeptId = deptUnit.OrgUnitId, DeptCode = deptUnit.OrgUnitCode, DeptName = deptUnit.OrgUnitName, NodeType = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_NODE_TYPE"], PinYin = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_PINYIN"], JianPin = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_JIANPIN"], DeptParentCode = deptUnit.ParentCode };
                    if (deptUnit.ParentId != 0)
                    {
                        dept.DeptParentId = deptUnit.ParentId;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(((Dictionary<string, string>)deptUnit.OrgDetails)["F_VIEW_TYPE_CODE"]) && !deptGroupsByKey.ContainsKey(platformId + "@" + ((Dictionary<string, string>)deptUnit.OrgDetails)["F_VIEW_TYPE_CODE"]))
                        {
                            DeptGroup dg = new DeptGroup() { PlatformId = platformId, ViewTypeCode = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_VIEW_TYPE_CODE"] };
                            deptGroupService.InsertEntity(dg);
                            deptGroupsByKey.Add(platformId + "@" + dg.ViewTypeCode, dg);
                        }
                        dept.SetNull("DeptParentId");
                    }
                    dept.DeptGroup = deptGroupsByKey[platformId + "@" + ((Dictionary<string, string>)deptUnit.OrgDetails)["F_VIEW_TYPE_CODE"]];
                    dept.FullDeptId = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_FULL_DEPT_ID"];
                    dept.NodeLevel = int.Parse(((Dictionary<string, string>)deptUnit.OrgDetails)["F_NODE_LEVEL"]);
                    dept.State = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_STATE"];
                    // New departments are logged with empty old codes and -1 as old parent id,
                    // which AddTexOrgUnitChangeLog treats as "no old value".
                    this.InsertEntity(dept);
                    AddTexOrgUnitChangeLog(dept.DeptId, dept.DeptCode, System.DateTime.Now, dept.DeptParentId, dept.DeptParentCode, string.Empty, string.Empty, -1, 0, 1, platformId);
                }
            }
            UserRel userRel =null;
            User user = null;
            foreach (OrgUnitUpdateInfo userUnit in userArr)
            {
                // F_USER_ID is concatenated as text, so it matches only if written exactly as
                // UserId prints (e.g. "042" does not match the key "42@7").
                if (userRelsByKey.ContainsKey(((Dictionary<string, string>)userUnit.OrgDetails)["F_USER_ID"] +"@" +userUnit.ParentId))
                {
                    userRel = userRelsByKey[((Dictionary<string, string>)userUnit.OrgDetails)["F_USER_ID"] + "@" + userUnit.ParentId];
                    string oldRelUserCode = userRel.UserCode;
                    string oldRelDeptCode = userRel.DeptCode;
                    long oldRelDeptId = userRel.DeptId;
                    // The existing relation is overwritten in place, including its UserRelId,
                    // which is taken from the unit's OrgUnitId.
                    userRel = getUserRelByOrgUnitUpdateInfo(userUnit, userRel);
                    userRelService.SaveChanges(userRel);
                    // Only a main relation ("1") with relation type "0" also rewrites the user
                    // record; other relations change only the UserRel. Both comparisons are exact,
                    // case-sensitive string matches.
                    if (((Dictionary<string, string>)userUnit.OrgDetails)["F_IS_MAINREL"].Equals("1") && ((Dictionary<string, string>)userUnit.OrgDetails)["F_REL_TYPE"].Equals("0"))
                    {
                        // In this branch the user must already be in usersById; otherwise the
                        // indexer throws. The insert branch below checks first.
                        user = usersById[long.Parse(((Dictionary<string, string>)userUnit.OrgDetails)["F_USER_ID"])];
                        user = getUserByOrgUnitUpdateInfo(userUnit, user);
                        // PlatformId and State are set here because getUserByOrgUnitUpdateInfo
                        // does not fill them.
                        user.PlatformId = platformId;
                        user.State = ((Dictionary<string, string>)userUnit.OrgDetails)["F_STATE"];
                        userService.SaveChanges(user);
                    }
                    // Person entries (type 1) are logged under the relation's id, with the
                    // relation's department as parent.
                    AddTexOrgUnitChangeLog(userRel.UserRelId, userRel.UserCode, System.DateTime.Now, userRel.DeptId, userRel.DeptCode, oldRelUserCode, oldRelDeptCode, oldRelDeptId, 1, 2, platformId);
                }
                else
                {
                    // A fresh UserRel is built; its PlatformId is set separately because the
                    // mapper does not fill it.
                    userRel = getUserRelByOrgUnitUpdateInfo(userUnit);
                    userRel.PlatformId = platformId;
                    userRelService.InsertEntity(userRel);
                    if (((Dictionary<string, string>)userUnit.OrgDetails)["F_IS_MAINREL"].Equals("1") && ((Dictionary<string, string>)userUnit.OrgDetails)["F_REL_TYPE"].Equals("0"))
                    {
                        long relUserId = long.Parse(((Dictionary<string, string>)userUnit.OrgDetails)["F_USER_ID"]);
                        // An existing user is passed in to be overwritten; otherwise the mapper
                        // creates a new one. The matching save or insert call is chosen by the
                        // same lookup. Users inserted here are not added to usersById.
                        user = getUserByOrgUnitUpdateInfo(userUnit, usersById.ContainsKey(relUserId) ? usersById[relUserId] : null);
                        user.PlatformId = platformId;
                        user.State = ((Dictionary<string, string>)userUnit.OrgDetails)["F_STATE"];
                        if (usersById.ContainsKey(relUserId))
                        {
                            userService.SaveChanges(user);
                        }
                        else
                        {
                            userService.InsertEntity(user);
                        }
                    }
                    AddTexOrgUnitChangeLog(userRel.UserRelId, userRel.UserCode, System.DateTime.Now, userRel.DeptId, userRel.DeptCode, string.Empty, string.Empty, -1, 1, 1, platformId);
                }
            }
            // Returns true once both loops finish; failures surface as exceptions from parsing,
            // lookups or service calls rather than as false.
            return true;
        }
        /// <summary>
        /// 获取平台下部门字典DeptId@Dept
        /// </summary>
        /// <param name="platformId"></param>
        /// <returns></returns>
        private Dictionary<long, Dept> getDeptDic(long platformId)
        {
            // Departments are filtered through DeptGroup.PlatformId; Add throws ArgumentException
            // if two entities share a DeptId.
            Dictionary<long, Dept> deptsById = new Dictionary<long, Dept>();
            Filter condition = Filter.Equal("DeptGroup.PlatformId", platformId);
            var criteria = new Criteria().SetFilter(condition); 
            var entities = this.GetEntityList(criteria);
            foreach (Dept dept in entities)
            {
                deptsById.Add(dept.DeptId, dept);
            }
            return deptsById;
        }
        /// <summary>
        /// 获取平台下用户字典UserId@User
        /// </summary>
        /// <param name="platformId"></param>
        /// <returns></returns>
        private Dictionary<long, User> getUserDic(long platformId)
        {
            // Users are keyed by UserId within the platform; a duplicate id makes Add throw.
            Dictionary<long, User> usersById = new Dictionary<long, User>();
            Filter condition = Filter.Equal("PlatformId", platformId);
            var criteria = new Criteria().SetFilter(condition);
            var serviceUser = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IUserService>();
            var entities = serviceUser.GetEntityList(criteria);
            foreach (User user in entities)
            {
                usersById.Add(user.UserId, user);
            }
            return usersById;
        }
        /// <summary>
        /// 获取平台下人员部门关系实体字典UserId@DeptId@UserRel
        /// </summary>
        /// <param name="platformId"></param>
        /// <returns></returns>
        private Dictionary<string, UserRel> getUserRelDic(long platformId)
        {
            // Relations are keyed "UserId@DeptId"; two relations with the same user and department
            // make Add throw.
            Dictionary<string, UserRel> userRelsByKey = new Dictionary<string, UserRel>();
            Filter condition = Filter.Equal("PlatformId", platformId);
            var criteria = new Criteria().SetFilter(condition);
            var serviceUserRel = ServiceFactory.GetService<IUserRelService>();
            var entities = serviceUserRel.GetEntityList(criteria);
            foreach (UserRel userRel in entities)
            {
                userRelsByKey.Add(userRel.UserId + "@" + userRel.DeptId, userRel);
            }
            return userRelsByKey;
        }

        /// <summary>
        /// 批量添加组织人员关系
        /// </summary>
        /// <param name="deptArr"></param>
        /// <param name="userArr"></param>
        /// <param name="platformId"></param>
        /// <returns></returns>
        [Generated]
        protected override bool BatchAddOrgUnits(OrgUnitUpdateInfo[] deptArr, OrgUnitUpdateInfo[] userArr, long platformId)
        {
            // Everything is inserted without checking for existing rows; only department groups
            // are looked up and reused.
            IUserService userService = ServiceFactory.GetService<IUserService>();
            IUserRelService userRelService = ServiceFactory.GetService<IUserRelService>();
            IDeptGroupService deptGroupService = ServiceFactory.GetService<IDeptGroupService>();
            Dept dept = null;
            User user = null;
            UserRel userRel = null;
            Dictionary<string, DeptGroup> deptGroupsByKey = GetDicDeptGroup(platformId);
            foreach (OrgUnitUpdateInfo deptUnit in deptArr)
            {
                // Department fields are mapped the same way as in the insert branch of
                // BatchUpdateOrgUnits.
                dept = new Dept() { DeptId = deptUnit.OrgUnitId, DeptCode = deptUnit.OrgUnitCode, DeptName = deptUnit.OrgUnitName, NodeType = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_NODE_TYPE"], PinYin = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_PINYIN"], JianPin = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_JIANPIN"], DeptParentCode = deptUnit.ParentCode };
                if (deptUnit.ParentId != 0)
                {
                    dept.DeptParentId = deptUnit.ParentId;
                }
                else
                {
                    if (!string.IsNullOrEmpty(((Dictionary<string, string>)deptUnit.OrgDetails)["F_VIEW_TYPE_CODE"]) && !deptGroupsByKey.ContainsKey(platformId + "@" + ((Dictionary<string, string>)deptUnit.OrgDetails)["F_VIEW_TYPE_CODE"]))
                    {
                        DeptGroup dg = new DeptGroup() { PlatformId = platformId, ViewTypeCode = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_VIEW_TYPE_CODE"] };
                        deptGroupService.InsertEntity(dg);
                        deptGroupsByKey.Add(platformId + "@" + dg.ViewTypeCode, dg);
                    }
                    dept.SetNull("DeptParentId");
                }
                // As in the update path, the unit's view type code must map to a group already
                // loaded or created earlier in this call.
                dept.DeptGroup = deptGroupsByKey[platformId + "@" + ((Dictionary<string, string>)deptUnit.OrgDetails)["F_VIEW_TYPE_CODE"]];
                dept.FullDeptId = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_FULL_DEPT_ID"];
                dept.NodeLevel = int.Parse(((Dictionary<string, string>)deptUnit.OrgDetails)["F_NODE_LEVEL"]);
                dept.State = ((Dictionary<string, string>)deptUnit.OrgDetails)["F_STATE"];
                // Each inserted department is logged as type 0, operation 1, with no old values.
                this.InsertEntity(dept);    
                AddTexOrgUnitChangeLog(dept.DeptId, dept.DeptCode, System.DateTime.Now, dept.DeptParentId, dept.DeptParentCode, string.Empty, string.Empty, -1, 0, 1, platformId);

            }
            foreach (OrgUnitUpdateInfo userUnit in userArr)
            {
                // A user row is inserted only for a main relation of type "0", and before its
                // relation; every user unit produces a relation regardless.
                if (((Dictionary<string, string>)userUnit.OrgDetails)["F_IS_MAINREL"].Equals("1") && ((Dictionary<string, string>)userUnit.OrgDetails)["F_REL_TYPE"].Equals("0"))
                {
                    user = getUserByOrgUnitUpdateInfo(userUnit);
                    user.PlatformId = platformId;
                    user.State = ((Dictionary<string, string>)userUnit.OrgDetails)["F_STATE"];
                    userService.InsertEntity(user);
                }
                // The relation id comes from the unit's OrgUnitId, and the user id comes from
                // F_USER_ID.
                userRel = getUserRelByOrgUnitUpdateInfo(userUnit);
                userRel.PlatformId = platformId;
                userRelService.InsertEntity(userRel);
                AddTexOrgUnitChangeLog(userRel.UserRelId, userRel.UserCode, System.DateTime.Now, userRel.DeptId, userRel.DeptCode, string.Empty, string.Empty, -1, 1, 1, platformId);
            }
            // Returns true when all inserts finish; errors propagate as exceptions.
            return true;
        }
        /// <summary>
        /// 将OrgUnitUpdateInfo对象转换乘用户对象
        /// </summary>
        /// <param name="orgUser"></param>
        /// <param name="texUser">需要转换的基础对象，如果为null则新建</param>
        /// <returns></returns>
        private User getUserByOrgUnitUpdateInfo(OrgUnitUpdateInfo orgUser, User texUser = null)
        {
            // Every mapped field of the given user is overwritten from the unit: unit code and
            // name become user code and name, and the unit's parent becomes the user's department.
            // PlatformId and State are left for the caller.
            if (texUser == null)
            {
                texUser = new User();
            }
            // long.Parse throws FormatException or OverflowException on a bad F_USER_ID.
            texUser.UserId = long.Parse(((Dictionary<string, string>)orgUser.OrgDetails)["F_USER_ID"]);
            texUser.UserCode = orgUser.OrgUnitCode;
            texUser.UserName = orgUser.OrgUnitName;
            texUser.DeptId = orgUser.ParentId;
            texUser.DeptCode = orgUser.ParentCode;
            texUser.MobilePhone = ((Dictionary<string, string>)orgUser.OrgDetails)["F_MOBILE_PHONE"];
            texUser.FullDeptId = ((Dictionary<string, string>)orgUser.OrgDetails)["F_FULL_DEPT_ID"];
            texUser.IdNumber = ((Dictionary<string, string>)orgUser.OrgDetails)["F_ID_NUMBER"];
            texUser.DocumentsType = ((Dictionary<string, string>)orgUser.OrgDetails)["F_DOCUMENTS_TYPE"];
            texUser.Email = ((Dictionary<string, string>)orgUser.OrgDetails)["F_EMAIL"];
            texUser.Sex = ((Dictionary<string, string>)orgUser.OrgDetails)["F_SEX"];
            texUser.PinYin = ((Dictionary<string, string>)orgUser.OrgDetails)["F_PINYIN"];
            texUser.JianPin = ((Dictionary<string, string>)orgUser.OrgDetails)["F_JIANPIN"];
            texUser.WorkPhone = ((Dictionary<string, string>)orgUser.OrgDetails)["F_WORK_PHONE"];
            texUser.WorkingLocation = ((Dictionary<string, string>)orgUser.OrgDetails)["F_WORKING_LOCATION"];
            return texUser;
        }
        /// <summary>
        /// 将OrgUnitUpdateInfo对象转换乘用户部门关系对象
        /// </summary>
        /// <param name="orgUser"></param>
        /// <param name="texUserRel">需要转换的基础对象，如果为null则新建</param>
        /// <returns></returns>
        private UserRel getUserRelByOrgUnitUpdateInfo(OrgUnitUpdateInfo orgUser, UserRel texUserRel = null)
        {
            // The given relation, or a new one when null, has all mapped fields overwritten;
            // PlatformId is left for the caller.
            if (texUserRel == null)
            {
                texUserRel = new UserRel();
            }
            texUserRel.UserRelId = orgUser.OrgUnitId;
            texUserRel.UserId = long.Parse(((Dictionary<string, string>)orgUser.OrgDetails)["F_USER_ID"]);
            texUserRel.UserCode = orgUser.OrgUnitCode;
            texUserRel.DeptId = orgUser.ParentId;
            texUserRel.DeptCode = orgUser.ParentCode;
            texUserRel.RelType = int.Parse(((Dictionary<string, string>)orgUser.OrgDetails)["F_REL_TYPE"]);
            // IsLeader is true only when F_IS_LEADER equals "true" ignoring case; any other text,
            // including "1", gives false, and a null value throws in ToLower.
            texUserRel.IsLeader = ((Dictionary<string, string>)orgUser.OrgDetails)["F_IS_LEADER"].ToLower().Equals("true") ? true : false;
            // IsMainRel is stored as the parsed integer, while the batch methods compare the raw
            // F_IS_MAINREL text with "1".
            texUserRel.IsMainRel = int.Parse(((Dictionary<string, string>)orgUser.OrgDetails)["F_IS_MAINREL"]);
            texUserRel.FullDeptId = ((Dictionary<string, string>)orgUser.OrgDetails)["F_FULL_DEPT_ID"];
            texUserRel.State = ((Dictionary<string, string>)orgUser.OrgDetails)["F_STATE"];
            return texUserRel;
        }
        /// <summary>
        ///添加增量日志记录
        /// </summary>
        /// <param name="objId">增删改的机构主键</param>
        /// <param name="Code">增删改的机构编码</param>
        /// <param name="strTime">时间戳</param>
        /// <param name="parentId">如果objId为新增的组织，此为该组织的父级主键</param>
        /// <param name="parentCode">如果objId为新增的组织，此为该组织的父级Code</param>
        /// <param name="oldCode">如果objid为修改的组织，此为该组织的原code</param>
        /// <param name="oldParentCode">如果objid为修改的组织，此为该组织的原parentcode</param>
        /// <param name="OldParentId">如果objid为修改的组织，此为该组织的原parentid</param>
        /// <param name="OrgUnitType">0部门/1人员/2角色</param>
        /// <param name="optType">add/modify/remove</param>  
        /// <param name="platformId"></param>
        /// <returns></returns>
        private OrgUnitChangeLog AddTexOrgUnitChangeLog(long objId, string Code, System.DateTime strTime, long parentId, string parentCode, string oldCode, string oldParentCode, long OldParentId, int OrgUnitType, int optType, long platformId)
        {

            // Builds one log row, inserts it through the change-log service and returns it. Old
            // and parent values act as sentinels: ids are copied only when greater than 0 and
            // codes only when non-empty, so an insert passing "", "", -1 records only the new
            // values.
            OrgUnitChangeLog log = new OrgUnitChangeLog();
            log.Code = Code;
            log.OrgUnitId = objId;
            log.OrgUnitType = OrgUnitType;
            log.OperationType = optType;
            log.ParentCode = parentCode;
            log.Timestamp = strTime;
            log.PlatformId = platformId;
            // A parentId of 0 or -1 leaves ParentId unset on the log.
            if (parentId > 0)
            {
                log.ParentId = parentId;
            }
            if (!string.IsNullOrEmpty(oldCode))
            {
                log.OldCode = oldCode;
            }
            if (!string.IsNullOrEmpty(oldParentCode))
            {
                log.OldParentCode = oldParentCode;
            }
            if (OldParentId > 0)
            {
                log.OldParentId = OldParentId;
            }
            if (!string.IsNullOrEmpty(parentCode))
            {
                log.ParentCode = parentCode;
            }
            // The change-log service is resolved on each call, once per logged unit.
            IOrgUnitChangeLogService changeLogService = ServiceFactory.GetService<IOrgUnitChangeLogService>();
            changeLogService.InsertEntity(log);
            return log;
        }

        /// <summary>
        /// 获取平台下部门分组字典PlatformId@ViewTypeCode@DeptGroup
        /// </summary>
        /// <param name="platformId"></param>
        /// <returns></returns>
        private Dictionary<string, DeptGroup> GetDicDeptGroup(long platformId)
        {
            // Unlike the other dictionaries, duplicates are skipped: the first group returned for
            // a view type code wins and later ones are ignored.
            Dictionary<string, DeptGroup> deptGroupsByKey = new Dictionary<string, DeptGroup>();
            Filter condition = Filter.Equal("PlatformId", platformId);
            var criteria = new Criteria().SetFilter(condition);
            var serviceDeptGroup = ServiceFactory.GetService<IDeptGroupService>();
            var entities = serviceDeptGroup.GetEntityList(criteria);
            foreach (DeptGroup group in entities)
            {
                if (!deptGroupsByKey.ContainsKey(platformId + "@" + group.ViewTypeCode))
                {
                    deptGroupsByKey.Add(platformId + "@" + group.ViewTypeCode, group);
                }
            }
            return deptGroupsByKey;
        }
        #endregion
        #endregion
        /// <summary>
        /// 构造器
        /// </summary>
        protected DeptService()
            : base("VALRELIO.Org.Tex.Dept")
        {
        }

        /// <summary>
        /// 构造器
        /// </summary>
        protected DeptService(string entityName)
            : base(entityName)
        {
        }

        /// <summary>
        /// Static, so one logger is shared by every DeptService instance; it is requested with
        /// UserService as the type argument.
        /// </summary>
        static IGTPLog logger = VALRELIOLogManager.GetLogger<UserService>();

        /// <summary>
        /// 根据数据列表获取部门数据列表
        /// </summary>
        /// <param name="deptIds">部门Id列表</param>
        /// <param name="plantfromId">平台Id</param>
        /// <returns>部门数据列表</returns>
        [Generated]
        protected override DeptQuery[] GetTexDeptListByDeptId(long[] deptIds, long plantfromId)
        {
            // Departments are matched by platform and by membership in deptIds, and read through
            // the DeptQuery service found by metadata name.
            Filter filter = Filter.Equal("PlatformId", plantfromId) & Filter.In("DeptId", deptIds);
            IList<DeptQuery> deptlist = null;

            var criteria = new Criteria().SetFilter(filter);
            IQueryEntityService deptQueryService = ServiceFactory.GetService("VALRELIO.Org.Tex.DeptQuery") as IQueryEntityService;
            // If the result is not an IList<DeptQuery>, the as cast gives null and ToArray throws
            // NullReferenceException.
            deptlist = deptQueryService.GetEntityList(criteria) as IList<DeptQuery>;
            return deptlist.ToArray();
        }

        /// <summary>
        /// 通过部门数据列表获取所有的子部门Id列表
        /// </summary>
        /// <param name="deptlist">部门数据列表</param>
        /// <param name="plantfromId">平台Id</param>
        /// <returns>所有子部门Id列表</returns>
        [Generated]
        protected override DeptQuery[] GetTexDeptListByFullDeptId(DeptQuery[] deptlist, long plantfromId)
        {
            //拼接全路径
            Filter condition = Filter.Equal("PlatformId", plantfromId);

            // The per-department conditions are OR-ed into this filter, and the whole disjunction
            // is then AND-ed with the platform filter.
            Filter childrenCondition = null;

            foreach (var dept in deptlist)
            {
                // Each department adds its descendants and itself: FullDeptId "1/5" with id 5
                // gives FullDeptId LIKE "1/5/%" OR DeptId = 5. The "/" suffix keeps "1/50" from
                // matching as a child of "1/5".
                childrenCondition = childrenCondition | Filter.Like("FullDeptId", dept.FullDeptId + "/%" )| Filter.Equal("DeptId", dept.DeptId);
            }
            condition &= childrenCondition;

            IList<DeptQuery> deptChildrenlist = null;

            // Results are ordered by NodeLevel using the sort flag false.
            var criteria = new Criteria().SetFilter(condition).AddSort("NodeLevel", false);
            IQueryEntityService deptQueryService = ServiceFactory.GetService("VALRELIO.Org.Tex.DeptQuery") as IQueryEntityService;
            // As above, the result must be an IList<DeptQuery> for ToArray to succeed.
            deptChildrenlist = deptQueryService.GetEntityList(criteria) as IList<DeptQuery>;
            return deptChildrenlist.ToArray();
        }
    }
}
