/*
 * Defines a persistent entity that records sync progress for one disposer. It holds the disposer
 * id, the last change id and time synced, an integer status, a notify type, an assembly name, a
 * system name and a platform id. Every property goes through the base entity's typed accessors
 * (GetLong, GetDateTime, GetInteger, GetString and their setters) under the P_ constant keys. The
 * class has no Id property, so the record is identified by DisposerId, which EntityKey wraps with
 * the instance's type name.
 */
using System;
using System.Data;
using System.Text;

using System.Runtime.Serialization;
using System.Xml.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{
    [Serializable]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.OrgSyncDisposerInfo", MetadataRuntimeType.PERSISTENT)]
    public class OrgSyncDisposerInfo : BaseEntity	
    {
        #region 构造函数
        /// <param name="typeName">一般为元数据名称</param>
        public OrgSyncDisposerInfo(string typeName)
            : base(typeName)
        {

        }

        public OrgSyncDisposerInfo()
            : base(METADATA_NAME)
        {

        }

        /// <summary>
        /// 反序列化构造函数
        /// </summary>
        protected OrgSyncDisposerInfo(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion

        #region METADATA

        /// <summary>
        /// There is no P_Id key; DisposerId serves as the key value, so two records for the same
        /// disposer produce equal key values.
        /// </summary>
        public const String P_DisposerId = "DisposerId";
        public const String P_LastSyncChangeId = "LastSyncChangeId";
        public const String P_LastSyncTime = "LastSyncTime";
        public const String P_SyncStatus = "SyncStatus";
        public const String P_NotifyType = "NotifyType";
        public const String P_AssamblyName = "AssamblyName";
        public const String P_SysName = "SysName";
        public const String P_PlatFormId = "PlatFormId";
        
        public const String METADATA_NAME = "VALRELIO.Org.OrgSyncDisposerInfo";

        #region EntityKey
        /// <summary>
        /// A new LongKey is built on each read from GetTypeName() and the current DisposerId.
        /// Changing DisposerId afterwards does not alter a key already taken.
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                LongKey key = new LongKey(GetTypeName());
                key.Value = this.DisposerId;
                return key;
            }
        }
        #endregion

        #region DisposerId
        public long DisposerId
        {
            get
            {
                return this.GetLong(P_DisposerId);
            }

            set
            {
                this.SetLong(P_DisposerId, value);
            }
        }
        #endregion

        #region LastSyncChangeId
        /// <summary>
        /// LastSyncChangeId and LastSyncTime are set independently, and nothing here keeps the time
        /// in step with the change id.
        /// </summary>
        public long LastSyncChangeId
        {
            get
            {
                return this.GetLong(P_LastSyncChangeId);
            }

            set
            {
                this.SetLong(P_LastSyncChangeId, value);
            }
        }
        #endregion

        #region LastSyncTime
        public DateTime LastSyncTime
        {
            get
            {
                return this.GetDateTime(P_LastSyncTime);
            }

            set
            {
                this.SetDateTime(P_LastSyncTime, value);
            }
        }
        #endregion

        #region SyncStatus
        /// <summary>
        /// SyncStatus is a bare int with no enumeration attached in this class, so its meaning is
        /// fixed by the code that writes it.
        /// </summary>
        public int SyncStatus
        {
            get
            {
                return this.GetInteger(P_SyncStatus);
            }

            set
            {
                this.SetInteger(P_SyncStatus, value);
            }
        }
        #endregion

        #region NotifyType
        public string NotifyType
        {
            get
            {
                return this.GetString(P_NotifyType);
            }

            set
            {
                this.SetString(P_NotifyType, value);
            }
        }
        #endregion

        #region AssamblyName
        /// <summary>
        /// AssamblyName and SysName are free strings; this class does not load or check the named
        /// assembly.
        /// </summary>
        public string AssamblyName
        {
            get
            {
                return this.GetString(P_AssamblyName);
            }

            set
            {
                this.SetString(P_AssamblyName, value);
            }
        }
        #endregion

        #region SysName
        public string SysName
        {
            get
            {
                return this.GetString(P_SysName);
            }

            set
            {
                this.SetString(P_SysName, value);
            }
        }
        #endregion

        #region PlatFormId
        /// <summary>
        /// PlatFormId is a separate long and plays no part in EntityKey.
        /// </summary>
        public long PlatFormId
        {
            get
            {
                return this.GetLong(P_PlatFormId);
            }

            set
            {
                this.SetLong(P_PlatFormId, value);
            }
        }
        #endregion

        #endregion
    }
}
