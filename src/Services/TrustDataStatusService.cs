/*
 * Keeps trust data status rows aligned with the platforms related to the current platform, lists
 * those rows with a sync state read from T_ORG_TRUST_ORG, and asks the data exchange to sync
 * organisation data for them. AutoSysTrustOrgData runs these steps in order: reconcile the status
 * rows, list them, then send. Sending first sets the listed rows to status 2 and then posts an
 * asynchronous "SysOrgData" message. The nested UpdateorgSync.Callback applies the reply's
 * department and user changes and records status 0 or 1 for each platform. The outer class and the
 * nested class share state only through database tables and the static helpers.
 */
using VALRELIO.Org.Tex.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Common.Logging;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataService;
using VALRELIO.Services.DataExchange;
using VALRELIO.Services.TrustManagement.Services;

namespace VALRELIO.Org.Services
{
    [BusinessAttribute("VALRELIO.Org.TrustDataStatus", MetadataRuntimeType.Service)]
    public class TrustDataStatusService : AbstractTrustDataStatusService
    {
        #region 成员变量
        /// <summary>
        /// Static and shared by every instance; the nested UpdateorgSync class declares its own
        /// logger instead of using this one.
        /// </summary>
        private static IGTPLog logger = VALRELIOLogManager.GetLogger<DeptService>();
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        protected TrustDataStatusService()
            : base("VALRELIO.Org.TrustDataStatus")
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="entityName"></param>
        protected TrustDataStatusService(string entityName)
            : base(entityName)
        {
        }
        #endregion

        #region 特性方法
        /// <summary>
        /// 对当前平台账户下的互信平台进行初始化信息 服务方法
        /// </summary>
        /// <returns>返回执行结果</returns>
        [GeneratedAttribute()]
        protected override int SysTrustPlantformInfo()
        {
            //如果不存在连接的平台账户信息，则直接返回
            if (PlatformFactory.Current == null)
            {
                // Returns -1 when no current platform is known, which distinguishes this case from
                // the 0 returned after a completed pass.
                return -1;
            }
            // The existing rows are captured before any inserts, so the removal loop below sees
            // only rows that existed when the method started.
            var statusByPlatform = getStatusByPlatform();
            var relatedPlatforms = PlatformFactory.Current.PlatRelationList;

            var relatedPlatformIds = relatedPlatforms.Select(Platform => Platform.PlatformkeyID).ToList();

            foreach (var platform in relatedPlatforms)
            {
                // A related platform without a status row gets a new row with DataStatus -1 and
                // LastSyncChangeId 0. For example, relations {5,7} with a row only for 5 inserts a
                // row for 7.
                if (!statusByPlatform.ContainsKey(platform.PlatformkeyID))
                {
                    var status = new TrustDataStatus()
                    {
                        PlatformId = platform.PlatformkeyID,
                        DataStatus = -1,
                        LastSyncChangeId = 0,
                        LastUpdateTime = DateTime.Now
                    };

                    InsertEntity(status);
                }
            }

            // This reverse pass handles platforms that still have a status row but are no longer
            // related. For example, rows {5,9} with relations {5,7} passes 9 to delTrustOrg.
            foreach (var platformKey in statusByPlatform.Keys)
            {
                if (!relatedPlatformIds.Contains(platformKey))
                {
                    delTrustOrg(platformKey);
                }
            }
            return 0;
        }
        /// <summary>
        /// Removes each mapped root department of the platform through IDeptService, then deletes
        /// the platform's T_ORG_TRUST_ORG rows. The delete sits inside the loop, so a platform with
        /// no mapped root departments issues no delete at all.
        /// </summary>
        private void delTrustOrg(long plantId)
        {
            Dictionary<long, long> rootDeptDic = getRootDeptIdList(plantId);
            IDeptService service = ServiceFactory.GetService<IDeptService>();
            foreach (var rootDeptItem in rootDeptDic)
            {
                service.RemoveChildDept(rootDeptItem.Value, true);
                string sqlTrustOrg = string.Format("delete T_ORG_TRUST_ORG where F_PLATFORM_ID={0}", plantId);
                GSqlDataAccess.ExecuteNonQuery(DataSourceName, sqlTrustOrg);
            }
        }

