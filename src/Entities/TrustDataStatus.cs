/*
 * Records a data status for a base-platform id, together with the id of the last synced change-log
 * entry and the time of that sync. It is a BaseEntity whose identity is its own Id rather than
 * PlatformId. Each property reads and writes the slot named by its P_ constant through the base
 * typed helpers.
 */
using System;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.Core.Loaders;
using System.Runtime.Serialization;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// TrustDataStatus
    /// </summary>
    [Serializable]
	[Generated]
	[Business(METADATA_NAME, MetadataRuntimeType.Entity)]
	[Version("1.0.0.0")]
    public class TrustDataStatus : BaseEntity
    {
        /// <summary>
        /// TrustDataStatus
        /// </summary>
        public TrustDataStatus(string typeName) : base(typeName)
        {
        }

        /// <summary>
        /// TrustDataStatus
        /// </summary>
        public TrustDataStatus() : base(METADATA_NAME)
        {
        }

        protected TrustDataStatus(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// 获取实体主键(EntityKey)
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                // The key is built from Id on each read and leaves out PlatformId, so as far as
                // the key is concerned two rows could carry the same PlatformId.
                var key = new LongKey(this.GetTypeName());
                key.Value = Id;
                return key;
            }
        }
        
        public const string P_Id = "Id";

        public long Id
        {
            get 
            {
                return this.GetLong(P_Id);
            }
            set 
            {
                this.SetLong(P_Id, value);
            }
        }

        public const string P_PlatformId = "PlatformId";

        /// <summary>
        /// 基础平台ID
        /// </summary>
        public long PlatformId
        {
            get 
            {
                return this.GetLong(P_PlatformId);
            }
            set 
            {
                this.SetLong(P_PlatformId, value);
            }
        }

        public const string P_DataStatus = "DataStatus";

        /// <summary>
        /// 数据状态
        /// </summary>
        public int DataStatus
        {
            get 
            {
                // A bare int with no enum type attached, so this class does not define what each
                // status code means.
                return this.GetInteger(P_DataStatus);
            }
            set 
            {
                this.SetInteger(P_DataStatus, value);
            }
        }

        public const string P_LastSyncChangeId = "LastSyncChangeId";

        /// <summary>
        /// 最近同步的变更日志流水ID
        /// </summary>
        public long LastSyncChangeId
        {
            get 
            {
                // A plain long slot; this class does not check it against LastUpdateTime or
                // against any earlier value.
                return this.GetLong(P_LastSyncChangeId);
            }
            set 
            {
                this.SetLong(P_LastSyncChangeId, value);
            }
        }

        public const string P_LastUpdateTime = "LastUpdateTime";

        /// <summary>
        /// 最近同步时间
        /// </summary>
        public DateTime LastUpdateTime
        {
            get 
            {
                // Goes through GetDateTime and SetDateTime, and this class does no time zone
                // conversion, so the DateTimeKind is whatever the caller supplies.
                return this.GetDateTime(P_LastUpdateTime);
            }
            set 
            {
                this.SetDateTime(P_LastUpdateTime, value);
            }
        }

    	/// <summary>
        /// MetaData 名称常量
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.TrustDataStatus";
    }
}
