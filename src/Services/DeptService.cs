/*
 * Maintains a department tree stored as Dept rows and answers queries over it. Each row carries
 * '/'-joined paths (FullDeptId of IDs, IndexCode of codes, FullDeptName of names) plus NodeLevel,
 * IsLeaf and OrderNum. The create, update and move methods derive these from the parent and push
 * them down to descendants. Those methods also write a DeptHistory snapshot linked to the parent's
 * current snapshot and, unless the group is a mapped org, send an OrgUnitUpdateInfo through
 * ObjectExtension.DeptSyncsService. Copy, merge and split are built from AddChildDept,
 * CreateDeptRoot and ChangeParentDept, so those rules apply to them as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Common.Logging;
using VALRELIO.Runtime.Core.Transactions;
using VALRELIO.Runtime.Core.Exceptions;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Entity;
using VALRELIO.Runtime.EntityService.Projections;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Org.Utils;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.ObjectUpdateInterface;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Biz.Services;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// Service bound to the VALRELIO.Org.Dept metadata entity. It overrides the abstract operations
    /// of AbstractDeptService, and its public entry points are reached through the base class.
    /// Sibling services (history, relations, groups, users) are fetched from ServiceFactory inside
    /// each method rather than held in fields.
    /// </summary>
    [Business("VALRELIO.Org.Dept", MetadataRuntimeType.Service)]
    public class DeptService : AbstractDeptService
    {
        /// <summary>
        /// Shared static logger. Only the child-creation path writes to it, and only to trace a
        /// validation failure just before the matching OrgOptException is thrown.
        /// </summary>
        private static VALRELIO.Runtime.Common.Logging.IGTPLog logger = VALRELIO.Runtime.Common.Logging.VALRELIOLogManager.GetLogger<DeptService>();

        /// <summary>
        /// Default constructor binds the base service to the VALRELIO.Org.Dept entity name, which
        /// METADATA_NAME is later used with in queries and metadata lookups.
        /// </summary>
        protected DeptService() : base("VALRELIO.Org.Dept")
        {
        }

        /// <summary>
        /// Lets a derived service bind the same logic to another entity name passed through to the
        /// base.
        /// </summary>
        protected DeptService(string entityName) : base(entityName)
        {
        }

        /// <summary>
        /// 根据部门ID获取部门实体
        /// </summary>
        /// <param name="deptId">部门ID</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept GetDeptByDeptId(long deptId)
        {
            // GetEntity gives null for an unknown ID; see the branch below for what callers
            // receive instead.
            VALRELIO.Org.Entities.Dept dept = GetEntity(deptId);
            // An unknown ID does not return null: callers get a blank Dept whose DeptId is -1, so
            // they must test DeptId rather than compare with null.
            if (dept == null)
            {
                VALRELIO.Org.Entities.Dept deptnull = new VALRELIO.Org.Entities.Dept();
                deptnull.DeptId = -1;
                return deptnull;
            }
            //部门为单位节点
            if (dept.NodeType.Equals(DeptNodeType.Common))
            {                
                //单位业务
                if (dept.BizTypeRel != null)
                {
                    // Flattens the related biz types into two parallel comma-separated strings.
                    // For example, relations to type Id 3 'A' and Id 7 'B' give UnitBizTypeId
                    // "3,7" and UnitBizType "A,B". UpdateDept compares these strings with the
                    // caller's values to decide whether to rebuild relation rows, so the order in
                    // which the relations are loaded matters.
                    dept.UnitBizTypeId = string.Join(",", dept.BizTypeRel.Select(biz => biz.BizType.Id).ToArray());
                    dept.UnitBizType = string.Join(",", dept.BizTypeRel.Select(biz => biz.BizType.Value).ToArray());
                }                
                //级别业务
                if (dept.LevelTypeRel != null)
                {

                    // Same flattening for level types, producing UnitLevelTypeId and
                    // UnitLevelType. These are only filled for Common nodes, so other node types
                    // keep whatever values these properties already had.
                    dept.UnitLevelTypeId = string.Join(",", dept.LevelTypeRel.Select(level => level.LevelType.Id).ToArray());
                    dept.UnitLevelType = string.Join(",", dept.LevelTypeRel.Select(level => level.LevelType.Value).ToArray());
                }
            }
            //岗位节点
            else if (dept.NodeType.Equals(DeptNodeType.Position))
            {
                // Position nodes expose their post types instead, as PostTypeId and PostTypeName
                // strings. Nodes of any other type, such as Dummy, are returned without flattened
                // strings.
                if (dept.PostTypeRel != null)
                {
                    //级别业务
                    dept.PostTypeId = string.Join(",", dept.PostTypeRel.Select(posttype => posttype.PostType.Id).ToArray());
                    // PostTypeName lines up position by position with PostTypeId; CreatePostType
                    // later splits PostTypeId on commas to recreate the rows.
                    dept.PostTypeName = string.Join(",", dept.PostTypeRel.Select(posttype => posttype.PostType.Value).ToArray());
                }
            }
            // The same tracked entity is returned. Because the flattened strings are set on it,
            // CopyDepts can clone it and have AddChildDept rebuild the type relations from these
            // strings.
            return dept;
        }

        /// <summary>
        /// 根据部门编码获取组织对象
        /// </summary>
        /// <param name="deptCode">部门编码</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept GetDeptByDeptCode( string deptCode)
        {
            // Only Normal-state departments match, so a stopped department that still has this
            // code is not found.
            Condition deptCondition = Condition.Equal("Code", deptCode) & Condition.Equal("State", DeptState.Normal);
            // The query is created for METADATA_NAME with the "default" query definition and then
            // narrowed by the code and state condition.
            IEntityQuery nameQuery = QueryFactory.Create(METADATA_NAME, "default") as IEntityQuery;
            nameQuery.AddCondition(deptCondition);
            // SelectEntity expects at most one row; the data source name used here is the one
            // reported by IPostTypeService.
            VALRELIO.Org.Entities.Dept dept = EntityServiceUtils.SelectEntity<VALRELIO.Org.Entities.Dept>(ServiceFactory.GetService<IPostTypeService>().DataSourceName, nameQuery);
            return dept;
        }

        /// <summary>
        /// 在部门下面增加唯一一个子部门，parentNodeId不能为0
        /// </summary>
        /// <param name="dept">部门实体</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept AddChildDept(VALRELIO.Org.Entities.Dept dept)
        {
            // Ordinary creation always runs the role refresh step, because isUpdateRole takes its
            // default of true.
            return addNweChildDept(dept);            
        }

        /// <summary>
        /// 导入组织专用，在部门下面增加唯一一个子部门，parentNodeId不能为0
        /// </summary>
        /// <param name="dept">部门实体</param>
        /// <param name="isUpdateRole">是否更新角色人员树</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept AddImportChildDept(VALRELIO.Org.Entities.Dept dept, bool isUpdateRole)
        {
            // Import callers may pass false to skip the dynamic role SQL step for each imported
            // node; every other step is the same as AddChildDept.
            return addNweChildDept(dept, isUpdateRole);
        }
        
        /// <summary>
        /// Creates one child under dept.ParentNodeId. It first validates the name, sibling-name
        /// uniqueness, global code uniqueness and node-type rules, then fills defaults from the
        /// parent and inserts. FullDeptId and the history link depend on the generated DeptId, so
        /// they are written in a second SaveChanges after the insert. Type relations, the role
        /// refresh and the sync message follow last. A rejection throws OrgOptException, but a
        /// rejection at the name, sibling-name or code check happens before any write.
        /// </summary>
        private VALRELIO.Org.Entities.Dept addNweChildDept(VALRELIO.Org.Entities.Dept dept, bool isUpdateRole = true)
        {                   
            // Precondition: ParentNodeId must name an existing department, because every derived
            // value below reads pdept.
            VALRELIO.Org.Entities.Dept pdept = GetEntity(dept.ParentNodeId);                      
            // A null or empty name is rejected first, before any database lookup besides the
            // parent load.
            if (string.IsNullOrEmpty(dept.Name))
            {
                // The entity's metadata alias is put into the exception so the message names the
                // object type.
                string objectname = ((IMetadataObject)MetadataHelper.Instance.GetPersistentEntityInfo(METADATA_NAME)).Alias.ToString();
                logger.WriteTraceLog(LogLevel.ERROR, "名称不能为空！"); 
                throw new OrgOptException(OrgOptException.NOT_NULL_NAME, objectname);                
            }
            // Sibling check is scoped to ParentNodeId and Normal rows. Passing -1 as the own ID
            // disables the self-exclusion clause, which IsExitsDeptName only adds for IDs greater
            // than 0.
            if (IsExitsDeptName(dept.ParentNodeId, dept.Name, -1))
            {
                logger.WriteTraceLog(LogLevel.ERROR, "同一父部门下存在相同的部门名称");                
                throw new OrgOptException(OrgOptException.EXIST_SAME_DEPT_NAME, dept.Name); 
            }
            // No parent is passed, so the code must be unused across all departments, not just
            // among siblings.
            if (ObjectExtension.IsExitsDeptCode(dept.Code, -1, this.DataSourceName))
            {
                logger.WriteTraceLog(LogLevel.ERROR, string.Concat("部门编码+",dept.Code,"已经存在"));
                throw new OrgOptException(OrgOptException.EXIST_SAME_DEPT_CODE, dept.Code); 
            }                        
            // Paths are derived only when IndexCode is missing or has no slash. For example,
            // parent IndexCode "HQ/SALES" and code "EAST" give "HQ/SALES/EAST". A caller-supplied
            // multi-level IndexCode is kept, and FullDeptName is then left as supplied too.
            if (string.IsNullOrEmpty(dept.IndexCode)||dept.IndexCode.IndexOf("/")<0)
            {
                dept.IndexCode = pdept.IndexCode + "/" + dept.Code;
                dept.FullDeptName = pdept.FullDeptName + "/" + dept.Name;
            }
            // A Dummy parent may not hold a Position. Together with the next check this throws
            // after IndexCode may have been set in memory but before anything is written.
            if (pdept.NodeType.Equals(DeptNodeType.Dummy) && DeptNodeType.Position.Equals(dept.NodeType))
            {
                throw new OrgOptException(OrgOptException.NOT_ADD_POSITION);
            }
            // Position nodes are leaves by rule: nothing of any type may be added under them.
            if (pdept.NodeType.Equals(DeptNodeType.Position))
            {
                throw new OrgOptException(OrgOptException.NOT_ADD_NODE);
            }
            // ParentDeptId skips dummy nodes. Under a Dummy parent the child copies the dummy's
            // own ParentDeptId, so it names the nearest non-dummy ancestor while ParentNodeId
            // stays the direct tree parent.
            if (pdept.NodeType.Equals(DeptNodeType.Dummy))
            {
                dept.ParentDeptId = pdept.ParentDeptId;
            }
            else
            {
                dept.ParentDeptId = pdept.DeptId;
            }            
            // Missing NodeType defaults to Common, which also lets the UnitBizTypeId and
            // UnitLevelTypeId relation steps below apply.
            if (dept.NodeType == null)
            {
                dept.NodeType = DeptNodeType.Common;
            }
            // OrderNum 0 means unset; the node is appended after the largest OrderNum among Normal
            // children of the parent. For example, siblings numbered 1 to 4 give the new node 5.
            if (dept.OrderNum == 0)
            {
                dept.OrderNum = GetMaxDeptOrderId(pdept.DeptId) + 1;
            }
            // NodeLevel 0 is treated as unset and derived from the parent, e.g. a parent at level
            // 2 gives 3. A root is created only through CreateDeptRoot, which sets 0 itself.
            if (dept.NodeLevel == 0)
            {
                dept.NodeLevel = pdept.NodeLevel + 1;
            }
            // A missing State becomes Normal, which the queries in this class require for the node
            // to be listed.
            if (dept.State == null)
            {
                dept.State = DeptState.Normal;
            }
            // A freshly added node has no children yet, so it always starts as a leaf.
            dept.IsLeaf = true;
            //如果父节点是叶子节点，为非叶子节点
            if (pdept.IsLeaf)
            {                
                // The parent loses its leaf flag and is saved before the child insert.
                // AcceptChanges then clears its tracked changes, so a later save of pdept does not
                // resend them.
                pdept.IsLeaf = false;
                this.SaveChanges(pdept);
                pdept.AcceptChanges();
            }            
            // 拼音简拼    
            FillSpellCodeAndTimes(dept, true);            
            // The child inherits the parent's DeptGroup. GetHistoryInfo reads DeptGroupId from it
            // and the IsMapOrg check at the end uses it, so it must be set before those calls.
            dept.DeptGroup = pdept.DeptGroup;
            // DeptId is read right after this insert to build the path, so the insert must
            // populate it on the entity.
            this.InsertEntity(dept);
            dept.AcceptChanges();
            // The full ID path appends the generated ID to the parent's path, e.g. parent "1/5"
            // and new ID 12 give "1/5/12".
            string fullId = pdept.FullDeptId + "/" + dept.DeptId;
            //写入组织树结构表T_ORG_DEPT_REL
            ServiceFactory.GetService<IDeptRelService>().CreateDeptRels(fullId);                    
            // The history snapshot is built only after the insert, because DeptHistory.Dept
            // references the inserted row and FullDeptId needs its ID.
            IDeptHistoryService deptHistorysService = ServiceFactory.GetService<IDeptHistoryService>();
            VALRELIO.Org.Entities.DeptHistory deptHis = GetHistoryInfo(dept, fullId);
            //添加历史表新数据
            deptHis.IsLeaf = true;
            // Links the new snapshot to the parent's current snapshot so the history rows form
            // their own tree.
            deptHis.ParentHstrId = pdept.DeptHstrId;
            // If the parent's snapshot was still marked as a leaf it is corrected here, mirroring
            // the change made to pdept above.
            VALRELIO.Org.Entities.DeptHistory phistory = deptHistorysService.GetEntity(deptHis.ParentHstrId);
            if (phistory != null && phistory.IsLeaf)
            {
                phistory.IsLeaf = false;
                deptHistorysService.SaveChanges(phistory);
            }
            // Inserting the snapshot assigns DeptHstrId, which is copied onto the department just
            // below.
            deptHistorysService.InsertEntity(deptHis);
            // FullDeptId and DeptHstrId exist only after both inserts, hence this second save of
            // the same row.
            dept.FullDeptId = fullId;
            dept.DeptHstrId = deptHis.DeptHstrId;
            this.SaveChanges(dept);
            //处理节点业务和级别
            if (!string.IsNullOrEmpty(dept.UnitBizTypeId))
            {
                // Relation rows are created only when the caller supplied comma-separated type
                // IDs; an empty string creates none.
                CreateUnitBizType(dept);
            }
            if (!string.IsNullOrEmpty(dept.UnitLevelTypeId))
            {
                CreateUnitLevelType(dept);
            }
            if (!string.IsNullOrEmpty(dept.PostTypeId))
            {
                CreatePostType(dept);
            }            
            // isUpdateRole is false only for import callers; when true, the new node is passed to
            // the ObjectExtension dynamic SQL helper that matches its type.
            if (isUpdateRole)
            {
                // Position nodes go to GetDynamicPostSql; Common and Dummy nodes go to
                // GetDynamicDeptSql.
                if (dept.NodeType.Equals(DeptNodeType.Position))
                {
                    ObjectExtension.GetDynamicPostSql(dept, this.DataSourceName);                    
                }
                else
                {
                    ObjectExtension.GetDynamicDeptSql(dept, this.DataSourceName);                    
                }                
            }                        
            // Departments of a mapped org group send no sync message. For the others, the change
            // log carries the new node's ID, code, update time, parent node ID and the parent's
            // code.
            if(!dept.DeptGroup.IsMapOrg)
            {
                //同步--日志和消息              
                OrgUnitChangeLog changelog = ObjectExtension.GetOrgUnitChangeLog(dept.DeptId, dept.Code, dept.LastUpdateTime, dept.ParentNodeId, pdept.Code);
                VALRELIO.Org.ObjectUpdateInterface.OrgUnitUpdateInfo updateInfo = ObjectExtension.GetOrgUintUpdateDeptInfo(dept, changelog);
                ObjectExtension.DeptSyncsService(updateInfo, OperationType.Add);
            }
            // Returns the same instance that was passed in, now holding DeptId, FullDeptId,
            // DeptHstrId and all derived fields.
            return dept;
        }

        /// <summary>
        /// 根据类型获取部门/岗位拼音缩写
        /// </summary>
        /// <param name="dept"></param>
        /// <param name="isadd"></param>
        /// <returns></returns>
        private static void FillSpellCodeAndTimes(VALRELIO.Org.Entities.Dept dept,bool isadd)
        {            
            // CreateTime is stamped only on creation, while LastUpdateTime is stamped on every
            // call; the change logs built later read LastUpdateTime.
            if (isadd)
            {
                dept.CreateTime = DateTime.Now;
            }
            // Both timestamps use local time from DateTime.Now.
            dept.LastUpdateTime = DateTime.Now;
            // Caller-supplied PinYin wins; only an empty value is computed from the name. The
            // value is upper-cased because the keyword searches compare with an upper-cased key.
            if (string.IsNullOrEmpty(dept.PinYin))
            {
                dept.PinYin = SpellCodeHelper.GetAllPYLetters(dept.Name).ToUpper();
            }
            // JianPin gets the first-letter form, upper-cased for the same search comparison.
            if (string.IsNullOrEmpty(dept.JianPin))
            {
                dept.JianPin = SpellCodeHelper.GetFirstPYLetter(dept.Name).ToUpper();
            }
        }

        /// <summary>
        /// 获取部门组织历史实体
        /// </summary>
        /// <param name="dept">部门实体</param>
        /// <param name="strfullid">部门id全路径</param>
        private VALRELIO.Org.Entities.DeptHistory GetHistoryInfo(VALRELIO.Org.Entities.Dept dept, string strfullid)
        {
            // Builds an unsaved snapshot of the department. Callers insert it themselves and set
            // ParentHstrId and IsLeaf, which this method leaves untouched.
            VALRELIO.Org.Entities.DeptHistory deptHis = new VALRELIO.Org.Entities.DeptHistory();
            deptHis.Name = dept.Name;
            deptHis.Code = dept.Code;
            deptHis.FullDeptId = strfullid;
            deptHis.IndexCode = dept.IndexCode;
            deptHis.OrderNum = dept.OrderNum;
            deptHis.Dept = dept;
            // UnitId is copied only when set, so unmapped departments leave it unset on the
            // snapshot.
            if (dept.UnitId != 0)
            {
                deptHis.UnitId = dept.UnitId;
            }            
            // Requires dept.DeptGroup to be loaded; both creation paths set it before calling.
            deptHis.DeptGroupId = dept.DeptGroup.DeptGroupId;
            deptHis.DeptUnitId = deptHis.DeptUnitId;
            // Root departments (ParentNodeId 0) leave both parent columns of the snapshot unset.
            if (dept.ParentNodeId != 0)
            {
                deptHis.ParentDeptId = dept.ParentDeptId;
                deptHis.ParentNodeId = dept.ParentNodeId;
            }            
            // The snapshot's validity starts now; UpdateDept and UpdateParentDept later close it
            // by setting EndTime and the Stop state.
            deptHis.StartTime = DateTime.Now;
            deptHis.State = dept.State;
            deptHis.NodeType = dept.NodeType;
            deptHis.NodeLevel = dept.NodeLevel;
            return deptHis;
        }

        /// <summary>
        /// 建立部门树根
        /// </summary>
        /// <param name="dept">部门实体</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept CreateDeptRoot(VALRELIO.Org.Entities.Dept dept)
        {            
            // Root creation validates the same three rules as child creation. Here the exception
            // carries the fixed text "DEPT" rather than the metadata alias.
            if (string.IsNullOrEmpty(dept.Name))
            {
                throw new OrgOptException(OrgOptException.NOT_NULL_NAME, "DEPT");
            }            
            // A null parent makes IsExitsDeptName test "F_PARENT_NODE_ID is null", so root names
            // must be unique among Normal roots.
            if (IsExitsDeptName(null, dept.Name, -1))
            {
                throw new OrgOptException(OrgOptException.EXIST_SAME_DEPT_NAME, dept.Name);                
            }
            // The code must be unused across all departments; -1 again disables self-exclusion.
            if (ObjectExtension.IsExitsDeptCode(dept.Code, -1, this.DataSourceName))
            {                
                throw new OrgOptException(OrgOptException.EXIST_SAME_DEPT_CODE, dept.Code);
            }           
            // Roots get fixed values: Normal state, level 0, leaf and Common type, whatever the
            // caller sent.
            dept.State = DeptState.Normal;
            dept.NodeLevel = 0;
            dept.IsLeaf = true;
            dept.NodeType = DeptNodeType.Common;
            // The root is appended after the highest OrderNum among Normal roots.
            dept.OrderNum = GetMaxDeptOrderId(null) + 1;
            // For a root, the code path and the name path are just its own code and name.
            dept.IndexCode = dept.Code;
            dept.FullDeptName = dept.Name;
            // 拼音简拼
            FillSpellCodeAndTimes(dept,true);
            if (!dept.DeptGroup.IsMapOrg)
            {
                dept.DeptGroup.IsMapOrg = false;
            }            
            // Each root owns its own DeptGroup, which is activated and placed after the highest
            // group OrderNum. The caller must supply dept.DeptGroup, including its ViewType.
            dept.DeptGroup.State = OrgState.Normal;
            dept.DeptGroup.OrderNum = GetMaxOrgOrderId()+1;
            // The group is inserted before the department, so the department row can reference its
            // generated DeptGroupId.
            IDeptGroupService orgService = ServiceFactory.GetService<IDeptGroupService>();
            // The DeptGroupId is assigned here; GetHistoryInfo reads it below.
            orgService.InsertEntity(dept.DeptGroup);
            this.InsertEntity(dept);
            dept.AcceptChanges();
            // A root's FullDeptId is its own ID alone, e.g. "42", which becomes the prefix of
            // every descendant path.
            string fullId = dept.DeptId.ToString();
            //写入组织树结构表T_ORG_DEPT_REL
            ServiceFactory.GetService<IDeptRelService>().CreateDeptRels(fullId);            
            IDeptHistoryService deptHistorysService = ServiceFactory.GetService<IDeptHistoryService>();
            // The root snapshot has no ParentHstrId and no parent IDs.
            VALRELIO.Org.Entities.DeptHistory deptHis = GetHistoryInfo(dept, fullId);
            deptHistorysService.InsertEntity(deptHis);
            // As in child creation, FullDeptId and DeptHstrId exist only after the inserts and are
            // saved in a second write.
            dept.FullDeptId = fullId;            
            dept.DeptGroup = dept.DeptGroup;
            dept.DeptHstrId = deptHis.DeptHstrId;
            // Second save of the root row, persisting FullDeptId and DeptHstrId.
            this.SaveChanges(dept);
            //处理节点业务和级别
            if (!string.IsNullOrEmpty(dept.UnitBizTypeId))
            {
                // Roots may carry biz and level types; no post-type step exists here because roots
                // are forced to Common.
                CreateUnitBizType(dept);
            }
            if (!string.IsNullOrEmpty(dept.UnitLevelTypeId))
            {
                CreateUnitLevelType(dept);
            }           
            // Same sync rule as for children, but the change log has no parent information.
            if (!dept.DeptGroup.IsMapOrg)
            {
                //同步--日志和消息               
                OrgUnitChangeLog changelog = ObjectExtension.GetOrgUnitChangeLog(dept.DeptId, dept.Code, dept.LastUpdateTime);
                VALRELIO.Org.ObjectUpdateInterface.OrgUnitUpdateInfo updateInfo = ObjectExtension.GetOrgUintUpdateDeptInfo(dept, changelog);
                ObjectExtension.DeptSyncsService(updateInfo, OperationType.Add);
            }           
            // Returns the passed instance with its generated IDs filled.
            return dept;
        }

        /// <summary>
        /// 更新部门
        /// </summary>
        /// <param name="dept">部门实体</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept UpdateChildDept(VALRELIO.Org.Entities.Dept dept)
        {                                   
            // UpdateDept is invoked through the IDeptService instance resolved from ServiceFactory
            // instead of being called directly on this object.
            dept = ServiceFactory.GetService<IDeptService>().UpdateDept(dept);
            // UpdateDept sets IsNeedMessage only when biz, level or post relations were rebuilt;
            // only then is the role cache message broadcast.
            if (dept.IsNeedMessage)
            {
                MessageUtils.SendMessaeg("roleCacheUpdate", null);
            }
            // Returns what UpdateDept returned: the caller's object normally, or the stored copy
            // when nothing changed.
            return dept;
        }

        /// <summary>
        /// 更新部门
        /// </summary>
        /// <param name="dept">部门实体</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept UpdateDept(VALRELIO.Org.Entities.Dept dept)
        {
            //修改节点业务和级别            
            bool isUpdateRoleAuth = false;
            // pdept stays null for a root (ParentNodeId 0), and several branches below switch on
            // that.
            VALRELIO.Org.Entities.Dept pdept = null;
            // currentDept is the stored state, with flattened type strings via GetDeptByDeptId,
            // while dept is the caller's desired state. Changes are copied field by field onto
            // currentDept, and currentDept is what gets saved.
            VALRELIO.Org.Entities.Dept currentDept = this.GetDeptByDeptId(dept.DeptId);
            // The code before any change is kept for the change log sent at the end.
            String oldcode = currentDept.Code;
            //如果父节点部门ID不为0，则获取父节点部门信息
            if (dept.ParentNodeId != 0)
            {
                // The parent is reloaded to rebuild path prefixes; the caller's ParentNodeId is
                // not changed by this method.
                pdept = GetEntity(dept.ParentNodeId);
            }
            //更改名称
            if (!currentDept.Name.Equals(dept.Name))
            {
                // Rename check among children of dept.ParentDeptId, excluding the department
                // itself by passing its ID.
                if (IsExitsDeptName(dept.ParentDeptId, dept.Name,dept.DeptId))
                {
                    throw new OrgOptException(OrgOptException.EXIST_SAME_DEPT_NAME, dept.Name);
                }
                // Descendant names are rewritten before the node itself is changed.
                if (pdept != null)
                {
                    // Sends the new prefix, the old prefix and a LIKE pattern on FullDeptId
                    // covering descendants. Example: old name path "Co/Sales", parent "Co", new
                    // name "Market" gives new prefix "Co/Market/" and old prefix "Co/Sales/". The
                    // trailing slashes keep a sibling like "Co/Sales2" out.
                    DeptSqlUtils.UpdateDeptFullName(pdept.FullDeptName + "/" + dept.Name + "/", currentDept.FullDeptName + "/", currentDept.FullDeptId + "/%", this.DataSourceName); //更新所有子节点的FullName
                    currentDept.FullDeptName = pdept.FullDeptName + "/" + dept.Name;
                }
                else
                {
                    // Root variant: the new name alone is the prefix, e.g. "Market/".
                    DeptSqlUtils.UpdateDeptFullName(dept.Name + "/", currentDept.FullDeptName + "/", currentDept.FullDeptId + "/%", this.DataSourceName); //更新所有子节点的FullName
                    currentDept.FullDeptName = dept.Name;
                }
                // The name is assigned after the descendant SQL, which therefore still reads the
                // old FullDeptName above.
                currentDept.Name = dept.Name;
            }
            //更改编码
            if (!currentDept.Code.Equals(dept.Code))
            {
                // Code change check across all departments except this one.
                if (ObjectExtension.IsExitsDeptCode(dept.Code, dept.DeptId, this.DataSourceName))
                {
                    throw new OrgOptException(OrgOptException.EXIST_SAME_DEPT_CODE, dept.Code);
                }
                if (pdept != null)
                {
                    // Same prefix rewrite as for names, applied to IndexCode, e.g. "HQ/S1/"
                    // becomes "HQ/S2/" for every descendant.
                    DeptSqlUtils.UpdateDeptFullCode(pdept.IndexCode + "/" + dept.Code + "/", currentDept.IndexCode + "/", currentDept.FullDeptId + "/%", this.DataSourceName);
                    currentDept.IndexCode = pdept.IndexCode + "/" + dept.Code;
                }
                else
                {
                    // Root variant of the code rewrite: the new code alone becomes the prefix.
                    DeptSqlUtils.UpdateDeptFullCode(dept.Code + "/", currentDept.IndexCode + "/", currentDept.FullDeptId + "/%", this.DataSourceName);
                    currentDept.IndexCode = dept.Code;
                }
                // The code is assigned after the descendant rewrite, so the old IndexCode was
                // still available above.
                currentDept.Code = dept.Code;
            }
            //拼音简拼
            if (string.IsNullOrEmpty(currentDept.PinYin) || !currentDept.PinYin.Equals(dept.PinYin))
            {
                // The caller's PinYin replaces the stored one whenever they differ, so sending an
                // empty value clears it. The step below then regenerates it from the name.
                currentDept.PinYin = dept.PinYin;
            }
            if (string.IsNullOrEmpty(currentDept.JianPin) || !currentDept.JianPin.Equals(dept.JianPin))
            {
                currentDept.JianPin = dept.JianPin;
            }            
            // Empty spelling fields are regenerated from the new name, so a rename combined with
            // blank PinYin and JianPin refreshes both.
            if (string.IsNullOrEmpty(currentDept.PinYin))
            {
                currentDept.PinYin = SpellCodeHelper.GetAllPYLetters(dept.Name).ToUpper();
            }
            if (string.IsNullOrEmpty(currentDept.JianPin))
            {
                currentDept.JianPin = SpellCodeHelper.GetFirstPYLetter(dept.Name).ToUpper();
            }
            if (currentDept.NodeLevel == 0 && pdept != null)
            {
                dept.NodeLevel = pdept.NodeLevel + 1;
            }
            if (currentDept.OrderNum == 0)
            {
                currentDept.OrderNum = GetMaxDeptOrderId(pdept.DeptId) + 1;
            }
            //判断父部门是否为叶子结点，如果是则修改为非叶子结点，保存
            if (pdept != null)
            {
                // Saving the parent as non-leaf happens even if the early return below then skips
                // the rest.
                if (pdept.IsLeaf)
                {
                    pdept.IsLeaf = false;
                    this.SaveChanges(pdept);
                }
            }            
            // Early exit when nothing effective changed: no tracked property on currentDept, equal
            // type-ID strings, and either no group given, a non-root, or the same view type. No
            // history, relation or sync work is done, and the stored copy is returned. Type
            // strings compare as text, so "3,7" and "7,3" count as a change.
            if (currentDept.GetChangeSummary().ChangedProperties.Length == 0 && dept.UnitBizTypeId == currentDept.UnitBizTypeId && dept.UnitLevelTypeId == currentDept.UnitLevelTypeId
                && dept.PostTypeId == currentDept.PostTypeId && (dept.DeptGroup == null || pdept != null || currentDept.DeptGroup.ViewType.Id == dept.DeptGroup.ViewType.Id))
            {
                return currentDept; 
            }
            // Once changes are known, the timestamp is refreshed and the row saved. AcceptChanges
            // clears tracking so the second save below only sends DeptHstrId.
            currentDept.LastUpdateTime = DateTime.Now;
            this.SaveChanges(currentDept);
            currentDept.AcceptChanges();
            //单位类型不为空并且是一级单位
            if (dept.DeptGroup != null && pdept == null)
            {               
                // The group row itself is updated before the SQL below moves the subtree onto it.
                if (currentDept.DeptGroup.ViewType.Id != dept.DeptGroup.ViewType.Id)
                {
                    IDeptGroupService orgService = ServiceFactory.GetService<IDeptGroupService>();
                    VALRELIO.Org.Entities.DeptGroup org = orgService.GetEntity(dept.DeptGroup.DeptGroupId);
                    org.ViewType = dept.DeptGroup.ViewType;
                    orgService.SaveChanges(org);

                    //2013-12-24 增加更新组织信息
                    // 迁移场景，此部门是一级部门
                    string sql1 = "update T_ORG_DEPT set F_DEPT_GROUP_ID=" + dept.DeptGroup.DeptGroupId + " where F_STATE='0' and concat(F_FULL_DEPT_ID,'/') like '" + currentDept.FullDeptId + "/%'";
                    // Moves the node and all Normal descendants to the group. Appending "/" before
                    // the LIKE matches the node itself and its descendants: for path "1/5", "1/5/"
                    // and "1/5/9/" match but "1/50/" does not.
                    GSqlDataAccess.ExecuteNonQuery(this.DataSourceName, sql1);
                    // The same group reassignment is applied to the Normal history rows of the
                    // subtree.
                    string sql2 = "update T_ORG_DEPT_HISTORY set F_DEPT_GROUP_ID=" + dept.DeptGroup.DeptGroupId + " where F_STATE='0' and concat(F_FULL_DEPT_ID,'/') like '" + currentDept.FullDeptId + "/%'";
                    GSqlDataAccess.ExecuteNonQuery(this.DataSourceName, sql2);                   
                }
            }
            // History rotation: the snapshot named by the caller's DeptHstrId is closed, and a
            // fresh one is inserted from currentDept.
            IDeptHistoryService deptHistorysService = ServiceFactory.GetService<IDeptHistoryService>();
            // The lookup uses dept.DeptHstrId from the request, so the caller must send the
            // current history ID for the old row to be closed.
            VALRELIO.Org.Entities.DeptHistory deptHis = deptHistorysService.GetEntity(dept.DeptHstrId);
            // A missing snapshot is skipped; a new one is still inserted below.
            if(deptHis!=null)
            {
                deptHis.EndTime = DateTime.Now;
                deptHis.State = DeptState.Stop;
                deptHistorysService.SaveChanges(deptHis);
            }
            // The new snapshot reflects the saved currentDept, including any rewritten paths.
            deptHis = GetHistoryInfo(currentDept, currentDept.FullDeptId);
            //增加新建，避免生成新记录之后，其他节点无法获取
            if (pdept!=null && (pdept.DeptHstrId != 0))
            {
                // The parent link is set only when the parent has a snapshot ID.
                deptHis.ParentHstrId = pdept.DeptHstrId;                
            }
            // The leaf flag is copied from the department because GetHistoryInfo does not set it.
            deptHis.IsLeaf = currentDept.IsLeaf;
            // Inserting assigns the new DeptHstrId, which is stored on the department next.
            deptHistorysService.InsertEntity(deptHis);            
            // Later rotations find this snapshot through the DeptHstrId stored here.
            currentDept.DeptHstrId = deptHis.DeptHstrId;             
            // The parent's snapshot is loaded by the link just set, so it can lose its leaf flag
            // if needed.
            VALRELIO.Org.Entities.DeptHistory ph = deptHistorysService.GetEntity(deptHis.ParentHstrId);
            if (ph != null && ph.IsLeaf)
            {
                ph.IsLeaf = false;
                deptHistorysService.SaveChanges(ph);
            }                         
            // Persists the new DeptHstrId on the department row.
            this.SaveChanges(currentDept);            
            //单位类型
            if ((!string.IsNullOrEmpty(dept.UnitBizTypeId) && !dept.UnitBizTypeId.Equals(currentDept.UnitBizTypeId)) || (!string.IsNullOrEmpty(currentDept.UnitBizTypeId)&& string.IsNullOrEmpty(dept.UnitBizTypeId)))
            {
                // Biz relations are replaced wholesale: all rows are deleted, then recreated from
                // the new string. This runs when a non-empty new value differs from the stored
                // one, or when a stored value is cleared.
                isUpdateRoleAuth = true;
                DeptSqlUtils.DeleteDeptBizRels(dept.DeptId, this.DataSourceName);                
                if(!string.IsNullOrEmpty(dept.UnitBizTypeId))
                {
                    CreateUnitBizType(dept);
                }                
            }
            //单位级别
            if ((!string.IsNullOrEmpty(dept.UnitLevelTypeId) && !dept.UnitLevelTypeId.Equals(currentDept.UnitLevelTypeId))|| (!string.IsNullOrEmpty(currentDept.UnitLevelTypeId)&& string.IsNullOrEmpty(dept.UnitLevelTypeId)))
            {
                // Level relations follow the same delete-and-recreate rule and also mark the role
                // rules for refresh.
                isUpdateRoleAuth = true;
                DeptSqlUtils.DeleteLevelTypeRels(dept.DeptId, this.DataSourceName);
                if(!string.IsNullOrEmpty(dept.UnitLevelTypeId))
                {
                    CreateUnitLevelType(dept);
                }          
            }
            //岗位类型
            if ((dept.NodeType.Equals(DeptNodeType.Position) && !string.IsNullOrEmpty(dept.PostTypeId) && !dept.PostTypeId.Equals(currentDept.PostTypeId))|| (!string.IsNullOrEmpty(currentDept.PostTypeId) && string.IsNullOrEmpty(dept.PostTypeId)))
            {
                // Post types are set or changed only for Position nodes, but a cleared PostTypeId
                // removes rows for any node type.
                isUpdateRoleAuth = true;
                DeptSqlUtils.DeletePostTypeRels(dept.DeptId, this.DataSourceName);
                if(!string.IsNullOrEmpty(dept.PostTypeId))
                {
                    CreatePostType(dept);
                }                
            }
            // Any relation rebuild triggers a refresh of the role conditions for this node type.
            // IsNeedMessage then tells UpdateChildDept to broadcast the cache message.
            if (isUpdateRoleAuth)
            {
                //修改对人/岗/部门授权里的动态SQL                
                ObjectExtension.UpdateRoleDeptCondition(dept.NodeType.Value);
                // This flag is set on the returned dept, which is where UpdateChildDept reads it.
                dept.IsNeedMessage = true;
            }
            //同步--日志和消息
            //上级节点编码
            string pCode = pdept == null ? string.Empty : pdept.Code;
            //是否更新组织
            if(!currentDept.DeptGroup.IsMapOrg)
            {
                // The change log carries the parent's code, or an empty string for a root, and the
                // code from before the update.
                OrgUnitChangeLog changelog = ObjectExtension.GetOrgUnitChangeLog(dept.DeptId, dept.Code, dept.LastUpdateTime, dept.ParentNodeId, pCode, oldcode);
                VALRELIO.Org.ObjectUpdateInterface.OrgUnitUpdateInfo updateinfo = ObjectExtension.GetOrgUintUpdateDeptInfo(dept, changelog);
                ObjectExtension.DeptSyncsService(updateinfo, OperationType.Update);
            }            
            // Returns the caller's object, not currentDept, so derived values recomputed above are
            // not on the returned instance.
            return dept;
        }

        /// <summary>
        /// 为岗位类型的部门创建岗位业务
        /// </summary>
        /// <param name="dept"></param>
        private void CreatePostType(VALRELIO.Org.Entities.Dept dept)
        {
            // Each comma-separated element must parse as a long. For example, "3,,7" makes
            // long.Parse throw on the empty element before Flush is reached.
            string[] poids = dept.PostTypeId.Split(',');
            // All relation rows go through one entity session that is disposed at the end of the
            // using block.
            using (IEntitySession session = ObjectExtension.GetEntitySession(this.DataSourceName, true))
            {
                foreach (string id in poids)
                {
                    // One PostTypeRel is created per ID, pointing at the department passed in.
                    VALRELIO.Org.Entities.PostTypeRel posrel = new VALRELIO.Org.Entities.PostTypeRel();
                    posrel.Dept = dept;
                    // The post type is a stub carrying only its key, enough to reference an
                    // existing type row.
                    VALRELIO.Org.Entities.PostType postType = new VALRELIO.Org.Entities.PostType();
                    postType.Id = long.Parse(id);
                    posrel.PostType = postType;
                    session.Insert(posrel);
                }
                // Flush sends the queued inserts; it is reached only if every ID parsed.
                session.Flush();
            }
        }

        /// <summary>
        /// 为部门类型的部门创建部门级别
        /// </summary>
        /// <param name="dept"></param>
        private void CreateUnitLevelType(VALRELIO.Org.Entities.Dept dept)
        {
            // Same pattern as CreatePostType, for DeptLevelTypeRel rows built from
            // UnitLevelTypeId.
            string[] lids = dept.UnitLevelTypeId.Split(',');
            using (IEntitySession session = ObjectExtension.GetEntitySession(this.DataSourceName, true))
            {
                foreach (string id in lids)
                {
                    VALRELIO.Org.Entities.DeptLevelTypeRel levelrel = new VALRELIO.Org.Entities.DeptLevelTypeRel();
                    levelrel.Dept = dept;
                    VALRELIO.Org.Entities.DeptLevelType levelType = new VALRELIO.Org.Entities.DeptLevelType();
                    levelType.Id = long.Parse(id);
                    levelrel.LevelType = levelType;
                    session.Insert(levelrel);
                }
                //执行
                session.Flush();
            }
        }

        /// <summary>
        /// 为部门类型的部门创建部门业务
        /// </summary>
        /// <param name="dept"></param>
        private void CreateUnitBizType(VALRELIO.Org.Entities.Dept dept)
        {
            // Same pattern again for DeptBizTypeRel rows built from UnitBizTypeId; a malformed
            // element throws before Flush.
            string[] bids = dept.UnitBizTypeId.Split(',');
            using (IEntitySession session = ObjectExtension.GetEntitySession(this.DataSourceName, true))
            {
                foreach (string id in bids)
                {
                    VALRELIO.Org.Entities.DeptBizTypeRel bizrel = new VALRELIO.Org.Entities.DeptBizTypeRel();
                    bizrel.Dept = dept;
                    VALRELIO.Org.Entities.DeptBizType bizType = new VALRELIO.Org.Entities.DeptBizType();
                    bizType.Id = long.Parse(id);
                    bizrel.BizType = bizType;
                    session.Insert(bizrel);
                }
                session.Flush();
            }
        }

        /// <summary>
        /// 根据父部门ID获取部门
        /// </summary>
        /// <param name="deptId">部门ID</param>
        /// <param name="includeDummyDept">是否包含虚节点</param>
        /// <param name="includePost">是否包含岗位树，false不包含</param>
        /// <param name="includeAllChildDepts">是否包含子孙节点，false不包含</param>
        /// <returns>VALRELIO.Org.Entities.Dept[]部门实体集合</returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept[] GetChildDepts(long deptId, bool includeDummyDept, bool includePost, bool includeAllChildDepts)
        {            
            // Only Normal departments are returned by every branch below.
            Filter filter = Filter.Equal("State", DeptState.Normal);
            // Subtree mode returns the node plus every descendant matched by the path prefix, and
            // ignores includeDummyDept.
            if (includeAllChildDepts)
            {
                VALRELIO.Org.Entities.Dept dept = GetEntity(deptId);
                // The "/%" suffix limits the match to descendants, e.g. "1/5/%" matches "1/5/9"
                // but not "1/50". The Equal clause adds the node itself.
                filter &= (Filter.Like("FullDeptId", dept.FullDeptId + "/%") | Filter.Equal("DeptId", dept.DeptId));
            }
            else
            {
                // Without dummies, children are found by ParentDeptId, which also reaches children
                // held under dummy nodes whose ParentDeptId points here, while the dummies
                // themselves are excluded.
                if (!includeDummyDept)
                {
                    // This means a dummy node's children appear as if they were direct children of
                    // this department.
                    filter &= Filter.Equal("ParentDeptId", deptId) & Filter.NotEqual("NodeType", DeptNodeType.Dummy);
                }
                else
                {
                    // With dummies, only direct tree children by ParentNodeId are returned,
                    // including dummies but not their children.
                    filter &= Filter.Equal("ParentNodeId", deptId);
                }
            }
            // Position nodes are excluded unless includePost is true, in either mode.
            if (!includePost)
            {
                filter &= Filter.NotEqual("NodeType", DeptNodeType.Position);
            }
            // Results are ordered by OrderNum, the sibling order kept by the create and move
            // methods.
            Criteria deptCriteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            var depts = GetEntityList(deptCriteria);
            return depts.ToArray();
        }
        /// <summary>
        /// 优化树查询，提高加载速度。尽量不用在实体转换上用时。
        /// </summary>
        /// <param name="deptId"></param>
        /// <param name="includeDummyDept"></param>
        /// <param name="includePost"></param>
        /// <param name="includeAllChildDepts"></param>
        /// <returns></returns>
        protected override VALRELIO.Org.Entities.DeptQuery[] GetChildDeptList(long deptId, bool includeDummyDept, bool includePost, bool includeAllChildDepts)
        {
            // Same filters as GetChildDepts, but read through the DeptQuery query entity instead
            // of full Dept entities.
            Filter filter = Filter.Equal("State", DeptState.Normal);
            if (includeAllChildDepts)
            {
                VALRELIO.Org.Entities.Dept dept = GetEntity(deptId);
                filter &= (Filter.Like("FullDeptId", dept.FullDeptId + "/%") | Filter.Equal("DeptId", dept.DeptId));
            }
            else
            {
                if (!includeDummyDept)
                {
                    filter &= Filter.Equal("ParentDeptId", deptId) & Filter.NotEqual("NodeType", DeptNodeType.Dummy);
                }
                else
                {
                    filter &= Filter.Equal("ParentNodeId", deptId);
                }
            }
            if (!includePost)
            {
                filter &= Filter.NotEqual("NodeType", DeptNodeType.Position);
            }
            Criteria deptCriteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            // The query service is resolved by entity name and cast to IQueryEntityService.
            IQueryEntityService query = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService("VALRELIO.Org.DeptQuery") as IQueryEntityService;
            // The returned list is cast to IList of DeptQuery, matching the entity name given
            // above.
            IList<DeptQuery> depts= (IList<DeptQuery>)query.GetEntityList(deptCriteria);
            return depts.ToArray();
        }
        /// <summary>
        /// 根据父部门编码获取子部门数
        /// </summary>
        /// <param name="deptCode">部门编码</param>
        /// <param name="includeDummyDept">是否包含虚节点</param>
        /// <param name="includeAllChildDepts">是否包含子孙节点，false不包含</param>
        /// <returns>VALRELIO.Org.Entities.Dept[]部门实体集合</returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept[] GetChildDeptsByCode(string deptCode, bool includeDummyDept, bool includeAllChildDepts)
        {
            // The parent is resolved by code among Normal departments only.
            VALRELIO.Org.Entities.Dept pdept = GetDeptByDeptCode(deptCode);           
            IList<VALRELIO.Org.Entities.Dept> depts = null;
            // Default filter: direct tree children of the department found by code.
            Filter filter = Filter.Equal("ParentNodeId", pdept.DeptId);
            // In subtree mode the filter is replaced by path-prefix matching plus the node itself.
            if (includeAllChildDepts)
            {
                // The path prefix matches every descendant at any depth.
                filter = Filter.Like("FullDeptId", pdept.FullDeptId + "/%") | Filter.Equal("DeptId", pdept.DeptId);
            }
            // The Normal-state filter is combined with whichever branch runs below.
            Filter stateFt = Filter.Equal("State", DeptState.Normal);
            // Without dummies, direct children are taken by ParentDeptId so that children of dummy
            // nodes are included, while the dummies are removed.
            if (!includeDummyDept)
            {
                // In subtree mode the path filter is kept, and only the dummy exclusion is added.
                Criteria criteria = new Criteria().SetFilter(stateFt & (includeAllChildDepts ? filter : Filter.Equal("ParentDeptId", pdept.DeptId)) & Filter.NotEqual("NodeType", DeptNodeType.Dummy)).AddSortsAsc("OrderNum");
                depts = GetEntityList(criteria);
            }
            else
            {
                // With dummies, the default ParentNodeId filter or the subtree filter is used
                // unchanged.
                Criteria criteria = new Criteria().SetFilter(filter & stateFt).AddSortsAsc("OrderNum");
                depts = GetEntityList(criteria);
            }
            return depts.ToArray();
        }
        /// <summary>
        /// 取得完整部门树
        /// </summary>
        /// <returns>VALRELIO.Org.Entities.Dept[]部门实体集合</returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept[] GetAllDepts()
        {
            IList<VALRELIO.Org.Entities.Dept> depts = null;
            // Sorting by NodeLevel first lists every node after all nodes of lower levels, so a
            // consumer can build the tree in one pass; OrderNum orders siblings.
            Criteria deptCriteria = new Criteria().SetFilter(Filter.Equal("State", DeptState.Normal)).AddSortsAsc("NodeLevel").AddSortsAsc("OrderNum");
            depts = GetEntityList(deptCriteria);
            return depts.ToArray();
        }
        /// <summary>
        /// 模糊查询组织：按组织编码、名称模糊查询
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="includeDummyDept"></param>
        /// <param name="viewTypeId">组织视图ID</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept[] GetDeptsByStr(string strKey, bool includeDummyDept, string viewTypeId)
        {            
            // Keyword search across the whole tree; an empty key lists every Normal department.
            Filter filter = Filter.Equal("State", DeptState.Normal);          
            // Code and spelling fields match by prefix and the name matches anywhere. The key is
            // upper-cased for PinYin and JianPin because those are stored upper-cased.
            if (!string.IsNullOrEmpty(strKey))
            {
                //支持全拼和简拼查询
                filter &= Filter.Like("Code", strKey, MatchMode.Start) | Filter.Like("Name", strKey, MatchMode.Anywhere) | Filter.Like("PinYin", strKey.ToUpper(), MatchMode.Start) | Filter.Like("JianPin", strKey.ToUpper(), MatchMode.Start);
            }
            // Dummy nodes are excluded unless requested.
            if (!includeDummyDept)
            {
                filter &= Filter.NotEqual("NodeType", DeptNodeType.Dummy);
            }
            // The view type is reached through DeptGroup.ViewType.Id, so it restricts results to
            // groups of that view.
            if (!string.IsNullOrEmpty(viewTypeId))
            {
                //2012.3.1 按部门视图查找
                filter &= Filter.Equal("DeptGroup.ViewType.Id", viewTypeId);
            }            
            // Results are ordered by OrderNum only, so nodes from different levels are
            // interleaved.
            Criteria deptCriteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            IList<VALRELIO.Org.Entities.Dept> _depts = GetEntityList(deptCriteria);
            return _depts.ToArray();
        }

        /// <summary>
        /// 根据级别查找部门集合
        /// </summary>
        /// <param name="nodeLevel">节点级别</param>
        /// <param name="includeDummyDept">是否包含虚拟部门</param>
        /// <param name="strKey">查询关键字：可以按编码、名称模糊查询</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept[] GetDeptsByNodeLevel(int nodeLevel, bool includeDummyDept, string strKey)
        {
            // Negative levels are clamped to 0, so they select roots.
            if (nodeLevel < 0)
            {
                nodeLevel = 0;
            }
            // Exact level match among Normal departments; 0 selects roots.
            Filter filter = Filter.Equal("NodeLevel", nodeLevel) & Filter.Equal("State", DeptState.Normal);
            if (!includeDummyDept)
            {
                filter &= Filter.NotEqual("NodeType", DeptNodeType.Dummy);
            }
            if (!string.IsNullOrEmpty(strKey))
            {
                //支持全拼和简拼查询
                filter &= Filter.Like("Code", strKey, MatchMode.Start) | Filter.Like("Name", strKey, MatchMode.Anywhere) | Filter.Like("PinYin", strKey.ToUpper(), MatchMode.Start) | Filter.Like("JianPin", strKey.ToUpper(), MatchMode.Start);
            }
            Criteria deptCriteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            IList<VALRELIO.Org.Entities.Dept> _depts = GetEntityList(deptCriteria);
            return _depts.ToArray();
        }
        /// <summary>
        /// 节点移动 
        /// </summary>
        /// <param name="deptId">移动部门id</param>
        /// <param name="newParentId">新的父部门id</param>
        /// <returns>0成功，1上级节点不存在，2节点锁定不能移动，3不允许移动到自身以及自身的子节点下,4目标节点已被锁定无法移动，5目标部门已停用节点无法移动</returns>
        [Generated]protected override int ChangeParentDept(long deptId, long newParentId)
        {
            // Defaults to 0, returned if UpdateParentDept returns normally.
            int rt = 0;
            // The move runs in a transaction scope with Required propagation. Complete is only
            // reached when UpdateParentDept returns without throwing.
            using (DefaultTransactionScope tx = new DefaultTransactionScope(PropagationOption.Required))
            {
                rt = ServiceFactory.GetService<IDeptService>().UpdateParentDept(deptId, newParentId);
                // Complete is reached for every return code, including refusal codes 1, 2, 4 and
                // 5.
                tx.Complete();
            }
            // The role cache message is sent after the scope ends, on every normal return,
            // including refusals.
            MessageUtils.SendMessaeg("roleCacheUpdate", null);
            return rt;
        }

        /// <summary>
        /// 更新父部门
        /// </summary>
        /// <param name="deptId">部门id</param>
        /// <param name="newParentId">新的父部门</param>
        /// <returns>0成功，1上级节点不存在，2节点锁定不能移动，3不允许移动到自身以及自身的子节点下,4目标节点已被锁定操作无法执行，5目标部门已停用无法执行</returns>
        [Generated]protected override int UpdateParentDept(long deptId, long newParentId)
        {
            // Stays empty for roots. It receives the old parent path and is used later to refresh
            // the role cache.
            string oldFullId = string.Empty;
            // The department must exist; its State and LockOn are read first.
            VALRELIO.Org.Entities.Dept currentDept = GetEntity(deptId);
            // Returns 1 when the department being moved is itself stopped.
            if (currentDept.State.Equals(DeptState.Stop))
            { 
                return 1; //部门已经停用
            }
            // Returns 2 when the department is locked.
            if (currentDept.LockOn)
            {
                return 2; //节点锁定 不能移动
            }            
            // pdept stays null when newParentId is 0, meaning the department becomes a root.
            VALRELIO.Org.Entities.Dept pdept = null;
            // 0 means move to the root level, where there is no parent to load.
            if (newParentId != 0)
            {
                pdept = GetEntity(newParentId);
            }
            // Checks the name among the new siblings (0 means roots). -1 disables self-exclusion,
            // so the department's own row counts if it already sits under newParentId.
            if(IsExitsDeptName(newParentId, currentDept.Name,-1))
            {
                throw new OrgOptException(OrgOptException.EXIST_SAME_DEPT_NAME, currentDept.Name);                
            }
            //目标节点已被锁定
            if(pdept!=null && pdept.LockOn)
            {
                // Returns 4 when the target parent is locked.
                return 4; 
            }
            //目标节点已停用
            if(pdept!=null && pdept.State.Equals(DeptState.Stop))
            {
                // Returns 5 when the target parent is stopped.
                return 5; 
            }
            // Only non-roots have a '/' in their path. oldFullId becomes the old parent's path,
            // e.g. "1/5/9" gives "1/5".
            if (currentDept.FullDeptId.IndexOf('/') > 0)
            {
                // The parent path is everything before the last separator.
                oldFullId = currentDept.FullDeptId.Substring(0, currentDept.FullDeptId.LastIndexOf('/'));
                //清除职务授权表T_ORG_ROLE_INST中相关迁移量
                ObjectExtension.DeleteRoleCacheStateByDeptID(currentDept.ParentNodeId, newParentId, currentDept.DeptId);
            }
            //部门调岗处理
            if (currentDept.NodeType.Equals(DeptNodeType.Position))
            {
                // Moving a Position also moves the people holding it. Each holder's relations are
                // rewritten against the old and new parent departments.
                IUserRelService userrelService = ServiceFactory.GetService<IUserRelService>();
                //获取调岗人集合
                VALRELIO.Org.Entities.QueryUser[] users = userrelService.GetUserRelsByPostId(deptId);
                // Runs once per holder; each iteration ends by stopping that holder's original
                // post relation.
                foreach (VALRELIO.Org.Entities.QueryUser user in users)
                {                    
                    //判断调岗人在原部门是否有岗位,并且岗位数1-任职方式是否相同,并且岗位数>0
                    VALRELIO.Org.Entities.QueryUser[] posUser = userrelService.GetPostQueryUsersByDeptId(currentDept.ParentNodeId, user.UserId);
                    // The post's parent column is changed by SQL inside the loop, once per holder
                    // and before that holder's relations are rewritten. If there are no holders
                    // this statement does not run.
                    GSqlDataAccess.ExecuteNonQuery(this.DataSourceName, "update T_ORG_DEPT set F_PARENT_NODE_ID=" + newParentId + " where F_DEPT_ID=" + deptId);
                    // Single-post case: the holder has exactly one post under the old parent.
                    if (posUser != null && posUser.Length == 1)
                    {
                        //1-判断调岗人是否在原部门也有任职关系,如果有，则删除
                        VALRELIO.Org.Entities.UserRel oldrel = userrelService.GetUserRelByUserIdAndDeptId(user.UserId, currentDept.ParentNodeId);
                        // The relation to the old parent department, if any, is stopped.
                        if (oldrel != null)
                        {
                            //删除调岗人在原部门的关系
                            ObjectExtension.stopUserRel(null, oldrel.UserRelId,this.DataSourceName);
                        }
                        //2-判断调岗人在调岗后的部门是否已存在关系,如果是"兼任"，则更新该关系为"主任"；并移除调岗人在调岗岗后部门下"主任"岗位的关系；再设置调岗人本部门"主任"岗位为"主岗"
                        VALRELIO.Org.Entities.UserRel newrel = userrelService.GetUserRelByUserIdAndDeptId(user.UserId, newParentId);
                        // If the holder already belongs to the new parent department, the main and
                        // part-time flags are reconciled.
                        if (newrel != null)
                        {
                            // The flags are reconciled only when the two relations differ in
                            // IsMainRel; equal flags fall to the else branch.
                            if (newrel.IsMainRel != posUser[0].IsMainRel) //***如果调岗人在调岗岗位已经是"主任",则不需要进行"主/兼"关系的修改***
                            {
                                // The relation in the new department is the main one.
                                if (newrel.IsMainRel == 1)
                                {
                                    //设置调岗人在调岗部门下的关系为"属岗关系"
                                    if (oldrel != null && !oldrel.IsBelongsPost)
                                    {
                                        // The old relation is marked as belonging to a post before
                                        // the new post relation is added.
                                        oldrel.IsBelongsPost = true;
                                        userrelService.SaveChanges(oldrel);
                                        oldrel.AcceptChanges();//if not,the IsBelongsPost change will be lost
                                    }
                                    //为调岗人在调岗部门下添加岗位职务
                                    userrelService.AddUserToUserRel(new VALRELIO.Org.Entities.User() { UserId = posUser[0].UserId },new VALRELIO.Org.Entities.Dept() {DeptId = deptId},newrel.IsMainRel,1,user.IsLeader, false, true);
                                }
                                else
                                {
                                    //移除新岗位
                                    ObjectExtension.stopUserRel(newrel, 0,this.DataSourceName);
                                    //添加新岗位                                
                                    userrelService.AddUserToUserRel(new VALRELIO.Org.Entities.User() { UserId = posUser[0].UserId }, newrel.Dept, posUser[0].IsMainRel, 0, newrel.IsLeader, true, true);
                                    //查询新岗位下的其他岗位任职人员,并重新添加
                                    VALRELIO.Org.Entities.QueryUser[] postUsers = userrelService.GetPostQueryUsersByDeptId(newParentId, user.UserId);
                                    // Other post holders under the new parent for this person are
                                    // stopped and re-added with the moved post's main flag.
                                    if (postUsers != null && postUsers.Length > 0)
                                    {
                                        // Each such relation is stopped by its UserRelId and
                                        // re-added with the same user and department.
                                        foreach (VALRELIO.Org.Entities.QueryUser postUser in postUsers)
                                        {
                                            //查询用户反来查询Postuser
                                            ObjectExtension.stopUserRel(null, postUser.UserRelId, this.DataSourceName);
                                            // Re-added with IsMainRel taken from the moved post
                                            // relation and the holder's own IsLeader flag.
                                            userrelService.AddUserToUserRel(new VALRELIO.Org.Entities.User() { UserId = postUser.UserId }, new VALRELIO.Org.Entities.Dept() { DeptId = postUser.DeptId }, posUser[0].IsMainRel, 1, postUser.IsLeader, false, true);
                                        }
                                    }
                                    // Finally, the holder gets a relation to the department from
                                    // their original post record, using the moved post's main
                                    // flag.
                                    userrelService.AddUserToUserRel(new VALRELIO.Org.Entities.User() { UserId = user.UserId }, new VALRELIO.Org.Entities.Dept() { DeptId = user.DeptId }, posUser[0].IsMainRel, 1, user.IsLeader, false, true);
                                }
                            }
                            else
                            {
                                //新部门"兼岗",调岗人头衔依旧保留
                                userrelService.AddUserToUserRel(newrel.User, new VALRELIO.Org.Entities.Dept() { DeptId = user.DeptId }, newrel.IsMainRel, 1, newrel.IsLeader, false, true);
                            }
                        }
                        else
                        {
                            //添加调岗人"兼岗"关系
                            // 2016.10.11 增加主岗兼岗的判断
                            userrelService.AddUserToUserRel(new VALRELIO.Org.Entities.User() { UserId = posUser[0].UserId }, new VALRELIO.Org.Entities.Dept() { DeptId = newParentId }, posUser[0].IsMainRel, 0, false, true, true);
                            // When the holder had no relation to the new parent, two relations are
                            // added: one to the new parent department and one to the moved post.
                            userrelService.AddUserToUserRel(new VALRELIO.Org.Entities.User() { UserId = posUser[0].UserId }, new VALRELIO.Org.Entities.Dept() { DeptId = deptId }, posUser[0].IsMainRel, 1, false, false, true);
                        }
                    }
                    else if (posUser != null && posUser.Length > 1)
                    {                        
                        //3-判断调岗人在调岗后的部门是否已存在关系,如果存在即是兼由
                        VALRELIO.Org.Entities.UserRel newrel = userrelService.GetUserRelByUserIdAndDeptId(user.UserId, newParentId);
                        // Multi-post case: the holder has more than one post under the old parent.
                        if (newrel != null)
                        {
                            //添加调岗人"兼岗"关系
                            userrelService.AddUserToUserRel(new VALRELIO.Org.Entities.User() { UserId = posUser[0].UserId }, new VALRELIO.Org.Entities.Dept() { DeptId = deptId }, newrel.IsMainRel, 1, user.IsLeader, false, true);
                            //设置调岗人在调岗部门下的关系为"属岗关系"
                            if (!newrel.IsBelongsPost)
                            {
                                // The existing relation to the new department is marked as
                                // belonging to a post, if not already.
                                newrel.IsBelongsPost = true;
                                userrelService.SaveChanges(newrel);
                            }
                        }
                        else
                        {
                            //添加调岗到新部门的兼任关系
                            userrelService.AddUserToUserRel(new VALRELIO.Org.Entities.User() { UserId = posUser[0].UserId }, new VALRELIO.Org.Entities.Dept() { DeptId = newParentId }, 0, 0, false, true, true);
                            //添加调岗到兼岗部门(岗位)的关系
                            userrelService.AddUserToUserRel(new VALRELIO.Org.Entities.User() { UserId = posUser[0].UserId }, new VALRELIO.Org.Entities.Dept() { DeptId = deptId }, 0, 1, false, false, true);
                        }
                    }
                    //调岗以后，停用调岗人的原任职关系的岗位
                    ObjectExtension.stopUserRel(null, user.UserRelId, this.DataSourceName);
                }
            }
            // orgid receives the group the department ends up in; oldParentId is kept for the leaf
            // recheck near the end.
            long oldParentId = 0;
            long orgid = 0;
            // Only a non-root has siblings to renumber under an old parent.
            if (currentDept.ParentNodeId != 0)
            {
                // The old parent is remembered so its leaf flag can be recomputed after the move.
                oldParentId = currentDept.ParentNodeId;
                //更新同级菜单剩余菜单排序（最末尾）
                string sql1 = "update T_ORG_DEPT set F_ORDER_NUM=F_ORDER_NUM-1 where F_PARENT_NODE_ID=" + oldParentId + " and F_ORDER_NUM>" + currentDept.OrderNum;
                // Closes the gap left in the old sibling order. For example, siblings 1 to 5 with
                // the moved node at 3 leave 4 and 5 renumbered to 3 and 4.
                GSqlDataAccess.ExecuteNonQuery(this.DataSourceName, sql1);                                
            }            
            // Under a new parent the department joins that parent's group.
            if (pdept != null)//父ID不为0
            {
                // Under a Dummy parent, ParentDeptId comes from the dummy, as in child creation.
                if (pdept.NodeType.Equals(DeptNodeType.Dummy))
                {
                    // ParentDeptId is taken from the dummy's own ParentDeptId, so it names the
                    // nearest non-dummy ancestor.
                    currentDept.ParentDeptId = pdept.ParentDeptId;
                    currentDept.ParentNodeId = newParentId;
                    orgid = pdept.DeptGroup.DeptGroupId;
                }
                else if(!pdept.NodeType.Equals(DeptNodeType.Dummy))
                {                    
                    // Under a real parent, both parent columns point at it.
                    currentDept.ParentDeptId = newParentId;
                    currentDept.ParentNodeId = newParentId;
                    orgid = pdept.DeptGroup.DeptGroupId;
                }
            }
            else//父ID为0，平级菜单
            {
                // Becoming a root clears both parent columns and saves immediately. It then
                // creates a new group for the department, copying the old view type.
                currentDept.SetNull("ParentNodeId");
                currentDept.SetNull("ParentDeptId");
                this.SaveChanges(currentDept);
                //更新组织
                VALRELIO.Org.Entities.DeptGroup newDeptGroup = new VALRELIO.Org.Entities.DeptGroup();
                // The new group copies only the view type ID from the old group.
                newDeptGroup.ViewType = new VALRELIO.Org.Entities.ViewType() { Id = currentDept.DeptGroup.ViewType.Id };
                newDeptGroup.IsMapOrg = false;
                newDeptGroup.State = OrgState.Normal;
                newDeptGroup.OrderNum = GetMaxOrgOrderId() + 1;
                IDeptGroupService deptGroupService = ServiceFactory.GetService<IDeptGroupService>();
                // InsertEntity returns the new group's key, used as orgid below.
                orgid = deptGroupService.InsertEntity(newDeptGroup);                
            }
            // When the group changed, the node and its Normal descendants are moved to it in both
            // the dept and history tables, using the same "path plus slash" LIKE as in UpdateDept.
            if (currentDept.DeptGroup.DeptGroupId != orgid)
            {
                // The LIKE pattern is built from the path before the move, because FullDeptId is
                // only rewritten further down.
                string sql1 = "update T_ORG_DEPT set F_DEPT_GROUP_ID=" + orgid + " where F_STATE='0' and concat(F_FULL_DEPT_ID,'/') like '" + currentDept.FullDeptId + "/%'";
                GSqlDataAccess.ExecuteNonQuery(this.DataSourceName, sql1);                
                string sql2 = "update T_ORG_DEPT_HISTORY set F_DEPT_GROUP_ID=" + orgid + " where F_STATE='0' and concat(F_FULL_DEPT_ID,'/') like '" + currentDept.FullDeptId + "/%'";
                GSqlDataAccess.ExecuteNonQuery(this.DataSourceName, sql2);
            }
            // The department is appended after the last Normal child of its new parent, or after
            // the last root.
            currentDept.OrderNum = GetMaxDeptOrderId(newParentId) + 1;
            currentDept.LastUpdateTime = DateTime.Now;
            //新增--更新完整路径等信息，并写入机构和历史表中
            if (pdept != null)
            {
                // Paths are rebuilt from the new parent. For example, parent "1/7" with name path
                // "Co/Ops" and node 9 named "QA" gives "1/7/9" and "Co/Ops/QA".
                currentDept.NodeLevel = pdept.NodeLevel + 1;
                currentDept.IndexCode = pdept.IndexCode + "/" + currentDept.Code;
                currentDept.FullDeptName = pdept.FullDeptName + "/" + currentDept.Name;
                currentDept.FullDeptId = pdept.FullDeptId + "/" + currentDept.DeptId;
            }
            else
            {
                // As a root, the node's paths collapse to its own ID, code and name.
                currentDept.NodeLevel = 0; 
                currentDept.IndexCode = currentDept.Code;
                currentDept.FullDeptName = currentDept.Name;
                currentDept.FullDeptId = currentDept.DeptId.ToString();
            }
            //部门完整路径                        
            ServiceFactory.GetService<IDeptRelService>().CreateDeptRels(currentDept.FullDeptId);
            // History rotation: the current snapshot is closed and a new one is inserted with the
            // new parent data.
            IDeptHistoryService deptHistorysService = ServiceFactory.GetService<IDeptHistoryService>();
            // The current snapshot must exist, because its fields are read and written below.
            VALRELIO.Org.Entities.DeptHistory oldHistory = deptHistorysService.GetEntity(currentDept.DeptHstrId);
            //先更新原始记录
            oldHistory.EndTime = DateTime.Now;
            // The snapshot is closed with the Stop state, and its EndTime was set just above.
            oldHistory.State = DeptState.Stop;
            deptHistorysService.SaveChanges(oldHistory);
            //添加新机构历史记录
            VALRELIO.Org.Entities.DeptHistory newHistory = new VALRELIO.Org.Entities.DeptHistory();
            // The new snapshot is built field by field here instead of through GetHistoryInfo.
            newHistory.Name = currentDept.Name;
            newHistory.Code = currentDept.Code;
            newHistory.IndexCode = currentDept.IndexCode;
            newHistory.OrderNum = currentDept.OrderNum;
            newHistory.Dept = currentDept;
            // The new snapshot's DeptGroupId and DeptUnitId are copied from the previous snapshot.
            newHistory.DeptGroupId = oldHistory.DeptGroupId;
            newHistory.UnitId = currentDept.UnitId;
            newHistory.DeptUnitId = oldHistory.DeptUnitId;
            // Parent links of the snapshot follow the same rules as the entity. A dummy parent
            // copies the entity's columns, a non-dummy old snapshot gets newParentId, and
            // otherwise both are set to null.
            if (pdept != null && pdept.NodeType.Equals(DeptNodeType.Dummy))
            {
                newHistory.ParentDeptId = currentDept.ParentDeptId;
                newHistory.ParentNodeId = currentDept.ParentNodeId;
            }
            else if(oldHistory != null && !oldHistory.NodeType.Equals(DeptNodeType.Dummy))
            {
                // Both parent columns get the new parent ID.
                newHistory.ParentDeptId = newParentId;
                newHistory.ParentNodeId =newParentId;
            }
            else
            {
                // The parent columns are set to null on the snapshot.
                newHistory.SetNull("ParentNodeId");
                newHistory.SetNull("ParentDeptId");
            }
            // Level, type and leaf flag are copied from the updated department.
            newHistory.NodeLevel = currentDept.NodeLevel;
            newHistory.NodeType = currentDept.NodeType;
            newHistory.StartTime = DateTime.Now;
            newHistory.IsLeaf = currentDept.IsLeaf;
            newHistory.State = DeptState.Normal;
            // A root's snapshot has no parent snapshot link.
            if (pdept == null )
            {
                newHistory.SetNull("ParentHstrId");
            }
            else
            {
                newHistory.ParentHstrId = pdept.DeptHstrId;
            }
            // Inserting assigns the new DeptHstrId; AcceptChanges clears tracking so a later save
            // only sends the leaf flag.
            deptHistorysService.InsertEntity(newHistory);
            newHistory.AcceptChanges();
            // The parent snapshot's leaf flag is recomputed from Normal child snapshots rather
            // than simply set to false.
            if (newHistory.ParentHstrId != 0)
            {
                // Loads the parent's current snapshot by the link just inserted.
                VALRELIO.Org.Entities.DeptHistory parentHistory = deptHistorysService.GetEntity(newHistory.ParentHstrId);
                // hasChildHistoryNodes counts Normal history rows that point to this snapshot,
                // which now includes the new one.
                parentHistory.IsLeaf = !hasChildHistoryNodes(newHistory.ParentHstrId);
                deptHistorysService.SaveChanges(parentHistory);
                parentHistory.AcceptChanges();
            }
            // The department row points at its new snapshot before its own leaf flag is
            // recomputed.
            currentDept.DeptHstrId = newHistory.DeptHstrId;
            this.SaveChanges(currentDept);
            currentDept.AcceptChanges();
            // The leaf flag is recomputed from Normal children still pointing to this node. The
            // snapshot below copies it so both stay in step.
            currentDept.IsLeaf = !hasChildNodes(deptId);
            this.SaveChanges(currentDept);
            newHistory.IsLeaf = currentDept.IsLeaf;
            deptHistorysService.SaveChanges(newHistory);
            // The new parent may have been a leaf, so its flag is recomputed after the move.
            if (pdept != null)
            {
                pdept.IsLeaf = !hasChildNodes(pdept.DeptId);
                this.SaveChanges(pdept);
                pdept.AcceptChanges();
            }
            // The old parent may have lost its last child, so its flag is recomputed too.
            if (oldParentId != 0)
            {
                VALRELIO.Org.Entities.Dept oldParentDept = this.GetEntity(oldParentId);
                oldParentDept.IsLeaf = !hasChildNodes(oldParentDept.DeptId);
                this.SaveChanges(oldParentDept);
            }
            // Non-roots pass their old parent path and the new parent path, or an empty string for
            // a root, to ObjectExtension.UpdateRoleCacheStateByDeptID.
            if (!string.IsNullOrEmpty(oldFullId))
            {
                //更新T_ORG_ROLE_INST中节点对应的cacheState=0
                ObjectExtension.UpdateRoleCacheStateByDeptID(oldFullId, pdept == null ? string.Empty : pdept.FullDeptId);
            }
            //同步--日志和消息                     
            string pCode = pdept == null ? string.Empty : pdept.Code;
            // The sync message uses the operation type UpdateParent with the new parent's code, or
            // empty for a root.
            if (!currentDept.DeptGroup.IsMapOrg)
            {
                OrgUnitChangeLog changelog = ObjectExtension.GetOrgUnitChangeLog(currentDept.DeptId, currentDept.Code, currentDept.LastUpdateTime, currentDept.ParentNodeId, pCode);
                VALRELIO.Org.ObjectUpdateInterface.OrgUnitUpdateInfo updateinfo = ObjectExtension.GetOrgUintUpdateDeptInfo(currentDept, changelog);
                ObjectExtension.DeptSyncsService(updateinfo, OperationType.UpdateParent);
            }
            //更新子部门
            if (!currentDept.IsLeaf)
            {
                // Descendants still carry old paths and levels, so they are rebuilt recursively
                // from the updated node.
                changeChildren(currentDept);
            }
            // 0 means the move completed.
            return 0;
        }

        /// <summary>
        /// 人员调岗
        /// </summary>
        /// <param name="deptId">部门ID</param>
        /// <param name="oldDeptId">老部门ID</param>
        private void changeUsersDept(long deptId, long oldDeptId)
        {
            IUserRelService userrelService = ServiceFactory.GetService<IUserRelService>();
            //获取调岗人集合
            VALRELIO.Org.Entities.QueryUser[] users = userrelService.GetUserRelsByPostId(deptId);
            foreach (VALRELIO.Org.Entities.QueryUser user in users)
            {
                //判断调岗人在原部门是否有岗位,并且岗位数1-任职方式是否相同,并且岗位数>0
                VALRELIO.Org.Entities.QueryUser[] posUser = userrelService.GetPostQueryUsersByDeptId(oldDeptId, user.UserId);
                if (posUser != null && posUser.Length == 1)
                {                   
                    VALRELIO.Org.Entities.QueryUser _queryUser=userrelService.GetQueryUserByUserIdAndDepId(oldDeptId, user.UserId);
                    if (_queryUser != null)
                    {
                        ObjectExtension.stopUserRel(null, _queryUser.UserRelId, this.DataSourceName);
                    }
                    userrelService.ChangeUsersMainDept(new long[] { posUser[0].UserRelId }, deptId);                    
                }
                else if (posUser != null && posUser.Length > 1)
                {
                    //如果调岗人在调岗岗位为辅职，且原部门下没有同类岗位，则设置该岗位为主岗
                    userrelService.ChangeUsersMainDept(new long[] { user.UserRelId }, deptId);
                }
            }
        }
        /// <summary>
        /// 节点调位变化   
        /// </summary>
        /// <param name="pdept"></param>
        private void changeChildren(VALRELIO.Org.Entities.Dept pdept)
        {            
            // Loads the Normal direct children in their current sibling order.
            Criteria criteria = new Criteria().SetFilter(Filter.Equal("ParentNodeId", pdept.DeptId) & Filter.Equal("State", DeptState.Normal)).AddSortsAsc("OrderNum");
            IList<VALRELIO.Org.Entities.Dept> cDepts = GetEntityList(criteria);
            // Each child gets new paths, a new history snapshot and a leaf recheck, then its own
            // children are processed depth-first.
            foreach (VALRELIO.Org.Entities.Dept cDept in cDepts)
            {
                // ParentNodeId is set to the value it already has, since the children were
                // selected by it.
                cDept.ParentNodeId = pdept.DeptId;
                // ParentDeptId skips dummy parents, as in child creation and in the move.
                if (pdept != null && pdept.NodeType.Equals(DeptNodeType.Dummy))
                {
                    cDept.ParentDeptId = pdept.ParentDeptId;
                }
                else if(pdept != null && !pdept.NodeType.Equals(DeptNodeType.Dummy))
                {
                    cDept.ParentDeptId = pdept.DeptId;
                }                

                // Captured before the save so the parent's leaf flag can be rechecked after this
                // child is written.
                long parentNodeId = 0;
                parentNodeId = cDept.ParentNodeId;
                // Each child is re-appended after the current maximum, and each is saved before
                // the next is read, so relative order is kept but numbers shift. For example,
                // children numbered 1, 2 and 3 become 4, 5 and 6.
                cDept.OrderNum = GetMaxDeptOrderId(pdept.DeptId) + 1;
                // Level and paths are rebuilt from the updated parent, which the caller has
                // already saved with its new values.
                cDept.NodeLevel = pdept.NodeLevel + 1;
                cDept.IndexCode = pdept.IndexCode + "/" + cDept.Code;
                cDept.FullDeptName = pdept.FullDeptName + "/" + cDept.Name;
                cDept.FullDeptId = pdept.FullDeptId + "/" + cDept.DeptId;
                // Each child's new path is passed to CreateDeptRels before the child is saved.
                ServiceFactory.GetService<IDeptRelService>().CreateDeptRels(cDept.FullDeptId);
                cDept.LastUpdateTime = DateTime.Now;
                IDeptHistoryService deptHistorysService = ServiceFactory.GetService<IDeptHistoryService>();
                // The child's snapshot is rotated in the same way as in UpdateParentDept, so it
                // must exist.
                VALRELIO.Org.Entities.DeptHistory oldHistory = deptHistorysService.GetEntity(cDept.DeptHstrId);
                oldHistory.EndTime = DateTime.Now;
                oldHistory.State = DeptState.Stop;
                deptHistorysService.SaveChanges(oldHistory);
                // The new snapshot copies the child's updated fields.
                VALRELIO.Org.Entities.DeptHistory newHistory = new VALRELIO.Org.Entities.DeptHistory();
                newHistory.Name = cDept.Name;
                newHistory.Code = cDept.Code;
                newHistory.IndexCode = cDept.IndexCode;
                newHistory.OrderNum = cDept.OrderNum;
                newHistory.Dept = cDept;
                // The group comes from the child entity, not from the previous snapshot.
                newHistory.DeptGroupId = cDept.DeptGroup.DeptGroupId;
                newHistory.UnitId = cDept.UnitId;
                // DeptUnitId takes the child's UnitId.
                newHistory.DeptUnitId = cDept.UnitId;
                //处理父节点为虚节点的情况下，创建history时，对应的父节点history信息无ParentDeptId的情况
                newHistory.ParentNodeId = cDept.ParentNodeId;
                // With a dummy parent, the snapshot's ParentDeptId comes from the child's resolved
                // ParentDeptId.
                if((pdept.NodeType.Equals(DeptNodeType.Dummy)))
                {
                    newHistory.ParentDeptId = cDept.ParentDeptId;
                }
                else
                {
                    //父节点id=当前节点的DeptId(部门ID) --子节点外键f_parent_id存储的是部门Id
                    newHistory.ParentDeptId = pdept.DeptId;
                }
                
                newHistory.NodeLevel = cDept.NodeLevel;
                newHistory.NodeType = cDept.NodeType;
                newHistory.StartTime = DateTime.Now;
                newHistory.IsLeaf = cDept.IsLeaf;
                newHistory.State = DeptState.Normal;
                // Links to the parent's new snapshot. This requires the caller to have stored the
                // parent's new DeptHstrId before recursing, which both call sites do.
                newHistory.ParentHstrId = pdept.DeptHstrId;
                deptHistorysService.InsertEntity(newHistory);
                newHistory.AcceptChanges();
                // The parent snapshot's leaf flag is recomputed after each child snapshot is
                // inserted.
                VALRELIO.Org.Entities.DeptHistory phistory = deptHistorysService.GetEntity(newHistory.ParentHstrId);
                // Recomputed from Normal history rows linked to this parent snapshot.
                phistory.IsLeaf = !hasChildHistoryNodes(newHistory.ParentHstrId);
                deptHistorysService.SaveChanges(phistory);
                cDept.DeptHstrId = newHistory.DeptHstrId;
                // The child's leaf flag is recomputed from live Normal children before its row is
                // saved; the recursion below depends on it.
                cDept.IsLeaf = !hasChildNodes(cDept.DeptId);
                this.SaveChanges(cDept);
                // parentNodeId equals pdept.DeptId here, so the parent's leaf flag is rechecked
                // once per child.
                if (parentNodeId != 0)
                {
                    VALRELIO.Org.Entities.Dept parentDept = this.GetEntity(parentNodeId);
                    parentDept.IsLeaf = !hasChildNodes(parentDept.DeptId);
                    this.SaveChanges(parentDept);
                }
                // Recursion descends only into children that now have Normal children of their
                // own.
                if (!cDept.IsLeaf)
                {
                    changeChildren(cDept);
                }
            }
        }
        /// <summary>
        /// 删除子部门，如果部门内用户允许部门删除，则部门内的用户同时删除，如果不允许，则抛出异常
        /// </summary>
        /// <param name="childDeptId">部门id</param>
        /// <param name="removeUsers">删除部门内的用户，true删除用户，false不删除</param>       
        /// <returns>0成功，1部门锁定不能删除</returns>
        [Generated]protected override int RemoveChildDept(long childDeptId, bool removeUsers)
        {
            // IDs below 1000 are refused with SYSTEM_INIT_DATA, carrying the entity alias.
            if (childDeptId < 1000)
            {
                string objectname = ((IMetadataObject)MetadataHelper.Instance.GetPersistentEntityInfo(METADATA_NAME)).Alias.ToString();
                throw new OrgOptException(OrgOptException.SYSTEM_INIT_DATA, objectname);
            }
            // The department must exist; LockOn is read first.
            VALRELIO.Org.Entities.Dept dept = GetEntity(childDeptId);
            // Returns 1 when the department is locked.
            if (dept.LockOn)
            {
                return 1; //返回1，节点锁定不能删除
            }
            //如果为一级部门，则同时将横向组织标志为不可用    
            if (dept.ParentNodeId == 0)
            {
                // Removing a root stops its whole DeptGroup.
                IDeptGroupService deptGroupService = ServiceFactory.GetService<IDeptGroupService>();
                VALRELIO.Org.Entities.DeptGroup deptGroup = dept.DeptGroup;
                deptGroup.State = OrgState.Stop;
                deptGroupService.SaveChanges(deptGroup);
            }
            //清除T_ORG_DEPT_REL中相关节点
            DeptSqlUtils.DeleteDeptRels(dept.FullDeptId + "%", DateTime.Now, this.DataSourceName);
            // The parent's leaf flag is updated only when a parent is recorded in ParentDeptId.
            if (dept.ParentDeptId != 0)
            {
                VALRELIO.Org.Entities.Dept parentDept = this.GetEntity(dept.ParentDeptId);
                Filter childFilter = Filter.Equal("ParentNodeId", parentDept.DeptId) & Filter.Equal("State", DeptState.Normal);
                Criteria childCriteria = new Criteria().SetFilter(childFilter).AddSortsAsc("OrderNum");
                // The count still includes the department being removed, because it has not been
                // stopped yet, so a count of 1 means it was the last child.
                int count = this.GetEntityListCount(childCriteria);
                // The parent becomes a leaf only when this was its last Normal child; otherwise it
                // is saved unchanged.
                if (count <= 1)
                {
                    parentDept.IsLeaf = true;                    
                }
                this.SaveChanges(parentDept);
            }
            // A Position is stopped in place and all its holders' relations are removed.
            if (dept.NodeType.Equals(DeptNodeType.Position))
            {
                dept.LastUpdateTime = DateTime.Now;
                dept.State = DeptState.Stop;
                this.SaveChanges(dept);
                IUserRelService userrelService = ServiceFactory.GetService<IUserRelService>();
                // Collects the relation IDs of every holder of this post.
                var userrelids = userrelService.GetUserRelsByPostId(dept.DeptId).Select(qu => qu.UserRelId).ToArray();
                userrelService.RemoveUserRel(userrelids, true);                
            }
            else//删除节点
            {
                // Non-position nodes pass the descendant pattern "path/%" and the current time to
                // DeptSqlUtils.UpdateChildDepts.
                DeptSqlUtils.UpdateChildDepts(dept.FullDeptId + "/%", DateTime.Now, this.DataSourceName);
                // removeUsers also affects the people whose main relation (IsMainRel 1, RelType 0)
                // is in the node or its subtree.
                if(removeUsers)
                {
                    // Only Normal users with positive IDs are collected.
                    Filter stateFilter = Filter.Equal("State", UserState.Normal) & Filter.GreatThan("UserId", 0);
                    Filter filter=  stateFilter&(Filter.Like("FullDeptId", dept.FullDeptId + "/%") | Filter.Equal("DeptId", dept.DeptId)) & Filter.Equal("IsMainRel", 1) & Filter.Equal("RelType", 0);
                    IQueryEntityService service = ServiceFactory.GetService("VALRELIO.Org.QueryUser") as IQueryEntityService;
                    Criteria criteria = new Criteria().SetFilter(filter).AddSortsDesc("IsLeader").AddSortsDesc("RelType").AddSortsAsc("UserOrder");
                    IList<VALRELIO.Org.Entities.QueryUser> mainUsers = (IList<VALRELIO.Org.Entities.QueryUser>)service.GetEntityList(criteria);
                    // The users are identified to the providers by their codes.
                    List<string> usercodelist = mainUsers.Select(queryuser => queryuser.UserCode).ToList();
                    // Each registered UserProvider's loader receives the same list of codes.
                    foreach (UserProvider loader in ObjectExtension.UserUpdateProviderList)
                    {
                        loader.OrgUserLoader().RemoveUsers(usercodelist);
                    }
                    // After the providers are told, DeptSqlUtils.UpdateDeptUsers runs with the
                    // descendant pattern.
                    DeptSqlUtils.UpdateDeptUsers(dept.FullDeptId + "/%", DateTime.Now, this.DataSourceName);
                }
            }
            //同步--日志和消息                       
            if (!dept.DeptGroup.IsMapOrg)
            {
                // The removal change log uses empty strings for codes and the fixed trailing
                // arguments -1, 0 and 1.
                OrgUnitChangeLog changelog = ObjectExtension.GetOrgUnitChangeLog(dept.DeptId, dept.Code, dept.LastUpdateTime, dept.ParentNodeId, string.Empty, string.Empty, string.Empty, -1, 0, 1);
                VALRELIO.Org.ObjectUpdateInterface.OrgUnitUpdateInfo updateinfo = ObjectExtension.GetOrgUintUpdateDeptInfo(dept, changelog);
                ObjectExtension.DeptSyncsService(updateinfo, OperationType.Remove);
            }
            // 0 means removed; 1 is returned only for a locked department.
            return 0;
        }

        /// <summary>
        /// 部门锁定
        /// </summary>
        /// <param name="deptId">部门id</param>
        /// <param name="lockUser">锁定人的userId</param>
        /// <returns>0成功，1已经是停用状态</returns>
        [Generated]protected override int LockOn(long deptId, long lockUser)
        {
            // The department must exist.
            VALRELIO.Org.Entities.Dept dept = GetEntity(deptId);
            // The lock check comes before the state check, so a locked and stopped department
            // throws instead of returning 1.
            if (dept.LockOn)
            {
                //已经被锁定,抛出异常                
                throw new Exception("当前部门已经被【" + dept.LockUser + "】锁定 锁定时间：" + dept.LockTime);
            }
            // Returns 1 for a stopped department, leaving it unlocked.
            if (dept.State.Equals(DeptState.Stop))
            {
                return 1;
            }
            // Records who locked the department and when, in one save.
            dept.LockOn = true;
            dept.LockTime = DateTime.Now;
            dept.LockUser = lockUser;
            this.SaveChanges(dept);
            return 0;
        }

        /// <summary>
        /// 取消部门锁定
        /// </summary>
        /// <param name="deptId">部门Id</param>
        /// <param name="lockUser">解锁人userid</param>
        /// <returns>0成功, 1非锁定用户的无法解锁</returns>
        [Generated]protected override int Unlock(long deptId, long lockUser)
        {
            // The department must exist.
            VALRELIO.Org.Entities.Dept dept = GetEntity(deptId);
            // Only the recorded lock user can unlock. Any other ID returns 1 without changes, and
            // unlocking an unlocked department works only for an ID equal to the stored LockUser.
            if (!dept.LockUser.Equals(lockUser))
            {
                return 1;
            }
            // LockTime is left as is; only the flag and the lock user are reset.
            dept.LockOn = false;
            dept.LockUser = 0;
            this.SaveChanges(dept);
            return 0;
        }

        /// <summary>
        /// 将节点移动到其他节点之前
        /// </summary>
        /// <param name="sourceEntityId">源实体Id</param>
        /// <param name="targetEntityId">目标实体Id</param>
        /// <returns>0表示成功，1表示源实体和目标实体不在同一目录下</returns>
        [Generated]protected override int MovePriorTo(long sourceEntityId, long targetEntityId)
        {          
            // Moving a node before itself is a no-op success.
            if (sourceEntityId.Equals(targetEntityId))
            {
                return 0;
            }
            VALRELIO.Org.Entities.Dept dept1 = GetEntity(sourceEntityId);
            VALRELIO.Org.Entities.Dept dept2 = GetEntity(targetEntityId);
            // Both nodes must share ParentDeptId, which also counts children held under a dummy as
            // siblings of the dummy's parent.
            if (!dept1.ParentDeptId.Equals(dept2.ParentDeptId))
            {
                return 1;
            }
            // The two OrderNum values are swapped rather than shifted. For example, nodes at 2 and
            // 5 trade places, and nodes 3 and 4 keep their numbers.
            int orderNum = dept1.OrderNum;
            dept1.OrderNum = dept2.OrderNum;
            dept1.LastUpdateTime = DateTime.Now;
            this.SaveChanges(dept1);
            dept2.OrderNum = orderNum;
            dept2.LastUpdateTime = DateTime.Now;
            this.SaveChanges(dept2);
            return 0;
        }

        /// <summary>
        /// 根据横向组织获取坚向组织
        /// </summary>
        /// <param name="orgUnitId">横向组织Id</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept GetdeptByOrgId(long orgUnitId)
        {
            // Matches Normal departments of the given group by a stub group that carries only its
            // ID.
            Filter groupFilter = Filter.Equal("DeptGroup",new VALRELIO.Org.Entities.DeptGroup(){DeptGroupId = orgUnitId}) & Filter.Equal("State", DeptState.Normal);
            Criteria groupCriteria = new Criteria().SetFilter(groupFilter).AddSortsAsc("NodeLevel").AddSortsAsc("OrderNum");
            IList<VALRELIO.Org.Entities.Dept> _depts = GetEntityList(groupCriteria);
            // The first row in level-then-order sort is the group's topmost department; null when
            // the group has none.
            if (_depts != null && _depts.Count > 0)
            {
                return _depts[0];
            }
            return null;
        }

        /// <summary>
        /// 根据横向组织类型获取上级部门
        /// </summary>
        /// <param name="viewType">类型Id</param>
        /// <param name="strKey">查询关键字：可以按编码、名称模糊查询</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept[] GetDeptsByOrgViewType(string viewType, bool includeDummyDept, string strKey)
        {
            // Only roots (ParentNodeId null) of groups with the given view type are returned.
            Filter viewTypeFilter = Filter.Equal("DeptGroup.ViewType.Id", viewType) & Filter.Equal("State", DeptState.Normal) & Filter.IsNull("ParentNodeId");
            if (!includeDummyDept)
            {
                viewTypeFilter &= Filter.NotEqual("NodeType", DeptNodeType.Dummy);
            }
            if (!string.IsNullOrEmpty(strKey))
            {
                //支持全拼和简拼查询
                viewTypeFilter &= Filter.Like("Code", strKey, MatchMode.Start) | Filter.Like("Name", strKey, MatchMode.Anywhere) | Filter.Like("PinYin", strKey.ToUpper(), MatchMode.Start) | Filter.Like("JianPin", strKey.ToUpper(), MatchMode.Start);
            }
            Criteria viewTypeCriteria = new Criteria().SetFilter(viewTypeFilter).AddSortsAsc("OrderNum");
            IList<VALRELIO.Org.Entities.Dept> _depts = GetEntityList(viewTypeCriteria);
            return _depts.ToArray();
        }

        /// <summary>
        /// 根据候选的给定索引集合查找包含关键字的节点列表，给组织结构加载时用
        /// </summary>
        /// <param name="strKey">查找关键词</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery[] GetAllDeptsByStr(string viewType, string strKey, bool includeDummyDept)
        {                
            // Same keyword rules as GetDeptsByStr, but view type is filtered through the query
            // entity's OrgViewTypeId column.
            Filter filter = Filter.Equal("State", DeptState.Normal);
            if (!string.IsNullOrEmpty(strKey))
            {
                //支持全拼和简拼查询
                filter &= Filter.Like("Code", strKey, MatchMode.Start) | Filter.Like("Name", strKey, MatchMode.Anywhere) | Filter.Like("PinYin", strKey.ToUpper(), MatchMode.Start) | Filter.Like("JianPin", strKey.ToUpper(), MatchMode.Start);
            }
            // Applied only when a view type is given.
            if (!string.IsNullOrEmpty(viewType))
            {
                filter &= Filter.Equal("OrgViewTypeId", viewType);
            }
            if (!includeDummyDept)
            {
                filter &= Filter.NotEqual("NodeType", DeptNodeType.Dummy);
            }
            Criteria deptCriteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");            
            // Reads through the DeptQuery query entity.
            IQueryEntityService query = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService("VALRELIO.Org.DeptQuery") as IQueryEntityService;
            IList<DeptQuery> depts = (IList<DeptQuery>)query.GetEntityList(deptCriteria);
            return depts.ToArray();           
        }

        /// <summary>
        /// 根据用户id及级别查找部门
        /// </summary>
        /// <param name="userid">用户id</param>
        /// <param name="deptLevelType">部门级别，为0时查询上级单位，为1时查询分管单位（分支单位）</param>
        /// <param name="includeParttimeRelation">是否查询兼职关系</param>
        /// <returns>查询结果集，如果不包含兼职关系，则返回数组只包含一个数据</returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept[] GetUserRelatedLevelDepts(long userid, long deptLevelType, bool includeParttimeRelation)
        {
            // Without part-time relations the user's own Dept is returned and deptLevelType is
            // ignored. The user must exist.
            if (!includeParttimeRelation)
            {
                IUserService userService = ServiceFactory.GetService<IUserService>();
                VALRELIO.Org.Entities.User user = userService.GetEntity(userid);
                return new VALRELIO.Org.Entities.Dept[] { user.Dept };
            }
            // Level 0 returns the department of every Normal relation of the user.
            if (deptLevelType == 0)
            {
                IUserRelService userrelService = ServiceFactory.GetService<IUserRelService>();
                Filter filter = Filter.Equal("User", new VALRELIO.Org.Entities.User() { UserId = userid }) & Filter.Equal("State", UserState.Normal);
                Criteria criteria = new Criteria().SetFilter(filter);
                VALRELIO.Org.Entities.Dept[] depts = userrelService.GetEntityList(criteria).Select(userrel => userrel.Dept).ToArray();
                return depts;
            }
            else
            {                
                // Other levels join relation to user, department, level-type relation and level
                // type, then filter on the type ID and user ID.
                IEntityQuery nameQuery = QueryFactory.Create("VALRELIO.Org.UserRel", "default") as IEntityQuery;
                // Inner joins drop relations whose department has no matching level type.
                nameQuery.AddJoin("User", JoinType.Inner, nameQuery.Alias, "u", false);
                nameQuery.AddJoin("Dept", JoinType.Inner, nameQuery.Alias, "d", false);
                nameQuery.AddJoin("LevelTypeRel", JoinType.Inner, "d", "rel", false);
                nameQuery.AddJoin("LevelType", JoinType.Inner, "rel", "t", false);
                // Matches the level type by its Id through the "t" join alias.
                nameQuery.AddCondition(Condition.EqualExpression("t.Id", deptLevelType));
                nameQuery.AddCondition(Condition.EqualExpression("u.UserId", userid));
                //2013.2.7 联合查询没有添加租户会，只能通过指定状态处理
                nameQuery.AddCondition(Condition.EqualExpression(nameQuery.Alias + ".State", UserState.Normal));
                // Projects each matching relation to its department; duplicates are not removed.
                VALRELIO.Org.Entities.Dept[] depts = (from deptEntity in EntityServiceUtils.SelectEntityList<VALRELIO.Org.Entities.UserRel>(base.DataSourceName, nameQuery)
                                                 select deptEntity.Dept).ToArray();
                return depts;
            }
        }

        /// <summary>
        /// 获取所有子组织结点树
        /// </summary>
        /// <param name="objId">查询的组织根</param>
        /// <param name="objtype">根对象为：组织机构=0，用户=1，职务=2，岗位类型=3</param>
        /// <param name="IfLoadUser">是否加载人员实对象，查询用户树才有用,不用来做用户查询</param>
        /// <param name="includeDummyDept">是否包含虚节点，所有需要被查询的部门树小类型都有此开关</param>        
        [Generated]protected override VALRELIO.Org.Entities.CommonOrgObject[] GetOrgUnitChildNodes(string objId, int objtype, bool IfLoadUser, bool includeDummyDept, bool includePost, bool onlyDeptUser)
        {
            // Tree loading always includes mapped orgs on this path.
            return getOrgObjectList(objId, objtype, IfLoadUser, includeDummyDept, includePost, onlyDeptUser, true);              
        }

        /// <summary>
        /// Same tree loading with an explicit choice of whether mapped orgs are included.
        /// </summary>
        protected override VALRELIO.Org.Entities.CommonOrgObject[] GetChildOrgUnitNodes(string objId, int objtype, bool IfLoadUser, bool includeDummyDept, bool includePost, bool onlyDeptUser, bool includeMapOrg)
        {
            // Thin wrapper over getOrgObjectList.
            return getOrgObjectList(objId, objtype, IfLoadUser, includeDummyDept, includePost, onlyDeptUser, includeMapOrg); 
        }

        /// <summary>
        /// Builds one level of a mixed tree as CommonOrgObject nodes. objtype 3 loads role groups
        /// and their roles, objtype 0 loads people and then departments, and any other objtype
        /// returns an empty array. objId is the parent node; empty means top level.
        /// </summary>
        private VALRELIO.Org.Entities.CommonOrgObject[] getOrgObjectList(string objId, int objtype, bool IfLoadUser, bool includeDummyDept, bool includePost, bool onlyDeptUser, bool includeMapOrg)
        {
            List<VALRELIO.Org.Entities.CommonOrgObject> list = new List<VALRELIO.Org.Entities.CommonOrgObject>();
            // Role tree: groups are objtype 3, never leaves, and roles are objtype 2 leaves.
            if (objtype == 3)
            {
                //查询角色树
                VALRELIO.Org.Entities.RoleGroup[] roleGroups = null;
                // Empty objId lists the root role groups; otherwise the child groups of that
                // group.
                if (string.IsNullOrEmpty(objId))
                {
                    //查询所有系统角色组
                    roleGroups = ServiceFactory.GetService<IRoleGroupService>().GetRoleRootGroups(string.Empty);
                }
                else
                {
                    // objId must parse as a long here.
                    roleGroups = ServiceFactory.GetService<IRoleGroupService>().GetChildGroups(string.Empty, long.Parse(objId));
                }
                foreach (VALRELIO.Org.Entities.RoleGroup rolegroup in roleGroups)
                {
                    VALRELIO.Org.Entities.CommonOrgObject cmorg = new VALRELIO.Org.Entities.CommonOrgObject();
                    cmorg.id = rolegroup.RoleGroupId;
                    cmorg.name = rolegroup.Name;
                    cmorg.code = rolegroup.Code;
                    // Role groups are listed as non-leaves even when empty, so the client can
                    // still expand them.
                    cmorg.objtype = 3;
                    cmorg.subtype = "3";
                    cmorg.leaf = false;
                    list.Add(cmorg);
                }
                // Roles are listed only inside a specific group, never at the top level.
                if (!string.IsNullOrEmpty(objId))
                {
                    VALRELIO.Org.Entities.Role[] roles = ServiceFactory.GetService<IRoleService>().GetChildRoles(long.Parse(objId));
                    foreach (VALRELIO.Org.Entities.Role role in roles)
                    {
                        VALRELIO.Org.Entities.CommonOrgObject cmorg = new VALRELIO.Org.Entities.CommonOrgObject();
                        cmorg.id = role.RoleId;
                        cmorg.name = role.Name;
                        cmorg.code = role.Code;
                        cmorg.objtype = 2;
                        cmorg.subtype = "2";
                        cmorg.leaf = true;
                        list.Add(cmorg);
                    }
                }
            }
            else if (objtype == 0)
            {
                // People are added before departments, and only when a parent department is given
                // and IfLoadUser is true.
                if (!string.IsNullOrEmpty(objId) && IfLoadUser)
                {
                    VALRELIO.Org.Entities.QueryUser[] users = null;
                    // With posts included, the caller's onlyDeptUser is passed through.
                    if (includePost)
                    {
                        users = ServiceFactory.GetService<IOrgAPIService>().GetQuerUsersBydeptId(long.Parse(objId), false, true, includeMapOrg, onlyDeptUser);
                    }
                    else
                    {
                        // Without posts, onlyDeptUser is forced to true in the call.
                        users = ServiceFactory.GetService<IOrgAPIService>().GetQuerUsersBydeptId(long.Parse(objId), false, true, includeMapOrg, true);
                    }
                    foreach (VALRELIO.Org.Entities.QueryUser user in users)
                    {
                        string sex = user.UserSex.Value;
                        VALRELIO.Org.Entities.CommonOrgObject cmorg = new VALRELIO.Org.Entities.CommonOrgObject();
                        cmorg.id = user.UserId;
                        cmorg.name = user.UserName;
                        cmorg.code = user.UserCode;
                        cmorg.objtype = 1;
                        cmorg.subtype = sex;
                        cmorg.leaf = true;
                        // rid carries the user relation ID, so a user appearing under several
                        // departments stays distinguishable.
                        cmorg.rid = user.UserRelId;
                        list.Add(cmorg);
                    }
                }
                VALRELIO.Org.Entities.DeptQuery[] depts = null;
                // Empty objId lists root departments.
                if (string.IsNullOrEmpty(objId))
                {
                    // -1 disables the view-type filter of GetRootDeptList, which only applies for
                    // values of 0 or more.
                    depts = GetRootDeptList(-1,"",includeMapOrg);
                }
                else
                {
                    // Otherwise the direct children are listed, never the whole subtree.
                    depts = GetChildDeptList(long.Parse(objId), includeDummyDept, includePost, false);
                }
                foreach (VALRELIO.Org.Entities.DeptQuery dept in depts)
                {
                    string subtype = dept.NodeType.Value;
                    VALRELIO.Org.Entities.CommonOrgObject cmorg = new VALRELIO.Org.Entities.CommonOrgObject();
                    cmorg.id = dept.DeptId;
                    cmorg.name = dept.Name;
                    cmorg.code = dept.Code;
                    cmorg.objtype = 0;
                    cmorg.subtype = dept.NodeType.Value;
                    // The leaf flag comes from the stored IsLeaf, which the write methods keep
                    // current.
                    cmorg.leaf = dept.IsLeaf;
                    list.Add(cmorg);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 获取全部顶层部门
        /// </summary>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept[] GetRootDepts(string orgType, string strkey)
        {            
            // Roots are rows whose ParentNodeId is null, matching how root creation and moves to
            // the top leave that column.
            Filter filter =Filter.Equal("State", DeptState.Normal) &Filter.IsNull("ParentNodeId");//获取一级部门
            // orgType must parse as a long when given.
            if (!string.IsNullOrEmpty(orgType))
            {
                //获取当前ID下的组织部门
                filter &= Filter.Equal("DeptGroup.ViewType.Id", long.Parse(orgType));
            }
            if (!string.IsNullOrEmpty(strkey))
            {
                filter &= Filter.Like("Code", strkey, MatchMode.Start) | Filter.Like("Name", strkey, MatchMode.Anywhere) | Filter.Like("PinYin", strkey.ToUpper(), MatchMode.Start) | Filter.Like("JianPin", strkey.ToUpper(), MatchMode.Start);
            }
            // Sorted by SourceDeptId first, then OrderNum.
            Criteria deptCriteria = new Criteria().SetFilter(filter).AddSortsAsc("SourceDeptId").AddSortsAsc("OrderNum");
            IList<VALRELIO.Org.Entities.Dept> _lists = GetEntityList(deptCriteria);
            return _lists.ToArray();
        }

        /// <summary>
        /// 获取全部顶层部门
        /// </summary>
        /// <param name="orgTypeId">组织类型id</param>
        /// <param name="strkey">查询关键字</param>
        /// <param name="includeMapOrg">是否包含引用单位</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery[] GetRootDeptList(long orgTypeId, string strkey, bool includeMapOrg)
        {
            // Roots only, read through the DeptQuery query entity.
            Filter filter = Filter.Equal("State", DeptState.Normal) & Filter.IsNull("ParentNodeId");//获取一级部门
            // orgTypeId of 0 or more filters by view type; a negative value disables the filter.
            if (orgTypeId >= 0)
            {
                //获取当前ID下的组织部门
                filter &= Filter.Equal("OrgViewTypeId", orgTypeId);
            }
            if (!string.IsNullOrEmpty(strkey))
            {
                filter &= Filter.Like("Code", strkey, MatchMode.Start) | Filter.Like("Name", strkey, MatchMode.Anywhere) | Filter.Like("PinYin", strkey.ToUpper(), MatchMode.Start) | Filter.Like("JianPin", strkey.ToUpper(), MatchMode.Start);
            }
            // Mapped org groups are dropped unless requested.
            if (!includeMapOrg)
            {
                //获取不包含引用组织
                filter &= Filter.Equal("IsMapOrg", false);
            }
            // Sorting on IsMapOrg puts local groups before mapped ones when both are included.
            Criteria deptCriteria = new Criteria().SetFilter(filter).AddSortsAsc("IsMapOrg").AddSortsAsc("OrderNum");            
            IQueryEntityService query = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService("VALRELIO.Org.DeptQuery") as IQueryEntityService;
            IList<DeptQuery> depts = (IList<DeptQuery>)query.GetEntityList(deptCriteria);
            return depts.ToArray();
        }

        /// <summary>
        /// 根据组织ID和组织类型获取顶层部门
        /// </summary>
        /// <param name="orgType"></param>
        /// <param name="strkey"></param>
        /// <param name="PlantformId">平台ID</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept[] GetTexRootDepts(string orgType, string strkey, long PlantformId)
        {
            // Roots whose group came from the given source platform, optionally limited by view
            // type and keyword.
            Filter filter = Filter.Equal("State", DeptState.Normal) & Filter.IsNull("ParentNodeId")& Filter.Equal("DeptGroup.SourcePlatformId", PlantformId);//获取一级部门
            if (!string.IsNullOrEmpty(orgType))
            {
                //获取当前ID下的组织部门。
                filter &= Filter.Equal("DeptGroup.ViewType.Id", long.Parse(orgType));               
            }
            if (!string.IsNullOrEmpty(strkey))
            {
                filter &= Filter.Like("Code", strkey, MatchMode.Start) | Filter.Like("Name", strkey, MatchMode.Anywhere) | Filter.Like("PinYin", strkey.ToUpper(), MatchMode.Start) | Filter.Like("JianPin", strkey.ToUpper(), MatchMode.Start);
            }
            Criteria deptCriteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            IList<VALRELIO.Org.Entities.Dept> _lists = GetEntityList(deptCriteria);
            return _lists.ToArray();
        }

        /// <summary>
        /// 删除部门和部门人员
        /// </summary>
        /// <param name="deptId">部门ID</param>
        [Generated]protected override int DelDeptsAndUser(long deptId)
        {
            VALRELIO.Org.Entities.Dept dept = GetEntity(deptId);
            // Passes the descendant pattern "path/%" and the current time to
            // DeptSqlUtils.DeleteDeptsAndUser and returns its result.
            return DeptSqlUtils.DeleteDeptsAndUser(dept.FullDeptId + "/%", DateTime.Now, this.DataSourceName);
        }

        /// <summary>
        /// 模糊查询组织：按组织编码、名称模糊查询
        /// </summary>
        /// <param name="viewType">视图类型</param>
        /// <param name="strKey">搜索条件</param>
        /// <param name="pageIndex">当前页码</param>
        /// <param name="pageSize">页面显示数量</param>
        /// <param name="isCount">是否判断</param>
        /// <returns></returns>
        [Generated]protected override IPagedList GetAllDeptsPage(string viewType, string strKey, int pageIndex, int pageSize, bool isCount, bool includeDummyDept, bool includePost)
        {
            // Paged keyword search through the DeptQueryStr query entity with read-permission
            // filtering.
            Filter filter = Filter.Equal("State", DeptState.Normal);
            if (!string.IsNullOrEmpty(strKey))
            {
                filter &= Filter.Like("Code", strKey, MatchMode.Start) | Filter.Like("Name", strKey, MatchMode.Anywhere) | Filter.Like("PinYin", strKey.ToUpper(), MatchMode.Start) | Filter.Like("JianPin", strKey.ToUpper(), MatchMode.Start);
            }
            if (!string.IsNullOrEmpty(viewType))
            {
                // The view type is filtered through the query entity's ViewTypeId column.
                filter &= Filter.Equal("ViewTypeId", viewType);
            }
            if(!includeDummyDept)
            {
                filter &= Filter.NotEqual("NodeType", DeptNodeType.Dummy);
            }
            if(!includePost)
            {
                filter &= Filter.NotEqual("NodeType", DeptNodeType.Position);
            }
            Criteria deptCriteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            // Read-permission conditions are appended to the criteria before the query runs.
            VALRELIO.Auth.Permission.PermissionUtils.AppendPermissionConditionForRead("VALRELIO.Org.DeptQueryStr", deptCriteria);
            IQueryEntityService query = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService("VALRELIO.Org.DeptQueryStr") as IQueryEntityService;
            IPagedList _depts = query.GetPagedEntityList(deptCriteria, pageSize, pageIndex, isCount);                       
            // FullDeptName is cut to the parent's path for display. For example, "Co/Sales/East"
            // becomes "Co/Sales", and a root's name becomes an empty string.
            foreach(VALRELIO.Org.Entities.DeptQueryStr d in _depts.Entities)
            {
                // Trims off the last segment, which is the department's own name.
                if(d.FullDeptName.IndexOf("/")>0)
                {
                    d.FullDeptName = d.FullDeptName.Substring(0,d.FullDeptName.LastIndexOf("/"));
                }
                else
                {
                    d.FullDeptName = "";
                }
            }
            return _depts;
        }

        /// <summary>
        /// 获取所有父及子节点
        /// </summary>
        /// <param name="deptId">部门ID</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery[] GetAllParentDepts(long deptId)
        {
            VALRELIO.Org.Entities.Dept dept = GetEntity(deptId);
            // A missing department throws ENTITYISDELETE.
            if (dept == null)
            {
                throw new OrgOptException(OrgOptException.ENTITYISDELETE);
            }
            // A root has no ancestors, so null is returned rather than an empty array.
            if (dept.FullDeptId.IndexOf("/") < 0)
            {
                return null;
            }
            // Dropping the last segment leaves only ancestors. The change is made in memory on the
            // loaded entity and is not saved.
            dept.FullDeptId = dept.FullDeptId.Substring(0, dept.FullDeptId.LastIndexOf("/"));           
            // Ancestors are returned root first.
            VALRELIO.Org.Entities.DeptQuery[] depts = getAllParentDeptsByFullId(dept.FullDeptId);
            return depts;
        }

        /// <summary>
        /// 获取所有父及子节点
        /// </summary>
        /// <param name="deptId">部门ID</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery[] GetAllParentDeptsByDeptId(long deptId)
        {
            VALRELIO.Org.Entities.Dept dept = GetEntity(deptId);
            if (dept == null)
            {
                throw new OrgOptException(OrgOptException.ENTITYISDELETE);
            }
            // This variant keeps the department's own ID in the path, so the result includes the
            // department itself.
            VALRELIO.Org.Entities.DeptQuery[] depts = getAllParentDeptsByFullId(dept.FullDeptId);
            return depts;
        }

        /// <summary>
        /// 根据完整路径获取父及子节点
        /// </summary>
        /// <param name="fullId">完整路径</param>
        /// <returns></returns>
        private VALRELIO.Org.Entities.DeptQuery[]  getAllParentDeptsByFullId(string fullId)
        {            
            // Reverse LIKE: the literal path plus "/" is matched against each row's path plus
            // "/%". For "1/5/9/" the rows with paths "1", "1/5" and "1/5/9" match, but "1/50" does
            // not. The path is spliced in as a quoted literal.
            Condition condition = Condition.LikeExpression(Projection.NewExpression("'" + fullId + "/'"), Projection.NewExpression("CONCAT(F_FULL_DEPT_ID,'/%')"), false);
            IPlainQuery nameQuery = QueryFactory.Create("VALRELIO.Org.DeptQuery", "default") as IPlainQuery;
            nameQuery.Condition = condition;
            // Ascending NodeLevel lists the root first and the deepest node last.
            nameQuery.AddSort(Runtime.EntityService.Query.Sort.Asc("NodeLevel"));
            VALRELIO.Org.Entities.DeptQuery[] depts = EntityServiceUtils.SelectEntityList<VALRELIO.Org.Entities.DeptQuery>(base.DataSourceName, nameQuery).ToArray();
            return depts;
        }
        /// <summary>
        /// 取部门所有父节点，并按组织级别codelevel分类
        /// </summary>
        /// <param name="deptId">部门ID</param>
        /// <param name="strlevel">级别</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery[] GetAllParentDeptsByLevel(long deptId, string strlevel)
        {
            // Like GetAllParentDepts, but only strict ancestors, optionally filtered by level type
            // code.
            VALRELIO.Org.Entities.Dept dept = GetEntity(deptId);
            if (dept == null)
            {
                throw new OrgOptException(OrgOptException.ENTITYISDELETE);
            }
            // A root yields null.
            if (dept.FullDeptId.IndexOf("/") < 0)
            {
                return null;
            }
            // The department's own ID is dropped, so it never appears in the result.
            dept.FullDeptId = dept.FullDeptId.Substring(0, dept.FullDeptId.LastIndexOf("/"));
            Condition condition = Condition.LikeExpression(Projection.NewExpression("'" + dept.FullDeptId + "/'"), Projection.NewExpression("CONCAT(F_FULL_DEPT_ID,'/%')"), false);
            IPlainQuery nameQuery = QueryFactory.Create("VALRELIO.Org.DeptQuery", "default") as IPlainQuery;
            if (!string.IsNullOrEmpty(strlevel))
            {
                // An empty level code keeps every ancestor.
                condition = condition & Condition.Equal("LevelTypeCode", strlevel);                
            }
            nameQuery.Condition=condition;
            //按级别降序
            nameQuery.AddSort(Runtime.EntityService.Query.Sort.Desc("NodeLevel"));
            // Descending NodeLevel puts the nearest ancestor first.
            VALRELIO.Org.Entities.DeptQuery[] depts = EntityServiceUtils.SelectEntityList<VALRELIO.Org.Entities.DeptQuery>(base.DataSourceName, nameQuery).ToArray();
            return depts;
        }

        /// <summary>
        /// 获取用户所有父及子节点，并按组织级别codelevel分类
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="strlevel">级别</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery[] GetAllParentDeptsByLevelAndUserId(long userId, string strlevel)
        {
            // Collects, over every Normal relation of the user, the strict ancestors of the
            // relation's department, keeping the first occurrence of each DeptId in the order
            // found.
            List<VALRELIO.Org.Entities.DeptQuery> deptqueryList = new List<VALRELIO.Org.Entities.DeptQuery>();
            //获取用户的25关系
            Filter filter = Filter.Equal("State", UserState.Normal)&Filter.Equal("UserId",userId);
            // All Normal relations of the user are loaded through the QueryUser query entity.
            Criteria criteria = new Criteria().SetFilter(filter);
            IQueryEntityService queryservice = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService("VALRELIO.Org.QueryUser") as IQueryEntityService;
            IList<VALRELIO.Org.Entities.QueryUser> queryusers = (IList<VALRELIO.Org.Entities.QueryUser>)queryservice.GetEntityList(criteria);
            VALRELIO.Org.Entities.DeptQuery[] depts = null;
            List<long> deptlist = new List<long>();
            foreach (VALRELIO.Org.Entities.QueryUser queryuser in queryusers)
            {
                // Ancestors here exclude the relation's own department.
                depts = GetAllParentDeptsByLevel(queryuser.DeptId, strlevel);
                if (depts != null &&depts.Length>0)
                {
                    foreach (VALRELIO.Org.Entities.DeptQuery dept in depts)
                    {
                        // 需要去重
                        if (!deptlist.Contains(dept.DeptId))
                        {
                            // Deduplicated by DeptId; the ID list is searched linearly for each
                            // candidate.
                            deptlist.Add(dept.DeptId);
                            deptqueryList.Add(dept); 
                        }                        
                    }
                }
            }
            return deptqueryList.ToArray();
        }

        /// <summary>
        /// 根据关系ID和级别查询部门查询部门信息
        /// </summary>
        /// <param name="userRelId">User-Dept-唯一主键</param>        
        /// <param name="levelCode">用户级别编码</param>      
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery[] GetAllParentDeptsByLevelAndUserRelId(long userRelId, string levelCode)
        {
            // The relation must exist; its department's full ID path drives the lookup.
            VALRELIO.Org.Entities.UserRel userRel = ServiceFactory.GetService<IUserRelService>().GetEntity(userRelId);
            // The path is passed with level ID -1 to
            // ObjectExtension.getParentDeptByLevelCodeAndFudeptId.
            string fullid = userRel.Dept.FullDeptId;

            //判断是否查询"本部门"
            return ObjectExtension.getParentDeptByLevelCodeAndFudeptId(levelCode, -1, fullid);
        }

        /// <summary>
        /// 取部门所有父节点，并按组织业务codelevel分类
        /// </summary>
        /// <param name="deptId">部门ID</param>
        /// <param name="bizType">业务bizType</param>
        /// <returns></returns>
        protected override VALRELIO.Org.Entities.DeptQuery[] GetAllParentDeptsByBizType(long deptId, string bizType)
        {
            // Strict ancestors of the department, optionally limited by biz type.
            VALRELIO.Org.Entities.Dept dept = GetEntity(deptId);
            if (dept == null)
            {
                throw new OrgOptException(OrgOptException.ENTITYISDELETE);
            }
            // A root yields null.
            if (dept.FullDeptId.IndexOf("/") < 0)
            {
                return null;
            }
            dept.FullDeptId = dept.FullDeptId.Substring(0, dept.FullDeptId.LastIndexOf("/"));
            Condition condition = Condition.LikeExpression(Projection.NewExpression("'" + dept.FullDeptId + "/'"), Projection.NewExpression("CONCAT(F_FULL_DEPT_ID,'/%')"), false);
            IPlainQuery nameQuery = QueryFactory.Create("VALRELIO.Org.DeptQuery", "default") as IPlainQuery;
            if (!string.IsNullOrEmpty(bizType))
            {
                // The biz type argument may match either the type code or its value.
                condition = condition & (Condition.Equal("BizTypeCode", bizType) | Condition.Equal("BizTypeValue", bizType));
            }
            nameQuery.Condition = condition;
            //按级别降序
            nameQuery.AddSort(Runtime.EntityService.Query.Sort.Desc("NodeLevel"));
            VALRELIO.Org.Entities.DeptQuery[] depts = EntityServiceUtils.SelectEntityList<VALRELIO.Org.Entities.DeptQuery>(base.DataSourceName, nameQuery).ToArray();
            return depts;
        }

        /// <summary>
        /// 获取部门下所有的符合业务内容和级别内容的部门记录，含部门本身
        /// </summary>
        /// <param name="deptId">部门ID</param>
        /// <param name="bizType">业务ID</param>
        /// <param name="levelType">级别ID</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery[] GetAllChildDepts(long deptId, string bizType, string levelType)
        {
            
            // Subtree search including the node itself, optionally narrowed by biz and level type
            // values.
            VALRELIO.Org.Entities.Dept dept = GetEntity(deptId);
            IList<VALRELIO.Org.Entities.DeptQuery> depts = null;
            // The "/%" pattern plus the equality clause covers the node and all its descendants.
            Filter filter = (Filter.Like("FullDeptId", dept.FullDeptId + "/%") | Filter.Equal("DeptId", dept.DeptId)) & Filter.Equal("State", DeptState.Normal);
            if (!string.IsNullOrEmpty(bizType))
            {
                // Matches biz type by value here, unlike the code match used in
                // GetQueryDeptsByLevelOrBizType.
                filter &= Filter.Equal("BizTypeValue",bizType);
            }
            if (!string.IsNullOrEmpty(levelType))
            {
                filter &= Filter.Equal("LevelTypeValue", levelType);
            }            
            // No sort is applied, so row order is whatever the query returns.
            Criteria deptCriteria = new Criteria().SetFilter(filter);
            IQueryEntityService query = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService("VALRELIO.Org.DeptQuery") as IQueryEntityService;
            depts = (IList<VALRELIO.Org.Entities.DeptQuery>)query.GetEntityList(deptCriteria);
            return depts.ToArray();
        }

        /// <summary>
        /// 根据组织业务类型和级别类型获取本身及下层部门
        /// </summary>
        /// <param name="bizCode">组织业务类型</param>
        /// <param name="levelCode">组织级别类型</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery[] GetQueryDeptsByLevelOrBizType(string bizCode, string levelCode, string postCode, string strKey)
        {
            // Searches the whole tree with no path restriction; each non-empty argument adds an
            // equality or keyword filter.
            IList<VALRELIO.Org.Entities.DeptQuery> depts = null;
            Filter filter = Filter.Equal("State",DeptState.Normal);
            if(!string.IsNullOrEmpty(bizCode))
            {
                filter &= Filter.Equal("BizTypeCode", bizCode);
            }
            if(!string.IsNullOrEmpty(levelCode))
            {
                filter &= Filter.Equal("LevelTypeCode", levelCode);
            }
            if (!string.IsNullOrEmpty(postCode))
            {
                filter &= Filter.Equal("PostTypeCode", postCode);
            }
            if (!string.IsNullOrEmpty(strKey))
            {
                //支持全拼和简拼查询
                filter &= Filter.Like("Code", strKey, MatchMode.Start) | Filter.Like("Name", strKey, MatchMode.Anywhere) | Filter.Like("PinYin", strKey.ToUpper(), MatchMode.Start) | Filter.Like("JianPin", strKey.ToUpper(), MatchMode.Start);
            }
            // No sort is applied here either.
            Criteria deptCriteria = new Criteria().SetFilter(filter);
            IQueryEntityService query = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService("VALRELIO.Org.DeptQuery") as IQueryEntityService;
            depts = (IList<VALRELIO.Org.Entities.DeptQuery>)query.GetEntityList(deptCriteria);
            return depts.ToArray();
        }

        /// <summary>
        /// 分页获取机构列表
        /// </summary>
        /// <param name="strKey">过滤字串</param>
        /// <param name="stype">要获取机构列表的类型</param>
        /// <param name="pageIndex">页号</param>
        /// <param name="pageSize">每页获取的记录数</param>
        /// <param name="isCount">是否判断数量</param>
        /// <param name="includeDummy">是否包含虚节点</param>
        /// <param name="includePost">是否包含岗位节点</param>
        /// <returns></returns>
        [Generated]protected override IPagedList QueryOrgObjectPage(string strKey, string stype, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost)
        {
            // Always includes mapped orgs.
            return getQueryOrgObjectList(strKey, stype, pageIndex, pageSize, isCount, includeDummy, includePost, true);
        }
        /// <summary>
        /// Same search with an explicit includeMapOrg.
        /// </summary>
        [Generated]protected override IPagedList QueryOrgObjectListPage(string strKey, string stype, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost, bool includeMapOrg)
        {
            // Thin wrapper over getQueryOrgObjectList.
            return getQueryOrgObjectList(strKey, stype, pageIndex, pageSize, isCount, includeDummy, includePost, includeMapOrg);
        }

        /// <summary>
        /// Builds a UNION of raw SQL branches for departments, users, and roles with their groups,
        /// selected by stype flags. It fetches one page through DeptSqlUtils, fills a display path
        /// for each row and optionally counts all matches. The columns line up as id, fullid, name,
        /// objtype, subtype, rid, hid, code and poid.
        /// </summary>
        private IPagedList getQueryOrgObjectList(string strKey, string stype, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost,bool includeMapOrg)
        {
            // Names match anywhere and codes or spellings by prefix. For example, key "ab" gives
            // "%AB%" and "AB%". The converted literals are spliced into the SQL without further
            // quoting, and comparisons use UPPER on the columns.
            string containsPattern = VALRELIO.Runtime.EntityService.Conditions.Condition.ConvertToGSqlLiteral("%" + strKey + "%").ToUpper();
            // The prefix pattern is reused for code, PinYin and JianPin in every branch.
            string prefixPattern = VALRELIO.Runtime.EntityService.Conditions.Condition.ConvertToGSqlLiteral(strKey+"%").ToUpper();
            string sql = string.Empty;
            // stype is a comma list of flags for departments, users and roles in that order, e.g.
            // "1,0,1". It needs at least three elements or the indexing below throws.
            string[]typeArray=stype.Split(',');
            //组织查询条件
            if (typeArray[0].Equals("1"))
            {
                // Each false include flag appends one exclusion clause to the department branch.
                string strWhere = string.Empty;
                // Dummy exclusion is the first clause appended.
                if (!includeDummy)
                {
                    strWhere =" and F_NODE_TYPE !='2' ";
                }
                if (!includePost)
                {
                    strWhere +=" and F_NODE_TYPE !='1' ";
                }
                if (!includeMapOrg)
                {
                    strWhere += " and to_char(b.F_IS_MAP_ORG)='0' ";                    
                }
                // Department rows are objtype 0, and hid is the parent node ID.
                sql = string.Format("select a.F_DEPT_ID as id,a.F_FULL_DEPT_ID as fullid,a.F_NAME as name,0 as objtype,a.F_NODE_TYPE as subtype, 0 as rid,a.F_PARENT_NODE_ID as hid,a.F_CODE as code,0 as poid from T_ORG_DEPT a inner join T_ORG_DEPT_GROUP b on a.F_DEPT_GROUP_ID=b.F_DEPT_GROUP_ID where a.F_STATE=0 "+ strWhere + " and (UPPER(a.F_NAME) like {0} or UPPER(a.F_CODE) like {1} or UPPER(a.F_PINYIN) like {1} or UPPER(a.F_JIANPIN) like {1})", containsPattern,prefixPattern);
            }
            //人员查询条件
            if (typeArray[1].Equals("1"))
            {
                string strWhere = string.Empty;
                // Excludes mapped users unless requested.
                if (!includeMapOrg)
                {
                    strWhere += " and to_char(a.F_IS_MAP_USER)='0' ";                    
                }
                // Branches after the first are joined with UNION, which also removes duplicate
                // rows.
                if (!string.IsNullOrEmpty(sql))
                {
                    sql += " union ";
                }
                // User rows are objtype 1. subtype carries the sex code, rid the relation ID and
                // hid the relation's department, so one user can appear once per relation.
                sql += string.Format("select a.f_user_id as id,c.F_FULL_DEPT_ID as FullId,a.f_name as Name,1 as ObjType,a.f_sex as SubType, b.f_user_rel_id as RId,b.f_dept_id as HId,a.f_code as Code,0 as PoId from T_ORG_USER_REL b inner join T_ORG_USER a  on b.f_user_id=a.f_user_id inner join T_ORG_DEPT c on b.F_DEPT_ID=c.F_DEPT_ID where a.f_state=0 and a.F_USER_ID>0 " + strWhere + " and b.f_state=0 and c.f_state=0 and (UPPER(a.f_name) like {0} or UPPER(a.f_code) like {1} or UPPER(a.F_PINYIN) like {1} or UPPER(a.F_JIANPIN) like {1})", containsPattern, prefixPattern);

            }
            //角色查询条件
            if (typeArray[2].Equals("1"))
            {
                // The role branch is appended with UNION when earlier branches exist.
                if (!string.IsNullOrEmpty(sql))
                {
                    sql += " union ";
                }
                // Role rows are objtype 2, and hid is their role group.
                sql += string.Format(" select F_ROLE_ID as id,F_FULL_GROUP_ID as fullid,f_name as name,2 as objtype,'-1' as subtype,0 as rid,F_ROLE_GROUP_ID as hid,null as code,0 as poid from  T_ORG_ROLE where  F_STATE=0 and (UPPER(f_name) like {0} or UPPER(f_code) like {1} or UPPER(F_PINYIN) like {1} or UPPER(F_JIANPIN) like {1}) ", containsPattern, prefixPattern);
                //角色组查询条件
                sql += string.Format(" union select F_ROLE_GROUP_ID as id,F_FULL_ROLE_GROUP_ID as fullid,f_name as name,3 as objtype,'-1' as subtype, 0 as rid,F_PARENT_ROLE_GROUP_ID as hid,null as code,0 as poid from  T_ORG_ROLE_GROUP where  F_STATE=0 and (UPPER(f_name) like {0} or UPPER(f_code) like {1} or UPPER(F_PINYIN) like {1} or UPPER(F_JIANPIN) like {1}) ", containsPattern, prefixPattern);
            }
            // Converts a zero-based page to the first 1-based row number. For example, pageIndex 2
            // and pageSize 20 give 41.
            int minrows = pageSize * pageIndex + 1;
            // A negative product falls back to row 1.
            if (minrows < 0)
            {
                minrows = 1;
            }
            // DeptSqlUtils returns just the requested page of the union.
            IList<VALRELIO.Org.Entities.CommonOrgObject> list = DeptSqlUtils.SelectOrgArrayByStrKey(minrows, pageSize, sql, DataSourceName);
            //拼接树路径
            string path = string.Empty;
            long hid = 0;
            int objtype = -1;
            // The path is reused across consecutive rows with the same hid and objtype. Department
            // and role-group rows are always recomputed, because their path depends on their own
            // ID.
            foreach (VALRELIO.Org.Entities.CommonOrgObject org in list)
            {
                // Rows without a parent, such as roots, get an empty path.
                if (org.hid != 0)
                {
                    // A lookup happens when the parent, the type or the row kind requires it.
                    if (hid != org.hid || org.objtype == 0 || org.objtype == 3 || objtype != org.objtype)
                    {
                        hid = org.hid;
                        objtype = org.objtype;
                        // Department and user rows build a path of department names.
                        if (org.objtype == 0 || org.objtype == 1)
                        {
                            VALRELIO.Org.Entities.DeptQuery[] depts = null;
                            // A department's path includes itself, because
                            // GetAllParentDeptsByDeptId keeps its own ID.
                            if (org.objtype == 0)
                            {
                                depts = GetAllParentDeptsByDeptId(org.id);
                            }
                            else
                            {
                                depts = GetAllParentDeptsByDeptId(org.hid);
                            }
                            // When the lookup returns null, the previous path is left in place.
                            if (depts != null)
                            {
                                path = string.Join("/", depts.Select(dept => dept.Name).ToArray());
                            }
                        }
                        else
                        {
                            // Role and group rows build a path of role group names.
                            IRoleGroupService roleGroupService = ServiceFactory.GetService<IRoleGroupService>();                            
                            VALRELIO.Org.Entities.RoleGroupQuery[] parentGroups = null;
                            // Roles use their group ID (hid); groups use their own ID.
                            if (org.objtype == 2)
                            {
                                parentGroups = roleGroupService.GetParentGroupsByGroupId(org.hid);
                            }
                            else
                            {
                                parentGroups = roleGroupService.GetParentGroupsByGroupId(org.id);
                            }
                            if (parentGroups != null)
                            {
                                path = string.Join("/", parentGroups.Select(rolegroup => rolegroup.Name).ToArray());
                            }
                        }
                    }
                }
                else
                {
                    // hid is reset to 0 here, so the next row with a parent triggers a fresh
                    // lookup.
                    hid = org.hid;
                    path = string.Empty;
                }                
                // fullname receives the path, or the empty string for rows without a parent.
                org.fullname = path;
            }
            int rowCount = 0;
            // Counting runs the whole union again, only when isCount is true; otherwise the total
            // is 0.
            if (isCount)
            {
                // The union is wrapped as a derived table aliased b.
                string countsql = "select count(0) from(" + sql + ")b";                
                rowCount = ObjectExtension.ToInteger(GSqlDataAccess.SelectScalar(this.DataSourceName, countsql), 0);
            }
            // The PagedList receives the page rows, the total, the page size and the page index.
            return new PagedList<VALRELIO.Org.Entities.CommonOrgObject>(list, rowCount, pageSize, pageIndex);
        }

        /// <summary>
        /// 查询组织对象(部门/用户/角色)
        /// </summary>
        /// <param name="strKey">查询参数</param>
        /// <param name="orgType">查询类型:部门/用户/角色</param>
        /// <param name="pageIndex">页显示数量</param>
        /// <param name="pageSize">页索引</param>
        /// <param name="isCount">是否判断</param>
        /// <param name="includeDummy">是否包含虚节点</param>
        /// <param name="includePost">是否包含岗位</param>
        /// <param name="onlyMainDeptUser">是否仅包含主属人员</param>
        /// <param name="authCode">授权编码,typeCode@bizType</param>
        /// <returns></returns>
        [Generated]protected override IPagedList GetQueryOrgUnitPage(string strKey, string orgType, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost, bool onlyMainDeptUser, bool authValidOnly, string authCode)
        {
            // Always includes mapped orgs when delegating.
            return getQueryOrgUnitListOrg(strKey, orgType, pageIndex, pageSize, isCount, includeDummy, includePost, onlyMainDeptUser, authValidOnly, true, authCode);
        }
        /// <summary>
        /// 查询组织对象(部门/用户/角色)
        /// </summary>
        /// <param name="strKey">查询参数</param>
        /// <param name="orgType">查询类型:部门/用户/角色</param>
        /// <param name="pageIndex">页显示数量</param>
        /// <param name="pageSize">页索引</param>
        /// <param name="isCount">是否判断</param>
        /// <param name="includeDummy">是否包含虚节点</param>
        /// <param name="includePost">是否包含岗位</param>
        /// <param name="onlyMainDeptUser">是否仅包含主属人员</param>
        /// <param name="includeMapOrg">是否包含引用组织/用户</param>
        /// <param name="authCode">授权编码,typeCode@bizType</param>
        /// <returns></returns>
        protected override IPagedList GetQueryOrgUnitListPage(string strKey, string orgType, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost, bool includeMapOrg, bool onlyMainDeptUser, bool authValidOnly, string authCode)
        {
            // This overload takes includeMapOrg before onlyMainDeptUser; both overloads forward
            // them to the same parameters in the shared method.
            return getQueryOrgUnitListOrg(strKey, orgType, pageIndex, pageSize, isCount, includeDummy, includePost, onlyMainDeptUser, authValidOnly, includeMapOrg, authCode);
        }

        /// <summary>
        /// Like getQueryOrgObjectList, but returns OrgUnit rows. orgType is matched by substring,
        /// so "Dept,User" selects both branches. Exactly "Dept" or "User" combined with an authCode
        /// switches to a permission-scoped entity query and returns early.
        /// </summary>
        private IPagedList getQueryOrgUnitListOrg(string strKey, string orgType, int pageIndex, int pageSize, bool isCount, bool includeDummy, bool includePost, bool onlyMainDeptUser, bool authValidOnly, bool includeMapOrg, string authCode)
        {
            string wherestr = string.Empty;
            // When authValidOnly is false, the role branch keeps only roles whose
            // F_AUTH_VALID_ONLY is '0'.
            if (!authValidOnly)
            {
                wherestr =" and to_char(F_AUTH_VALID_ONLY) ='0' ";
            }
            //表达式对Oracle下是通用的
            string containsPattern = VALRELIO.Runtime.EntityService.Conditions.Condition.ConvertToGSqlLiteral("%" + strKey + "%").ToUpper();
            // Same contains and prefix patterns as the other search.
            string prefixPattern = VALRELIO.Runtime.EntityService.Conditions.Condition.ConvertToGSqlLiteral(strKey + "%").ToUpper();
            string sql = string.Empty;
            //组织查询条件
            if (orgType.IndexOf("Dept") >= 0)
            {
                // The permission path applies only when orgType is exactly "Dept"; combined types
                // fall through to the raw SQL.
                if (orgType.Equals("Dept")&&!string.IsNullOrEmpty(authCode))
                {
                    string subType = string.Empty;
                    string bizComName = string.Empty;
                    // authCode is "component@item", or else split at the last dot. For example,
                    // "A.B.C" gives component "A.B" and item "C". A code with neither separator
                    // makes Substring throw ArgumentOutOfRangeException.
                    int checkindex = authCode.IndexOf("@");
                    if (checkindex > -1)
                    {
                        string[] authArray = authCode.Split('@');
                        bizComName = authArray[0];
                        subType = authArray[1];
                    }
                    else
                    {
                        // Everything before the last dot becomes the component name, and the rest
                        // the item name.
                        bizComName = authCode.Substring(0, authCode.LastIndexOf('.'));
                        subType = authCode.Substring(authCode.LastIndexOf('.') + 1);
                    }
                    // The component and item names form the key used to look up the permission
                    // item.
                    VALRELIO.Auth.Permission.Caching.BizCompAuthKey key = new Auth.Permission.Caching.BizCompAuthKey()
                    {
                        BizComponentName = bizComName,
                        AuthItemName = subType
                    };
                    // The permission item is read from PermissionCache by the key.
                    VALRELIO.Runtime.Metadata.Model.BizComponent.IBizAuthItemInfo item = VALRELIO.Auth.Permission.Caching.PermissionCache.GetAuthItem(key);
                    // The query runs inside an AuthCodeScope built from that item, which is
                    // disposed when the block ends.
                    using (VALRELIO.Auth.Permission.AuthCodeScope scope = new VALRELIO.Auth.Permission.AuthCodeScope(item, true))
                    {                        
                        Criteria criteria = new Criteria();
                        // No view type is passed; keyword, dummy, post and mapped-org flags are
                        // forwarded.
                        VALRELIO.Runtime.Biz.Service.IPagedList _depts = GetDeptListByStrPage(criteria, null, strKey, includeDummy, includePost, includeMapOrg, pageIndex, pageSize, isCount, key);
                        List<VALRELIO.Org.Entities.OrgUnit> units = new List<Org.Entities.OrgUnit>();
                        // Each DeptQueryStr row becomes an OrgUnit with objtype 0.
                        foreach (VALRELIO.Org.Entities.DeptQueryStr dept in _depts.Entities)
                        {
                            string subtype = dept.NodeType.Value;
                            VALRELIO.Org.Entities.OrgUnit unit = new Org.Entities.OrgUnit();
                            unit.Id = dept.DeptId;
                            unit.Name = dept.Name;
                            unit.Code = dept.Code;
                            unit.ObjType = 0;
                            unit.SubType = dept.NodeType.Value;
                            // Departments from this path are always flagged as leaves.
                            unit.Leaf = true;
                            unit.FullId = dept.FullDeptId;
                            unit.FullName = dept.FullDeptName;
                            unit.PinYin = dept.PinYin;
                            unit.JianPin = dept.JianPin;
                            unit.Propertys.Add(new Org.Entities.OrgProperty() { Key = "IndexCode", Value = dept.IndexCode });
                            units.Add(unit);
                        }
                        // The PagedList here receives _depts.PageCount as its count argument.
                        return new PagedList<VALRELIO.Org.Entities.OrgUnit>(units, _depts.PageCount, pageSize, pageIndex);
                    }
                }
                // Raw SQL path: each false include flag appends one F_NODE_TYPE or mapped-org
                // exclusion.
                string strWhere = string.Empty;
                if (!includeDummy)
                {
                    strWhere =" and a.F_NODE_TYPE !='2' ";
                }
                if (!includePost)
                {
                    strWhere +=" and a.F_NODE_TYPE !='1' ";
                }
                if (!includeMapOrg)
                {
                    strWhere += " and to_char(b.F_IS_MAP_ORG)='0' ";
                }
                // Same department branch as the other search, plus PinYin and JianPin columns.
                sql = string.Format("select a.f_dept_id as Id,a.F_FULL_DEPT_ID as FullId,a.f_name as Name,0 as ObjType,a.F_NODE_TYPE as SubType, 0 as RId,a.F_PARENT_NODE_ID as HId,a.f_code as Code,0 as PoId,a.F_PINYIN as PinYin,a.F_JIANPIN as JianPin from T_ORG_DEPT a inner join T_ORG_DEPT_GROUP b on a.F_DEPT_GROUP_ID=b.F_DEPT_GROUP_ID where  a.F_STATE=0 " + strWhere + " and (UPPER(a.f_name) like {0} or UPPER(a.f_code) like {1} or UPPER(a.F_PINYIN) like {1} or UPPER(a.F_JIANPIN) like {1})", containsPattern, prefixPattern);
            }
            //人员查询条件
            if (orgType.IndexOf("User") >= 0)
            {
                // The user permission path applies only when orgType is exactly "User".
                if (orgType.Equals("User") && !string.IsNullOrEmpty(authCode))
                {
                    string subType = string.Empty;
                    string bizComName = string.Empty;
                    int checkindex = authCode.IndexOf("@");
                    if(checkindex>-1)
                    {
                        string[] authArray = authCode.Split('@');
                        bizComName = authArray[0];
                        subType = authArray[1];
                    }
                    else
                    {
                        bizComName = authCode.Substring(0, authCode.LastIndexOf('.'));
                        subType = authCode.Substring(authCode.LastIndexOf('.') + 1);
                    }                    
                    VALRELIO.Auth.Permission.Caching.BizCompAuthKey key = new Auth.Permission.Caching.BizCompAuthKey()
                    {
                        BizComponentName = bizComName,
                        AuthItemName = subType
                    };                 
                    VALRELIO.Runtime.Metadata.Model.BizComponent.IBizAuthItemInfo item = VALRELIO.Auth.Permission.Caching.PermissionCache.GetAuthItem(key);
                    using (VALRELIO.Auth.Permission.AuthCodeScope scope = new VALRELIO.Auth.Permission.AuthCodeScope(item, true))
                    {
                        // Users are paged through IUserRelService with the same permission key.
                        IUserRelService userrelservice = ServiceFactory.GetService<IUserRelService>();
                        Criteria criteria = new Criteria();
                        // Forwards the keyword, paging, count, main-relation and mapped-org flags.
                        IPagedList _users =userrelservice.GetQueryUserListPage(criteria, strKey, pageSize, pageIndex, isCount, onlyMainDeptUser,includeMapOrg, key);
                        List<Org.Entities.OrgUnit> units = new List<Org.Entities.OrgUnit>();
                        foreach (Org.Entities.QueryUser user in _users.Entities)
                        {
                            string sex = user.UserSex.Value;
                            VALRELIO.Org.Entities.OrgUnit unit = new Org.Entities.OrgUnit();
                            unit.Id = user.UserId;
                            unit.Name = user.UserName;
                            unit.Code = user.UserCode;
                            unit.ObjType = 1;
                            unit.SubType = sex;
                            unit.Leaf = true;
                            unit.RId = user.UserRelId;
                            unit.FullId = user.FullDeptId;
                            unit.PinYin = user.PinYin;
                            // IsMapOrg on the unit reflects whether the user is a mapped user.
                            unit.IsMapOrg = user.IsMapUser;
                            unit.JianPin = user.JianPin;
                            // Extra user details travel as key and value properties rather than
                            // typed fields.
                            unit.Propertys.Add(new Org.Entities.OrgProperty() { Key = "FullDeptName", Value = user.FullDeptName });
                            unit.Propertys.Add(new Org.Entities.OrgProperty() { Key = "Email", Value = user.Email });
                            unit.Propertys.Add(new Org.Entities.OrgProperty() { Key = "DeptName", Value = user.DeptName });
                            unit.Propertys.Add(new Org.Entities.OrgProperty() { Key = "IsLeader", Value =user.IsLeader.ToString()});
                            unit.Propertys.Add(new Org.Entities.OrgProperty() { Key = "IsMainRel", Value = user.IsMainRel.ToString() });
                            unit.Propertys.Add(new Org.Entities.OrgProperty() { Key = "DeptId", Value = user.DeptId.ToString() });
                            unit.Propertys.Add(new Org.Entities.OrgProperty() { Key = "DeptNodeType", Value = user.DeptNodeType.ToString() });
                            units.Add(unit);
                        }
                        return new PagedList<VALRELIO.Org.Entities.OrgUnit>(units, _users.PageCount, pageSize, pageIndex);
                    }
                }
                // Raw user branch: mapped users are excluded unless requested.
                string strWhere = string.Empty;               
                if (!includeMapOrg)
                {
                    strWhere += " and to_char(a.F_IS_MAP_USER)='0' ";
                }
                if (!string.IsNullOrEmpty(sql))
                {
                    sql += " union ";
                }
                // onlyMainDeptUser keeps only relations with IsMainRel 1 and RelType 0, the same
                // pair used in RemoveChildDept.
                if (onlyMainDeptUser)
                {
                    // Only Normal users with positive IDs, in Normal relations and Normal
                    // departments, match.
                    sql += string.Format("select a.f_user_id as id,c.F_FULL_DEPT_ID as FullId,a.f_name as Name,1 as ObjType,a.f_sex as SubType, b.f_user_rel_id as RId,b.f_dept_id as HId,a.f_code as Code,0 as PoId,a.F_PINYIN as PinYin,a.F_JIANPIN as JianPin from T_ORG_USER_REL b inner join T_ORG_USER a  on b.f_user_id=a.f_user_id inner join T_ORG_DEPT c on b.F_DEPT_ID=c.F_DEPT_ID where a.f_state=0 and a.F_USER_ID>0 and b.f_state=0 and c.f_state=0 " + strWhere + " and b.F_IS_MAIN_REL=1 and b.F_REL_TYPE=0 and (UPPER(a.f_name) like {0} or UPPER(a.f_code) like {1} or UPPER(a.F_PINYIN) like {1} or UPPER(a.F_JIANPIN) like {1})", containsPattern, prefixPattern);
                }
                else
                {
                    // Without the main-relation filter, a user appears once per Normal relation.
                    sql += string.Format("select a.f_user_id as id,c.F_FULL_DEPT_ID as FullId,a.f_name as Name,1 as ObjType,a.f_sex as SubType, b.f_user_rel_id as RId,b.f_dept_id as HId,a.f_code as Code,0 as PoId,a.F_PINYIN as PinYin,a.F_JIANPIN as JianPin from T_ORG_USER_REL b inner join T_ORG_USER a  on b.f_user_id=a.f_user_id inner join T_ORG_DEPT c on b.F_DEPT_ID=c.F_DEPT_ID where a.f_state=0 and a.F_USER_ID>0 and b.f_state=0 and c.f_state=0  " + strWhere + " and (UPPER(a.f_name) like {0} or UPPER(a.f_code) like {1} or UPPER(a.F_PINYIN) like {1} or UPPER(a.F_JIANPIN) like {1})", containsPattern, prefixPattern);
                }                
            }
            //角色查询条件
            if (orgType.IndexOf("Role") >= 0)
            {
                // Roles and role groups are appended last.
                if (!string.IsNullOrEmpty(sql))
                {
                    sql += " union ";
                }
                // wherestr narrows roles only; role groups are not affected.
                sql += string.Format(" select F_ROLE_ID as Id,F_FULL_GROUP_ID as FullId,f_name as Name,2 as ObjType,'-1' as SubType,0 as RId,F_ROLE_GROUP_ID as HId,F_CODE as Code,0 as PoId,F_PINYIN as PinYin,F_JIANPIN as JianPin from  T_ORG_ROLE where  F_STATE=0 "+wherestr+" and (UPPER(f_name) like {0} or UPPER(f_code) like {1} or UPPER(F_PINYIN) like {1} or UPPER(F_JIANPIN) like {1}) ", containsPattern, prefixPattern);
                //角色组查询条件
                sql += string.Format(" union select F_ROLE_GROUP_ID as Id,F_FULL_ROLE_GROUP_ID as FullId,f_name as Name,3 as ObjType,'-1' as SubType, 0 as RId,F_PARENT_ROLE_GROUP_ID as HId,F_CODE as Code,0 as PoId,F_PINYIN as PinYin,F_JIANPIN as JianPin from  T_ORG_ROLE_GROUP where  F_STATE=0 and (UPPER(f_name) like {0} or UPPER(f_code) like {1} or UPPER(F_PINYIN) like {1} or UPPER(F_JIANPIN) like {1}) ", containsPattern, prefixPattern);
            }
            // Same zero-based paging conversion as the other search.
            int minrows = pageSize * pageIndex + 1;
            if (minrows < 0)
            {
                minrows = 1;
            }
            // DeptSqlUtils returns just the requested page as OrgUnit rows.
            IList<VALRELIO.Org.Entities.OrgUnit> list = DeptSqlUtils.SelectOrgUnitArrayByStrKey(minrows, pageSize, sql, DataSourceName);
            //拼接树路径
            string path = string.Empty;
            long hid = 0;
            int objtype = -1;
            // Same path-caching loop as getQueryOrgObjectList, using the OrgUnit property names.
            foreach (VALRELIO.Org.Entities.OrgUnit org in list)
            {
                if (org.HId != 0)
                {
                    // A lookup happens when the parent, the type or the row kind requires it.
                    if (hid != org.HId || org.ObjType == 0 || org.ObjType == 3 || objtype != org.ObjType)
                    {
                        hid = org.HId;
                        objtype = org.ObjType;
                        if (org.ObjType == 0 || org.ObjType == 1)
                        {
                            VALRELIO.Org.Entities.DeptQuery[] depts = null;
                            if (org.ObjType == 0)
                            {
                                depts = GetAllParentDeptsByDeptId(org.Id);
                            }
                            else
                            {
                                depts = GetAllParentDeptsByDeptId(org.HId);
                            }
                            if (depts != null)
                            {
                                path = string.Join("/", depts.Select(dept => dept.Name).ToArray());
                            }
                        }
                        else
                        {
                            IRoleGroupService roleGroupService = ServiceFactory.GetService<IRoleGroupService>();
                            VALRELIO.Org.Entities.RoleGroupQuery[] parentGroups = null;
                            if (org.ObjType == 2)
                            {
                                parentGroups = roleGroupService.GetParentGroupsByGroupId(org.HId);
                            }
                            else
                            {
                                parentGroups = roleGroupService.GetParentGroupsByGroupId(org.Id);
                            }
                            if (parentGroups != null)
                            {
                                path = string.Join("/", parentGroups.Select(rolegroup => rolegroup.Name).ToArray());
                            }
                        }
                    }
                }
                else
                {
                    // Rows without a parent get an empty path and reset the cached hid.
                    path = string.Empty;
                    hid = org.HId;
                }
                org.FullName = path;
            }
            // The total is computed only when isCount is true.
            int rowCount = 0;
            if (isCount)
            {
                string countsql = "select count(0) from(" + sql + ")b";
                rowCount = ObjectExtension.ToInteger(GSqlDataAccess.SelectScalar(this.DataSourceName, countsql), 0);
            }
            // Returns the page rows with the computed total.
            return new PagedList<VALRELIO.Org.Entities.OrgUnit>(list, rowCount, pageSize, pageIndex);
        }

        /// <summary>
        /// 获取可用的部门级别类型，封装未虚级别。
        /// </summary>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptLevelType[] GetValidDeptLevelTypes()
        {            
            // Lists Normal level types as selectable "current user's level" expressions.
            Filter stateFilter = Filter.Equal("State", LevelState.Normal);
            IList<VALRELIO.Org.Entities.DeptLevelType> types = ServiceFactory.GetService<IDeptLevelTypeService>().GetEntityList(new Criteria().SetFilter(stateFilter));
            // The loaded entities are changed in memory only and not saved.
            foreach (VALRELIO.Org.Entities.DeptLevelType type in types)
            {
                // Each name gets a fixed display prefix.
                type.Value = "所属" + type.Value;
                // OrId becomes an expression string ending with the level type ID.
                type.OrId = "expr:GetCurrentUserLevelXDept:" + type.Id;
            }
            // A pseudo entry with Id -1 is inserted first, ahead of the real types.
            types.Insert(0, new VALRELIO.Org.Entities.DeptLevelType() { Id = -1, OrId = "expr:GetCurrentUserLevelXDept:-1", Value = "本部门" });            
            return types.ToArray();
        }

        /// <summary>
        /// 获取申请人常量定义
        /// </summary>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptLevelType[] GetCurrentUserConstants()
        {            
            // A single constant entry with Id -2 and its own expression string.
            return new VALRELIO.Org.Entities.DeptLevelType[] { new VALRELIO.Org.Entities.DeptLevelType() { Id = -2, OrId = "expr:GetCurrentUser", Value = "本人" } };
        }       

        /// <summary>
        /// 查询是否子节点
        /// </summary>
        /// <param name="id">节点id</param>
        /// <returns>存在子节点true，不存在false</returns>
        private bool hasChildHistoryNodes(long id)
        {
            // Counts Normal history rows whose parent snapshot is this ID.
            string sql = string.Format("select count(0) from T_ORG_DEPT_HISTORY where F_STATE='0' and  F_PARENT_HSTR_ID='{0}'", id);
            object obj = GSqlDataAccess.SelectScalar(this.DataSourceName, sql);            
            // A null scalar is read as no children.
            if (obj == null)
            {
                return false;
            }
            // Any positive count means the snapshot has children.
            return Convert.ToInt32(obj)>0;
        }

        /// <summary>
        /// 查询是否子节点
        /// </summary>
        /// <param name="id">节点id</param>
        /// <returns>存在子节点true，不存在false</returns>
        private bool hasChildNodes(long id)
        {
            // Counts Normal departments whose direct tree parent is this ID; dummies count as
            // children here.
            string sql = string.Format("select count(0) from T_ORG_DEPT where F_STATE='0' and  F_PARENT_NODE_ID='{0}'", id);           
            return ObjectExtension.ToInteger(GSqlDataAccess.SelectScalar(this.DataSourceName, sql), 0) > 0;
        }         

        /// <summary>
        /// 判断同一父节点下存在相同的部门名称
        /// </summary>
        /// <param name="deptParentId">父节点id</param>
        /// <param name="deptName">部门名称</param>
        private bool IsExitsDeptName(long? deptParentId, string deptName,long deptid)
        {
            // Counts Normal siblings with the same name. Callers pass -1 as the own ID to check a
            // new node.
            string parentCondition = string.Empty;
            // Both null and 0 mean the root level, tested with "is null".
            if (deptParentId == 0 || !deptParentId.HasValue)
            {
                parentCondition = " F_PARENT_NODE_ID is null";
            }
            else
            {
                parentCondition = " F_PARENT_NODE_ID=" + deptParentId;
            }
            // Only positive IDs are excluded, so -1 counts every sibling.
            if (deptid > 0)
            {
                parentCondition = parentCondition + " and F_DEPT_ID !=" + deptid;
            }
            // The name is passed as a converted literal; null becomes an empty string.
            string sql = string.Format("select count(0) from T_ORG_DEPT where " + parentCondition + " and F_STATE='0' and  F_NAME={0}", Condition.ConvertToGSqlLiteral(deptName ?? string.Empty));           
            return ObjectExtension.ToInteger(GSqlDataAccess.SelectScalar(this.DataSourceName, sql), 0) > 0;
        }

        /// <summary>
        /// 获取最大部门排序ID
        /// </summary>
        /// <param name="parentId">父部门ID</param>
        /// <returns></returns>
        private int GetMaxDeptOrderId(long? parentId)
        {
            // Largest OrderNum among Normal children of the parent; null or 0 means among roots.
            string parentCondition = string.Empty;
            // Both null and 0 select the root level.
            if (parentId == 0 || !parentId.HasValue)
            {
                parentCondition = "is null";
            }
            else
            {
                parentCondition = string.Format("= {0}", parentId);
            }
            // Only Normal rows count, so stopped siblings do not reserve numbers.
            string sql = string.Format("select max(F_ORDER_NUM) from T_ORG_DEPT where F_STATE='0' and F_PARENT_NODE_ID {0}", parentCondition);            
            return ObjectExtension.ToInteger(GSqlDataAccess.SelectScalar(this.DataSourceName, sql), 0);
        }

        /// <summary>
        /// 获取最大组织排序ID
        /// </summary>
        /// <returns></returns>
        private int GetMaxOrgOrderId()
        {
            // Takes the largest group OrderNum over all groups, whatever their state.
            string sql = "select max(F_ORDER_NUM) from T_ORG_DEPT_GROUP";            
            return ObjectExtension.ToInteger(GSqlDataAccess.SelectScalar(this.DataSourceName, sql), 0);
        }

        /// <summary>
        /// 检测是否有虚节点
        /// </summary>
        /// <param name="dept">部门实体</param>
        /// <returns>大于0是存在</returns>
        private int IsHasDummyDept(VALRELIO.Org.Entities.Dept dept)
        {
            //查询是否已经存在
            string sql = string.Format("select count(1) from T_ORG_DEPT where F_PARENT_NODE_ID={0} and F_NODE_TYPE='{1}'", dept.DeptId, 2);            
            return ObjectExtension.ToInteger(GSqlDataAccess.SelectScalar(this.DataSourceName, sql), 0);
        }

       /// <summary>
        ///获取同级兄弟单位（通常用于横向分发创建单位权限）
        /// </summary>
        /// <param name="deptId"></param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery[] GetUnitDeptsByDeptId(Int64 deptId)
        {
            // Other Normal departments that share this department's UnitId mapping, excluding
            // itself.
            VALRELIO.Org.Entities.Dept dept = this.GetEntity(deptId);
            IList<VALRELIO.Org.Entities.DeptQuery> _depts = null;
            // An unmapped department (UnitId 0) has no peers, so an empty array is returned.
            if (dept.UnitId == 0)
            {
                return new List<VALRELIO.Org.Entities.DeptQuery>().ToArray();
            }
            // The department's own ID is excluded from its peers.
            Filter filter = Filter.Equal("State", DeptState.Normal) & Filter.Equal("UnitId", dept.UnitId) & Filter.NotEqual("DeptId", deptId);
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            IQueryEntityService deptQueryService = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService("VALRELIO.Org.DeptQuery") as IQueryEntityService;
            _depts = (IList<VALRELIO.Org.Entities.DeptQuery>)deptQueryService.GetEntityList(criteria);
            return _depts.ToArray();
        }
      
        /// <summary>
        ///节点映射，将一个节点映射到另一个节点上
        /// </summary>
        /// <param name="mapingFlag">参数:是否为1,如果为0那么只会让目标节点和源节点的映射id一样</param>
        /// <param name="sourceDeptId">源部门</param>
        /// <param name="targetDeptId">目标部门</param>
        /// <returns></returns>
        [Generated]protected override int CreateDeptMaping(Int64 sourceDeptId, Int64 targetDeptId,int mapingFlag)
        {
            // Both departments must exist; the mapping result always returns 0.
            VALRELIO.Org.Entities.Dept sourceDept = this.GetEntity(sourceDeptId);
            VALRELIO.Org.Entities.Dept targetDept = this.GetEntity(targetDeptId);
            //如果是目标部门优先
            CreateDeptMapingDetial(mapingFlag,sourceDept,targetDept);
            // No status is reported; any failure surfaces as an exception.
            return 0;
        }
        /// <summary>
        /// 节点映射的具体实现
        /// </summary>
        /// <param name="mapingFlag">参数:是否为1,如果为0那么只会让目标节点和源节点的映射id一样</param>
        /// <param name="sourceDept">源部门</param>
        /// <param name="targetDept">目标部门</param>
        private void CreateDeptMapingDetial(int mapingFlag, VALRELIO.Org.Entities.Dept sourceDept, VALRELIO.Org.Entities.Dept targetDept)
        {
            // Decides which UnitId two departments end up sharing. If neither has one, a new
            // DeptUnit is created for both; if only one has one, the other adopts it. If both have
            // one, mapingFlag chooses: 1 the source adopts the target's, 2 every Normal member of
            // the source's unit moves to the target's, 3 the target adopts the source's, and any
            // other value gives both a new unit.
            long unitId;
            //如果都没有得到则创建一个
            if (sourceDept.UnitId == 0)
            {
                // Neither side is mapped yet.
                if (targetDept.UnitId == 0)
                {
                    IDeptUnitService deptUnitService = ServiceFactory.GetService<IDeptUnitService>();
                    //获取所有的引用组织id映射id，如果都没有得到则创建一个
                    unitId = deptUnitService.InsertEntity(new DeptUnit());
                    sourceDept.UnitId = unitId;
                    this.SaveChanges(sourceDept);
                    targetDept.UnitId = unitId;
                    this.SaveChanges(targetDept);
                    return;
                }
                //如果目标节点优先
                sourceDept.UnitId = targetDept.UnitId;
                // Only the source was unmapped, so it joins the target's unit.
                this.SaveChanges(sourceDept);
                return;
            }
            // Only the target is unmapped, so it joins the source's unit.
            if (targetDept.UnitId == 0)
            {
                targetDept.UnitId = sourceDept.UnitId;
                this.SaveChanges(targetDept);
                return;
            }
            //任意一个优先处理
            if (mapingFlag == 1)
            {
                // The source leaves its unit alone and joins the target's; other members of the
                // source's old unit stay where they are.
                sourceDept.UnitId = targetDept.UnitId;
                this.SaveChanges(sourceDept);
                return;
            }
            //源节点优先，去除所有引用组织和目标既有引用组织保持一致
            else if (mapingFlag == 2)
            {
                // Bulk move: every Normal department with the source's UnitId, including the
                // source, is switched to the target's UnitId in one update.
                Dictionary<string, object> propertys = new Dictionary<string, object>();
                propertys.Add("UnitId",targetDept.UnitId);
                //更新本机构所有子节点包括本身
                Condition condition = Condition.Equal("UnitId",sourceDept.UnitId)
                                              & Condition.Equal("State", DeptState.Normal);
                // Runs as a single property update on METADATA_NAME rather than entity by entity.
                EntityServiceUtils.UpdateEntity(this.DataSourceName, METADATA_NAME, propertys,condition);
                return;
            }
            //目标部门优先
            else if (mapingFlag == 3)
            {
                // The target alone moves to the source's unit.
                targetDept.UnitId = sourceDept.UnitId;
                this.SaveChanges(targetDept);
                return;
            }
            else
            {
                // Any other flag, 0 included, creates a fresh unit for just these two, leaving
                // their former peers behind.
                IDeptUnitService deptUnitService = ServiceFactory.GetService<IDeptUnitService>();                
                //获取所有的引用组织id映射id，如果都没有得到则创建一个
                unitId = deptUnitService.InsertEntity(new DeptUnit());
                sourceDept.UnitId = unitId;
                this.SaveChanges(sourceDept);
                targetDept.UnitId = unitId;
                this.SaveChanges(targetDept);
            }
        }

        /// <summary>
        ///复制节点下的所有子节点到当前节点
        /// </summary>
        /// <param name="sourceDeptId">源部门Id</param>
        /// <param name="newParnetNodeId">拷贝目标部门ID</param>
        /// <param name="newDept">新建部门模型</param>
        /// <param name="InCludeChild">是否拷贝子节点</param>
        /// <param name="IsCopyUsers">是否拷贝人员</param>        
        /// <param name="IsCreateMap">是否创建节点映射</param>
        [Generated]protected override Int64 CopyDepts(Int64 sourceDeptId, Int64 newParnetNodeId, VALRELIO.Org.Entities.Dept newDept, Boolean InCludeChild, Boolean IsCopyUsers, Boolean IsCreateMap)
        {
            // Copies a department (optionally with users, mapping and the whole subtree) under
            // newParnetNodeId and returns the new DeptId. Creation goes through AddChildDept or
            // CreateDeptRoot, so all their validation and side effects apply.
            VALRELIO.Org.Entities.Dept sourceDept = this.GetEntity(sourceDeptId);
            VALRELIO.Org.Entities.Dept createdDept = null;
            // The template carries flattened type-ID strings from GetDeptByDeptId. With the
            // relation collections cleared, AddChildDept rebuilds the type rows from those
            // strings.
            VALRELIO.Org.Entities.Dept sourceTemplate = GetDeptByDeptId(sourceDeptId);
            // The name check uses the source's name under the new parent, even when newDept
            // supplies a different name.
            if (IsExitsDeptName(newParnetNodeId, sourceTemplate.Name, -1))
            {
                throw new OrgOptException(OrgOptException.EXIST_SAME_DEPT_NAME, (object)sourceTemplate.Name);                
            }
            // A caller-supplied newDept with a name takes the place of the cloned template.
            if (null != newDept && !string.IsNullOrEmpty(newDept.Name))
            {
                createdDept = newDept;
                createdDept.SetNull("BizTypeRel");
                createdDept.SetNull("LevelTypeRel");
                createdDept.SetNull("PostTypeRel");                
                // A colliding code is replaced by one from ObjectExtension.CreateDeptCode instead
                // of failing.
                if (ObjectExtension.IsExitsDeptCode(createdDept.Code,-1,this.DataSourceName))
                {
                    createdDept.Code = ObjectExtension.CreateDeptCode(createdDept.Code, this.DataSourceName);
                }
                // newDept decides root or child by its own ParentNodeId, not by newParnetNodeId.
                if (newDept.ParentNodeId > 0)
                {
                    createdDept = this.AddChildDept(createdDept);
                }
                else
                {
                    createdDept = this.CreateDeptRoot(createdDept);
                }
            }
            else
            {
                // Clone path: clearing DeptId lets the insert assign a new key, and the code is
                // always regenerated.
                sourceTemplate.SetNull("DeptId");
                // A fresh code is generated from the source's code.
                sourceTemplate.Code = ObjectExtension.CreateDeptCode(sourceTemplate.Code, this.DataSourceName);
                sourceTemplate.OrderNum = GetMaxDeptOrderId(sourceTemplate.ParentNodeId);
                // The clone is placed under the requested parent.
                sourceTemplate.ParentNodeId = newParnetNodeId;
                sourceTemplate.SetNull("BizTypeRel");
                sourceTemplate.SetNull("LevelTypeRel");
                sourceTemplate.SetNull("PostTypeRel");
                // Paths are cleared so AddChildDept rebuilds them, because it only keeps an
                // IndexCode that already contains a slash.
                sourceTemplate.SetNull("IndexCode");
                sourceTemplate.SetNull("FullDeptName");
                sourceTemplate.SetNull("FullDeptId");                
                sourceTemplate.SetNull("NodeLevel");
                // UnitId is cleared so the copy starts unmapped until IsCreateMap links it.
                sourceTemplate.SetNull("UnitId");
                // A positive parent ID means a child; otherwise the clone becomes a root.
                if (newParnetNodeId > 0)
                {
                    createdDept = AddChildDept(sourceTemplate);
                }
                else
                {
                    createdDept = CreateDeptRoot(sourceTemplate);
                }
            }
            //拷贝用户            
            if (IsCopyUsers)
            {
                // Users are copied by adding relations to the new department.
                IUserRelService userrelService = ServiceFactory.GetService<IUserRelService>();
                long[] userids = null;
                //岗位节点获取userid集合
                if (sourceDept.NodeType.Equals(DeptNodeType.Position))
                {
                    // For a Position source, the post's holders are copied.
                    userids = userrelService.GetUserRelsByPostId(sourceDept.DeptId).Select(user => user.UserId).ToArray();
                }
                else if (sourceDept.NodeType.Equals(DeptNodeType.Common))
                {
                    // For a Common source, the department's members are copied; Dummy sources copy
                    // nobody.
                    userids = userrelService.GetUserRelsByDeptId(sourceDept.DeptId).Select(user => user.UserId).ToArray();
                }                
                // userids stays null for Dummy sources, so nothing is added.
                if (userids != null)
                {
                    userrelService.AddUserRelsToDepts(userids, new long[] { createdDept.DeptId });
                }
            }
            //创建映射关系
            if (IsCreateMap)
            {
                // Flag 0 in mapping: since the copy starts without UnitId, it adopts the source's
                // unit, or both get a new unit if the source has none.
                CreateDeptMaping(sourceDeptId, createdDept.DeptId, 0);
            }
            //拷贝子节点
            if (InCludeChild)
            {
                //复制后树下子节点分配新的部门ID次方法要重新事务来做
                CopyAllChildDepts(sourceDept, createdDept,IsCopyUsers, IsCreateMap);
            }
            // Returns the key of the top-level copy.
            return createdDept.DeptId;
        }
        /// <summary>
        /// 复制所有子节点
        /// </summary>
        /// <param name="sourceDept">源部门信息</param>
        /// <param name="pdept">目标部门子节点</param>
        /// <param name="IsCopyUsers">是否必要人员</param>
        /// <param name="IsCreateMap">是否创建映射关系</param>
        private void CopyAllChildDepts(VALRELIO.Org.Entities.Dept sourceDept, VALRELIO.Org.Entities.Dept pdept, bool IsCopyUsers,bool IsCreateMap)
        {
            // Copies the Normal direct children of sourceDept under the copy pdept in sibling
            // order, recursing into each.
            Criteria criteria = new Criteria().SetFilter(Filter.Equal("ParentNodeId", sourceDept.DeptId)
                                                       & Filter.Equal("State", DeptState.Normal)).AddSortsAsc("OrderNum");
            IList<VALRELIO.Org.Entities.Dept> cDepts = this.GetEntityList(criteria);
            VALRELIO.Org.Entities.Dept childCopy = null; 
            VALRELIO.Org.Entities.Dept createdChild = null;
            IUserRelService userrelService = ServiceFactory.GetService<IUserRelService>();
            foreach (VALRELIO.Org.Entities.Dept cDept in cDepts)
            {
                // Each child is cloned from a fresh load with flattened type strings, so
                // AddChildDept recreates its type rows.
                childCopy = GetDeptByDeptId(cDept.DeptId);
                childCopy.SetNull("DeptId");
                childCopy.SetNull("BizTypeRel");
                childCopy.SetNull("LevelTypeRel");
                childCopy.SetNull("PostTypeRel");
                childCopy.SetNull("IndexCode");
                childCopy.SetNull("FullDeptName");
                childCopy.SetNull("NodeLevel");
                childCopy.SetNull("UnitId");
                // Every child copy gets a newly generated code.
                childCopy.Code = ObjectExtension.CreateDeptCode(childCopy.Code, this.DataSourceName);
                if (null != pdept && pdept.ParentNodeId != 0)
                {
                    childCopy.OrderNum = GetMaxDeptOrderId(pdept.ParentNodeId);
                }
                else
                {
                    childCopy.OrderNum = GetMaxDeptOrderId(null);
                }
                // The copy hangs under the new parent copy, so AddChildDept derives its paths,
                // level and group from it.
                childCopy.ParentNodeId = pdept.DeptId;
                // Full child-creation rules apply, including the sibling-name check under the new
                // parent.
                createdChild = AddChildDept(childCopy);
                // Users are copied per child using the same node-type rules as the top-level copy.
                if (IsCopyUsers)
                {
                    long[] userids = null;
                    //岗位节点获取userid集合
                    if (cDept.NodeType.Equals(DeptNodeType.Position))
                    {
                        userids = userrelService.GetUserRelsByPostId(cDept.DeptId).Select(user => user.UserId).ToArray();
                    }
                    else if (cDept.NodeType.Equals(DeptNodeType.Common))
                    {
                        userids = userrelService.GetUserRelsByDeptId(cDept.DeptId).Select(user => user.UserId).ToArray();
                    }
                    if (userids != null)
                    {
                        userrelService.AddUserRelsToDepts(userids, new long[] { createdChild.DeptId });
                    }
                }
                //创建映射关系
                if (IsCreateMap)
                {
                    // Mapping uses flag 1 with the copy as source and the original as target.
                    CreateDeptMapingDetial(1, childCopy, cDept);
                }
                // Recursion follows the original's leaf flag.
                if (!cDept.IsLeaf)
                {
                    CopyAllChildDepts(cDept, createdChild, IsCopyUsers, IsCreateMap);
                }
            }
        }
        /// <summary>
        ///删除指定部门映射关系根据ID串
        /// </summary>
        /// <param name="deptIds">部门DeptID串</param>
        [Generated]protected override int DeleteDeptMapingsByDeptIds(Int64[] deptIds)
        {
            //需要特别事务处理
            VALRELIO.Org.Entities.Dept dept;
            // Clears the UnitId mapping of each listed department one by one; other members of
            // those units keep theirs.
            foreach (long entityid in deptIds)
            {
                dept = this.GetEntity(entityid);
                // SetNull clears the column, and each department is saved separately.
                dept.SetNull("UnitId");
                this.SaveChanges(dept);
            }
            return 0;
        }
        
        /// <summary>
        ///获取合并前部门Dept信息--合并事务开始前调用
        /// </summary>        
        /// <param name="deptIds">删除部门List</param>
        [Generated]protected override VALRELIO.Org.Entities.Dept GetDeptBeforeMerger(Int64[] deptIds)
        {
            // Builds an unsaved preview of a merge: the first listed department with the union of
            // the type relations of all listed departments, as flattened ID and name strings.
            VALRELIO.Org.Entities.Dept deptfirst = null;
            List<VALRELIO.Org.Entities.DeptBizType> bizlist = new List<VALRELIO.Org.Entities.DeptBizType>();
            List<VALRELIO.Org.Entities.DeptLevelType> levellist = new List<VALRELIO.Org.Entities.DeptLevelType>();
            List<VALRELIO.Org.Entities.PostType> postlist = new List<VALRELIO.Org.Entities.PostType>();
            // Only the first department's node type decides which relations are merged; later
            // departments contribute only relations of that kind.
            foreach (long entityid in deptIds)
            {
                // The first ID seeds the result; the rest are merged into it.
                if (deptfirst == null)
                {
                    // The first listed department must exist.
                    deptfirst = this.GetEntity(entityid);
                    //自己选择的父节点部门
                    if (deptfirst.NodeType.Equals(DeptNodeType.Dummy))
                    {
                        return deptfirst;
                    }
                    // Common nodes merge biz and level types; Position nodes merge post types.
                    if (deptfirst.NodeType.Equals(DeptNodeType.Common))
                    {
                        bizlist = deptfirst.BizTypeRel.Select(biz => biz.BizType).ToList();
                        levellist = deptfirst.LevelTypeRel.Select(lev => lev.LevelType).ToList();
                    }
                    else if (deptfirst.NodeType.Equals(DeptNodeType.Position))
                    {
                        postlist = deptfirst.PostTypeRel.Select(pos => pos.PostType).ToList();
                    }
                }
                else
                {
                    // Later departments are loaded one at a time.
                    VALRELIO.Org.Entities.Dept dept = this.GetEntity(entityid);
                    // The first department's type, not this one's, selects which relations are
                    // read.
                    if (deptfirst.NodeType.Equals(DeptNodeType.Common))
                    {
                        List<VALRELIO.Org.Entities.DeptBizType> tempbizlist = dept.BizTypeRel.Select(biz => biz.BizType).ToList();
                        List<VALRELIO.Org.Entities.DeptLevelType> templevellist = dept.LevelTypeRel.Select(lev => lev.LevelType).ToList();
                        foreach (VALRELIO.Org.Entities.DeptBizType bizType in tempbizlist)
                        {
                            // Duplicates are skipped by List.Contains, which uses the entity
                            // type's equality.
                            if (!bizlist.Contains(bizType))
                            {
                                bizlist.Add(bizType);
                            }
                        }
                        foreach (VALRELIO.Org.Entities.DeptLevelType levelType in templevellist)
                        {
                            if (!levellist.Contains(levelType))
                            {
                                levellist.Add(levelType);
                            }
                        }
                    }
                    else if (deptfirst.NodeType.Equals(DeptNodeType.Position))
                    {
                        List<VALRELIO.Org.Entities.PostType> temppostlist = dept.PostTypeRel.Select(pos => pos.PostType).ToList();
                        foreach (VALRELIO.Org.Entities.PostType postType in temppostlist)
                        {
                            if (!postlist.Contains(postType))
                            {
                                postlist.Add(postType);
                            }
                        }
                    }
                }
            }
            //拼接数组
            if (deptfirst.NodeType.Equals(DeptNodeType.Common))
            {
                // Merged IDs and names are joined in first-seen order, e.g. "3,7,9".
                deptfirst.UnitBizTypeId = string.Join(",", bizlist.Select(biz => biz.Id).ToArray());
                deptfirst.UnitBizType = string.Join(",", bizlist.Select(biz => biz.Value).ToArray());
                deptfirst.UnitLevelTypeId = string.Join(",", levellist.Select(level => level.Id).ToArray());
                deptfirst.UnitLevelType = string.Join(",", levellist.Select(level => level.Value).ToArray());
            }
            else if (deptfirst.NodeType.Equals(DeptNodeType.Position))
            {
                // Position results get merged post type strings instead.
                deptfirst.PostTypeId = string.Join(",", postlist.Select(posttype => posttype.Id).ToArray());
                deptfirst.PostTypeName = string.Join(",", postlist.Select(posttype => posttype.Value).ToArray());
            }
            // Returns the loaded first entity with the merged strings set on it; nothing is saved.
            return deptfirst;
        }

        /// <summary>
        ///部门合并
        /// </summary>        
        /// <param name="deptIds">删除部门List</param>
        [Generated]protected override VALRELIO.Org.Entities.Dept DeptsMerger(VALRELIO.Org.Entities.Dept dept, Int64[] deptIds)
        {
            //处理dept上级节点问题
            if (dept.ParentNodeId != 0)
            {
                // Creates the merge target through the normal create paths, then moves each listed
                // department under it.
                dept = AddChildDept(dept);
            }
            else
            {
                dept = CreateDeptRoot(dept);
            }
            //处理所有下级节点的上级节点
            foreach (long entityid in deptIds)
            {
                // Each move runs through ChangeParentDept, with its own transaction scope and role
                // cache message.
                ChangeParentDept(entityid, dept.DeptId);
            }
            // Returns the created department.
            return dept;
        }

        /// <summary>
        ///部门拆分
        /// </summary>
        /// <param name="objdepts">拆分部门对象</param>
        [Generated]protected override int DeptSplit(VALRELIO.Org.Entities.ObjectDept[] objdepts)
        {
            // Each ObjectDept creates a new department, moves its listed departments under it, and
            // re-points its listed user relations to it.
            IUserRelService userrelService = ServiceFactory.GetService<IUserRelService>();
            VALRELIO.Org.Entities.Dept newDept = null;
            VALRELIO.Org.Entities.UserRel userrel = null;
            foreach (VALRELIO.Org.Entities.ObjectDept obj in objdepts)
            {
                // A positive ParentNodeId makes a child; otherwise a root.
                if (obj.Dept.ParentNodeId > 0)
                {
                    newDept = AddChildDept(obj.Dept);
                }
                else
                {
                    newDept = CreateDeptRoot(obj.Dept);
                }
                //处理所有下级节点的上级节点
                foreach (long deptid in obj.DeptIds)
                {
                    // Moves are done one by one through ChangeParentDept.
                    ChangeParentDept(deptid, newDept.DeptId);
                }
                //处理所有人员兼职按关系
                foreach (long  userRelId in obj.UserRelIds)
                {
                    // Each listed relation is reloaded, given the new department, and saved
                    // through UpdateUserRel.
                    userrel = userrelService.GetEntity(userRelId);
                    userrel.Dept = newDept;
                    userrelService.UpdateUserRel(userrel);
                }
            }
            return 0;
        }
        /// <summary>
        /// 数据完整性判断，判断当当期部门是否有权限(目标部门不能包含当前部门，但其下级节点可以包含)
        /// </summary>
        /// <param name="DeptId"></param>
        /// <param name="DeptList"></param>
        /// <param name="ListIncludeChild"></param>
        /// <returns></returns>
        [Generated]protected override Boolean IsHavePremission(Int64 DeptId, Int64[] DeptList, Int64[] ListIncludeChild)
        {            
            // True when the department is listed directly.
            if (DeptList.Contains(DeptId))
            {
                return true;
            }
            // Otherwise descendants of ListIncludeChild are checked through the relation table.
            if (ListIncludeChild != null && ListIncludeChild.Length > 0)
            {
                string childIdsSql = string.Empty;
                // The IDs are joined into the IN lists, e.g. "5,8".
                string parentIds = string.Join(",", ListIncludeChild);
                if (!string.IsNullOrEmpty(parentIds))
                {
                    // Selects descendants of the listed parents but not the listed IDs themselves.
                    // So with ListIncludeChild [5], department 9 under 5 returns true, while 5
                    // itself returns false unless it is also in DeptList.
                    childIdsSql = "SELECT  F_DEPT_ID FROM T_ORG_DEPT_REL where F_PARENT_ID in(" + parentIds + ") and F_DEPT_ID not in (" + parentIds + ")";
                    // The query result is read as the first table of the returned data set.
                    DataTable childRows = GSqlDataAccess.SelectDataSet(this.DataSourceName, childIdsSql).Tables[0];
                    //覆盖部门ID验证一次
                    if (childRows != null && childRows.Rows.Count > 0)
                    {
                        foreach (DataRow row in childRows.Rows)
                        {
                            // IDs are compared as strings.
                            if (row["F_DEPT_ID"].ToString().Equals(DeptId.ToString()))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            // No direct listing and no matching descendant row.
            return false;
        }
        
        /// <summary>
        /// 获取组织名(根据部门名称)
        /// </summary>
        /// <param name="strName">部门名</param>
        /// <returns>部门dept数组</returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery[] GetDeptByDeptName(string strName)
        {
            // Exact match among Normal departments, sorted by level.
            Filter filter = Filter.Equal("State", DeptState.Normal);
            // A slash marks a full name path such as "Co/Sales", matched against FullDeptName;
            // otherwise the plain name is matched.
            if (strName.IndexOf('/') >= 0)
            {
                filter &= Filter.Equal("FullDeptName", strName);
            }
            else
            {
                filter &= Filter.Equal("Name", strName);
            }
            // Sorted by NodeLevel, so shallower matches come first.
            Criteria deptCriteria = new Criteria().SetFilter(filter).AddSortsAsc("NodeLevel");
            IQueryEntityService query = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService("VALRELIO.Org.DeptQuery") as IQueryEntityService;
            return ((IList<VALRELIO.Org.Entities.DeptQuery>)query.GetEntityList(deptCriteria)).ToArray();
        }                
        /// <summary>
        /// 获取所有异动给定id参数
        /// </summary>
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery[] GetChildPostByPostTypeId(long parentId, long postTypeId)
        { 
            // Direct Position children of parentId by ParentNodeId.
            Filter filter = Filter.Equal("State", DeptState.Normal)
                          & Filter.Equal("ParentNodeId", parentId) //岗位节点
                          & Filter.Equal("NodeType", DeptNodeType.Position);
            // A negative postTypeId lists every post; 0 or more narrows to that post type.
            if (postTypeId >= 0)
            {
                filter &= Filter.Equal("PostTypeId", postTypeId); //指定岗位
            }
            // Sorted by OrderNum.
            Criteria deptCriteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            IQueryEntityService query = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService("VALRELIO.Org.DeptQuery") as IQueryEntityService;
            IList<VALRELIO.Org.Entities.DeptQuery> _depts = (IList<VALRELIO.Org.Entities.DeptQuery>)query.GetEntityList(deptCriteria);
            return _depts.ToArray();
        }
 
        /// <summary>
        /// 根据部门全名获取部门实体
        /// </summary>
        /// <param name="strName">部门全名</param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.Dept GetDeptByDeptFullName(string strName)
        {
            // Exact full name path among Normal departments.
            Condition condition = Condition.Equal("FullDeptName", strName)
                                          & Condition.Equal("State", DeptState.Normal);
            IEntityQuery nameQuery = QueryFactory.Create(METADATA_NAME, "default") as IEntityQuery;
            nameQuery.AddCondition(condition);
            // As with the code lookup, the query runs on the data source name reported by
            // IPostTypeService.
            VALRELIO.Org.Entities.Dept dept = EntityServiceUtils.SelectEntity<VALRELIO.Org.Entities.Dept>(ServiceFactory.GetService<IPostTypeService>().DataSourceName, nameQuery);     
            return dept;
        }

        /// <summary>
        /// 根据User登录ID获取正常状态的用户所属所有机构和授权机构，不管主任兼任目前都取的是两个表下的人员，如果后期要求只取一个则在综合这里进行处理，
        /// </summary>
        /// <param name="levelId"></param>
        /// <returns></returns>      
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery[] GetCurrentDeptByUserIdAndLevelId(long userId, long levelId)
        {
            // For each of the user's relations, keeps the first department found for levelId along
            // that relation's path, deduplicated by DeptId.
            Dictionary<long, VALRELIO.Org.Entities.DeptQuery> deptsById = new Dictionary<long, VALRELIO.Org.Entities.DeptQuery>();
            //获取当前人的任职关系集合
            VALRELIO.Org.Entities.QueryUser[] queryUsers = ServiceFactory.GetService<IUserRelService>().GetQueryUserByUserId(userId);
            // 遍历25信息
            if (queryUsers != null && queryUsers.Length > 0)
            {
                VALRELIO.Org.Entities.DeptQuery[] levelDepts=null;
                foreach (VALRELIO.Org.Entities.QueryUser queryUser in queryUsers)
                {
                    // The relation's full path and levelId go to
                    // ObjectExtension.getParentDeptByLevelCodeAndFudeptId, with an empty level
                    // code.
                    levelDepts = ObjectExtension.getParentDeptByLevelCodeAndFudeptId(string.Empty, levelId, queryUser.FullDeptId);
                    // Only the first returned department is used, and a DeptId already kept is
                    // skipped.
                    if (levelDepts != null && levelDepts.Length > 0 && !deptsById.Keys.Contains(levelDepts[0].DeptId))
                    {
                        deptsById.Add(levelDepts[0].DeptId, levelDepts[0]);
                    }
                }
            }
            return deptsById.Values.ToArray() ;
        }

       /// <summary>
        /// 使用ADO.NET获取部门数据集（用于分页）
        /// </summary>
        /// <param name="criteria"></param>
        /// <param name="strKey"></param>
        /// <param name="includeDummyDept"></param>
        /// <param name="viewType"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="isCount"></param>
        /// <returns></returns>
        [Generated]protected override IPagedList GetDeptListByStrPage(Criteria criteria, string viewType, string strKey, bool includeDummyDept,bool inculdePost, bool includeMapOrg,int pageIndex, int pageSize, bool isCount,VALRELIO.Auth.Permission.Caching.AuthKey key)
        {
            // Extends the caller's criteria filter; the caller's Criteria object is changed by the
            // SetFilter and sort below.
            Filter filter = criteria.Filter & Filter.Equal("State", DeptState.Normal);            
            if (!string.IsNullOrEmpty(strKey))
            {
                filter &= (Filter.Like("Code", strKey, MatchMode.Start) | Filter.Like("Name", strKey, MatchMode.Anywhere) | Filter.Like("PinYin", strKey.ToUpper(), MatchMode.Start) | Filter.Like("JianPin", strKey.ToUpper(), MatchMode.Start));
            }
            // The view type is filtered through the query entity's ViewTypeId column.
            if (!string.IsNullOrEmpty(viewType))
            {
                //2012.3.1 按部门视图查找
                filter &= Filter.Equal("ViewTypeId", viewType);
            }           
            if (!includeDummyDept)
            {
                filter &= Filter.NotEqual("NodeType", DeptNodeType.Dummy);
            }
            if (!inculdePost)
            {
                //2012.3.1 不包含岗位
                filter &= Filter.NotEqual("NodeType", DeptNodeType.Position);
            }
            // Mapped orgs are excluded unless requested.
            if (!includeMapOrg)
            {
                //2012.3.1 不包含引用组织
                filter &= Filter.Equal("IsMapOrg", false);
            }            
            // SetFilter replaces the criteria's filter with the combined one, and the OrderNum
            // sort is appended to any existing sorts.
            criteria.SetFilter(filter).AddSortsAsc("OrderNum");
            IQueryEntityService query = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService("VALRELIO.Org.DeptQueryStr") as IQueryEntityService;
            // Pages through the DeptQueryStr query entity.
            IPagedList _depts = query.GetPagedEntityList(criteria, pageSize, pageIndex, isCount);
            return _depts;
        }
        /// <summary>
        /// 获取合并后的部门组织,用来处理部门组织的映射关系代码
        /// </summary>
        /// <param name="sourceDeptId"></param>
        /// <param name="platformId"></param>
        /// <returns></returns>
        [Generated]protected override VALRELIO.Org.Entities.DeptQuery GetOrgMapDept(Int64 sourceDeptId, Int64 platformId)
        {
            // Finds the Normal department that came from the given source department on the given
            // platform.
            Condition condition = Condition.Equal("State", DeptState.Normal)
                                          & Condition.Equal("SourcePlatformId", platformId)
                                          & Condition.Equal("SourceDeptId", sourceDeptId);
            IPlainQuery nameQuery = QueryFactory.Create("VALRELIO.Org.DeptQuery", "default") as IPlainQuery;
            nameQuery.Condition = condition;
            // Returns a single DeptQuery row.
            return EntityServiceUtils.SelectEntity<VALRELIO.Org.Entities.DeptQuery>(DataSourceName, nameQuery);
        }

        /// <summary>  
        /// 修改横向组织对应的分类(文书类)
        /// </summary>
        /// <param name="deptGroupId"></param>
        /// <param name="texClassifyId"></param>
        /// <returns></returns>
        [Generated]protected override int  ChangeDeptTexClassify(long deptGroupId, long texClassifyId)
        {
            // The group must exist, along with its TexClassify.
            IDeptGroupService deptGroupService = ServiceFactory.GetService<IDeptGroupService>();
            VALRELIO.Org.Entities.DeptGroup deptGroup = deptGroupService.GetEntity(deptGroupId);
            // The group is saved only when the classification actually changes; the method returns
            // 0 either way.
            if (deptGroup.TexClassify.Id != texClassifyId)
            {
                deptGroup.TexClassify = new VALRELIO.Org.Entities.TexClassify() { Id = texClassifyId };
                deptGroupService.SaveChanges(deptGroup);
            }
            return 0;
        }
    }
}
