using System;
using System.Collections.Generic;
using VALRELIO.Org.ObjectUpdateInterface.Provider;
using VALRELIO.Runtime.Common.Logging;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// 人员信息更新消费者（例如身份认证系统的人员数据源）：按类名加载实现 IOrgUserLoader 的类。
    /// A user-update consumer: loads the class named by its type name (assembly-qualified or full
    /// name), which implements IOrgUserLoader.
    /// The consumer belongs to another system (ObjectExtension names the identity system's updater);
    /// where that system is not deployed its class is not there, and the user changes are then not
    /// forwarded: OrgUserLoader() hands back a loader that forwards nothing and logs the fact.
    /// A class that is there but does not implement IOrgUserLoader is an error (InvalidCastException).
    /// </summary>
    public class UserProvider
    {
        /// <summary>
        /// Shared by every UserProvider.
        /// </summary>
        private static IGTPLog logger = VALRELIOLogManager.GetLogger<UserProvider>();

        private readonly string typeName;
        private IOrgUserLoader loader;

        /// <param name="typeName">消费者类名</param>
        public UserProvider(string typeName)
        {
            this.typeName = typeName;
        }

        /// <summary>
        /// 消费者实例（每个 UserProvider 创建一次）
        /// </summary>
        public IOrgUserLoader OrgUserLoader()
        {
            // Whatever is resolved is kept, including the no-op loader, so a class deployed later
            // is picked up only by a new UserProvider.
            if (loader == null)
            {
                Type type = ConsumerTypeLoader.FindType(typeName);
                // A missing class is not an error here, unlike OrgDataSyncProvider.
                if (type != null)
                {
                    // A class that does not implement IOrgUserLoader throws InvalidCastException.
                    // loader then stays null and the next call retries.
                    loader = ConsumerTypeLoader.CreateInstance<IOrgUserLoader>(type);
                }
                else
                {
                    logger.WriteTraceLog(LogLevel.Info, string.Format("人员信息更新消费者“{0}”没有部署，人员变化不转发。 (user-update consumer '{0}' is not deployed; user changes are not forwarded)", typeName));
                    // Returning a loader that does nothing, rather than null, lets callers call it
                    // without checking.
                    loader = new NotDeployedUserLoader();
                }
            }
            return loader;
        }

        /// <summary>
        /// The loader of a consumer that is not deployed: forwards nothing.
        /// </summary>
        private sealed class NotDeployedUserLoader : IOrgUserLoader
        {
            /// <summary>
            /// Every member ignores its arguments, null included.
            /// </summary>
            public void AddUser(OrgUser user)
            {
            }

            public void AddUserList(List<OrgUser> users)
            {
            }

            public void UpdateUser(OrgUser user)
            {
            }

            public void RemoveUsers(List<string> userCodes)
            {
            }
        }
    }
}
