namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 按部门查询人员时的人员范围（IUserRelService.GetQueryUserByDeptIdPage 的 orgUserType）。
    /// Which users of a dept GetQueryUserByDeptIdPage returns. Any other value (0, the default)
    /// restricts nothing: every user of the dept.
    /// </summary>
    public enum VALRELIOOrgUserType
    {
        /// <summary>
        /// 主职人员（IsMainRel = 1）
        /// </summary>
        ForMain = 1,

        /// <summary>
        /// 兼职人员（IsMainRel = 0）
        /// </summary>
        ForParttimer = 2,

        /// <summary>
        /// 只挂在部门下、不属于岗位的人员
        /// </summary>
        ForCommon = 3
    }
}
