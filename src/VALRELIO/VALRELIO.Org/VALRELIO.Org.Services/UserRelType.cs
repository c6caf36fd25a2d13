namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 人员任职关系类型（UserRel.RelType）：与 VALRELIORelType 为同一组编码。
    /// The same codes as VALRELIORelType, under the name OrgObjectService uses.
    /// </summary>
    public enum UserRelType
    {
        /// <summary>
        /// 岗位任职
        /// </summary>
        Position = VALRELIORelType.Dept_Post
    }
}
