using VALRELIO.Services.Identification.Context;

namespace VALRELIO.Org.DataService.Entities
{
    /// <summary>
    /// 当前用户的一个组织关系项（部门、岗位或角色），见 UserRelationInfo。
    /// One dept, post or role of the signed-in user; a dept or post is read from the platform's DeptInfo.
    /// </summary>
    public class RelationItem
    {
        /// <summary>
        /// Takes id, full id, name and full name from DeptInfo; used for both depts and posts.
        /// </summary>
        internal RelationItem(DeptInfo dept)
            : this(dept.DeptId, dept.DeptFullId, dept.DeptName, dept.DeptFullName)
        {
        }

        /// <summary>
        /// Roles pass null for the full id and full name.
        /// </summary>
        internal RelationItem(string objectId, string objectFullId, string objectName, string objectFullName)
        {
            ObjectId = objectId;
            ObjectFullId = objectFullId;
            ObjectName = objectName;
            ObjectFullName = objectFullName;
        }

        /// <summary>
        /// 对象ID
        /// </summary>
        public string ObjectId { get; private set; }

        /// <summary>
        /// 对象全路径ID
        /// </summary>
        public string ObjectFullId { get; private set; }

        /// <summary>
        /// 对象名称
        /// </summary>
        public string ObjectName { get; private set; }

        /// <summary>
        /// 对象全路径名称
        /// </summary>
        public string ObjectFullName { get; private set; }
    }
}
