using System;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// 组织单元（部门、岗位、人员任职）变化通知信息：发送给组织同步消费者（OrgDataSyncProvider）和互信平台（TexOrgInfo）。
    /// The change record of one org unit handed to sync consumers and exchanged between trusted platforms.
    /// </summary>
    [Serializable]
    public class OrgUnitUpdateInfo
    {
        /// <summary>
        /// 组织单元ID（部门ID，或人员任职关系ID）
        /// </summary>
        public long OrgUnitId { get; set; }

        /// <summary>
        /// 组织单元编码（部门编码或人员编码）
        /// </summary>
        public string OrgUnitCode { get; set; }

        /// <summary>
        /// 组织单元名称
        /// </summary>
        public string OrgUnitName { get; set; }

        /// <summary>
        /// 组织单元类型：0 部门，1 人员（同 T_ORG_UNIT_CHANGE_LOG.F_ORG_UNIT_TYPE）
        /// </summary>
        public int OrgUnitType { get; set; }

        /// <summary>
        /// 上级ID（部门的父部门，人员所在部门）
        /// </summary>
        public long ParentId { get; set; }

        /// <summary>
        /// 上级编码
        /// </summary>
        public string ParentCode { get; set; }

        /// <summary>
        /// 变化前的编码
        /// </summary>
        public string OldCode { get; set; }

        /// <summary>
        /// 变化前的上级ID
        /// </summary>
        public long OldParentId { get; set; }

        /// <summary>
        /// 变化前的上级编码
        /// </summary>
        public string OldParentIdCode { get; set; }

        /// <summary>
        /// 详细信息：列名（F_FULL_DEPT_ID、F_STATE……）到值
        /// </summary>
        public SerializableDictionary<string, string> OrgDetails { get; set; }
    }
}
