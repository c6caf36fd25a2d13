using VALRELIO.Org.Entities;
using VALRELIO.Org.ObjectUpdateInterface;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Services.DataExchange;

namespace VALRELIO.Org.Biz.Tex.Services
{
    /// <summary>
    /// 互信中心的数据交换接收端：把 "PublishData"、"UploadData"、"SysOrgData" 消息交给各自的接收代码，应答回到发送方的回调。
    /// The trust centre's receiving side of the data exchange, registered by the host at start:
    /// "PublishData" (TrustOrgService.PublishTrustData) → Tex IDataTargetService.PublistTrustData;
    /// "UploadData" (OrgSyncDisposerInfoService, disposer 0) → the Tex mirror (full: drop and BatchAddOrgUnits, incremental: BatchUpdateOrgUnits);
    /// "SysOrgData" (TrustDataStatusService.SysTrustOrgData) → TexOrgUtils.GetTexOrgInfoList, whose TexOrgInfo[] is the reply.
    /// </summary>
    public static class TexDataExchangeReceivers
    {
        /// <summary>
        /// Registers the receivers for "PublishData", "UploadData" and "SysOrgData". The host calls
        /// this at start, before the scenario.
        /// </summary>
        public static void Register()
        {
            // The reply carries only OpType back; no content is returned.
            DataExchangeSenderFactory.RegisterReceiver("PublishData", m =>
            {
                ServiceFactory.GetService<VALRELIO.Org.Tex.Services.IDataTargetService>().PublistTrustData((TrustOrgQuery[])m.DataExchangeContent, m.SourcePlatformId);
                return new DataExchangeMessage { OpType = m.OpType };
            });
            DataExchangeSenderFactory.RegisterReceiver("UploadData", m =>
            {
                TexOrgInfo info = (TexOrgInfo)m.DataExchangeContent;
                VALRELIO.Org.Tex.Services.IDeptService texDepts = ServiceFactory.GetService<VALRELIO.Org.Tex.Services.IDeptService>();
                // OptType 0 is a full upload. The platform's mirrored org is deleted first, so the
                // batch add starts from nothing. Any other value updates the existing units in
                // place.
                if (info.OptType == 0)
                {
                    TexOrgUtils.DeleteTrustOrgByPlatFormId(m.SourcePlatformId);
                    texDepts.BatchAddOrgUnits(info.DeptList, info.UserList, m.SourcePlatformId);
                }
                else
                {
                    texDepts.BatchUpdateOrgUnits(info.DeptList, info.UserList, m.SourcePlatformId);
                }
                return new DataExchangeMessage { OpType = m.OpType };
            });
            // The content must be a TrustDataStatusQuery[]. The reply content is the TexOrgInfo[]
            // built for it.
            DataExchangeSenderFactory.RegisterReceiver("SysOrgData", m => new DataExchangeMessage
            {
                OpType = m.OpType,
                DataExchangeContent = TexOrgUtils.GetTexOrgInfoList((TrustDataStatusQuery[])m.DataExchangeContent, m.SourcePlatformId)
            });
        }
    }
}
