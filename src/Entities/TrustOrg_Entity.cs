/*
 * Models a stored record that links a Dept entity to a trust state, a sync state and a platform
 * Id. Properties read and write named fields through the BaseEntity accessors, keyed by the P_
 * constants. Dept is held as an entity reference rather than a bare Id. EntityKey wraps the
 * current Id in a new LongKey on each read.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core;
namespace VALRELIO.Org.Entities
{
        [Serializable]
		[GeneratedAttribute()]
		[Version("1.0.0.0")]
        [Business("VALRELIO.Org.TrustOrg", MetadataRuntimeType.SQLEntity)]
    public class TrustOrg : BaseEntity
    {
        #region Constants
        /// <summary>
        /// Id
        /// </summary>
        public const string P_Id = "Id";
        /// <summary>
        /// 可信状态
        /// </summary>
        public const string P_TrustState = "TrustState";
        /// <summary>
        /// 同步状态字段1：数据错误，2：数据冲突，3：同步完成，0：初始化
        /// </summary>
        public const string P_SyncState = "SyncState";
        /// <summary>
        /// 平台表Id
        /// </summary>
        public const string P_PlatformId = "PlatformId";
        /// <summary>
        /// 部门
        /// </summary>
        public const string P_Dept = "Dept";
        /// <summary>
        /// Metadata name
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.TrustOrg";
        #endregion
        #region Constructors
        
        public TrustOrg(string typeName)
            : base(typeName)
        {
        }
		
        public TrustOrg()
            : base("VALRELIO.Org.TrustOrg")
        {
        }
		
        protected TrustOrg(SerializationInfo info, StreamingContext context)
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
                // Built fresh from Id on every read; the key keeps Id's value from that moment.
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
        /// 可信状态
        /// </summary>
        public int TrustState
        {
            // TrustState and SyncState are plain ints, and no check here limits either one.
            get { return this.GetInteger(P_TrustState); }
            set { this.SetInteger(P_TrustState, value); }
        }		
		
        /// <summary>
        /// 同步状态字段1：数据错误，2：数据冲突，3：同步完成，0：初始化
        /// </summary>
        public int SyncState
        {
            get { return this.GetInteger(P_SyncState); }
            set { this.SetInteger(P_SyncState, value); }
        }		
		
        /// <summary>
        /// 平台表Id
        /// </summary>
        public long PlatformId
        {
            // PlatformId is a raw long. Nothing here ties it to a platform entity or checks it
            // against Dept.
            get { return this.GetLong(P_PlatformId); }
            set { this.SetLong(P_PlatformId, value); }
        }		
		
        /// <summary>
        /// 部门
        /// </summary>
        public Dept Dept
        {
            // The explicit cast returns null when no department is set and throws
            // InvalidCastException if the field holds an entity of another type. The setter goes
            // through SetEntity<Dept>, so only Dept values can be assigned here.
            get { return (Dept)this.GetEntity(P_Dept); }
            set { this.SetEntity<Dept>(P_Dept, value); }
        }		
		

        #endregion
    }
}
