namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 人员任职关系类型（T_ORG_USER_REL.F_REL_TYPE，UserRel.RelType）。
    /// Codes of UserRel.RelType. Int constants, not an enum: they are passed straight into
    /// int parameters (AddUserToUserRel(user, dept, isMainRel, relType, …)).
    /// </summary>
    public static class VALRELIORelType
    {
        /// <summary>
        /// 部门成员（Condition.Equal("RelType", 0) 取主部门）
        /// </summary>
        public const int Dept = 0;

        /// <summary>
        /// 岗位任职（RelType == 1 为岗位）
        /// </summary>
        public const int Dept_Post = 1;
    }
}
