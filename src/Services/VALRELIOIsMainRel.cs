namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 主职/兼职（T_ORG_USER_REL.F_IS_MAIN_REL，UserRel.IsMainRel）。
    /// Codes of UserRel.IsMainRel. Int constants, not an enum: they are passed straight into
    /// int parameters (AddUserToUserRel(user, dept, isMainRel, …)).
    /// </summary>
    public static class VALRELIOIsMainRel
    {
        /// <summary>
        /// 主职（Condition.Equal("IsMainRel", 1)）
        /// </summary>
        public const int Main = 1;

        /// <summary>
        /// 兼职
        /// </summary>
        public const int Assit = 0;
    }
}
