namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 组织树节点对象类型（CommonOrgObject.objtype，OrgUnit.ObjType）。
    /// The object type of an org tree node; 0-3 as OrgUtils and DeptService write them
    /// (the raw UNION's "0 as objtype" … "3").
    /// </summary>
    public enum TreeObjType
    {
        /// <summary>
        /// 部门（含岗位）
        /// </summary>
        Dept = 0,

        /// <summary>
        /// 人员
        /// </summary>
        User = 1,

        /// <summary>
        /// 角色
        /// </summary>
        Role = 2,

        /// <summary>
        /// 角色组
        /// </summary>
        RoleGroup = 3,

        /// <summary>
        /// 部门职务（级别类型）
        /// </summary>
        DeptLevelType = 4
    }
}