        /// <summary>
        /// Maps source department id to local department id for a platform's mapped roots. These
        /// are active (F_STATE 0) departments with no parent whose group is a map organisation
        /// sourced from that platform. Dictionary.Add throws if two rows share a source id, and the
        /// result is empty when no table comes back. The method is public static so the nested
        /// callback can call it.
        /// </summary>
        public static Dictionary<long, long> getRootDeptIdList(long plantId)
        {
            var dic = new Dictionary<long, long>();
            var strSql = string.Format("select F_DEPT_ID,F_SOURCE_DEPT_ID from T_ORG_DEPT a inner join T_ORG_DEPT_GROUP b on a.F_DEPT_GROUP_ID=b.F_DEPT_GROUP_ID where a.F_STATE=0 and to_char(b.F_IS_MAP_ORG)='1'  and b.F_SOURCE_PLATFORM_ID={0} and a.F_PARENT_NODE_ID is null", plantId);
            // Because the method is static, it reads from ObjectExtension.DsName rather than the
            // instance's DataSourceName.
            var ds = GSqlDataAccess.SelectDataSet(ObjectExtension.DsName, strSql);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0] != null)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    dic.Add((dr["F_SOURCE_DEPT_ID"]).ToLong(), (dr["F_DEPT_ID"]).ToLong());
                }
            }
            return dic;
        }



        /// <summary>
        /// 获取当前在互信中心注册的所有平台账户 服务方法
        /// </summary>
        /// <returns>返回当前注册的账户集合列表</returns>
        [GeneratedAttribute()]
        protected override TrustDataStatusQuery[] GetTrustPlantformList()
        {
            // The status rows come from TexOrgSqlUtils. A row's SyncState is overwritten only when
            // T_ORG_TRUST_ORG has an entry for its platform; otherwise it keeps the value the
            // query gave it.
            var trustList = TexOrgSqlUtils.SelecListOfTrustDataStatusQuery(DataSourceName).ToArray();
            if (trustList != null && trustList.Length > 0)
            {
                var trustOrgDic = getTrustOrgDic();
                foreach (var trustData in trustList)
                {
                    if (trustOrgDic.ContainsKey(trustData.PlatformId))
                    {
                        trustData.SyncState = trustOrgDic[trustData.PlatformId];
                    }
                }
            }
            return trustList;
        }

        /// <summary>
        /// Maps each platform id to a single F_SYNC_STATE. Rows arrive ordered by platform and then
        /// by ascending state, and only the first row per platform is kept, so the lowest state
        /// wins. For example, states 2 and 0 for platform 5 yield 5 -&gt; 0.
        /// </summary>
        private Dictionary<long, int> getTrustOrgDic()
        {
            var dic = new Dictionary<long, int>();

            var strSql = "select F_PLATFORM_ID,F_SYNC_STATE from T_ORG_TRUST_ORG order by  F_PLATFORM_ID,F_SYNC_STATE ";

            var ds = GSqlDataAccess.SelectDataSet(DataSourceName, strSql);
            if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (!dic.ContainsKey(dr["F_PLATFORM_ID"].ToLong()))
                    {
                        dic.Add(dr["F_PLATFORM_ID"].ToLong(), dr["F_SYNC_STATE"].ToInteger());
                    }
                }
            }
            return dic;
        }
        /// <summary>
        /// Indexes all TrustDataStatus entities by PlatformId; when ids repeat, the first entity
        /// returned by GetEntityList is kept.
        /// </summary>
        private Dictionary<long, TrustDataStatus> getStatusByPlatform()
        {
            var dic = new Dictionary<long, TrustDataStatus>();
            var list = GetEntityList();
            foreach (TrustDataStatus trustDataStatus in list)
            {
                if (!dic.ContainsKey(trustDataStatus.PlatformId))
                {
                    dic.Add(trustDataStatus.PlatformId, trustDataStatus);
                }
            }
            return dic;
        }
        /// <summary>
        /// 同步互信组织数据 服务方法
        /// </summary>
        /// <returns>返回执行结果</returns>
        [GeneratedAttribute()]
        protected override int SysTrustOrgData(TrustDataStatusQuery[] trustQuery)
        {
            // Any exception, including the one thrown below when no platform is current, is logged
            // and not rethrown. The method therefore returns 0 whether or not the message was
            // sent.
            try
            {
                if (PlatformFactory.Current == null)
                {
                    throw new OrgOptException("没有获取到当前平台在互信中心注册的信息，同步数据失败！");
                }
                foreach (var status in trustQuery)
                {
                    // Appends the keys (source department ids) of the platform's mapped roots to
                    // the item's RootDeptIds before the item is sent.
                    var deptDic = getRootDeptIdList(status.PlatformId);
                    foreach (var deptItem in deptDic)
                    {
                        status.RootDeptIds.Add(deptItem.Key);
                    }

                }
                // Every listed row is set to status 2 before the send. The callback later sets 0
                // or 1 for each platform it processes, while a fault reply leaves the rows at 2.
                updateTrustDataStatus(trustQuery.Select(trust => trust.Id).ToArray(), 2);
                //行政中心推送数据到所有互信数据中心，由互信数据中心负责每组织内容的具体更新工作
                var sender = DataExchangeSenderFactory.CreateSender();
                var message = new VALRELIO.Services.DataExchange.DataExchangeMessage();
                message.OpType = "SysOrgData";
                message.DataExchangeContent = trustQuery;
                // The reply is handled by Callback on a fresh UpdateorgSync instance, which
                // resolves its own service references when it is created.
                sender.SendMessageAsync(message, new UpdateorgSync().Callback);

            }
            catch (Exception ex)
            {
                logger.WriteTraceLog(LogLevel.Exception, "同步互信数据异常， 信息如下：" + ex.ToString());
            }

            return 0;
        }


        /// <summary>
        /// 后台自动同步互信组织数据 服务方法
        /// </summary>
        /// <returns>返回执行结果</returns>
        [GeneratedAttribute()]
        protected override int AutoSysTrustOrgData()
        {
            // The order matters: status rows are reconciled first so that GetTrustPlantformList
            // includes newly inserted platforms, and then every listed row is synced. When no
            // platform is current this returns 0, unlike the -1 from SysTrustPlantformInfo.
            if (PlatformFactory.Current == null)
            {
                return 0;
            }
            SysTrustPlantformInfo();
            TrustDataStatusQuery[] trustList = GetTrustPlantformList();
            SysTrustOrgData(trustList);
            return 0;
        }

        #endregion

        #region 自定义方法
        /// <summary>
        /// Reply handler whose service references are resolved from ServiceFactory when the
        /// instance is constructed; texInfo holds the payload of the last reply.
        /// </summary>
        class UpdateorgSync
        {
            private static readonly VALRELIO.Runtime.Common.Logging.IGTPLog logger = VALRELIO.Runtime.Common.Logging.VALRELIOLogManager.GetLogger<UpdateorgSync>();
            VALRELIO.Org.ObjectUpdateInterface.TexOrgInfo[] texInfo;

            long maxUnitId = 0;
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            ITrustDataStatusService trustService = ServiceFactory.GetService<ITrustDataStatusService>();
            IUserRelService userRelService = ServiceFactory.GetService<IUserRelService>();
            IUserService userService = ServiceFactory.GetService<IUserService>();
            IViewTypeService viewTypeService = ServiceFactory.GetService<IViewTypeService>();
            /// <summary>
            /// Fixed data source name used for department code lookups and for stopping user
            /// relations.
            /// </summary>
            string DsName = "valrelio_org";
            public void Callback(VALRELIO.Runtime.Messaging.Core.ReplyMessage m)
            {
                logger.WriteTraceLog(LogLevel.Debug, "执行callback");
                // On a fault reply nothing is applied, and status rows stay at the value 2 set
                // before sending.
                if (m.IsFault)//发送出现问题
                {
                    logger.WriteTraceLog(LogLevel.Debug, "执行callback失败");
                    Console.WriteLine("发送消息失败");
                    return;
                }
                logger.WriteTraceLog(LogLevel.Debug, "执行callback成功");
                try
                {
                    // If the body is not a DataExchangeMessage, or its content is not a TexOrgInfo
                    // array, the resulting exception is caught below and only logged.
                    var reply = m.Body as VALRELIO.Services.DataExchange.DataExchangeMessage;

                    texInfo = reply.DataExchangeContent as VALRELIO.Org.ObjectUpdateInterface.TexOrgInfo[];
                    orgDataManage(texInfo);
                }
                catch (Exception ex)
                {
                    logger.WriteTraceLog(LogLevel.Debug, "回调函数发生异常：" + ex.ToString());
                }
                logger.WriteTraceLog(LogLevel.Debug, "执行callback成功end");
            }


            /// <summary>
            /// 组织数据统一处理
            /// </summary>
            /// <param name="texOrgInfo"></param>
            private void orgDataManage(VALRELIO.Org.ObjectUpdateInterface.TexOrgInfo[] texOrgInfo)
            {
                // Each TexOrgInfo is one platform's change package. An exception in any package
                // skips all remaining packages, because it propagates up to Callback's catch.
                foreach (var texInfo in texOrgInfo)
                {
                    var deptDic = TrustDataStatusService.getRootDeptIdList(texInfo.PlantformId);

                    // When isdelAll is 1, every mapped root of the platform is removed and its
                    // stored change id is reset to 0. The dept and user lists and the status save
                    // are then skipped.
                    if (texInfo.isdelAll == 1)
                    {
                        foreach (var deptItem in deptDic)
                        {
                            deptService.RemoveChildDept(deptItem.Value, true);
                        }
                        TrustDataStatusService.updateTrustDataLastChangeId(texInfo.PlantformId);
                        continue;
                    }

                    var trustStatus = trustService.GetEntity(texInfo.TrustId);
                    // Local mapped roots whose source id is missing from the incoming
                    // RootDeptIdList are removed, and the platform's change id is reset. For
                    // example, local roots keyed {10,11} with incoming {10} removes the root
                    // mapped from 11.
                    foreach (var deptItem in deptDic)
                    {
                        if (!texInfo.RootDeptIdList.Contains(deptItem.Key))
                        {
                            deptService.RemoveChildDept(deptItem.Value, true);
                            TrustDataStatusService.updateTrustDataLastChangeId(texInfo.PlantformId);
                        }
                    }




                    //考虑到数据的逻辑关系问题(组、组织不存在关系问题)，任何一个导出对象异常，则认为变化包同步过来失效
                    bool isSuccess = true;
                    // Departments are processed before users. The non-short-circuit &= runs the
                    // user pass even when the department pass returns false.
                    isSuccess &= texDeptDataManage(texInfo.DeptList);
                    isSuccess &= texUserDataManage(texInfo.UserList);
                    if (isSuccess)
                    {
                        // On success the package's LastChangeId is stored with DataStatus 0; on
                        // failure the loaded change id is kept and DataStatus becomes 1.
                        trustStatus.LastSyncChangeId = texInfo.LastChangeId;
                        trustStatus.LastUpdateTime = DateTime.Now;
                        trustStatus.DataStatus = 0;
                        trustService.SaveChanges(trustStatus);
                    }
                    else
                    {
                        trustStatus.LastUpdateTime = DateTime.Now;
                        trustStatus.DataStatus = 1;
                        trustService.SaveChanges(trustStatus);
                    }
                }

            }

            /// <summary>
            /// 组织数据处理信息对象
            /// </summary>
            /// <param name="DeptList"></param>
            private bool texDeptDataManage(VALRELIO.Org.ObjectUpdateInterface.OrgUnitUpdateInfo[] DeptList)
            {
                Dept incomingDept = null;
                DeptQuery mapDept = null;
                // Each unit is matched to a local mapped department by its source department id
                // and by the platform id from OrgDetails. It then falls into one of four cases:
                // stopped, already mapped, has a parent code, or is a root.
                foreach (var orgUnit in DeptList)
                {
                    incomingDept = orgUnit.GetDeptInfoByOrgUnit();
                    mapDept = deptService.GetOrgMapDept(incomingDept.SourceDeptId, orgUnit.OrgDetails["F_PLATFORM_ID"].ToLong());
                    // A stopped unit with a mapping has its department removed. A stopped unit
                    // without a mapping takes no branch and is left alone.
                    if (incomingDept.State.Equals(DeptState.Stop))
                    {
                        if (mapDept != null)
                        {
                            deptService.RemoveChildDept(mapDept.DeptId, true);
                            continue;
                        }
                    }
                    else if (mapDept != null)//已经映射
                    {
                        // The incoming data takes over the local DeptId and group, with IsMapOrg
                        // set, so UpdateChildDept targets the existing mapped record.
                        incomingDept.DeptId = mapDept.DeptId;
                        incomingDept.DeptGroup = new DeptGroup { DeptGroupId = mapDept.DeptGroupId, ViewType = new ViewType() { Id = mapDept.OrgViewTypeId }, IsMapOrg = true };
                        deptService.UpdateChildDept(incomingDept);
                    }
                    else if (!string.IsNullOrEmpty(incomingDept.ParentCode))
                    {
                        //父组织存在且映射不成功
                        if (!incomingDept.ParentCode.IsExitsDeptCode(-1, DsName))
                        {
                            // When the parent code is not found locally, the unit becomes a root
                            // whose name gets "@" plus the platform name, e.g. Sales becomes
                            // Sales@North. Its view type comes from OrgDetails and its TexClassify
                            // id is 1.
                            incomingDept.Name = incomingDept.Name + "@" + orgUnit.OrgDetails["F_PLANTFORM_NAME"];
                            incomingDept.DeptGroup.ViewType = viewTypeService.GetViewTypeByICode(orgUnit.OrgDetails["F_VIEW_TYPE_CODE"]);
                            incomingDept.DeptGroup.TexClassify = new TexClassify() { Id = 1 };
                            deptService.CreateDeptRoot(incomingDept);
                        }
                        else
                        {
                            // When the parent exists, its local DeptId is looked up by code and
                            // the unit is added beneath it.
                            incomingDept.ParentNodeId = deptService.GetDeptByDeptCode(incomingDept.ParentCode).DeptId;
                            deptService.AddChildDept(incomingDept);
                        }
                    }

                    else
                    {
                        //创建根组织 to 分类树
                        incomingDept.Name = incomingDept.Name + "@" + orgUnit.OrgDetails["F_PLANTFORM_NAME"];
                        // A unit with no parent code becomes a root with the same name suffix and
                        // view type lookup as above, but its TexClassify is not set.
                        incomingDept.DeptGroup.ViewType = viewTypeService.GetViewTypeByICode(orgUnit.OrgDetails["F_VIEW_TYPE_CODE"]);
                        deptService.CreateDeptRoot(incomingDept);
                    }
                }
                // Every path returns true; exceptions are not caught here.
                return true;
            }
            /// <summary>
            /// 人员数据处理
            /// </summary>
            /// <param name="userList"></param>
            private bool texUserDataManage(VALRELIO.Org.ObjectUpdateInterface.OrgUnitUpdateInfo[] userList)
            {
                UserRel userRelInfo = null;
                QueryUser mapQueryUser = null;
                long platFormId = 0;
                foreach (var orgUnit in userList)
                {
                    userRelInfo = orgUnit.GetUserRelInfoByOrgUnit();
                    // platFormId takes the source platform of the first relation and drives the
                    // cleanup after the loop. An empty list leaves it at 0, so no cleanup runs.
                    if (platFormId == 0)
                    {
                        platFormId = userRelInfo.User.SourcePlatformId;
                    }
                    //查询映射
                    mapQueryUser = userRelService.GetMapQueryUser(userRelInfo.User.SourceUserId, userRelInfo.Dept.SourceDeptId, userRelInfo.User.SourcePlatformId);
                    // For a stopped relation with a mapping, a main relation (IsMainRel 1, RelType
                    // 0) is removed through the service, and any other relation is stopped through
                    // ObjectExtension.stopUserRel. With no mapping, nothing happens.
                    if (userRelInfo.State.Equals(UserState.Stop))
                    {
                        if (mapQueryUser != null)
                        {
                            if (mapQueryUser.IsMainRel == 1 && mapQueryUser.RelType == 0)
                            {
                                userRelService.RemoveUserRel(new long[] { mapQueryUser.UserRelId }, false);
                            }
                            else
                            {
                                ObjectExtension.stopUserRel(null, mapQueryUser.UserRelId, DsName);//若存在兼职映射并且数据状态是停用，进行自动删除操作
                            }
                        }

                    }
                    else if (userRelInfo.IsMainRel == 1 && userRelInfo.RelType == 0)//主属
                    {
                        // An unmapped main relation is added in mode 2; a mapped one is updated
                        // after copying in the mapped UserRelId and UserId.
                        if (mapQueryUser == null)//未存在组织映射
                        {
                            userRelService.AddUserRel(userRelInfo, 2);
                        }
                        else
                        {
                            userRelInfo.UserRelId = mapQueryUser.UserRelId;
                            userRelInfo.User.UserId = mapQueryUser.UserId;
                            userRelService.UpdateDeptUserRel(userRelInfo);
                        }
                    }
                    else
                    {
                        // For a non-main relation with no mapping, an unmapped source user is
                        // created in mode 3 with its Dept set to the relation's dept. An already
                        // mapped user is instead linked to the dept.
                        if (mapQueryUser == null)//职属/兼职 关系不存在
                        {
                            var user = userService.ExistOrgMapUser(userRelInfo.User.SourcePlatformId, userRelInfo.User.SourceUserId);
                            if (user == null)
                            {
                                userRelInfo.User.Dept = userRelInfo.Dept;
                                userRelService.AddUserRel(userRelInfo, 3);
                                continue;
                            }
                            userRelService.AddUserRelsToDepts(new[] { user.UserId }, new[] { userRelInfo.Dept.DeptId });
                        }
                        else
                        {
                            // When a mapping exists, the mapped user is linked to the dept through
                            // AddUserRelsToDepts.
                            userRelService.AddUserRelsToDepts(new[] { mapQueryUser.UserId }, new[] { userRelInfo.Dept.DeptId });
                        }
                    }
                }
                // Cleanup runs once, after all relations in the list have been applied, so it sees
                // the relations added above.
                if (platFormId > 0)
                {
                    TrustDataStatusService.deleteUserByPlantformId(platFormId);
                }

                return true;
            }



        }
        /// <summary>
        /// Sets F_DATA_STATUS for the given row ids in a single statement; for example, ids {3,4}
        /// and status 2 produce "in(3,4)" with a value of 2.
        /// </summary>
        private void updateTrustDataStatus(long[] ids, int dataStatus)
        {
            var strSql = "update T_ORG_TRUST_DATA_STATUS set F_DATA_STATUS =" + dataStatus + " where F_ID in(" + string.Join(",", ids) + ")";
            GSqlDataAccess.ExecuteNonQuery(DataSourceName, strSql);
        }

        /// <summary>
        /// Resets F_LAST_SYNC_CHANGE_ID to 0 on every status row of the platform. The method is
        /// static for the nested callback and uses ObjectExtension.DsName.
        /// </summary>
        public static void updateTrustDataLastChangeId(long platFormId)
        {
            var strSql = "update T_ORG_TRUST_DATA_STATUS set F_LAST_SYNC_CHANGE_ID =0 where F_PLATFORM_ID=" + platFormId;
            GSqlDataAccess.ExecuteNonQuery(ObjectExtension.DsName, strSql);
        }

        /// <summary>
        /// Sets F_STATE to 1 for each active user sourced from the platform whose id is not among
        /// users holding an active relation (relation F_STATE 0) and an F_IS_MAP_USER of 1.
        /// </summary>
        public static void deleteUserByPlantformId(long PlantformId)
        {
            var sqlStr = "update T_ORG_USER set F_STATE =1 where F_SOURCE_PLATFORM_ID=" + PlantformId + "  and F_STATE=0 and F_USER_ID not in(select distinct a.F_USER_ID from T_ORG_USER_REL a inner join T_ORG_USER b on a.F_USER_ID=b.F_USER_ID and a.F_STATE=0 and to_char(b.F_IS_MAP_USER) = '1')";
            GSqlDataAccess.ExecuteNonQuery(ObjectExtension.DsName, sqlStr);
        }
        #endregion
    }
}
