/*
 * Defines a serializable entity holding one user's contact details, keyed by UserId. It stores
 * mobile and landline numbers, work and home addresses, work and home postal numbers, a fax
 * number, work and personal email, and an IM identifier. Each property reads and writes the base
 * entity's named-field storage under the P_ constant of the same name. The postal numbers use the
 * integer accessors, and every other detail field uses the string accessors.
 */
using System;
using System.Text;
using System.Runtime.Serialization;

using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Sql;
using VALRELIO.Runtime.Message;

namespace VALRELIO.Org.Entities
{
	/// <summary>
	/// 用户联系方式
	/// </summary>
	[GeneratedAttribute]
	[Serializable]
	[VersionAttribute("1.0.0.0")]
	[BusinessAttribute(METADATA_NAME, MetadataRuntimeType.Business)]
	public class UserContact : BaseEntity
	{

		#region 属性定义
		public const string P_UserId = "UserId";
		public const string P_MobilePhone1 = "MobilePhone1";
		public const string P_MobilePhone2 = "MobilePhone2";
		public const string P_Phone1 = "Phone1";
		public const string P_Phone2 = "Phone2";
		public const string P_WorkAddress = "WorkAddress";
		public const string P_HomeAddress = "HomeAddress";
		public const string P_WorkPostNo = "WorkPostNo";
		public const string P_HomePostNo = "HomePostNo";
		public const string P_FaxNo = "FaxNo";
		public const string P_WorkEmail = "WorkEmail";
		public const string P_PesonalEmail = "PesonalEmail";
		public const string P_ImNo = "ImNo";
		/// <summary>
		/// The BusinessAttribute and the parameterless constructor both pass this name, so a
		/// default-constructed instance's TypeName matches the class metadata.
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.UserContact";
		#endregion

		#region 构造函数
		/// <summary>
		/// Allows a type name other than METADATA_NAME. That name flows into TypeName and from
		/// there into EntityKey.
		/// </summary>
		public UserContact(string typeName)
			: base(typeName)
		{
		}

		public UserContact()
			: base(METADATA_NAME)
		{
		}

        /// <summary>
        /// Used during deserialization. It forwards info and context to the base, since this class
        /// has no fields of its own to restore.
        /// </summary>
        protected UserContact(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
		#endregion

		#region 生成的代码
		/// <summary>
		/// 实体Key
		/// </summary>
		public LongKey EntityKey
		{
			get
			{
				// Creates a new LongKey each time from TypeName and UserId. Because the key holds
				// only UserId, the entity's identity is the user's id. Example: UserId 15 gives
				// Value 15.
				LongKey key = new LongKey(this.TypeName);
				key.Value = UserId;
				return key;
			}
		}

		/// <summary>
		/// 用户ID
		/// </summary>
		public Int64 UserId
		{
            get { return (Int64)this.GetLong(P_UserId); }
            set { this.SetLong(P_UserId, value); }
		}
		/// <summary>
		/// 手机1
		/// </summary>
		public String MobilePhone1
		{
            get { return (String)this.GetString(P_MobilePhone1); }
            set { this.SetString(P_MobilePhone1, value); }
		}
		/// <summary>
		/// 手机2
		/// </summary>
		public String MobilePhone2
		{
            get { return (String)this.GetString(P_MobilePhone2); }
            set { this.SetString(P_MobilePhone2, value); }
		}
		/// <summary>
		/// 电话1
		/// </summary>
		public String Phone1
		{
            get { return (String)this.GetString(P_Phone1); }
            set { this.SetString(P_Phone1, value); }
		}
		/// <summary>
		/// 电话2
		/// </summary>
		public String Phone2
		{
            get { return (String)this.GetString(P_Phone2); }
            set { this.SetString(P_Phone2, value); }
		}
		/// <summary>
		/// 公司地址
		/// </summary>
		public String WorkAddress
		{
            get { return (String)this.GetString(P_WorkAddress); }
            set { this.SetString(P_WorkAddress, value); }
		}
		/// <summary>
		/// 家庭地址
		/// </summary>
		public String HomeAddress
		{
            get { return (String)this.GetString(P_HomeAddress); }
            set { this.SetString(P_HomeAddress, value); }
		}
		/// <summary>
		/// 公司邮编
		/// </summary>
		public Int32 WorkPostNo
		{
            // The postal number is kept as an Int32 through GetInteger and SetInteger, so only a
            // numeric value can be stored, unlike the string-typed phone and address fields.
            get { return (Int32)this.GetInteger(P_WorkPostNo); }
            set { this.SetInteger(P_WorkPostNo, value); }
		}
		/// <summary>
		/// 家庭邮编
		/// </summary>
		public Int32 HomePostNo
		{
            get { return (Int32)this.GetInteger(P_HomePostNo); }
            set { this.SetInteger(P_HomePostNo, value); }
		}
		/// <summary>
		/// 传真
		/// </summary>
		public String FaxNo
		{
            get { return (String)this.GetString(P_FaxNo); }
            set { this.SetString(P_FaxNo, value); }
		}
		/// <summary>
		/// 工作邮箱
		/// </summary>
		public String WorkEmail
		{
            get { return (String)this.GetString(P_WorkEmail); }
            set { this.SetString(P_WorkEmail, value); }
		}
		/// <summary>
		/// Read and written under P_PesonalEmail. The getter and setter both use that same
		/// constant, so the stored field name matches that spelling.
		/// </summary>
		public String PesonalEmail
		{
            get { return (String)this.GetString(P_PesonalEmail); }
            set { this.SetString(P_PesonalEmail, value); }
		}
		/// <summary>
		/// Uses the same string storage pattern as the other contact fields, keyed by P_ImNo.
		/// </summary>
		public String ImNo
		{
            get { return (String)this.GetString(P_ImNo); }
            set { this.SetString(P_ImNo, value); }
		}
		#endregion
	}
}
