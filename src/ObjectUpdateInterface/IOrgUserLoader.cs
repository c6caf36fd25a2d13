using System.Collections.Generic;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// 人员信息更新消费者接口（例如身份认证系统的人员数据源），由 UserProvider 按类名加载。
    /// What a user-update consumer class implements; UserProvider loads it by its type name.
    /// </summary>
    public interface IOrgUserLoader
    {
        /// <summary>
        /// 新增人员
        /// </summary>
        void AddUser(OrgUser user);

        /// <summary>
        /// 批量新增人员
        /// </summary>
        void AddUserList(List<OrgUser> users);

        /// <summary>
        /// 修改人员（编码变化时 OldUserCode 为修改前的编码）
        /// </summary>
        void UpdateUser(OrgUser user);

        /// <summary>
        /// 删除人员
        /// </summary>
        /// <param name="userCodes">人员编码</param>
        void RemoveUsers(List<string> userCodes);
    }
}
