namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 变化日志的组织单元类型（T_ORG_UNIT_CHANGE_LOG.F_ORG_UNIT_TYPE，OrgUnitUpdateInfo.OrgUnitType）。
    /// The unit type of a change-log row: the sync reads F_ORG_UNIT_TYPE=0 as depts and =1 as user relations.
    /// </summary>
    public enum UpdateObjType
    {
        /// <summary>
        /// 部门（F_ORG_UNIT_ID 为部门ID）
        /// </summary>
        Dept = 0,

        /// <summary>
        /// 人员（F_ORG_UNIT_ID 为人员任职关系ID）
        /// </summary>
        User = 1
    }
}
