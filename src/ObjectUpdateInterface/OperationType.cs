namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// 组织变化通知的操作类型，随 OrgUnitUpdateInfo 发送给同步消费者（不入库）。
    /// The kind of change handed to a sync consumer with an OrgUnitUpdateInfo (not stored).
    /// </summary>
    public enum OperationType
    {
        /// <summary>新增部门</summary>
        Add = 0,
        /// <summary>修改部门</summary>
        Update = 1,
        /// <summary>删除（停用）部门</summary>
        Remove = 2,
        /// <summary>部门移动到新的上级</summary>
        UpdateParent = 3,
        /// <summary>人员加入部门（主部门变化）</summary>
        AddDept = 4,
        /// <summary>人员移出兼职部门</summary>
        RemoveDept = 5,
        /// <summary>删除人员（主任职关系）</summary>
        DelUser = 6,
        /// <summary>人员移出岗位</summary>
        RemoveUser = 7,
        /// <summary>停用人员</summary>
        StopUser = 8,
        /// <summary>停用任职关系</summary>
        StopRel = 9,
        /// <summary>人员随部门调动</summary>
        DeptMovedUser = 10,
        /// <summary>人员加入部门</summary>
        AddUserToDepartment = 11,
        /// <summary>人员兼职岗位</summary>
        UpdateUserPartTimeStatusPost = 12,
        /// <summary>人员兼职部门</summary>
        UpdateUserPartTimeStatusDepartment = 13,
        /// <summary>人员业务信息（密码、资料）变化</summary>
        UpdateBussinessInfo = 14
    }
}
