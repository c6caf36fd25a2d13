/*
 * Builds, for each trust relation of the calling platform, the set of department and user changes
 * to send to that platform, and offers two cleanup calls for trust links and a platform's org
 * data. GetTexOrgInfoList drives the work. For each trust status it reads the trusted root
 * departments and fetches their departments. It builds LIKE filters over the full department id
 * paths and runs either a full query or a change-log query through TexOrgSqlUtils.
 * getChangeDeptList and getChangeUserList then flatten the rows into OrgUnitUpdateInfo records.
 * The highest change-log id is read once up front and stamped on every result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Tex.Entities;
using VALRELIO.Org.ObjectUpdateInterface;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Tex.Services;
using VALRELIO.Runtime.DataService;
using VALRELIO.Org.Tex.Utils;
using VALRELIO.Org.Services;

namespace VALRELIO.Org.Biz.Tex.Services
{
    public static class TexOrgUtils
    {
        /// <summary>
        /// Returns one TexOrgInfo per trust status that has trusted departments and whose
        /// department lookup returns rows. Trust statuses whose target list is null or empty get a
        /// marker entry with isdelAll set. Trust statuses whose department lookup comes back empty
        /// add nothing. platformId is passed to the data-target lookup together with each trust
        /// status's own PlatformId.
        /// </summary>
        public static TexOrgInfo[] GetTexOrgInfoList(TrustDataStatusQuery[] plantformlist, long platformId)
        {
            List<VALRELIO.Org.ObjectUpdateInterface.TexOrgInfo> texOrgInfoList = new List<VALRELIO.Org.ObjectUpdateInterface.TexOrgInfo>();
            VALRELIO.Org.Tex.Services.IDeptService deptService = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Org.Tex.Services.IDeptService>();
            VALRELIO.Org.Tex.Entities.DeptQuery[] deptList = null;
            VALRELIO.Org.Tex.Entities.UserQuery[] userList = null;

            // The maximum change-log id is read before any query runs, and every TexOrgInfo
            // produced in this call carries that same value as its LastChangeId.
            long maxchangeId = GetMaxLastChangeId();

            try
            {
                #region 获取变化列表
                foreach (TrustDataStatusQuery trustStatus in plantformlist)
                {
                    //获取该平台授信的部门
                    VALRELIO.Org.Tex.Entities.DataTarget[] dataTargetList = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Org.Tex.Services.IDataTargetService>().GetDataTargetListByPlantId(trustStatus.PlatformId, platformId);
                    if (dataTargetList != null && dataTargetList.Length > 0)//没有授信执行后面的方法，同时删除本地数据
                    {
                        bool isDataTarget = false;
                        // Starts from every trusted root id and removes the ones the trust status
                        // already records. Anything left is a newly trusted root. Example:
                        // RootDeptIds {1,2} with targets {1,2,3} leaves {3}, so isDataTarget
                        // becomes true. Targets {1,2} leave an empty list, so it stays false.
                        List<long> newRootDeptIds = dataTargetList.Select(dept => dept.DeptId).ToList();

                        if (trustStatus.RootDeptIds != null && trustStatus.RootDeptIds.Count > 0)
                        {
                            foreach (long id in trustStatus.RootDeptIds)
                            {
                                if (newRootDeptIds.Contains(id))
                                {
                                    newRootDeptIds.Remove(id);
                                }
                            }
                            // deptList is fetched for all trusted root ids in every branch. Only
                            // isDataTarget differs between the branches.
                            if (newRootDeptIds.Count > 0)
                            {
                                isDataTarget = true;
                                deptList = deptService.GetTexDeptListByDeptId(dataTargetList.Select(dept => dept.DeptId).ToArray(), trustStatus.PlatformId);
                            }
                            else
                            {
                                deptList = deptService.GetTexDeptListByDeptId(dataTargetList.Select(dept => dept.DeptId).ToArray(), trustStatus.PlatformId);
                            }
                        }
                        else
                        {
                            deptList = deptService.GetTexDeptListByDeptId(dataTargetList.Select(dept => dept.DeptId).ToArray(), trustStatus.PlatformId);
                        }

                        // An empty department result adds no TexOrgInfo for this trust status,
                        // unlike the empty-target case below.
                        if (deptList != null && deptList.Length > 0)
                        {
                            VALRELIO.Org.ObjectUpdateInterface.TexOrgInfo texOrgInfo = new VALRELIO.Org.ObjectUpdateInterface.TexOrgInfo();
                            texOrgInfo.RootDeptIdList = dataTargetList.Select(dept => dept.DeptId).ToList();
                            texOrgInfo.TrustId = trustStatus.Id;
                            texOrgInfo.PlantformId = trustStatus.PlatformId;
                            texOrgInfo.LastChangeId = maxchangeId;
                            //如果 时间戳为0 则遍历所有授信部门下所有的部门和所有的人  否则遍历所有授信部门下所有的部门和人员并遍历id大于时间戳的部门和人
                            if (trustStatus.LastSyncChangeId < 1 || isDataTarget)
                            {
                                string deltaUserWhereStr = string.Empty;
                                string deltaDeptWhereStr = string.Empty;
                                foreach (VALRELIO.Org.Tex.Entities.DeptQuery dept in deptList)
                                {
                                    // Appending '/' to both sides makes the pattern match the
                                    // department itself and its descendants without matching
                                    // siblings that share a prefix. Example: FullDeptId "1/5"
                                    // gives the pattern '1/5/%'. "1/5" (compared as "1/5/") and
                                    // "1/5/7" match, but "1/50" does not. Each clause ends in "
                                    // or" so the clauses can be chained.
                                    deltaUserWhereStr = deltaUserWhereStr + " CONCAT(texUserRel.F_FULL_DEPT_ID,'/')like '" + EscapeSqlText(dept.FullDeptId) + "/%' or";
                                    deltaDeptWhereStr = deltaDeptWhereStr + " CONCAT(Dept.F_FULL_DEPT_ID,'/')like '" + EscapeSqlText(dept.FullDeptId) + "/%' or";
                                }
                                if (!string.IsNullOrEmpty(deltaUserWhereStr))
                                {
                                    // TrimEnd strips the trailing 'r' and 'o' of the last " or"
                                    // and stops at the space before it. The preceding "'" is never
                                    // reached, so the final LIKE clause stays intact.
                                    deltaUserWhereStr = deltaUserWhereStr.TrimEnd('r', 'o');
                                    deltaUserWhereStr = " and(" + deltaUserWhereStr + ")";
                                }
                                if (!string.IsNullOrEmpty(deltaDeptWhereStr))
                                {
                                    deltaDeptWhereStr = deltaDeptWhereStr.TrimEnd('r', 'o');
                                    deltaDeptWhereStr = " and(" + deltaDeptWhereStr + ") ";
                                }


                                // The assembled fragment is handed to the named statement as its
                                // strsql parameter, along with the trusted platform's id.
                                deptList = VALRELIO.Org.Tex.Utils.TexOrgSqlUtils.SelectTexDeptQueryListByPlantId(deltaDeptWhereStr, trustStatus.PlatformId).ToArray();
                                userList = VALRELIO.Org.Tex.Utils.TexOrgSqlUtils.SelectTexUserListByPlantId(deltaUserWhereStr, trustStatus.PlatformId).ToArray();
                            }
                            else
                            {
                                string deltaDeptWhereStr = string.Empty;//查询变化的部门信息
                                string deltaUserWhereStr = string.Empty; //查询变化的人信息条件
                                foreach (VALRELIO.Org.Tex.Entities.DeptQuery dept in deptList)
                                {
                                    deltaDeptWhereStr = deltaDeptWhereStr + " CONCAT(Dept.F_FULL_DEPT_ID,'/')like '" + EscapeSqlText(dept.FullDeptId) + "/%' or";
                                    deltaUserWhereStr = deltaUserWhereStr + " CONCAT(texUserRel.F_FULL_DEPT_ID,'/')like '" + EscapeSqlText(dept.FullDeptId) + "/%' or";
                                }
                                if (!string.IsNullOrEmpty(deltaDeptWhereStr))
                                {
                                    deltaDeptWhereStr = deltaDeptWhereStr.TrimEnd('r', 'o');
                                    // Change-log rows with F_ORG_UNIT_TYPE=0 are matched against
                                    // department ids. Only rows for this platform with F_ID
                                    // greater than the last synced id are kept.
                                    deltaDeptWhereStr = " and(" + deltaDeptWhereStr + ")" + " and(Dept.F_DEPT_ID in" + "(select F_ORG_UNIT_ID from T_ORG_TEX_UNIT_CHANGE_LOG where F_ORG_UNIT_TYPE=0 and F_PLATFORM_ID=" + trustStatus.PlatformId + " and  F_ID>" + trustStatus.LastSyncChangeId + "))";
                                }
                                if (!string.IsNullOrEmpty(deltaUserWhereStr))
                                {
                                    deltaUserWhereStr = deltaUserWhereStr.TrimEnd('r', 'o');
                                    // User changes are logged with F_ORG_UNIT_TYPE=1 and matched
                                    // against texUserRel.F_USER_REL_ID, the user-department
                                    // relation rather than the user itself.
                                    deltaUserWhereStr = " and(" + deltaUserWhereStr + ")" + "  and(texUserRel.F_USER_REL_ID in" + "(select F_ORG_UNIT_ID from T_ORG_TEX_UNIT_CHANGE_LOG where F_ORG_UNIT_TYPE=1 and F_PLATFORM_ID=" + trustStatus.PlatformId + " and F_ID>" + trustStatus.LastSyncChangeId + ")) ";
                                }


                                deptList = VALRELIO.Org.Tex.Utils.TexOrgSqlUtils.SelectTexDeptQueryListByPlantId(deltaDeptWhereStr, trustStatus.PlatformId).ToArray();
                                userList = VALRELIO.Org.Tex.Utils.TexOrgSqlUtils.SelectTexUserListByPlantId(deltaUserWhereStr, trustStatus.PlatformId).ToArray();
                            }
                            // Both lists are converted after the query, so the TexOrgInfo carries
                            // OrgUnitUpdateInfo records rather than the query rows.
                            texOrgInfo.DeptList = getChangeDeptList(deptList);
                            texOrgInfo.UserList = getChangeUserList(userList);

                            texOrgInfoList.Add(texOrgInfo);
                        }
                    }
                    else
                    {
                        // A platform with no trusted departments gets an entry with only
                        // isdelAll=1 and PlantformId. The inline comment on the check marks this
                        // as the case where local data is deleted.
                        texOrgInfoList.Add(new VALRELIO.Org.ObjectUpdateInterface.TexOrgInfo() { isdelAll = 1, PlantformId = trustStatus.PlatformId });
                    }
                }
            }
            catch
            {
                // Any exception inside the loop reaches the caller as a new Exception with the
                // message "org", and the original exception is not attached.
                throw new Exception("org");
            }
            #endregion
            return texOrgInfoList.ToArray();
        }


        //删除授信关系
        public static int RemoveTrustRelation(long sourcePaltFromId, long targetPlatFromId)
        {
            // Deletes trust rows in both directions between the two platforms. Example: (3,7)
            // removes rows 3→7 and 7→3.
            string sql = string.Format("delete T_ORG_TEX_DATA_TARGET where (F_SOURCE_PLATFORM_ID={0} and F_TARGET_PLATFORM_ID={1})or(F_SOURCE_PLATFORM_ID={1} and F_TARGET_PLATFORM_ID={0})", sourcePaltFromId, targetPlatFromId);
            return GSqlDataAccess.ExecuteNonQuery(ObjectExtension.DsName, sql);
        }

        public static int DeleteTrustOrgByPlatFormId(long paltFromId)
        {
            // Runs the named delete statement against the default "default" data source. The
            // direct SQL elsewhere in this class uses ObjectExtension.DsName instead.
            int result = VALRELIO.Org.Tex.Utils.TexOrgSqlUtils.DeleteTexOrgByPlatFormId(paltFromId);
            return result;
        }

        //获取最大的变化日志标识
        private static long GetMaxLastChangeId()
        {
            string sql = "select max(F_ID) from T_ORG_TEX_UNIT_CHANGE_LOG";

            object lastchangeId = GSqlDataAccess.SelectScalar(ObjectExtension.DsName, sql);

            // A result that does not parse as a long becomes 0.
            return lastchangeId.ToLong();
        }

        private static long ToLong(this object o, long defaultValue = 0)
        {
            long v;
            // Parses the object's string form and falls back to defaultValue when it is not a
            // valid long.
            return long.TryParse(o.ToString(), out v) ? v : defaultValue;
        }

        private static string EscapeSqlText(string value)
        {
            // Doubles single quotes so a path like "a'b" becomes "a''b" inside the quoted LIKE
            // literal. Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        //获取变化部门列表
        private static VALRELIO.Org.ObjectUpdateInterface.OrgUnitUpdateInfo[] getChangeDeptList(VALRELIO.Org.Tex.Entities.DeptQuery[] deptQueryList)
        {
            List<VALRELIO.Org.ObjectUpdateInterface.OrgUnitUpdateInfo> deptUpdateInfoList = new List<OrgUnitUpdateInfo>();
            OrgUnitUpdateInfo deptUpdateInfo = null;
            // Each dictionary key is a distinct literal, so Add never collides. Numeric fields are
            // stored as their ToString text.
            foreach (VALRELIO.Org.Tex.Entities.DeptQuery item in deptQueryList)
            {
                deptUpdateInfo = new OrgUnitUpdateInfo();
                deptUpdateInfo.OrgUnitId = item.DeptId;
                deptUpdateInfo.OrgUnitCode = item.DeptCode;
                deptUpdateInfo.ParentCode = item.DeptParentCode;
                deptUpdateInfo.OrgUnitName = item.DeptName;
                deptUpdateInfo.OrgDetails = new SerializableDictionary<string, string>();
                deptUpdateInfo.OrgDetails.Add("F_NODE_TYPE", item.NodeType);
                deptUpdateInfo.OrgDetails.Add("F_NODE_LEVEL", item.NodeLevel.ToString());
                deptUpdateInfo.OrgDetails.Add("F_PINYIN", item.PinYin);
                deptUpdateInfo.OrgDetails.Add("F_JIANPIN", item.JianPin);
                deptUpdateInfo.OrgDetails.Add("F_FULL_DEPT_ID", item.FullDeptId);
                deptUpdateInfo.OrgDetails.Add("F_PLATFORM_ID", item.PlatformId.ToString());
                deptUpdateInfo.OrgDetails.Add("F_PLANTFORM_CODE", item.PlatformCode);
                deptUpdateInfo.OrgDetails.Add("F_PLANTFORM_NAME", item.PlatformName);
                // F_VIEW_TYPE_CODE is present only when a view type is set, so readers of
                // OrgDetails must allow for the key to be absent.
                if (!string.IsNullOrEmpty(item.ViewTypeCode))
                {
                    deptUpdateInfo.OrgDetails.Add("F_VIEW_TYPE_CODE", item.ViewTypeCode);
                }
                deptUpdateInfo.OrgDetails.Add("F_STATE", item.State);
                deptUpdateInfoList.Add(deptUpdateInfo);
            }

            return deptUpdateInfoList.ToArray();
        }

        //处理变化人列表
        private static VALRELIO.Org.ObjectUpdateInterface.OrgUnitUpdateInfo[] getChangeUserList(VALRELIO.Org.Tex.Entities.UserQuery[] userQueryList)
        {
            List<VALRELIO.Org.ObjectUpdateInterface.OrgUnitUpdateInfo> userUpdateInfoList = new List<OrgUnitUpdateInfo>();
            OrgUnitUpdateInfo userUpdateInfo = null;
            foreach (VALRELIO.Org.Tex.Entities.UserQuery item in userQueryList)
            {
                // ParentId and ParentCode come from the user's department relation. The same user
                // in two departments yields two records with the same OrgUnitId.
                userUpdateInfo = new OrgUnitUpdateInfo();
                userUpdateInfo.OrgUnitId = item.UserId;
                userUpdateInfo.OrgUnitCode = item.UserCode;
                userUpdateInfo.ParentCode = item.DeptCode;
                userUpdateInfo.ParentId = item.DeptId;
                userUpdateInfo.OrgUnitName = item.UserName;
                userUpdateInfo.OrgDetails = new SerializableDictionary<string, string>();
                userUpdateInfo.OrgDetails.Add("F_FULL_DEPT_ID", item.FullDeptId);
                userUpdateInfo.OrgDetails.Add("F_DEPT_ID", item.DeptId.ToString());
                userUpdateInfo.OrgDetails.Add("F_IS_MAINREL", item.IsMainRel.ToString());
                userUpdateInfo.OrgDetails.Add("F_IS_LEADER", item.IsLeader.ToString());
                userUpdateInfo.OrgDetails.Add("F_REL_TYPE", item.RelType.ToString());
                userUpdateInfo.OrgDetails.Add("F_PINYIN", item.PinYin);
                userUpdateInfo.OrgDetails.Add("F_JIANPIN", item.JianPin);
                userUpdateInfo.OrgDetails.Add("F_EMAIL", item.Email);
                userUpdateInfo.OrgDetails.Add("F_MOBILE_PHONE", item.MobilePhone);
                userUpdateInfo.OrgDetails.Add("F_SEX", item.Sex);
                userUpdateInfo.OrgDetails.Add("F_STATE", item.State);
                userUpdateInfo.OrgDetails.Add("F_WORK_PHONE", item.WorkPhone);
                userUpdateInfo.OrgDetails.Add("F_WORKING_LOCATION", item.WorkingLocation);
                userUpdateInfo.OrgDetails.Add("F_ID_NUMBER", item.IdNumber);
                userUpdateInfo.OrgDetails.Add("F_DOCUMENTS_TYPE", item.DocumentsType);
                userUpdateInfo.OrgDetails.Add("F_PLATFORM_ID", item.PlatformId.ToString());
                userUpdateInfo.OrgDetails.Add("F_PLANTFORM_CODE", item.PlatformCode);
                userUpdateInfo.OrgDetails.Add("F_PLANTFORM_NAME", item.PlatformName);

                userUpdateInfoList.Add(userUpdateInfo);
            }

            return userUpdateInfoList.ToArray();
        }
    }
}
