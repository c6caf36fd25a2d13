namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 人员任职关系类型（UserRel.RelType）：与 VALRELIORelType 为同一组编码。
    /// The same codes as VALRELIORelType, under the name OrgObjectService uses.
    /// </summary>
    public enum UserRelType
    {
        /// <summary>
        /// 任职（部门成员关系，RelType 0）：与 IsMainRel=1 一起取人员的主记录，同 UserRelService 的 isMainRel 过滤
        /// </summary>
        Position = VALRELIORelType.Dept
    }
}
