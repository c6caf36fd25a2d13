/*
 * Holds a flat, serializable record of forty user, department and relation fields, each exposed as
 * a typed property over a key-value store that the SimpleEntity base keeps. Every property reads
 * and writes through a base or extension accessor (GetLong, SetString, Get, Set and the like),
 * keyed by its matching P_ string constant, so the constant is the storage slot and no backing
 * field exists. The entity key is rebuilt from UserRelId on each read. Instances are created with
 * the fixed metadata name or a caller-supplied one, and a protected constructor serves runtime
 * deserialization.
 */
using System;
using System.Text;
using VALRELIO.Runtime.Core.Loaders;
using System.Runtime.Serialization;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// Typed view of one row whose values live in the base store under the P_ names. The Business
    /// attribute repeats the string held in METADATA_NAME, and the parameterless constructor passes
    /// that constant to the base, so renaming the metadata means changing both places. Each P_
    /// constant equals its property name, so the store key and the property share one spelling;
    /// changing a constant's value moves where the property reads and writes, and any code that
    /// reads the store by the old string stops seeing it.
    /// </summary>
    [Serializable]
    [Business("VALRELIO.Org.QueryUser", MetadataRuntimeType.Normal)]
    [Version("1.0.0.0")]
    [Generated]
    public class QueryUser : SimpleEntity
    {
        #region 属性常量

        /// <summary>
        /// UserRelId
        /// </summary>
        public const string P_UserRelId = "UserRelId";
        /// <summary>
        /// IsLeader
        /// </summary>
        public const string P_IsLeader = "IsLeader";
        /// <summary>
        /// State
        /// </summary>
        public const string P_State = "State";
        /// <summary>
        /// UserId
        /// </summary>
        public const string P_UserId = "UserId";
        /// <summary>
        /// IsMapUser
        /// </summary>
        public const string P_IsMapUser = "IsMapUser";
        /// <summary>
        /// UserState
        /// </summary>
        public const string P_UserState = "UserState";
        /// <summary>
        /// UserName
        /// </summary>
        public const string P_UserName = "UserName";
        /// <summary>
        /// UserCode
        /// </summary>
        public const string P_UserCode = "UserCode";
        /// <summary>
        /// UserSex
        /// </summary>
        public const string P_UserSex = "UserSex";
        /// <summary>
        /// DeptId
        /// </summary>
        public const string P_DeptId = "DeptId";
        /// <summary>
        /// DeptName
        /// </summary>
        public const string P_DeptName = "DeptName";
        /// <summary>
        /// FullDeptName
        /// </summary>
        public const string P_FullDeptName = "FullDeptName";
        /// <summary>
        /// DeptCode
        /// </summary>
        public const string P_DeptCode = "DeptCode";
        /// <summary>
        /// DeptState
        /// </summary>
        public const string P_DeptState = "DeptState";
        /// <summary>
        /// DeptNodeType
        /// </summary>
        public const string P_DeptNodeType = "DeptNodeType";
        /// <summary>
        /// CreateTime
        /// </summary>
        public const string P_CreateTime = "CreateTime";
        /// <summary>
        /// FullDeptId
        /// </summary>
        public const string P_FullDeptId = "FullDeptId";
        /// <summary>
        /// UserOrder
        /// </summary>
        public const string P_UserOrder = "UserOrder";
        /// <summary>
        /// PinYin
        /// </summary>
        public const string P_PinYin = "PinYin";
        /// <summary>
        /// JianPin
        /// </summary>
        public const string P_JianPin = "JianPin";
        /// <summary>
        /// DocumentsType
        /// </summary>
        public const string P_DocumentsType = "DocumentsType";
        /// <summary>
        /// FunctionLevel
        /// </summary>
        public const string P_FunctionLevel = "FunctionLevel";
        /// <summary>
        /// Email
        /// </summary>
        public const string P_Email = "Email";
        /// <summary>
        /// FunctionTypeId
        /// </summary>
        public const string P_FunctionTypeId = "FunctionTypeId";
        /// <summary>
        /// FunctionTypeValue
        /// </summary>
        public const string P_FunctionTypeValue = "FunctionTypeValue";
        /// <summary>
        /// IsBelongsPost
        /// </summary>
        public const string P_IsBelongsPost = "IsBelongsPost";
        /// <summary>
        /// RelType
        /// </summary>
        public const string P_RelType = "RelType";
        /// <summary>
        /// ParentNodeId
        /// </summary>
        public const string P_ParentNodeId = "ParentNodeId";
        /// <summary>
        /// ParentDeptId
        /// </summary>
        public const string P_ParentDeptId = "ParentDeptId";
        /// <summary>
        /// IsMainRel
        /// </summary>
        public const string P_IsMainRel = "IsMainRel";
        /// <summary>
        /// LastUpdateTime
        /// </summary>
        public const string P_LastUpdateTime = "LastUpdateTime";
        /// <summary>
        /// PwdMd5
        /// </summary>
        public const string P_PwdMd5 = "PwdMd5";
        /// <summary>
        /// WorkPhone
        /// </summary>
        public const string P_WorkPhone = "WorkPhone";
        /// <summary>
        /// WorkingLocation
        /// </summary>
        public const string P_WorkingLocation = "WorkingLocation";
        /// <summary>
        /// IdNumber
        /// </summary>
        public const string P_IdNumber = "IdNumber";
        /// <summary>
        /// MobilePhone
        /// </summary>
        public const string P_MobilePhone = "MobilePhone";
        /// <summary>
        /// IsMapOrg
        /// </summary>
        public const string P_IsMapOrg = "IsMapOrg";
        /// <summary>
        /// SourceDeptId
        /// </summary>
        public const string P_SourceDeptId = "SourceDeptId";
        /// <summary>
        /// SourceUserId
        /// </summary>
        public const string P_SourceUserId = "SourceUserId";
        /// <summary>
        /// SourcePlatformId
        /// </summary>
        public const string P_SourcePlatformId = "SourcePlatformId";

        #endregion

        /// <summary>
        /// xxx实体的元数据名称
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.QueryUser";

        /// <summary>
        /// Passes a caller-chosen metadata name to the base instead of METADATA_NAME, so the same
        /// property layout can be used under another registered type name. The parameterless
        /// constructor below is the one that binds the instance to METADATA_NAME.
        /// </summary>
        public QueryUser(string typeName)
            : base(typeName)
        {
        }
        /// <summary>
        /// QueryUser函数
        /// </summary>
        public QueryUser()
            : base(METADATA_NAME)
        {
        }

        /// <summary>
        /// QueryUser函数
        /// </summary>
        protected QueryUser(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
		/// 实体主键
		/// </summary>				
		public LongKey EntityKey
        {
            // Builds a new key on every read, so two reads return distinct objects, and a key
            // taken before UserRelId changes keeps the old value. Editing the returned key never
            // writes back into UserRelId.
            get
            {
                // The type name comes from GetTypeName() rather than METADATA_NAME, so the key
                // follows whatever name the base reports for this instance, including one given
                // through the typeName constructor.
                var key = new LongKey(this.GetTypeName());
                // UserRelId is the only identity the key carries; UserId and DeptId are not part
                // of it. Two records for the same user in two departments therefore get different
                // keys as long as their UserRelId values differ.
                key.Value = this.UserRelId;
                return key;
            }
        }

        #region 属性

        /// <summary>
        /// UserRelId
        /// </summary>				
        public long UserRelId
        {
            // Getter and setter must name the same constant; if one were changed alone, a value
            // written here would not be the value read back.
            get { return this.GetLong(P_UserRelId); }
            set { this.SetLong(P_UserRelId, value); }
        }

        /// <summary>
        /// IsLeader
        /// </summary>				
        public bool IsLeader
        {
            get { return this.GetBoolean(P_IsLeader); }
            set { this.SetBoolean(P_IsLeader, value); }
        }

        /// <summary>
        /// State
        /// </summary>				
        public UserState State
        {
            // The object returned by Get is cast straight to UserState with no parsing, so a value
            // stored under State as a string or some other unrelated type makes this cast throw
            // InvalidCastException instead of converting.
            get { return (UserState)this.Get(P_State); }
            // Set takes the value as given; nothing here checks that it is a defined UserState
            // member.
            set { this.Set(P_State, value); }
        }

        /// <summary>
        /// UserId
        /// </summary>				
        public long UserId
        {
            get { return this.GetLong(P_UserId); }
            set { this.SetLong(P_UserId, value); }
        }

        /// <summary>
        /// IsMapUser
        /// </summary>				
        public bool IsMapUser
        {
            get { return this.GetBoolean(P_IsMapUser); }
            set { this.SetBoolean(P_IsMapUser, value); }
        }

        /// <summary>
        /// UserState
        /// </summary>				
        public UserState UserState
        {
            // Same type as State but a separate key, so the two can hold different values; setting
            // one never changes the other.
            get { return (UserState)this.Get(P_UserState); }
            set { this.Set(P_UserState, value); }
        }

        /// <summary>
        /// UserName
        /// </summary>				
        public string UserName
        {
            get { return this.GetString(P_UserName); }
            set { this.SetString(P_UserName, value); }
        }

        /// <summary>
        /// UserCode
        /// </summary>				
        public string UserCode
        {
            get { return this.GetString(P_UserCode); }
            set { this.SetString(P_UserCode, value); }
        }

        /// <summary>
        /// UserSex
        /// </summary>				
        public Gender UserSex
        {
            // Like the other enum-typed properties, the stored object must already be a Gender
            // value for this cast to succeed.
            get { return (Gender)this.Get(P_UserSex); }
            set { this.Set(P_UserSex, value); }
        }

        /// <summary>
        /// DeptId
        /// </summary>				
        public long DeptId
        {
            get { return this.GetLong(P_DeptId); }
            set { this.SetLong(P_DeptId, value); }
        }

        /// <summary>
        /// DeptName
        /// </summary>				
        public string DeptName
        {
            get { return this.GetString(P_DeptName); }
            set { this.SetString(P_DeptName, value); }
        }

        /// <summary>
        /// FullDeptName
        /// </summary>				
        public string FullDeptName
        {
            get { return this.GetString(P_FullDeptName); }
            set { this.SetString(P_FullDeptName, value); }
        }

        /// <summary>
        /// DeptCode
        /// </summary>				
        public string DeptCode
        {
            get { return this.GetString(P_DeptCode); }
            set { this.SetString(P_DeptCode, value); }
        }

        /// <summary>
        /// DeptState
        /// </summary>				
        public DeptState DeptState
        {
            // Cast directly from the stored object, so only a value of a compatible type can be
            // read back through this property.
            get { return (DeptState)this.Get(P_DeptState); }
            set { this.Set(P_DeptState, value); }
        }

        /// <summary>
        /// DeptNodeType
        /// </summary>				
        public DeptNodeType DeptNodeType
        {
            // Another direct cast of the stored object, with the same rule as the other enum-typed
            // properties.
            get { return (DeptNodeType)this.Get(P_DeptNodeType); }
            set { this.Set(P_DeptNodeType, value); }
        }

        /// <summary>
        /// CreateTime
        /// </summary>				
        public DateTime CreateTime
        {
            // Read and written through the DateTime accessors, so no time-zone adjustment happens
            // in this class; whatever value is set is the value stored.
            get { return this.GetDateTime(P_CreateTime); }
            set { this.SetDateTime(P_CreateTime, value); }
        }

        /// <summary>
        /// FullDeptId
        /// </summary>				
        public string FullDeptId
        {
            // Kept as a string, unlike DeptId, which is a long, so any text is accepted here and
            // this class never checks it against DeptId.
            get { return this.GetString(P_FullDeptId); }
            set { this.SetString(P_FullDeptId, value); }
        }

        /// <summary>
        /// UserOrder
        /// </summary>				
        public int UserOrder
        {
            // Stored through the integer accessors; a value set here is read back as the same int,
            // and this class gives no meaning to its range or order.
            get { return this.GetInteger(P_UserOrder); }
            set { this.SetInteger(P_UserOrder, value); }
        }

        /// <summary>
        /// PinYin
        /// </summary>				
        public string PinYin
        {
            get { return this.GetString(P_PinYin); }
            set { this.SetString(P_PinYin, value); }
        }

        /// <summary>
        /// JianPin
        /// </summary>				
        public string JianPin
        {
            get { return this.GetString(P_JianPin); }
            set { this.SetString(P_JianPin, value); }
        }

        /// <summary>
        /// DocumentsType
        /// </summary>				
        public string DocumentsType
        {
            get { return this.GetString(P_DocumentsType); }
            set { this.SetString(P_DocumentsType, value); }
        }

        /// <summary>
        /// FunctionLevel
        /// </summary>				
        public int FunctionLevel
        {
            get { return this.GetInteger(P_FunctionLevel); }
            set { this.SetInteger(P_FunctionLevel, value); }
        }

        /// <summary>
        /// Email
        /// </summary>				
        public string Email
        {
            get { return this.GetString(P_Email); }
            set { this.SetString(P_Email, value); }
        }

        /// <summary>
        /// FunctionTypeId
        /// </summary>				
        public long FunctionTypeId
        {
            get { return this.GetLong(P_FunctionTypeId); }
            set { this.SetLong(P_FunctionTypeId, value); }
        }

        /// <summary>
        /// FunctionTypeValue
        /// </summary>				
        public string FunctionTypeValue
        {
            get { return this.GetString(P_FunctionTypeValue); }
            set { this.SetString(P_FunctionTypeValue, value); }
        }

        /// <summary>
        /// IsBelongsPost
        /// </summary>				
        public bool IsBelongsPost
        {
            get { return this.GetBoolean(P_IsBelongsPost); }
            set { this.SetBoolean(P_IsBelongsPost, value); }
        }

        /// <summary>
        /// RelType
        /// </summary>				
        public int RelType
        {
            // A plain int with no enum, so any integer is accepted and callers must agree on the
            // codes themselves.
            get { return this.GetInteger(P_RelType); }
            set { this.SetInteger(P_RelType, value); }
        }

        /// <summary>
        /// ParentNodeId
        /// </summary>				
        public long ParentNodeId
        {
            get { return this.GetLong(P_ParentNodeId); }
            set { this.SetLong(P_ParentNodeId, value); }
        }

        /// <summary>
        /// ParentDeptId
        /// </summary>				
        public long ParentDeptId
        {
            // Both parent values are independent longs; nothing here keeps ParentDeptId consistent
            // with ParentNodeId or DeptId.
            get { return this.GetLong(P_ParentDeptId); }
            set { this.SetLong(P_ParentDeptId, value); }
        }

        /// <summary>
        /// IsMainRel
        /// </summary>				
        public int IsMainRel
        {
            // Despite the Is prefix, this is stored through the integer accessors, not the boolean
            // ones used by IsLeader and IsMapOrg, so callers compare it as a number rather than
            // test it as true or false.
            get { return this.GetInteger(P_IsMainRel); }
            set { this.SetInteger(P_IsMainRel, value); }
        }

        /// <summary>
        /// LastUpdateTime
        /// </summary>				
        public DateTime LastUpdateTime
        {
            // Kept under its own key apart from CreateTime; this class never updates either one
            // automatically when other properties change.
            get { return this.GetDateTime(P_LastUpdateTime); }
            set { this.SetDateTime(P_LastUpdateTime, value); }
        }

        /// <summary>
        /// PwdMd5
        /// </summary>				
        public string PwdMd5
        {
            // Stored and returned as given under its own key; this class neither computes nor
            // checks the text.
            get { return this.GetString(P_PwdMd5); }
            set { this.SetString(P_PwdMd5, value); }
        }

        /// <summary>
        /// WorkPhone
        /// </summary>				
        public string WorkPhone
        {
            get { return this.GetString(P_WorkPhone); }
            set { this.SetString(P_WorkPhone, value); }
        }

        /// <summary>
        /// WorkingLocation
        /// </summary>				
        public string WorkingLocation
        {
            get { return this.GetString(P_WorkingLocation); }
            set { this.SetString(P_WorkingLocation, value); }
        }

        /// <summary>
        /// IdNumber
        /// </summary>				
        public string IdNumber
        {
            get { return this.GetString(P_IdNumber); }
            set { this.SetString(P_IdNumber, value); }
        }

        /// <summary>
        /// MobilePhone
        /// </summary>				
        public string MobilePhone
        {
            get { return this.GetString(P_MobilePhone); }
            set { this.SetString(P_MobilePhone, value); }
        }

        /// <summary>
        /// IsMapOrg
        /// </summary>				
        public bool IsMapOrg
        {
            // A boolean flag stored through the boolean accessors, read and written on its own key
            // with no link to IsMapUser.
            get { return this.GetBoolean(P_IsMapOrg); }
            set { this.SetBoolean(P_IsMapOrg, value); }
        }

        /// <summary>
        /// SourceDeptId
        /// </summary>				
        public long SourceDeptId
        {
            // The three Source values sit under their own keys apart from DeptId and UserId, so
            // setting one never fills or changes the other.
            get { return this.GetLong(P_SourceDeptId); }
            set { this.SetLong(P_SourceDeptId, value); }
        }

        /// <summary>
        /// SourceUserId
        /// </summary>				
        public long SourceUserId
        {
            get { return this.GetLong(P_SourceUserId); }
            set { this.SetLong(P_SourceUserId, value); }
        }

        /// <summary>
        /// SourcePlatformId
        /// </summary>				
        public long SourcePlatformId
        {
            // Last of the forty stored values; any new property needs a matching P_ constant so
            // that its getter and setter point at a fixed key.
            get { return this.GetLong(P_SourcePlatformId); }
            set { this.SetLong(P_SourcePlatformId, value); }
        }

        #endregion
    }
}
