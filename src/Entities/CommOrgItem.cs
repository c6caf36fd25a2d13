using System.Collections.Generic;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// 通用的机构项
    /// </summary>
    public class CommOrgItem
    {
        /// <summary>
        /// 所有要查询的组织机构IDS
        /// </summary>
        public List < long > DeptIds { get; set; }
        /// <summary>
        /// 需要父节点的部门ids
        /// </summary>
        public List<long> ParentDeptIds { get; set; }
    }
}
