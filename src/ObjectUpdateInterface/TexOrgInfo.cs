using System;
using System.Collections.Generic;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// 互信平台组织数据包：数据交换消息（UploadData、SysOrgData 的应答）的内容。
    /// The org data of one trusted platform carried by a data-exchange message.
    /// </summary>
    [Serializable]
    public class TexOrgInfo
    {
        /// <summary>
        /// 变化的部门
        /// </summary>
        public OrgUnitUpdateInfo[] DeptList { get; set; }

        /// <summary>
        /// 变化的人员任职
        /// </summary>
        public OrgUnitUpdateInfo[] UserList { get; set; }

        /// <summary>
        /// 同步方式：0 初始全量同步，1 增量同步
        /// </summary>
        public int OptType { get; set; }

        /// <summary>
        /// 本数据包覆盖到的最大变化日志ID
        /// </summary>
        public long LastChangeId { get; set; }

        /// <summary>
        /// 数据来源平台ID
        /// </summary>
        public long PlantformId { get; set; }

        /// <summary>
        /// 互信数据状态ID（T_ORG_TRUST_DATA_STATUS）
        /// </summary>
        public long TrustId { get; set; }

        /// <summary>
        /// 授信的根部门ID
        /// </summary>
        public List<long> RootDeptIdList { get; set; }

        /// <summary>
        /// 1：授信已全部取消，删除该平台映射过来的全部数据
        /// </summary>
        public int isdelAll { get; set; }
    }
}
