/*
 * Defines the user record: identity and mapping fields, naming and ordering, lock fields, three
 * password strings, contact details, an image as bytes plus a path string, and references to a
 * department, a function type and an identity entity. Every property reads and writes a named
 * field through the BaseEntity accessors, keyed by its P_ constant in both getter and setter.
 * Unlike the other entities in this set, the key field is UserId, and EntityKey is built from it.
 * Scalars use typed accessors, the two enums go through untyped Get with an unboxing cast, and the
 * three references go through GetEntity and SetEntity<T>.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core;
namespace VALRELIO.Org.Entities
{
        /// <summary>
        /// The attribute name, METADATA_NAME and the parameterless constructor's literal are three
        /// copies of one string and must change together.
        /// </summary>
        [Serializable]
		[GeneratedAttribute()]
		[Version("1.0.0.0")]
        [Business("VALRELIO.Org.User", MetadataRuntimeType.SQLEntity)]
    public class User : BaseEntity
    {
        #region Constants
        /// <summary>
        /// 用户Id
        /// </summary>
        public const string P_UserId = "UserId";
        /// <summary>
        /// 是否是远端集成映射过来的本地用户
        /// </summary>
        public const string P_IsMapUser = "IsMapUser";
        /// <summary>
        /// 源平台Id，
        /// </summary>
        public const string P_SourcePlatformId = "SourcePlatformId";
        /// <summary>
        /// 源用户Id
        /// </summary>
        public const string P_SourceUserId = "SourceUserId";
        /// <summary>
        /// 用户状态
        /// </summary>
        public const string P_State = "State";
        /// <summary>
        /// 名称
        /// </summary>
        public const string P_Name = "Name";
        /// <summary>
        /// 编码
        /// </summary>
        public const string P_Code = "Code";
        /// <summary>
        /// 序号
        /// </summary>
        public const string P_OrderNum = "OrderNum";
        /// <summary>
        /// 性别
        /// </summary>
        public const string P_Sex = "Sex";
        /// <summary>
        /// 锁定标记
        /// </summary>
        public const string P_LockOn = "LockOn";
        /// <summary>
        /// 锁定操作者
        /// </summary>
        public const string P_LockUser = "LockUser";
        /// <summary>
        /// 锁定时间
        /// </summary>
        public const string P_LockTime = "LockTime";
        /// <summary>
        /// 密码
        /// </summary>
        public const string P_PassWord = "PassWord";
        /// <summary>
        /// 创建时间
        /// </summary>
        public const string P_CreateTime = "CreateTime";
        /// <summary>
        /// 更新时间
        /// </summary>
        public const string P_LastUpdateTime = "LastUpdateTime";
        /// <summary>
        /// MD5密码
        /// </summary>
        public const string P_PwdMd5 = "PwdMd5";
        /// <summary>
        /// SHA1密码
        /// </summary>
        public const string P_PwdSha1 = "PwdSha1";
        /// <summary>
        /// 作用
        /// </summary>
        public const string P_Order_Ext = "Order_Ext";
        /// <summary>
        /// 拼音
        /// </summary>
        public const string P_PinYin = "PinYin";
        /// <summary>
        /// 简拼
        /// </summary>
        public const string P_JianPin = "JianPin";
        /// <summary>
        /// 手机
        /// </summary>
        public const string P_MobilePhone = "MobilePhone";
        /// <summary>
        /// 是否显示手机
        /// </summary>
        public const string P_PhoneNumberVisible = "PhoneNumberVisible";
        /// <summary>
        /// 证件类型
        /// </summary>
        public const string P_DocumentsType = "DocumentsType";
        /// <summary>
        /// 身份证号
        /// </summary>
        public const string P_IdNumber = "IdNumber";
        /// <summary>
        /// 作用司法种类
        /// </summary>
        public const string P_FunctionLevel = "FunctionLevel";
        /// <summary>
        /// 邮箱
        /// </summary>
        public const string P_Email = "Email";
        /// <summary>
        /// 用户头像
        /// </summary>
        public const string P_UserImage = "UserImage";
        /// <summary>
        /// 用户头像的路径URL
        /// </summary>
        public const string P_UserImageSrc = "UserImageSrc";
        /// <summary>
        /// 办公固话
        /// </summary>
        public const string P_WorkPhone = "WorkPhone";
        /// <summary>
        /// 办公地点
        /// </summary>
        public const string P_WorkingLocation = "WorkingLocation";
        /// <summary>
        /// 所属部门
        /// </summary>
        public const string P_Dept = "Dept";
        /// <summary>
        /// 所属职能类型
        /// </summary>
        public const string P_FunctionType = "FunctionType";
        /// <summary>
        /// 所属身份
        /// </summary>
        public const string P_UserIdentity = "UserIdentity";
        /// <summary>
        /// Metadata name
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.User";
        #endregion
        #region Constructors
        
        public User(string typeName)
            : base(typeName)
        {
        }
		
        public User()
            : base("VALRELIO.Org.User")
        {
        }
		
        /// <summary>
        /// Deserialization constructor; it forwards info and context to BaseEntity, which restores
        /// the field values.
        /// </summary>
        protected User(SerializationInfo info, StreamingContext context)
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
                LongKey key = new LongKey(this.GetTypeName());
                // The key is filled from UserId, because User has no Id property. Code that builds
                // keys generically from an Id field must use UserId for this type.
                key.Value = this.UserId;
                return key;
            }
        }
        #endregion
		
        #region Property

        		
        /// <summary>
        /// 用户Id
        /// </summary>
        public long UserId
        {
            // UserId serves as both a stored field and the EntityKey value. Changing it gives a
            // different key on the next read of EntityKey, while keys already taken keep the old
            // value.
            get { return this.GetLong(P_UserId); }
            set { this.SetLong(P_UserId, value); }
        }		
		
        /// <summary>
        /// 是否是远端集成映射过来的本地用户
        /// </summary>
        public bool IsMapUser
        {
            // IsMapUser, SourcePlatformId and SourceUserId are stored independently. This class
            // does not clear the source fields when IsMapUser is false or require them when it is
            // true.
            get { return this.GetBoolean(P_IsMapUser); }
            set { this.SetBoolean(P_IsMapUser, value); }
        }		
		
        /// <summary>
        /// 源平台Id，
        /// </summary>
        public long SourcePlatformId
        {
            get { return this.GetLong(P_SourcePlatformId); }
            set { this.SetLong(P_SourcePlatformId, value); }
        }		
		
        /// <summary>
        /// 源用户Id
        /// </summary>
        public long SourceUserId
        {
            get { return this.GetLong(P_SourceUserId); }
            set { this.SetLong(P_SourceUserId, value); }
        }		
		
        /// <summary>
        /// 用户状态
        /// </summary>
        public UserState State
        {
            // The getter unboxes Get's result directly to UserState. A null field throws
            // NullReferenceException and a boxed value of a mismatched type throws
            // InvalidCastException, instead of either yielding a default. The setter boxes the
            // enum unchanged.
            get { return (UserState)(this.Get(P_State)); }
            set { this.Set(P_State, value); }
        }		
		
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return this.GetString(P_Name); }
            set { this.SetString(P_Name, value); }
        }		
		
        /// <summary>
        /// 编码
        /// </summary>
        public string Code
        {
            get { return this.GetString(P_Code); }
            set { this.SetString(P_Code, value); }
        }		
		
        /// <summary>
        /// 序号
        /// </summary>
        public int OrderNum
        {
            // OrderNum and Order_Ext are separate int fields with separate keys, and setting one
            // never changes the other.
            get { return this.GetInteger(P_OrderNum); }
            set { this.SetInteger(P_OrderNum, value); }
        }		
		
        /// <summary>
        /// 性别
        /// </summary>
        public Gender Sex
        {
            // Follows the same unboxing rule as State: a null or mismatched boxed value makes the
            // getter throw.
            get { return (Gender)(this.Get(P_Sex)); }
            set { this.Set(P_Sex, value); }
        }		
		
        /// <summary>
        /// 锁定标记
        /// </summary>
        public bool LockOn
        {
            // LockOn, LockUser and LockTime are three independent fields. Setting LockOn does not
            // stamp LockUser or LockTime, so a caller that locks or unlocks must set each one.
            get { return this.GetBoolean(P_LockOn); }
            set { this.SetBoolean(P_LockOn, value); }
        }		
		
        /// <summary>
        /// 锁定操作者
        /// </summary>
        public long LockUser
        {
            // LockUser holds a long rather than a User reference, so nothing here loads or checks
            // the user it points to.
            get { return this.GetLong(P_LockUser); }
            set { this.SetLong(P_LockUser, value); }
        }		
		
        /// <summary>
        /// 锁定时间
        /// </summary>
        public DateTime LockTime
        {
            get { return this.GetDateTime(P_LockTime); }
            set { this.SetDateTime(P_LockTime, value); }
        }		
		
        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord
        {
            // PassWord, PwdMd5 and PwdSha1 are three separate strings. Each setter writes only its
            // own field and nothing here derives one from another, so callers must keep them
            // consistent.
            get { return this.GetString(P_PassWord); }
            set { this.SetString(P_PassWord, value); }
        }		
		
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get { return this.GetDateTime(P_CreateTime); }
            set { this.SetDateTime(P_CreateTime, value); }
        }		
		
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime LastUpdateTime
        {
            // CreateTime and LastUpdateTime are plain stored values, and no member here stamps
            // either one automatically.
            get { return this.GetDateTime(P_LastUpdateTime); }
            set { this.SetDateTime(P_LastUpdateTime, value); }
        }		
		
        /// <summary>
        /// MD5密码
        /// </summary>
        public string PwdMd5
        {
            get { return this.GetString(P_PwdMd5); }
            set { this.SetString(P_PwdMd5, value); }
        }		
		
        /// <summary>
        /// SHA1密码
        /// </summary>
        public string PwdSha1
        {
            get { return this.GetString(P_PwdSha1); }
            set { this.SetString(P_PwdSha1, value); }
        }		
		
        /// <summary>
        /// 作用
        /// </summary>
        public int Order_Ext
        {
            get { return this.GetInteger(P_Order_Ext); }
            set { this.SetInteger(P_Order_Ext, value); }
        }		
		
        /// <summary>
        /// 拼音
        /// </summary>
        public string PinYin
        {
            get { return this.GetString(P_PinYin); }
            set { this.SetString(P_PinYin, value); }
        }		
		
        /// <summary>
        /// 简拼
        /// </summary>
        public string JianPin
        {
            get { return this.GetString(P_JianPin); }
            set { this.SetString(P_JianPin, value); }
        }		
		
        /// <summary>
        /// 手机
        /// </summary>
        public string MobilePhone
        {
            get { return this.GetString(P_MobilePhone); }
            set { this.SetString(P_MobilePhone, value); }
        }		
		
        /// <summary>
        /// 是否显示手机
        /// </summary>
        public int PhoneNumberVisible
        {
            // PhoneNumberVisible is an int, not a bool, and goes through GetInteger/SetInteger, so
            // compare it numerically.
            get { return this.GetInteger(P_PhoneNumberVisible); }
            set { this.SetInteger(P_PhoneNumberVisible, value); }
        }		
		
        /// <summary>
        /// 证件类型
        /// </summary>
        public string DocumentsType
        {
            get { return this.GetString(P_DocumentsType); }
            set { this.SetString(P_DocumentsType, value); }
        }		
		
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdNumber
        {
            // IdNumber and DocumentsType are free strings, and nothing here checks the number
            // against the document type.
            get { return this.GetString(P_IdNumber); }
            set { this.SetString(P_IdNumber, value); }
        }		
		
        /// <summary>
        /// 作用司法种类
        /// </summary>
        public int FunctionLevel
        {
            // FunctionLevel is an int field separate from the FunctionType entity reference below,
            // and this class does not link the two.
            get { return this.GetInteger(P_FunctionLevel); }
            set { this.SetInteger(P_FunctionLevel, value); }
        }		
		
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email
        {
            get { return this.GetString(P_Email); }
            set { this.SetString(P_Email, value); }
        }		
		
        /// <summary>
        /// 用户头像
        /// </summary>
        public byte[] UserImage
        {
            // UserImage holds the image bytes while UserImageSrc holds a path string. They are
            // separate fields, and setting one does not update the other.
            get { return this.GetBinary(P_UserImage); }
            set { this.SetBinary(P_UserImage, value); }
        }		
		
        /// <summary>
        /// 用户头像的路径URL
        /// </summary>
        public string UserImageSrc
        {
            get { return this.GetString(P_UserImageSrc); }
            set { this.SetString(P_UserImageSrc, value); }
        }		
		
        /// <summary>
        /// 办公固话
        /// </summary>
        public string WorkPhone
        {
            get { return this.GetString(P_WorkPhone); }
            set { this.SetString(P_WorkPhone, value); }
        }		
		
        /// <summary>
        /// 办公地点
        /// </summary>
        public string WorkingLocation
        {
            get { return this.GetString(P_WorkingLocation); }
            set { this.SetString(P_WorkingLocation, value); }
        }		
		
        /// <summary>
        /// 所属部门
        /// </summary>
        public Dept Dept
        {
            // GetEntity's result is cast explicitly: a missing reference comes back as null, and
            // an entity of another type throws InvalidCastException. SetEntity<Dept> fixes the
            // assigned type at compile time.
            get { return (Dept)this.GetEntity(P_Dept); }
            set { this.SetEntity<Dept>(P_Dept, value); }
        }		
		
        /// <summary>
        /// 所属职能类型
        /// </summary>
        public FunctionType FunctionType
        {
            // Uses the same reference pattern as Dept, typed to FunctionType.
            get { return (FunctionType)this.GetEntity(P_FunctionType); }
            set { this.SetEntity<FunctionType>(P_FunctionType, value); }
        }		
		
        /// <summary>
        /// 所属身份
        /// </summary>
        public UserIdentity UserIdentity
        {
            // Uses the same reference pattern, typed to UserIdentity. The property shares its name
            // with its type, which C# permits.
            get { return (UserIdentity)this.GetEntity(P_UserIdentity); }
            set { this.SetEntity<UserIdentity>(P_UserIdentity, value); }
        }		
		

        #endregion
    }
}
