/*
 * Defines a serializable person record for the organisation structure: identifiers, a job code and
 * name, department id, full department id and department code, pinyin search codes, contact and
 * identity-document fields, workplace, platform id, state and sex. Each property maps to one P_
 * name constant and forwards to the base entity's typed getter or setter under that name, so a
 * property's stored key changes if its constant's string changes. The parameterless constructor
 * passes a literal equal to METADATA_NAME, so keep the two in step if the type is renamed.
 * EntityKey combines the base type name with Id.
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
	///	组织机构-人员表
	/// </summary>
	[BusinessAttribute("VALRELIO.Org.Tex.User",MetadataRuntimeType.Default)]
	[Generated]
    [Version("1.0.0.0")]
    [Serializable]
	public class User : BaseEntity {
		/// <summary>
		/// 编号
		/// </summary>
		public const string P_Id = "Id"; 
		/// <summary>
		/// 用户编号
		/// </summary>
		public const string P_UserId = "UserId"; 
		/// <summary>
		/// 用户工号
		/// </summary>
		public const string P_UserCode = "UserCode"; 
		/// <summary>
		/// 用户名称
		/// </summary>
		public const string P_UserName = "UserName"; 
		/// <summary>
		/// 部门编号
		/// </summary>
		public const string P_DeptId = "DeptId"; 
		/// <summary>
		/// 完整部门编号
		/// </summary>
		public const string P_FullDeptId = "FullDeptId"; 
		/// <summary>
		/// 部门编码
		/// </summary>
		public const string P_DeptCode = "DeptCode"; 
		/// <summary>
		/// 拼音码
		/// </summary>
		public const string P_PinYin = "PinYin"; 
		/// <summary>
		/// 简拼码
		/// </summary>
		public const string P_JianPin = "JianPin"; 
		/// <summary>
		/// 手机
		/// </summary>
		public const string P_MobilePhone = "MobilePhone"; 
		/// <summary>
		/// 证件类型
		/// </summary>
		public const string P_DocumentsType = "DocumentsType"; 
		/// <summary>
		/// 证件号
		/// </summary>
		public const string P_IdNumber = "IdNumber"; 
		/// <summary>
		/// 邮箱
		/// </summary>
		public const string P_Email = "Email"; 
		/// <summary>
		/// 办公电话
		/// </summary>
		public const string P_WorkPhone = "WorkPhone"; 
		/// <summary>
		/// 办公地点
		/// </summary>
		public const string P_WorkingLocation = "WorkingLocation"; 
		/// <summary>
		/// 平台编码
		/// </summary>
		public const string P_PlatformId = "PlatformId"; 
		/// <summary>
		/// 有效状态
		/// </summary>
		public const string P_State = "State"; 
		/// <summary>
		/// 性别
		/// </summary>
		public const string P_Sex = "Sex"; 
		/// <summary>   
		/// 实体类型全称
		/// </summary>
		public new const string METADATA_NAME = "VALRELIO.Org.Tex.User";
        /// <summary>
        /// 构造函数
        /// </summary> 
        public User(string typeName)
			: base(typeName) {
		}
		/// <summary>
        /// 构造函数
        /// </summary>
        public User()
			: base("VALRELIO.Org.Tex.User") {
		}
        /// <summary>
        /// 反序列化器协议：支持序列化实体的传输
        /// </summary>
		protected User(SerializationInfo info, StreamingContext context)
            : base(info, context) {
		}
        /// <summary>
        /// 获取实体标识。
        /// </summary>
		public LongKey EntityKey {
            // Builds a fresh LongKey on each read from the base type name and the current Id. The
            // key is a snapshot: it will not reflect a later change to Id, and edits to it do not
            // reach the entity.
            get { 
                LongKey result = new LongKey(base.GetTypeName()); 
                result.Value = this.Id; 
                return result; 
            } 
        }
        /// <summary>
        /// Id and UserId are separate long values held under different names. EntityKey uses Id
        /// only, so setting UserId alone leaves the key unchanged.
        /// </summary>
        public long Id { 
            get { return this.GetLong(P_Id); } 
            set { this.SetLong(P_Id, value); }
         }
        public long UserId { 
            get { return this.GetLong(P_UserId); } 
            set { this.SetLong(P_UserId, value); }
         }
        public string UserCode { 
            get { return this.GetString(P_UserCode); } 
            set { this.SetString(P_UserCode, value); }
         }
        public string UserName { 
            get { return this.GetString(P_UserName); } 
            set { this.SetString(P_UserName, value); }
         }
        /// <summary>
        /// DeptId is a long while FullDeptId and DeptCode are strings, so the department is held
        /// three ways and nothing in this class keeps them consistent with each other.
        /// </summary>
        public long DeptId { 
            get { return this.GetLong(P_DeptId); } 
            set { this.SetLong(P_DeptId, value); }
         }
        public string FullDeptId { 
            get { return this.GetString(P_FullDeptId); } 
            set { this.SetString(P_FullDeptId, value); }
         }
        public string DeptCode { 
            get { return this.GetString(P_DeptCode); } 
            set { this.SetString(P_DeptCode, value); }
         }
        /// <summary>
        /// PinYin and JianPin are stored as given, and this class does not derive them from
        /// UserName, so whoever sets the name must also set these if they are to match.
        /// </summary>
        public string PinYin { 
            get { return this.GetString(P_PinYin); } 
            set { this.SetString(P_PinYin, value); }
         }
        public string JianPin { 
            get { return this.GetString(P_JianPin); } 
            set { this.SetString(P_JianPin, value); }
         }
        public string MobilePhone { 
            get { return this.GetString(P_MobilePhone); } 
            set { this.SetString(P_MobilePhone, value); }
         }
        /// <summary>
        /// DocumentsType and IdNumber are both plain strings with no format check in this class.
        /// </summary>
        public string DocumentsType { 
            get { return this.GetString(P_DocumentsType); } 
            set { this.SetString(P_DocumentsType, value); }
         }
        public string IdNumber { 
            get { return this.GetString(P_IdNumber); } 
            set { this.SetString(P_IdNumber, value); }
         }
        public string Email { 
            get { return this.GetString(P_Email); } 
            set { this.SetString(P_Email, value); }
         }
        public string WorkPhone { 
            get { return this.GetString(P_WorkPhone); } 
            set { this.SetString(P_WorkPhone, value); }
         }
        public string WorkingLocation { 
            get { return this.GetString(P_WorkingLocation); } 
            set { this.SetString(P_WorkingLocation, value); }
         }
        /// <summary>
        /// PlatformId is a long id only; this record carries no platform name or code beside it.
        /// </summary>
        public long PlatformId { 
            get { return this.GetLong(P_PlatformId); } 
            set { this.SetLong(P_PlatformId, value); }
         }
        /// <summary>
        /// State and Sex are strings rather than enums or integers, so this class accepts any text
        /// for them and comparisons are by string value.
        /// </summary>
        public string State { 
            get { return this.GetString(P_State); } 
            set { this.SetString(P_State, value); }
         }
        public string Sex { 
            get { return this.GetString(P_Sex); } 
            set { this.SetString(P_Sex, value); }
         }
    }
}
