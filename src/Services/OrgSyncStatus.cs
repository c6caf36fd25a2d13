namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 组织同步消费者的同步状态（T_ORG_SYNC_DISPOSER_INFO.F_SYNC_STATUS，OrgSyncDisposerInfo.SyncStatus）。
    /// The values fit the codes the rest of the code writes into the same column:
    /// 0 is the state in which a consumer is handed each change as it happens (ObjectExtension reads
    /// F_SYNC_STATUS=0), so a consumer whose last push succeeded is 0; Reset writes 1, i.e. back to
    /// Init (it keeps LastSyncChangeId, so the next push catches up from there; a consumer in any state with
    /// LastSyncChangeId 0 gets a full push); Stop writes 2, which no other state uses.
    /// A new consumer row starts at Init (1) with LastSyncChangeId 0: its first push is a full one.
    /// </summary>
    public enum OrgSyncStatus
    {
        /// <summary>
        /// 同步成功（接收实时变化通知）
        /// </summary>
        Successful = 0,

        /// <summary>
        /// 没有同步过 / 重置
        /// </summary>
        Init = 1,

        // 2: 已停止（StopSyncDisposerInfoByDisposerId）

        /// <summary>
        /// 正在同步（互信中心，等待消息应答）
        /// </summary>
        Syncing = 3,

        /// <summary>
        /// 同步失败（互信中心应答失败）
        /// </summary>
        Failed = 4
    }
}
