using System;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// 人员信息：发送给人员信息更新消费者（UserProvider，例如身份认证系统）。
    /// A user as handed to the user-update consumers.
    /// </summary>
    [Serializable]
    public class OrgUser
    {
        /// <summary>
        /// 人员ID
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// 人员姓名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 人员编码（登录名）
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 修改前的人员编码（编码没有变化时为空）
        /// </summary>
        public string OldUserCode { get; set; }

        /// <summary>
        /// 详细信息：列名（F_PASSWORD、F_MOBILE_PHONE……）到值
        /// </summary>
        public SerializableDictionary<string, string> UserDetails { get; set; }
    }
}
