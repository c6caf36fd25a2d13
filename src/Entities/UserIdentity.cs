/*
 * Declares the persistent UserIdentity entity. Each record is keyed by the long IdentityId and
 * points to a user through the long UserId. It holds two groups of three strings, an id, a device
 * type and an issuer, one for the signing certificate and one for the encryption certificate, plus
 * three integer login switches. Every property reads and writes the BaseEntity store under the
 * name in its P_ constant, so a constant and its property must keep the same text.
 * UserIdentityHistory repeats these fields under its own HistoryId.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{
    [Serializable]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.UserIdentity", MetadataRuntimeType.PERSISTENT)]
    public class UserIdentity : BaseEntity
    {
        #region 构造函数
        /// <param name="typeName">一般为元数据名称</param>
        public UserIdentity(string typeName)
            : base(typeName)
        {

        }

        /// <summary>
        /// Uses METADATA_NAME as the type name, so EntityKey is tagged "VALRELIO.Org.UserIdentity".
        /// </summary>
        public UserIdentity()
            : base(METADATA_NAME)
        {

        }

        /// <summary>
        /// 反序列化构造函数
        /// </summary>
        protected UserIdentity(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion

        #region METADATA

        /// <summary>
        /// Renaming any P_ value changes the name under which that field is stored and read.
        /// </summary>
        public const String METADATA_NAME = "VALRELIO.Org.UserIdentity";
        public const String P_IdentityId = "IdentityId";
        public const String P_UserId = "UserId";
        public const String P_SignCertId = "SignCertId";
        public const String P_SignCertDeviceType = "SignCertDeviceType";
        public const String P_SignCertIssuer = "SignCertIssuer";
        public const String P_EncCertId = "EncCertId";
        public const String P_EncCertDeviceType = "EncCertDeviceType";
        public const String P_EncCertIssuer = "EncCertIssuer";
        /// <summary>
        /// The three Disable fields are ints, not bools; the values they take are left to their
        /// callers.
        /// </summary>
        public const String P_DisableCertLogin = "DisableCertLogin";
        public const String P_DisableAdLogin = "DisableAdLogin";
        public const String P_DisablePasswordLogin = "DisablePasswordLogin";

        #region EntityKey
        public LongKey EntityKey
        {
            get
            {
                // A new key is built from IdentityId on every read, so setting IdentityId changes
                // the key that follows.
                LongKey key = new LongKey(TypeName);
                key.Value = this.IdentityId;
                return key;
            }
        }
        #endregion

        #region IdentityId
        public long IdentityId
        {
            get
            {
                return this.GetLong(P_IdentityId);
            }

            set
            {
                this.SetLong(P_IdentityId, value);
            }
        }
        #endregion

        #region UserId
        /// <summary>
        /// A plain long, not an entity reference like UserInCharge.User, so it holds only the
        /// user's number.
        /// </summary>
        public long UserId
        {
            get
            {
                return this.GetLong(P_UserId);
            }

            set
            {
                this.SetLong(P_UserId, value);
            }
        }
        #endregion

        #region SignCertId
        /// <summary>
        /// The signing group is SignCertId, SignCertDeviceType and SignCertIssuer; each is a
        /// separate string with no link between them in this class.
        /// </summary>
        public string SignCertId
        {
            get
            {
                return this.GetString(P_SignCertId);
            }

            set
            {
                this.SetString(P_SignCertId, value);
            }
        }
        #endregion

        #region SignCertDeviceType
        public string SignCertDeviceType
        {
            get
            {
                return this.GetString(P_SignCertDeviceType);
            }

            set
            {
                this.SetString(P_SignCertDeviceType, value);
            }
        }
        #endregion

        #region SignCertIssuer
        public string SignCertIssuer
        {
            get
            {
                return this.GetString(P_SignCertIssuer);
            }

            set
            {
                this.SetString(P_SignCertIssuer, value);
            }
        }
        #endregion

        #region EncCertId
        /// <summary>
        /// The encryption group mirrors the signing group field for field.
        /// </summary>
        public string EncCertId
        {
            get
            {
                return this.GetString(P_EncCertId);
            }

            set
            {
                this.SetString(P_EncCertId, value);
            }
        }
        #endregion

        #region EncCertDeviceType
        public string EncCertDeviceType
        {
            get
            {
                return this.GetString(P_EncCertDeviceType);
            }

            set
            {
                this.SetString(P_EncCertDeviceType, value);
            }
        }
        #endregion

        #region EncCertIssuer
        public string EncCertIssuer
        {
            get
            {
                return this.GetString(P_EncCertIssuer);
            }

            set
            {
                this.SetString(P_EncCertIssuer, value);
            }
        }
        #endregion

        #region DisableCertLogin
        /// <summary>
        /// Read through GetInteger and written through SetInteger under P_DisableCertLogin.
        /// </summary>
        public int DisableCertLogin
        {
            get
            {
                return this.GetInteger(P_DisableCertLogin);
            }

            set
            {
                this.SetInteger(P_DisableCertLogin, value);
            }
        }
        #endregion

        #region DisableAdLogin
        /// <summary>
        /// Same integer storage as DisableCertLogin, under its own name.
        /// </summary>
        public int DisableAdLogin
        {
            get
            {
                return this.GetInteger(P_DisableAdLogin);
            }

            set
            {
                this.SetInteger(P_DisableAdLogin, value);
            }
        }
        #endregion

        #region DisablePasswordLogin
        /// <summary>
        /// Same integer storage as the other two switches, under its own name.
        /// </summary>
        public int DisablePasswordLogin
        {
            get
            {
                return this.GetInteger(P_DisablePasswordLogin);
            }

            set
            {
                this.SetInteger(P_DisablePasswordLogin, value);
            }
        }
        #endregion

        #endregion
    }
}
