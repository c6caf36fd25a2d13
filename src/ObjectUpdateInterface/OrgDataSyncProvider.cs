using System;
using VALRELIO.Org.ObjectUpdateInterface.Provider;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// 组织数据同步消费者（T_ORG_SYNC_DISPOSER_INFO 的一行）：按 F_ASSAMBLY_NAME 中的类名加载消费者类，
    /// 并携带该消费者的同步状态。
    /// One sync consumer ("disposer"): loads the class the deployment names in
    /// T_ORG_SYNC_DISPOSER_INFO.F_ASSAMBLY_NAME (assembly-qualified or full type name; the class
    /// implements IOrgDataSyncLoader) and carries the consumer's sync state.
    /// The class is loaded on the first call of OrgDataSyncLoader(), so a provider can be made for a
    /// row without a class (the trust centre, disposer 0, is sent its changes by message instead).
    /// </summary>
    public class OrgDataSyncProvider
    {
        private readonly string typeName;
        /// <summary>
        /// Created on the first OrgDataSyncLoader() call and kept for the life of this provider.
        /// </summary>
        private IOrgDataSyncLoader loader;

        /// <param name="typeName">消费者类名（F_ASSAMBLY_NAME）</param>
        public OrgDataSyncProvider(string typeName)
        {
            this.typeName = typeName;
        }

        /// <summary>
        /// 消费者ID（F_DISPOSER_ID）
        /// </summary>
        public long DisposerId { get; set; }

        /// <summary>
        /// 该消费者已同步到的变化日志ID（F_LAST_SYNC_CHANGE_ID）
        /// </summary>
        public long LastSyncChangeId { get; set; }

        /// <summary>
        /// 通知类型（F_NOTIFY_TYPE）：含 "Dept" 接收部门变化，含 "User" 接收人员变化
        /// </summary>
        public string NotifyType { get; set; }

        /// <summary>
        /// 消费者实例（每个 OrgDataSyncProvider 创建一次）
        /// </summary>
        /// <exception cref="TypeLoadException">找不到配置的类</exception>
        /// <exception cref="InvalidCastException">配置的类没有实现 IOrgDataSyncLoader</exception>
        public IOrgDataSyncLoader OrgDataSyncLoader()
        {
            // The class is resolved only here, not in the constructor, so a provider can exist for
            // a row that names no class.
            if (loader == null)
            {
                Type type = ConsumerTypeLoader.FindType(typeName);
                // A missing class is an error here, whereas UserProvider falls back to a loader
                // that forwards nothing.
                if (type == null)
                {
                    throw new TypeLoadException(string.Format("找不到组织同步消费者类“{0}”（消费者ID {1}）。 (sync disposer class '{0}' of disposer {1} not found)", typeName, DisposerId));
                }
                // A class that does not implement IOrgDataSyncLoader throws InvalidCastException.
                // loader then stays null, so the next call tries again.
                loader = ConsumerTypeLoader.CreateInstance<IOrgDataSyncLoader>(type);
            }
            return loader;
        }
    }
}
