/*
 * Defines a serializable credential entity for one user, keyed by UserId. It holds a password
 * string, a separate password-digest string, a PKI provider name, signing and encryption
 * certificate bytes, and a signing-certificate digest string. Every property reads and writes the
 * base entity's named-field storage under its P_ constant. The class never derives one field from
 * another; callers must keep related fields consistent themselves.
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
	/// 用户认证
	/// </summary>
	[GeneratedAttribute]
	[Serializable]
	[VersionAttribute("1.0.0.0")]
	[BusinessAttribute(METADATA_NAME, MetadataRuntimeType.Business)]
	public class UserCert : BaseEntity
	{

		#region 属性定义
		public const string P_UserId = "UserId";
		public const string P_Password = "Password";
		public const string P_F_PWD_MD5 = "F_PWD_MD5";
		public const string P_PkiProvider = "PkiProvider";
		public const string P_PkiSignCode = "PkiSignCode";
		public const string P_PkiSignCodeHash = "PkiSignCodeHash";
		public const string P_PkiEncryptCode = "PkiEncryptCode";
		public const string METADATA_NAME = "VALRELIO.Org.UserCert";
		#endregion

		#region 构造函数
		public UserCert(string typeName)
			: base(typeName)
		{
		}

		public UserCert()
			: base(METADATA_NAME)
		{
		}

        protected UserCert(SerializationInfo info, StreamingContext context)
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
				// A new key is built on each read from TypeName and UserId. Example: UserId 7
				// gives Value 7 under "VALRELIO.Org.UserCert".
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
		/// 登录密码
		/// </summary>
		public String Password
		{
            // Setting Password does not update F_PWD_MD5. Nothing in this class computes the
            // digest, so whoever writes one field has to set the other.
            get { return (String)this.GetString(P_Password); }
            set { this.SetString(P_Password, value); }
		}
		/// <summary>
		/// 用户登陆密码MD5值
		/// </summary>
		public String F_PWD_MD5
		{
            get { return (String)this.GetString(P_F_PWD_MD5); }
            set { this.SetString(P_F_PWD_MD5, value); }
		}
		/// <summary>
		/// PKI提供者
		/// </summary>
		public String PkiProvider
		{
            get { return (String)this.GetString(P_PkiProvider); }
            set { this.SetString(P_PkiProvider, value); }
		}
		/// <summary>
		/// PKI签名证书
		/// </summary>
		public Byte[] PkiSignCode
		{
            // The byte array goes through GetBinary and SetBinary. Nothing here checks its length
            // or contents.
            get { return (Byte[])this.GetBinary(P_PkiSignCode); }
            set { this.SetBinary(P_PkiSignCode, value); }
		}
		/// <summary>
		/// PKI签名证书摘要
		/// </summary>
		public String PkiSignCodeHash
		{
            // Stored on its own. Replacing PkiSignCode does not recompute this value, so it only
            // matches the certificate if the caller sets both.
            get { return (String)this.GetString(P_PkiSignCodeHash); }
            set { this.SetString(P_PkiSignCodeHash, value); }
		}
		/// <summary>
		/// PKI加密证书
		/// </summary>
		public Byte[] PkiEncryptCode
		{
            get { return (Byte[])this.GetBinary(P_PkiEncryptCode); }
            set { this.SetBinary(P_PkiEncryptCode, value); }
		}
        #endregion
    }
}
