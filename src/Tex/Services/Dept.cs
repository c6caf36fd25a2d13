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
            Condition condition = Condition.Equal("DeptCode", code)
               & Condition.Equal("DeptGroup.PlatformId", platformId);
            var cmd = QueryFactory.Create(EntityRepo, EntitySpaceId);
            cmd.AddCondition(condition);
            return EntityServiceUtils.SelectEntity<Dept>(DataSourceName, cmd);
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
            IUserService us = ServiceFactory.GetService<IUserService>();
            IUserRelService urs = ServiceFactory.GetService<IUserRelService>();
            IDeptGroupService dgs = ServiceFactory.GetService<IDeptGroupService>();
            Dictionary<long, Dept> dDic = getDeptDic(platformId);
            Dictionary<long, User> uDic = getUserDic(platformId);
            Dictionary<string, UserRel> uurDic = getUserRelDic(platformId);
            Dictionary<string, DeptGroup> dgDic = GetDicDeptGroup(platformId);
            Dept dept = null;
            foreach (OrgUnitUpdateInfo orD in deptArr)
            {
                if (dDic.ContainsKey(orD.OrgUnitId))
                {
                    dept = dDic[orD.OrgUnitId];
                    string oldDeptCode = dept.DeptCode;
                    string oldDeptParentCode = dept.DeptParentCode;
                    long oldDeptParentId = dept.DeptParentId;
                    dept.DeptCode = orD.OrgUnitCode;
                    dept.DeptName = orD.OrgUnitName;
                    dept.FullDeptId = ((Dictionary<string, string>)orD.OrgDetails)["F_FULL_DEPT_ID"];
                    dept.PinYin = ((Dictionary<string, string>)orD.OrgDetails)["F_PINYIN"];
                    dept.JianPin = ((Dictionary<string, string>)orD.OrgDetails)["F_JIANPIN"];
                    if (orD.ParentId != 0)
                    {
                        dept.DeptParentId = orD.ParentId;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(((Dictionary<string, string>)orD.OrgDetails)["F_VIEW_TYPE_CODE"]) && !dgDic.ContainsKey(platformId + "@" + ((Dictionary<string, string>)orD.OrgDetails)["F_VIEW_TYPE_CODE"]))
                        {
                            DeptGroup dg = new DeptGroup() { PlatformId = platformId, ViewTypeCode = ((Dictionary<string, string>)orD.OrgDetails)["F_VIEW_TYPE_CODE"] };
                            dgs.InsertEntity(dg);
                            dgDic.Add(platformId + "@" + dg.ViewTypeCode, dg);
                        }
                        dept.SetNull("DeptParentId");
                    }
                    dept.DeptGroup = dgDic[platformId + "@" + ((Dictionary<string, string>)orD.OrgDetails)["F_VIEW_TYPE_CODE"]];
                    dept.NodeLevel = int.Parse(((Dictionary<string, string>)orD.OrgDetails)["F_NODE_LEVEL"]);
                    dept.DeptParentCode = orD.ParentCode;
                    dept.State = ((Dictionary<string, string>)orD.OrgDetails)["F_STATE"];
                    this.SaveChanges(dept);
                    AddTexOrgUnitChangeLog(dept.DeptId, dept.DeptCode, System.DateTime.Now, dept.DeptParentId, dept.DeptParentCode, oldDeptCode, oldDeptParentCode, oldDeptParentId, 0, 2, platformId);
                }
                else
                {
                    dept = new Dept() { DeptId = orD.OrgUnitId, DeptCode = orD.OrgUnitCode, DeptName = orD.OrgUnitName, NodeType = ((Dictionary<string, string>)orD.OrgDetails)["F_NODE_TYPE"], PinYin = ((Dictionary<string, string>)orD.OrgDetails)["F_PINYIN"], JianPin = ((Dictionary<string, string>)orD.OrgDetails)["F_JIANPIN"], DeptParentCode = orD.ParentCode };
                    if (orD.ParentId != 0)
                    {
                        dept.DeptParentId = orD.ParentId;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(((Dictionary<string, string>)orD.OrgDetails)["F_VIEW_TYPE_CODE"]) && !dgDic.ContainsKey(platformId + "@" + ((Dictionary<string, string>)orD.OrgDetails)["F_VIEW_TYPE_CODE"]))
                        {
                            DeptGroup dg = new DeptGroup() { PlatformId = platformId, ViewTypeCode = ((Dictionary<string, string>)orD.OrgDetails)["F_VIEW_TYPE_CODE"] };
                            dgs.InsertEntity(dg);
                            dgDic.Add(platformId + "@" + dg.ViewTypeCode, dg);
                        }
                        dept.SetNull("DeptParentId");
                    }
                    dept.DeptGroup = dgDic[platformId + "@" + ((Dictionary<string, string>)orD.OrgDetails)["F_VIEW_TYPE_CODE"]];
                    dept.FullDeptId = ((Dictionary<string, string>)orD.OrgDetails)["F_FULL_DEPT_ID"];
                    dept.NodeLevel = int.Parse(((Dictionary<string, string>)orD.OrgDetails)["F_NODE_LEVEL"]);
                    dept.State = ((Dictionary<string, string>)orD.OrgDetails)["F_STATE"];
                    this.InsertEntity(dept);
                    AddTexOrgUnitChangeLog(dept.DeptId, dept.DeptCode, System.DateTime.Now, dept.DeptParentId, dept.DeptParentCode, string.Empty, string.Empty, -1, 0, 1, platformId);
                }
            }
            UserRel ur =null;
            User u = null;
            foreach (OrgUnitUpdateInfo orU in userArr)
            {
                if (uurDic.ContainsKey(((Dictionary<string, string>)orU.OrgDetails)["F_USER_ID"] +"@" +orU.ParentId))
                {
                    ur = uurDic[((Dictionary<string, string>)orU.OrgDetails)["F_USER_ID"] + "@" + orU.ParentId];
                    string oldRelUserCode = ur.UserCode;
                    string oldRelDeptCode = ur.DeptCode;
                    long oldRelDeptId = ur.DeptId;
                    ur = getUserRelByOrgUnitUpdateInfo(orU, ur);
                    urs.SaveChanges(ur);
                    if (((Dictionary<string, string>)orU.OrgDetails)["F_IS_MAINREL"].Equals("1") && ((Dictionary<string, string>)orU.OrgDetails)["F_REL_TYPE"].Equals("0"))
                    {
                        u = uDic[long.Parse(((Dictionary<string, string>)orU.OrgDetails)["F_USER_ID"])];
                        u = getUserByOrgUnitUpdateInfo(orU, u);
                        u.PlatformId = platformId;
                        u.State = ((Dictionary<string, string>)orU.OrgDetails)["F_STATE"];
                        us.SaveChanges(u);
                    }
                    AddTexOrgUnitChangeLog(ur.UserRelId, ur.UserCode, System.DateTime.Now, ur.DeptId, ur.DeptCode, oldRelUserCode, oldRelDeptCode, oldRelDeptId, 1, 2, platformId);
                }
                else
                {
                    ur = getUserRelByOrgUnitUpdateInfo(orU);
                    ur.PlatformId = platformId;
                    urs.InsertEntity(ur);
                    if (((Dictionary<string, string>)orU.OrgDetails)["F_IS_MAINREL"].Equals("1") && ((Dictionary<string, string>)orU.OrgDetails)["F_REL_TYPE"].Equals("0"))
                    {
                        long relUserId = long.Parse(((Dictionary<string, string>)orU.OrgDetails)["F_USER_ID"]);
                        u = getUserByOrgUnitUpdateInfo(orU, uDic.ContainsKey(relUserId) ? uDic[relUserId] : null);
                        u.PlatformId = platformId;
                        u.State = ((Dictionary<string, string>)orU.OrgDetails)["F_STATE"];
                        if (uDic.ContainsKey(relUserId))
                        {
                            us.SaveChanges(u);
                        }
                        else
                        {
                            us.InsertEntity(u);
                        }
                    }
                    AddTexOrgUnitChangeLog(ur.UserRelId, ur.UserCode, System.DateTime.Now, ur.DeptId, ur.DeptCode, string.Empty, string.Empty, -1, 1, 1, platformId);
                }
            }
            return true;
        }
        /// <summary>
        /// 获取平台下部门字典DeptId@Dept
        /// </summary>
        /// <param name="platformId"></param>
        /// <returns></returns>
        private Dictionary<long, Dept> getDeptDic(long platformId)
        {
            Dictionary<long, Dept> dDic = new Dictionary<long, Dept>();
            Filter condition = Filter.Equal("DeptGroup.PlatformId", platformId);
            var criteria = new Criteria().SetFilter(condition); 
            var entities = this.GetEntityList(criteria);
            foreach (Dept dept in entities)
            {
                dDic.Add(dept.DeptId, dept);
            }
            return dDic;
        }
        /// <summary>
        /// 获取平台下用户字典UserId@User
        /// </summary>
        /// <param name="platformId"></param>
        /// <returns></returns>
        private Dictionary<long, User> getUserDic(long platformId)
        {
            Dictionary<long, User> uDic = new Dictionary<long, User>();
            Filter condition = Filter.Equal("PlatformId", platformId);
            var criteria = new Criteria().SetFilter(condition);
            var serviceUser = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IUserService>();
            var entities = serviceUser.GetEntityList(criteria);
            foreach (User user in entities)
            {
                uDic.Add(user.UserId, user);
            }
            return uDic;
        }
        /// <summary>
        /// 获取平台下人员部门关系实体字典UserId@DeptId@UserRel
        /// </summary>
        /// <param name="platformId"></param>
        /// <returns></returns>
        private Dictionary<string, UserRel> getUserRelDic(long platformId)
        {
            Dictionary<string, UserRel> uurDic = new Dictionary<string, UserRel>();
            Filter condition = Filter.Equal("PlatformId", platformId);
            var criteria = new Criteria().SetFilter(condition);
            var serviceUserRel = ServiceFactory.GetService<IUserRelService>();
            var entities = serviceUserRel.GetEntityList(criteria);
            foreach (UserRel userr in entities)
            {
                uurDic.Add(userr.UserId + "@" + userr.DeptId, userr);
            }
            return uurDic;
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
            IUserService us = ServiceFactory.GetService<IUserService>();
            IUserRelService urs = ServiceFactory.GetService<IUserRelService>();
            IDeptGroupService dgs = ServiceFactory.GetService<IDeptGroupService>();
            Dept dept = null;
            User u = null;
            UserRel ur = null;
            Dictionary<string, DeptGroup> dgDic = GetDicDeptGroup(platformId);
            foreach (OrgUnitUpdateInfo orD in deptArr)
            {
                dept = new Dept() { DeptId = orD.OrgUnitId, DeptCode = orD.OrgUnitCode, DeptName = orD.OrgUnitName, NodeType = ((Dictionary<string, string>)orD.OrgDetails)["F_NODE_TYPE"], PinYin = ((Dictionary<string, string>)orD.OrgDetails)["F_PINYIN"], JianPin = ((Dictionary<string, string>)orD.OrgDetails)["F_JIANPIN"], DeptParentCode = orD.ParentCode };
                if (orD.ParentId != 0)
                {
                    dept.DeptParentId = orD.ParentId;
                }
                else
                {
                    if (!string.IsNullOrEmpty(((Dictionary<string, string>)orD.OrgDetails)["F_VIEW_TYPE_CODE"]) && !dgDic.ContainsKey(platformId + "@" + ((Dictionary<string, string>)orD.OrgDetails)["F_VIEW_TYPE_CODE"]))
                    {
                        DeptGroup dg = new DeptGroup() { PlatformId = platformId, ViewTypeCode = ((Dictionary<string, string>)orD.OrgDetails)["F_VIEW_TYPE_CODE"] };
                        dgs.InsertEntity(dg);
                        dgDic.Add(platformId + "@" + dg.ViewTypeCode, dg);
                    }
                    dept.SetNull("DeptParentId");
                }
                dept.DeptGroup = dgDic[platformId + "@" + ((Dictionary<string, string>)orD.OrgDetails)["F_VIEW_TYPE_CODE"]];
                dept.FullDeptId = ((Dictionary<string, string>)orD.OrgDetails)["F_FULL_DEPT_ID"];
                dept.NodeLevel = int.Parse(((Dictionary<string, string>)orD.OrgDetails)["F_NODE_LEVEL"]);
                dept.State = ((Dictionary<string, string>)orD.OrgDetails)["F_STATE"];
                this.InsertEntity(dept);    
                AddTexOrgUnitChangeLog(dept.DeptId, dept.DeptCode, System.DateTime.Now, dept.DeptParentId, dept.DeptParentCode, string.Empty, string.Empty, -1, 0, 1, platformId);

            }
            foreach (OrgUnitUpdateInfo orU in userArr)
            {
                if (((Dictionary<string, string>)orU.OrgDetails)["F_IS_MAINREL"].Equals("1") && ((Dictionary<string, string>)orU.OrgDetails)["F_REL_TYPE"].Equals("0"))
                {
                    u = getUserByOrgUnitUpdateInfo(orU);
                    u.PlatformId = platformId;
                    u.State = ((Dictionary<string, string>)orU.OrgDetails)["F_STATE"];
                    us.InsertEntity(u);
                }
                ur = getUserRelByOrgUnitUpdateInfo(orU);
                ur.PlatformId = platformId;
                urs.InsertEntity(ur);
                AddTexOrgUnitChangeLog(ur.UserRelId, ur.UserCode, System.DateTime.Now, ur.DeptId, ur.DeptCode, string.Empty, string.Empty, -1, 1, 1, platformId);
            }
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
            if (texUser == null)
            {
                texUser = new User();
            }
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
        /// <param name="texUser">需要转换的基础对象，如果为null则新建</param>
        /// <returns></returns>
        private UserRel getUserRelByOrgUnitUpdateInfo(OrgUnitUpdateInfo orgUser, UserRel texUser = null)
        {
            if (texUser == null)
            {
                texUser = new UserRel();
            }
            texUser.UserRelId = orgUser.OrgUnitId;
            texUser.UserId = long.Parse(((Dictionary<string, string>)orgUser.OrgDetails)["F_USER_ID"]);
            texUser.UserCode = orgUser.OrgUnitCode;
            texUser.DeptId = orgUser.ParentId;
            texUser.DeptCode = orgUser.ParentCode;
            texUser.RelType = int.Parse(((Dictionary<string, string>)orgUser.OrgDetails)["F_REL_TYPE"]);
            texUser.IsLeader = ((Dictionary<string, string>)orgUser.OrgDetails)["F_IS_LEADER"].ToLower().Equals("true") ? true : false;
            texUser.IsMainRel = int.Parse(((Dictionary<string, string>)orgUser.OrgDetails)["F_IS_MAINREL"]);
            texUser.FullDeptId = ((Dictionary<string, string>)orgUser.OrgDetails)["F_FULL_DEPT_ID"];
            texUser.State = ((Dictionary<string, string>)orgUser.OrgDetails)["F_STATE"];
            return texUser;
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

            OrgUnitChangeLog log = new OrgUnitChangeLog();
            log.Code = Code;
            log.OrgUnitId = objId;
            log.OrgUnitType = OrgUnitType;
            log.OperationType = optType;
            log.ParentCode = parentCode;
            log.Timestamp = strTime;
            log.PlatformId = platformId;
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
            IOrgUnitChangeLogService icts = ServiceFactory.GetService<IOrgUnitChangeLogService>();
            icts.InsertEntity(log);
            return log;
        }

        /// <summary>
        /// 获取平台下部门分组字典PlatformId@ViewTypeCode@DeptGroup
        /// </summary>
        /// <param name="platformId"></param>
        /// <returns></returns>
        private Dictionary<string, DeptGroup> GetDicDeptGroup(long platformId)
        {
            Dictionary<string, DeptGroup> dgDic = new Dictionary<string, DeptGroup>();
            Filter condition = Filter.Equal("PlatformId", platformId);
            var criteria = new Criteria().SetFilter(condition);
            var serviceDeptGroup = ServiceFactory.GetService<IDeptGroupService>();
            var entities = serviceDeptGroup.GetEntityList(criteria);
            foreach (DeptGroup group in entities)
            {
                if (!dgDic.ContainsKey(platformId + "@" + group.ViewTypeCode))
                {
                    dgDic.Add(platformId + "@" + group.ViewTypeCode, group);
                }
            }
            return dgDic;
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
            Filter filter = Filter.Equal("PlatformId", plantfromId) & Filter.In("DeptId", deptIds);
            IList<DeptQuery> deptlist = null;

            var criteria = new Criteria().SetFilter(filter);
            IQueryEntityService deptService = ServiceFactory.GetService("VALRELIO.Org.Tex.DeptQuery") as IQueryEntityService;
            deptlist = deptService.GetEntityList(criteria) as IList<DeptQuery>;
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

            Filter childrenCondition = null;

            foreach (var dept in deptlist)
            {
                childrenCondition = childrenCondition | Filter.Like("FullDeptId", dept.FullDeptId + "/%" )| Filter.Equal("DeptId", dept.DeptId);
            }
            condition &= childrenCondition;

            IList<DeptQuery> deptChildrenlist = null;

            var criteria = new Criteria().SetFilter(condition).AddSort("NodeLevel", false);
            IQueryEntityService deptService = ServiceFactory.GetService("VALRELIO.Org.Tex.DeptQuery") as IQueryEntityService;
            deptChildrenlist = deptService.GetEntityList(criteria) as IList<DeptQuery>;
            return deptChildrenlist.ToArray();
        }
    }
}
