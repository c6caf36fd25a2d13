namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 新增人员任职的方式（IUserRelService.AddUserRel 的 createType）。
    /// How AddUserRel places the user (IUserRelService documents 0 and 1).
    /// </summary>
    public enum CreateType
    {
        /// <summary>
        /// 创建新人员，同时关联组织下所有岗位
        /// </summary>
        CreateNewUser = 0,

        /// <summary>
        /// 已有人员加入岗位（主职）
        /// </summary>
        AddUserToPost = 1,

        /// <summary>
        /// 已有人员兼职岗位
        /// </summary>
        AddUserToPaPost = 2
    }
}
