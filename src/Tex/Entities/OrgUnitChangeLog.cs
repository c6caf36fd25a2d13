/*
 * Defines a serializable entity that records one change to an organisation unit. It holds the
 * unit's current parent id, code and parent code beside their old values, plus integer type codes,
 * a timestamp and a platform id. Every property reads and writes through the base entity's typed
 * getters and setters, keyed by the matching P_ name constant. The class keeps no fields of its
 * own, so those constants are the only link between a property and its stored value. EntityKey
 * wraps the current Id in a new LongKey built from the base type name.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Core.SystemContext;
namespace VALRELIO.Org.Tex.Entities {
	/// <summary>
	///	变动日志
	/// </summary>
	[BusinessAttribute("VALRELIO.Org.Tex.OrgUnitChangeLog",MetadataRuntimeType.Default)]
	[Generated]
    [Version("1.0.0.0")]
    [Serializable]
	public class OrgUnitChangeLog : BaseEntity {
		/// <summary>
		/// Id
		/// </summary>
		public const string P_Id = "Id"; 
		/// <summary>
		/// 组织单元ID
		/// </summary>
		public const string P_OrgUnitId = "OrgUnitId"; 
		/// <summary>
		/// 父结点ID
		/// </summary>
		public const string P_ParentId = "ParentId"; 
		/// <summary>
		/// 旧父结点ID
		/// </summary>
		public const string P_OldParentId = "OldParentId"; 
		/// <summary>
		/// 编码
		/// </summary>
		public const string P_Code = "Code"; 
		/// <summary>
		/// 旧编码
		/// </summary>
		public const string P_OldCode = "OldCode"; 
		/// <summary>
		/// 父结点编码
		/// </summary>
		public const string P_ParentCode = "ParentCode"; 
		/// <summary>
		/// 旧父结点编码
		/// </summary>
		public const string P_OldParentCode = "OldParentCode"; 
		/// <summary>
		/// 类型
		/// </summary>
		public const string P_OrgUnitType = "OrgUnitType"; 
		/// <summary>
		/// 操作类型
		/// </summary>
		public const string P_OperationType = "OperationType"; 
		/// <summary>
		/// 时间戳
		/// </summary>
		public const string P_Timestamp = "Timestamp"; 
		/// <summary>
		/// 平台编码
		/// </summary>
		public const string P_PlatformId = "PlatformId"; 
		/// <summary>   
		/// 实体类型全称
		/// </summary>
		public new const string METADATA_NAME = "VALRELIO.Org.Tex.OrgUnitChangeLog";
        /// <summary>
        /// 构造函数
        /// </summary> 
        public OrgUnitChangeLog(string typeName)
			: base(typeName) {
		}
		/// <summary>
        /// 构造函数
        /// </summary>
        public OrgUnitChangeLog()
			: base("VALRELIO.Org.Tex.OrgUnitChangeLog") {
		}
        /// <summary>
        /// 反序列化器协议：支持序列化实体的传输
        /// </summary>
		protected OrgUnitChangeLog(SerializationInfo info, StreamingContext context)
            : base(info, context) {
		}
        /// <summary>
        /// 获取实体标识。
        /// </summary>
		public LongKey EntityKey {
            // A new LongKey is built on every read, so a key taken earlier keeps the Id it had
            // then and does not follow later changes to Id. Changing the returned key does not
            // write back to the entity.
            get { 
                LongKey result = new LongKey(base.GetTypeName()); 
                result.Value = this.Id; 
                return result; 
            } 
        }
        /// <summary>
        /// Id is stored under P_Id like any other property, and EntityKey reads it, so setting Id
        /// is what gives the entity its key value.
        /// </summary>
        public long Id { 
            get { return this.GetLong(P_Id); } 
            set { this.SetLong(P_Id, value); }
         }
        public long OrgUnitId { 
            get { return this.GetLong(P_OrgUnitId); } 
            set { this.SetLong(P_OrgUnitId, value); }
         }
        public long ParentId { 
            get { return this.GetLong(P_ParentId); } 
            set { this.SetLong(P_ParentId, value); }
         }
        /// <summary>
        /// OldParentId pairs with ParentId, as OldCode pairs with Code and OldParentCode with
        /// ParentCode, so both sides of a change sit side by side. Nothing here checks that the old
        /// and new values differ or that both are set.
        /// </summary>
        public long OldParentId { 
            get { return this.GetLong(P_OldParentId); } 
            set { this.SetLong(P_OldParentId, value); }
         }
        public string Code { 
            get { return this.GetString(P_Code); } 
            set { this.SetString(P_Code, value); }
         }
        public string OldCode { 
            get { return this.GetString(P_OldCode); } 
            set { this.SetString(P_OldCode, value); }
         }
        public string ParentCode { 
            get { return this.GetString(P_ParentCode); } 
            set { this.SetString(P_ParentCode, value); }
         }
        public string OldParentCode { 
            get { return this.GetString(P_OldParentCode); } 
            set { this.SetString(P_OldParentCode, value); }
         }
        /// <summary>
        /// OrgUnitType and OperationType are plain integers read with GetInteger, and no mapping of
        /// their values appears here, so callers must agree on the numbers.
        /// </summary>
        public int OrgUnitType { 
            get { return this.GetInteger(P_OrgUnitType); } 
            set { this.SetInteger(P_OrgUnitType, value); }
         }
        public int OperationType { 
            get { return this.GetInteger(P_OperationType); } 
            set { this.SetInteger(P_OperationType, value); }
         }
        /// <summary>
        /// Timestamp passes straight to the base DateTime accessors, and this class adds no
        /// conversion or rounding of its own.
        /// </summary>
        public System.DateTime Timestamp { 
            get { return this.GetDateTime(P_Timestamp); } 
            set { this.SetDateTime(P_Timestamp, value); }
         }
        public long PlatformId { 
            get { return this.GetLong(P_PlatformId); } 
            set { this.SetLong(P_PlatformId, value); }
         }
    }
}
