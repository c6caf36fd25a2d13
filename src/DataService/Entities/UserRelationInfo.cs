using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Services.Identification.Context;

namespace VALRELIO.Org.DataService.Entities
{
    /// <summary>
    /// 当前用户的组织信息（会话 "OrgContext"/"OrgInfo"），供 OrgUtils 读取。
    /// The signed-in user's org info as OrgUtils reads it. It is not a second copy: the session slot
    /// ("OrgContext", "OrgInfo") holds the platform's OrgUserRelInfo (what OrgAPIService reads), and a
    /// UserRelationInfo is a view over that object; its depts and posts are read from it on each call.
    /// The roles, which OrgUserRelInfo does not carry, are the user's roles in the role cache.
    /// </summary>
    public class UserRelationInfo
    {
        /// <summary>
        /// Kept by reference. Every member reads it afresh, so changes to the session object show
        /// up on the next call.
        /// </summary>
        private readonly OrgUserRelInfo info;

        private UserRelationInfo(OrgUserRelInfo info)
        {
            this.info = info;
        }

        /// <summary>
        /// The view over the value of the session slot; null when the slot holds no OrgUserRelInfo.
        /// </summary>
        public static UserRelationInfo Of(object sessionValue)
        {
            OrgUserRelInfo info = sessionValue as OrgUserRelInfo;
            return info == null ? null : new UserRelationInfo(info);
        }

        /// <summary>
        /// 主部门
        /// </summary>
        public RelationItem PrimaryDept
        {
            // A new RelationItem is built on each read. The result is null when there is no
            // primary dept.
            get { return info.PrimaryDept == null ? null : new RelationItem(info.PrimaryDept); }
        }

        /// <summary>
        /// 所属部门（含主部门与兼职部门）；没有缓存时为 null
        /// </summary>
        public RelationItem[] UserRelDeptItems
        {
            get
            {
                if (info.UserRelDeptIdList == null)
                {
                    return null;
                }
                // Items follow the order of the dictionary's Values. The result is null, not
                // empty, when the list is absent.
                return info.UserRelDeptIdList.Values.Select(d => new RelationItem(d)).ToArray();
            }
        }

        /// <summary>
        /// 用户的角色（角色缓存）
        /// </summary>
        public RelationItem[] RoleItems
        {
            get
            {
                // Keyed by ObjectExtension.CurrentUserId rather than by the wrapped info, so the
                // roles belong to whoever is current when this is read.
                return ServiceFactory.GetService<IRoleCacheUserService>().GetRolesByUserId(ObjectExtension.CurrentUserId)
                    .Select(r => new RelationItem(r.RoleId.ToString(), null, r.Name, null)).ToArray();
            }
        }

        /// <summary>
        /// 部门下用户所在的岗位；没有时为空数组
        /// </summary>
        /// <param name="deptId">部门ID</param>
        public RelationItem[] GetPostByDept(string deptId)
        {
            DeptInfo dept;
            // An absent list or an unknown deptId falls back to the primary dept, whose posts are
            // then returned.
            if (info.UserRelDeptIdList == null || !info.UserRelDeptIdList.TryGetValue(deptId, out dept))
            {
                dept = info.PrimaryDept;
            }
            if (dept == null || dept.DeptPost == null)
            {
                return new RelationItem[0];
            }
            return dept.DeptPost.Select(p => new RelationItem(p)).ToArray();
        }
    }
}
