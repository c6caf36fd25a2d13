namespace VALRELIO.Org.ObjectUpdateInterface
{
    /// <summary>
    /// 组织数据同步消费者接口：部署在 T_ORG_SYNC_DISPOSER_INFO.F_ASSAMBLY_NAME 中配置的类实现本接口。
    /// What a sync consumer ("disposer") class implements; the deployment names the class in
    /// T_ORG_SYNC_DISPOSER_INFO.F_ASSAMBLY_NAME and OrgDataSyncProvider loads it by that name.
    /// </summary>
    public interface IOrgDataSyncLoader
    {
        /// <summary>
        /// 推送一个组织单元的变化（实时通知）
        /// </summary>
        /// <param name="orgUnit">变化的部门或人员任职</param>
        /// <param name="operationType">操作类型</param>
        /// <returns>消费者处理成功返回 true</returns>
        bool UpdateOrgUnit(OrgUnitUpdateInfo orgUnit, OperationType operationType);

        /// <summary>
        /// 批量推送变化（全量或增量同步）
        /// </summary>
        /// <param name="depts">部门</param>
        /// <param name="users">人员任职</param>
        /// <param name="posts">岗位</param>
        /// <param name="roles">角色</param>
        /// <returns>消费者处理成功返回 true</returns>
        bool BatchUpdateOrgUnits(OrgUnitUpdateInfo[] depts, OrgUnitUpdateInfo[] users, OrgUnitUpdateInfo[] posts, OrgUnitUpdateInfo[] roles);
    }
}
