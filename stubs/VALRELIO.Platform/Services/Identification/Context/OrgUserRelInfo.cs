// Stand-in for the VALRELIO platform (VALRELIO.Services.Identification.Context), written from the product's calls.
// Org info of the signed-in user; the host stores it in the session:
// DataContextManager.SessionContext.SetValue("OrgContext", "OrgInfo", info).
using System.Collections.Generic;

namespace VALRELIO.Services.Identification.Context
{
    public class OrgUserRelInfo
    {
        public OrgUserRelInfo() { UserRelDeptIdList = new Dictionary<string, DeptInfo>(); }

        /// <summary>Main department of the user.</summary>
        public DeptInfo PrimaryDept { get; set; }

        /// <summary>All departments of the user, by dept id.</summary>
        public Dictionary<string, DeptInfo> UserRelDeptIdList { get; set; }
    }

    /// <summary>Department snapshot (ids as strings).</summary>
    public class DeptInfo
    {
        public string DeptId { get; set; }
        public string DeptName { get; set; }
        public string DeptFullId { get; set; }
        public string DeptFullName { get; set; }

        /// <summary>Posts under the department; null when none.</summary>
        public List<DeptInfo> DeptPost { get; set; }
    }
}
