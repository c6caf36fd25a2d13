/*
 * Holds one synchronization-status row as a set of named fields. Each property reads and writes
 * its field through the base class's typed getters and setters, using the matching P_ constant as
 * the key in both directions, so a property and its constant must stay paired. The parameterless
 * constructor binds the instance to the same metadata name the Business attribute declares.
 * EntityKey wraps the current Id in a new LongKey on each read. RootDeptIds has no setter and
 * exposes whatever list GetList returns.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core;
namespace VALRELIO.Org.Entities
{

        /// <summary>
        /// The Business attribute name, METADATA_NAME and the literal in the parameterless
        /// constructor are three copies of one string. Change all three together, or instances
        /// built with the parameterless constructor will carry a type name that differs from the
        /// declared one.
        /// </summary>
        [Serializable]
		[GeneratedAttribute()]
		[Version("1.0.0.0")]
        [Business("VALRELIO.Org.TrustDataStatusQuery", MetadataRuntimeType.SQLEntity)]
    public class TrustDataStatusQuery : SimpleEntity
    {
        #region Constants
        /// <summary>
        /// Id
        /// </summary>
        public const string P_Id = "Id";
        /// <summary>
        /// 同步操作类型:NONE-无
        /// NORMAL_SYNC-基本同步
        /// INTEGRATE-集成同步
        /// </summary>
        public const string P_DataStatus = "DataStatus";
        /// <summary>
        /// 最后一次进行同步的notify记录Id
        /// </summary>
        public const string P_LastSyncChangeId = "LastSyncChangeId";
        /// <summary>
        /// 平台名称，集成同步表中集成平台作为数据源平台
        /// </summary>
        public const string P_PlatformName = "PlatformName";
        /// <summary>
        /// 平台Id字段，集成同步表中集成平台作为数据源平台
        /// </summary>
        public const string P_PlatformId = "PlatformId";
        /// <summary>
        /// 最后一次同步时间
        /// </summary>
        public const string P_LastUpdateTime = "LastUpdateTime";
        /// <summary>
        /// 同步状态字段1：数据错误，2：数据冲突，3：同步完成，0：初始化
        /// </summary>
        public const string P_SyncState = "SyncState";
        /// <summary>
        /// 关联的可信单位表的部门Id
        /// </summary>
        public const string P_RootDeptIds = "RootDeptIds";
        /// <summary>
        /// Metadata name
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.TrustDataStatusQuery";
        #endregion
        #region Constructors
        
        public TrustDataStatusQuery(string typeName)
            : base(typeName)
        {
        }
		
        public TrustDataStatusQuery()
            : base("VALRELIO.Org.TrustDataStatusQuery")
        {
        }
		
        /// <summary>
        /// Deserialization constructor for the ISerializable pattern. It only passes info and
        /// context to the base, so any field state is restored there.
        /// </summary>
        protected TrustDataStatusQuery(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion

        #region Override Methods
        /// <summary>
        /// The EntityKey of this entity instance
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                // A new key is built on every get, so two reads return distinct objects; compare
                // keys by value. The key copies Id at that moment, so a later change to Id does
                // not reach a key already taken.
                LongKey key = new LongKey(this.GetTypeName());
                key.Value = this.Id;
                return key;
            }
        }
        #endregion
		
        #region Property

        		
        /// <summary>
        /// Id
        /// </summary>
        public long Id
        {
            get { return this.GetLong(P_Id); }
            set { this.SetLong(P_Id, value); }
        }		
		
        /// <summary>
        /// 同步操作类型:NONE-无
        /// NORMAL_SYNC-基本同步
        /// INTEGRATE-集成同步
        /// </summary>
        public int DataStatus
        {
            // DataStatus is a plain int, and no check here limits it to the operation kinds its
            // summary names.
            get { return this.GetInteger(P_DataStatus); }
            set { this.SetInteger(P_DataStatus, value); }
        }		
		
        /// <summary>
        /// 最后一次进行同步的notify记录Id
        /// </summary>
        public long LastSyncChangeId
        {
            get { return this.GetLong(P_LastSyncChangeId); }
            set { this.SetLong(P_LastSyncChangeId, value); }
        }		
		
        /// <summary>
        /// 平台名称，集成同步表中集成平台作为数据源平台
        /// </summary>
        public string PlatformName
        {
            get { return this.GetString(P_PlatformName); }
            set { this.SetString(P_PlatformName, value); }
        }		
		
        /// <summary>
        /// 平台Id字段，集成同步表中集成平台作为数据源平台
        /// </summary>
        public long PlatformId
        {
            get { return this.GetLong(P_PlatformId); }
            set { this.SetLong(P_PlatformId, value); }
        }		
		
        /// <summary>
        /// 最后一次同步时间
        /// </summary>
        public DateTime LastUpdateTime
        {
            get { return this.GetDateTime(P_LastUpdateTime); }
            set { this.SetDateTime(P_LastUpdateTime, value); }
        }		
		
        /// <summary>
        /// 同步状态字段1：数据错误，2：数据冲突，3：同步完成，0：初始化
        /// </summary>
        public int SyncState
        {
            // Nothing in this setter restricts the value to the state codes listed in the summary.
            get { return this.GetInteger(P_SyncState); }
            set { this.SetInteger(P_SyncState, value); }
        }		
		
        /// <summary>
        /// 关联的可信单位表的部门Id
        /// </summary>
        public IList<long> RootDeptIds
        {
            // With no setter, callers change the returned list rather than assign a new one. The
            // cast throws InvalidCastException if the stored list is not an IList<long>; a null
            // passes through as null.
            get { return (IList<long>)this.GetList(P_RootDeptIds); }
        }		
		

        #endregion
    }
}
